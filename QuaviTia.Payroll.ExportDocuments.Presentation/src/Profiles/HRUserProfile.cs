/*
 * Maps HRUser to HRUserDTO, naming each of its five members explicitly even though the source and
 * destination names match, so the map behaves as the naming convention would.
 */
using AutoMapper;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Presentation.Profiles
{
    public class HRUserProfile : Profile
    {
        public HRUserProfile()
        {
            // ReverseMap at the end also registers the HRUserDTO-to-HRUser direction.
            CreateMap<HRUser, HRUserDTO>()
                .ForMember(x => x.UUID, 
                    opt => opt.MapFrom(dto => dto.UUID))
                .ForMember(x => x.EmailAddress, 
                    opt => opt.MapFrom(dto => dto.EmailAddress))
                .ForMember(x => x.Status,
                    opt => opt.MapFrom(dto => dto.Status))
                .ForMember(x => x.IsHRUser,
                    opt => opt.MapFrom(dto => dto.IsHRUser))
                .ForMember(x => x.IsPayslipsUser,
                    opt => opt.MapFrom(dto => dto.IsPayslipsUser))
                .ReverseMap();
        }
    }
}
