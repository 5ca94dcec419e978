/*
 * Defines an AutoMapper profile that turns DocumentsService.Anonymous4 absence records into domain
 * CacheEmployeeAbsence objects. The company id is not taken from the source record: the caller
 * must supply it as a Guid in the mapping context's Items under "CompanyId". Dates lose their
 * offsets, and the status is translated by MapStatus.
 */
using AutoMapper;
using System;
namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices {
    public class MappingProfile : Profile {
        public MappingProfile() {
            CreateMap<DocumentsService.Anonymous4, QuaviTia.Payroll.Employees.HR.Domain.CacheEmployeeAbsence>()
                .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Id))
                .ForMember(dest => dest.CompanyId, opt => opt.MapFrom((src, dest, destMember, context) => { return (Guid)context.Items["CompanyId"]; }))
                .ForMember(dest => dest.EmploymentId, opt => opt.MapFrom(src => src.EmployeeId))
                .ForMember(dest => dest.ExternalHrAbsenceId, opt => opt.MapFrom(src => src.ExternalHrAbsenceId))
                .ForMember(dest => dest.AbsenceType, opt => opt.MapFrom(src => src.AbsenceType))
                .ForMember(dest => dest.Paid, opt => opt.MapFrom(src => src.Paid))
                .ForMember(dest => dest.RequestType, opt => opt.MapFrom(src => src.RequestType))
                .ForMember(dest => dest.Units, opt => opt.MapFrom(src => src.Units))
                .ForMember(dest => dest.RequestedAmount, opt => opt.MapFrom(src => src.RequestedAmount))
                .ForMember(dest => dest.StartDate, opt => opt.MapFrom(src => src.StartDate.DateTime))
                .ForMember(dest => dest.EndDate, opt => opt.MapFrom(src => src.EndDate.DateTime))
                .ForMember(dest => dest.Updated, opt => opt.MapFrom(src => src.UpdatedAt.HasValue ? src.UpdatedAt.Value.DateTime : (DateTime?)null))
                .ForMember(dest => dest.Created, opt => opt.MapFrom(src => src.CreatedAt.DateTime))
                .ForMember(dest => dest.Status, opt => opt.MapFrom(src => MapStatus(src.Status)));
        }
        /// <summary>
        /// Submitted becomes Requested and Accepted becomes Approved. Any other status value
        /// throws, which makes the whole mapping fail.
        /// </summary>
        private static Domain.EmployeeAbsenceStatus? MapStatus(DocumentsService.Status4 status) {
            switch (status) {
                case DocumentsService.Status4.Submitted:
                    return Domain.EmployeeAbsenceStatus.Requested;
                case DocumentsService.Status4.Accepted:
                    return Domain.EmployeeAbsenceStatus.Approved;
                case DocumentsService.Status4.Rejected:
                    return Domain.EmployeeAbsenceStatus.Rejected;
                default:
                    throw new ArgumentOutOfRangeException(nameof(status), $"Unexpected Status4 value: {status}");
            }
        }
    }
}
