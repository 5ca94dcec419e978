/*
 * Converts between the persistence record SgtblCompanyDetails and the domain CompanySetupDetails
 * in both directions through AutoMapper. The forward map renames the four online registration
 * flags to their setup counterparts, turns the stored status into HRSetupStatus through
 * GetEnumFromInt, and builds a Guid from the stored Uuid; the reverse map applies the same renames
 * back.
 */
using AutoMapper;
using System;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    public class CompanySetupDetailsProfile : Profile
    {
        public CompanySetupDetailsProfile()
        {
            // In the reverse map, Uuid is ignored, so mapping from domain to record leaves the
            // record's Uuid untouched.
            CreateMap<QuaviTia.Payroll.Persistence.Models.SgtblCompanyDetails, CompanySetupDetails>()
                .ForMember(c => c.HrSetupStatus, opt => opt.MapFrom(sg => GetEnumFromInt<HRSetupStatus>((int)sg.CakeSetupStatus)))
                .ForMember(c => c.OnlineDocumentsSetup, opt => opt.MapFrom(sg => sg.RegisteredForOnlineDocuments))
                .ForMember(c => c.OnlineReportsSetup, opt => opt.MapFrom(sg => sg.RegisteredForOnlinePayslips))
                .ForMember(c => c.OnlineStartersSetup, opt => opt.MapFrom(sg => sg.RegisteredForOnlineStarters))
                .ForMember(c => c.OnlineTimesheetsSetup, opt => opt.MapFrom(sg => sg.RegisteredForOnlineTimesheets))
                .ForMember(c => c.Id, opt => opt.MapFrom(sg => sg.Id))
                .ForMember(c => c.Uuid, opt => opt.MapFrom(s => new System.Guid(s.Uuid)))
                .ReverseMap()
                .ForPath(c => c.CakeSetupStatus, opt => opt.MapFrom(sg => GetEnumFromInt<HRSetupStatus>((int)sg.HrSetupStatus)))
                .ForPath(c => c.Id, opt => opt.MapFrom(sg => sg.Id))
                .ForPath(c => c.RegisteredForOnlineDocuments, opt => opt.MapFrom(sg => sg.OnlineDocumentsSetup))
                .ForPath(c => c.RegisteredForOnlinePayslips, opt => opt.MapFrom(sg => sg.OnlineReportsSetup))
                .ForPath(c => c.RegisteredForOnlineStarters, opt => opt.MapFrom(sg => sg.OnlineStartersSetup))
                .ForPath(c => c.RegisteredForOnlineTimesheets, opt => opt.MapFrom(sg => sg.OnlineTimesheetsSetup))
                .ForPath(c => c.Uuid, opt => opt.Ignore());
        }

        public static T GetEnumFromInt<T>(int value)
        where T : struct, Enum
        {
            // The value goes through its decimal text, which TryParse accepts even when no named
            // member matches, so 3 yields (T)3; a value outside the underlying type's range fails
            // and falls back to default(T), the zero value.
            if (Enum.TryParse(value.ToString(), out T retvalue))
            {
                return retvalue;
            }
            return default(T);
        }
    }
}
