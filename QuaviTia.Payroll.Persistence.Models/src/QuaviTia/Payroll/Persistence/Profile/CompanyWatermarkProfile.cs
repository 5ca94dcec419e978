/*
 * Maps the SgtblCompanyDataTransferHistory entity to the CompanyWatermark domain object and back
 * through AutoMapper. Action date, type and category are copied member for member. The identifier
 * is converted in each direction because the entity holds it as a string and the domain object
 * holds it as a Guid.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Persistence.Profile
{
    /// <summary>
    /// AutoMapper profile for mapping the CompanyWatermark entity to its corresponding domain object and vice versa.
    /// </summary>
    public class CompanyWatermarkProfile : AutoMapper.Profile
    {
        public CompanyWatermarkProfile()
        {
            // ORM Entity to Domain mapping.
            CreateMap<SgtblCompanyDataTransferHistory, CompanyWatermark>()
                .ForMember(o => o.ActionDate, s =>
                {
                    s.MapFrom(e => e.ActionDate);
                })
                .ForMember(o => o.ActionType, s =>
                {
                    s.MapFrom(e => e.ActionType);
                })
                .ForMember(o => o.ActionCategory, s =>
                {
                    s.MapFrom(e => e.ActionCategory);
                })
                .ForMember(o => o.Id, s =>
                {
                    // The Guid constructor throws if the stored text is not a valid GUID, so a
                    // malformed Id fails the mapping.
                    s.MapFrom(e => new Guid(e.Id));
                })
                .ReverseMap()
                .ForPath(ed => ed.Id, opt =>
                {
                    // Format "d" writes 32 hex digits in 8-4-4-4-12 groups joined by hyphens, with
                    // no braces.
                    opt.MapFrom(e => e.Id.ToString("d"));
                });
        }
    }
}
