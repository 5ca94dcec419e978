/*
 * Maps an employee details row and its personal row onto one Leaver, and back. The details map
 * sets Id from Uuid and takes the remaining members from SgtblEmployeePersonal through
 * IncludeMembers. The second map therefore supplies the names, birth date, NI number, deceased
 * flag and end date.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Profile
{
    public class LeaverProfile : AutoMapper.Profile
    {
        public LeaverProfile()
        {
            CreateMap<SgtblEmployeeDetails, Leaver>()
                .ForMember(e => e.Id, opt => opt.MapFrom(x => new Guid(x.Uuid)))
                .IncludeMembers(s => s.SgtblEmployeePersonal)
                .ReverseMap()
                .ForPath(e => e.Uuid, opt => opt.MapFrom(x => x.Id.ToString("B").ToUpperInvariant()));

            CreateMap<SgtblEmployeePersonal, Leaver>()
                .ForMember(e => e.DateOfBirth, opt => opt.MapFrom(ep => ep.DateOfBirth))
                .ForMember(e => e.Surname, opt => opt.MapFrom(ep => ep.Surname))
                .ForMember(e => e.Forename, opt => opt.MapFrom(ep => ep.Forename))
                .ForMember(ep => ep.Deceased, opt => opt.MapFrom(ep => ep.Deceased == "D"))
                .ForMember(ep => ep.WorkEndDate, opt => opt.MapFrom(e => e.WorkEndDate != null ? e.WorkEndDate.Value.Date : (DateTime?)null))
                .ForMember(ep => ep.NiNumber, opt => opt.MapFrom(e => e.Ninumber))
                .ReverseMap()
                .ForPath(ep => ep.Deceased, opt => opt.MapFrom(e => e.Deceased != null && (bool)e.Deceased ? "D" : null))
                .ForPath(ep => ep.WorkEndDate, opt => opt.MapFrom(e => e.WorkEndDate != null ? e.WorkEndDate.Value.Date : (DateTime?)null));
        }
    }
}
