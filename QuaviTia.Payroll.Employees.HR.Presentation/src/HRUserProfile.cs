/*
 * Registers the AutoMapper map between HRUser and HRUserDTO in both directions.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class HRUserProfile : Profile
    {
        public HRUserProfile()
        {
            CreateMap<HRUser, HRUserDTO>()
                .ForMember(
                    x => x.UUID,
                    opt =>
                    {
                        // The DTO's UUID comes from the domain Id, which is the one rename that
                        // name matching alone would not fill.
                        opt.MapFrom(dto => dto.Id);
                    })
                .ForMember(
                    x => x.EmailAddress,
                    opt =>
                    {
                        opt.MapFrom(dto => dto.EmailAddress);
                    })
                .ForMember(
                    x => x.Status,
                    opt =>
                    {
                        opt.MapFrom(dto => dto.Status);
                    })
                .ReverseMap();
        }
    }
}
