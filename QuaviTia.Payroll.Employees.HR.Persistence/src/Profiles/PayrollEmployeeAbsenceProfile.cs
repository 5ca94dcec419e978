/*
 * Registers AutoMapper maps between absence domain objects, cached absence records and the stored
 * absence notification row, including a two-way map that converts the row's string ids to and from
 * Guids.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;
using System;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    public class PayrollEmployeeAbsenceProfile : Profile
    {
        public PayrollEmployeeAbsenceProfile()
        {
            CreateMap<PayrollEmployeeAbsence, PayrollEmployeeAbsence>();

            CreateMap<CacheEmployeeAbsence, PayrollEmployeeAbsence>();

            // Row-to-row copies skip ReferenceNavigation, so the related entity object is not
            // carried over.
            CreateMap<SgtblEmployeeAbsenceNotification, SgtblEmployeeAbsenceNotification>().ForMember(x => x.ReferenceNavigation, opt => opt.Ignore());

            CreateMap<SgtblEmployeeAbsenceNotification, PayrollEmployeeAbsence>()
                .ForMember(x => x.Id, x => x.MapFrom(e => Guid.ParseExact(e.Id.ToLowerInvariant(), "B")))
                .ForMember(x => x.Reference, x => x.MapFrom(e => e.Reference))
                .ForMember(x => x.Forename, x => x.MapFrom(e => e.ReferenceNavigation == null ? null : e.ReferenceNavigation.Forename))
                .ForMember(x => x.Surname, x => x.MapFrom(e => e.ReferenceNavigation == null ? null : e.ReferenceNavigation.Surname))
                .ForMember(x => x.EmploymentId, x => x.MapFrom(e => e.ReferenceNavigation == null || e.ReferenceNavigation.ReferenceNavigation == null ? Guid.Empty : Guid.ParseExact(e.ReferenceNavigation.ReferenceNavigation.Uuid.ToLower(), "B")))
                .ForMember(x => x.ExternalHrAbsenceId, x => x.MapFrom(e => e.HRAbsenceId))
                .ForMember(x => x.Created, x => x.MapFrom(e => e.CreatedOn))
                .ForMember(x => x.Imported, x => x.MapFrom(e => e.ImportDate.GetValueOrDefault().Date))
                .ReverseMap()
                .ForMember(x => x.Id, x => x.MapFrom(e => e.Id.ToString("B").ToLowerInvariant()))
                .ForMember(x => x.HRAbsenceId, x => x.MapFrom(e => e.ExternalHrAbsenceId))
                .ForMember(x => x.RequestType, c => c.MapFrom(x => x.RequestType))
                .ForMember(x => x.ReferenceNavigation, c => c.Ignore());
        }
    }
}
