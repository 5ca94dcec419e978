/*
 * Converts company setup records between the persistence row SgtblCompanyDetails and the domain
 * CompanySetupDetails in both directions. The setup status crosses as an int through
 * GetEnumFromInt, the four online registration flags are renamed to setup flags, and Uuid is
 * turned into a Guid on the way in only.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Profiles
{
    public class CompanySetupDetailsProfile : Profile
    {
        public CompanySetupDetailsProfile()
        {
            CreateMap<SgtblCompanyDetails, CompanySetupDetails>()
                .ForMember(c => c.HrSetupStatus, opt => opt.MapFrom(sg => GetEnumFromInt<HRSetupStatus>((int)sg.CakeSetupStatus)))
                .ForMember(c=>c.OnlineDocumentsSetup, opt=>opt.MapFrom(sg=>sg.RegisteredForOnlineDocuments))
                .ForMember(c=>c.OnlineReportsSetup, opt=>opt.MapFrom(sg=>sg.RegisteredForOnlinePayslips))
                .ForMember(c=>c.OnlineStartersSetup, opt=>opt.MapFrom(sg=>sg.RegisteredForOnlineStarters))
                .ForMember(c=>c.OnlineTimesheetsSetup, opt=>opt.MapFrom(sg=>sg.RegisteredForOnlineTimesheets))
                .ForMember(c => c.Id, opt => opt.MapFrom(sg => sg.Id))
                .ForMember(c=>c.Uuid, opt=>opt.MapFrom(s=>new Guid(s.Uuid)))
                .ReverseMap()
                .ForPath(c=>c.CakeSetupStatus, opt=>opt.MapFrom(sg=> GetEnumFromInt<HRSetupStatus>((int)sg.HrSetupStatus)))
                .ForPath(c=>c.Id, opt=>opt.MapFrom(sg=>sg.Id))
                .ForPath(c=>c.RegisteredForOnlineDocuments, opt=>opt.MapFrom(sg=>sg.OnlineDocumentsSetup))
                .ForPath(c=>c.RegisteredForOnlinePayslips, opt=>opt.MapFrom(sg=>sg.OnlineReportsSetup))
                .ForPath(c=>c.RegisteredForOnlineStarters, opt=>opt.MapFrom(sg=>sg.OnlineStartersSetup))
                .ForPath(c=>c.RegisteredForOnlineTimesheets, opt=>opt.MapFrom(sg=>sg.OnlineTimesheetsSetup))
                .ForPath(c=>c.Uuid, opt=>opt.Ignore());
        }

        public static T GetEnumFromInt<T>(int value) where T:struct, Enum
        {
            // A numeric string parses even when no enum member has that value, so 7 returns (T)7;
            // default(T), which is zero, comes back only when parsing fails.
            if(Enum.TryParse<T>(value.ToString(), out var result))
            {
                return result;
            }
            return default(T);
        }
    }
}
