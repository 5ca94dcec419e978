/*
 * Maps the stored company record and its address record to and from the single
 * CompanyRegistrationDetails domain object with AutoMapper. Through IncludeMembers, the company
 * map pulls in the address fields and the address map pulls in the company fields, so either
 * source fills the whole flat object. The setup status is carried as an integer and converted by
 * GetEnumFromInt.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    public class CompanyRegistrationDetailsProfile : Profile
    {
        public CompanyRegistrationDetailsProfile()
        {
            // Id is copied both ways. Uuid becomes a Guid on read and is ignored on write, so
            // saving a domain object never changes a stored Uuid. A malformed stored Uuid makes
            // the Guid constructor throw during mapping.
            this.CreateMap<SgtblCompanyDetails, CompanyRegistrationDetails>()
                .ForMember(c => c.HrSetupStatus, opt => opt.MapFrom(sg => GetEnumFromInt<HRSetupStatus>((int)sg.CakeSetupStatus)))
                .ForMember(c => c.Id, opt => { opt.MapFrom(sg => sg.Id); })
                .ForMember(c => c.Uuid, opt => opt.MapFrom(s => new Guid(s.Uuid)))
                .IncludeMembers(c=>c.SgtblCompanyAddress)
                .ReverseMap()
                .ForPath(c => c.CakeSetupStatus, opt => opt.MapFrom(sg => GetEnumFromInt<HRSetupStatus>((int)sg.HrSetupStatus)))
                .ForPath(c => c.Id, opt => { opt.MapFrom(sg => sg.Id); })
                .ForPath(c => c.Uuid, opt => { opt.Ignore(); });



            // Renames the short column names to domain names, for example Addr1 to Line1, Tel to
            // Telephone and TaxRef to TaxOfficeRef, and the reverse paths undo the same renames.
            this.CreateMap<SgtblCompanyAddress, CompanyRegistrationDetails>()
                .ForMember(c => c.Email, opt => { opt.MapFrom(sg => sg.Email); })
                .ForMember(c => c.Line1, opt => { opt.MapFrom(sg => sg.Addr1); })
                .ForMember(c => c.Line2, opt => { opt.MapFrom(sg => sg.Addr2); })
                .ForMember(c => c.Line3, opt => { opt.MapFrom(sg => sg.Addr3); })
                .ForMember(c => c.Line4, opt => { opt.MapFrom(sg => sg.Addr4); })
                .ForMember(c => c.Line5, opt => { opt.MapFrom(sg => sg.Addr5); })
                .ForMember(c => c.Name, opt => { opt.MapFrom(sg => sg.Name); })
                .ForMember(c => c.Postcode, opt => { opt.MapFrom(sg => sg.Postcode); })
                .ForMember(c => c.Telephone, opt => { opt.MapFrom(sg => sg.Tel); })
                .ForMember(c => c.TaxDistrict, opt => { opt.MapFrom(sg => sg.TaxDistrict); })
                .ForMember(c => c.TaxOfficeRef, opt => { opt.MapFrom(sg => sg.TaxRef); })
                .IncludeMembers(c=>c.SgtblCompanyDetails)
                .ReverseMap()
                .ForPath(c => c.Email, opt => { opt.MapFrom(sg => sg.Email); })
                .ForPath(c => c.Addr1, opt => { opt.MapFrom(sg => sg.Line1); })
                .ForPath(c => c.Addr2, opt => { opt.MapFrom(sg => sg.Line2); })
                .ForPath(c => c.Addr3, opt => { opt.MapFrom(sg => sg.Line3); })
                .ForPath(c => c.Addr4, opt => { opt.MapFrom(sg => sg.Line4); })
                .ForPath(c => c.Addr5, opt => { opt.MapFrom(sg => sg.Line5); })
                .ForPath(c => c.Name, opt => { opt.MapFrom(sg => sg.Name); })
                .ForPath(c => c.Postcode, opt => { opt.MapFrom(sg => sg.Postcode); })
                .ForPath(c => c.Tel, opt => { opt.MapFrom(sg => sg.Telephone); })
                .ForPath(c => c.TaxDistrict, opt => { opt.MapFrom(sg => sg.TaxDistrict); })
                .ForPath(c => c.TaxRef, opt => { opt.MapFrom(sg => sg.TaxOfficeRef); });
        }

        /// <summary>
        /// Formats the integer as text and parses it as T. A numeric string parses even when no
        /// member has that value, so 7 yields (T)7.
        /// </summary>
        public static T GetEnumFromInt<T>(int value) where T : struct, Enum
        {
            if (Enum.TryParse(value.ToString(), out T result))
            {
                return result;
            }

            return default;
        }
    }
}
