/*
 * Defines AutoMapper mappings between the persistence rows SgtblCompanyDetails and
 * SgtblCompanyAddress and the domain type CompanyRegistrationDetails, in both directions. A
 * CompanyRegistrationDetails takes its id, setup status and Uuid from the details row, and its
 * name, address, contact and tax fields from the address row. The setup status is converted
 * between integer-backed enums through GetEnumFromInt.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Profiles
{
    public class CompanyRegistrationDetailsProfile : Profile
    {
        public CompanyRegistrationDetailsProfile()
        {
            // Setup status is cast to int and re-parsed as HRSetupStatus, so members are matched
            // by numeric value rather than by name.
            CreateMap<SgtblCompanyDetails, CompanyRegistrationDetails>()
                .ForMember(c => c.HrSetupStatus, opt => opt.MapFrom(sg => GetEnumFromInt<HRSetupStatus>((int) sg.CakeSetupStatus)))
                .ForMember(c => c.Id, opt => opt.MapFrom(sg => sg.Id))
                .ForMember(c => c.Uuid, opt => opt.MapFrom(s => new Guid(s.Uuid)))
                .IncludeMembers(c => c.SgtblCompanyAddress)
                .ReverseMap()
                .ForPath(c => c.CakeSetupStatus, opt => opt.MapFrom(sg => GetEnumFromInt<HRSetupStatus>((int) sg.HrSetupStatus)))
                .ForPath(c => c.Id, opt => opt.MapFrom(sg => sg.Id))
                .ForPath(c => c.Uuid, opt => opt.Ignore())
                ;

            CreateMap<SgtblCompanyAddress, CompanyRegistrationDetails>()
                .ForMember(c => c.Email, opt => opt.MapFrom(sg => sg.Email))
                .ForMember(c => c.Line1, opt => opt.MapFrom(sg => sg.Addr1))
                .ForMember(c => c.Line2, opt => opt.MapFrom(sg => sg.Addr2))
                .ForMember(c => c.Line3, opt => opt.MapFrom(sg => sg.Addr3))
                .ForMember(c => c.Line4, opt => opt.MapFrom(sg => sg.Addr4))
                .ForMember(c => c.Line5, opt => opt.MapFrom(sg => sg.Addr5))
                .ForMember(c => c.Name, opt => opt.MapFrom(sg => sg.Name))
                .ForMember(c => c.Postcode, opt => opt.MapFrom(sg => sg.Postcode))
                .ForMember(c => c.Telephone, opt => opt.MapFrom(sg => sg.Tel))
                .ForMember(c => c.TaxDistrict, opt => opt.MapFrom(sg => sg.TaxDistrict))
                .ForMember(c => c.TaxOfficeRef, opt => opt.MapFrom(sg => sg.TaxRef))
                .IncludeMembers(c => c.SgtblCompanyDetails)
                .ReverseMap()
                .ForPath(c => c.Email, opt => opt.MapFrom(sg => sg.Email))
                .ForPath(c => c.Addr1, opt => opt.MapFrom(sg => sg.Line1))
                .ForPath(c => c.Addr2, opt => opt.MapFrom(sg => sg.Line2))
                .ForPath(c => c.Addr3, opt => opt.MapFrom(sg => sg.Line3))
                .ForPath(c => c.Addr4, opt => opt.MapFrom(sg => sg.Line4))
                .ForPath(c => c.Addr5, opt => opt.MapFrom(sg => sg.Line5))
                .ForPath(c => c.Name, opt => opt.MapFrom(sg => sg.Name))
                .ForPath(c => c.Postcode, opt => opt.MapFrom(sg => sg.Postcode))
                .ForPath(c => c.Tel, opt => opt.MapFrom(sg => sg.Telephone))
                .ForPath(c => c.TaxDistrict, opt => opt.MapFrom(sg => sg.TaxDistrict))
                .ForPath(c => c.TaxRef, opt => opt.MapFrom(sg => sg.TaxOfficeRef))
                ;
        }

        /// <summary>
        /// Converts an integer to enum T by parsing its decimal text. A numeric string parses even
        /// when T has no member with that value, so 7 becomes (T)7. The default zero value is
        /// returned only when parsing fails, for example when the value is outside the range of T's
        /// underlying type.
        /// </summary>
        public static T GetEnumFromInt<T>(int value) where T : struct, Enum
        {
            var found = Enum.TryParse(value.ToString(), out T enumValue);

            return found ? enumValue : new T();
        }
    }
}
