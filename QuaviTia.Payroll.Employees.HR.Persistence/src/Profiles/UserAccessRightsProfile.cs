/*
 * Configures AutoMapper conversions both ways between the stored user-name and access-right
 * records and their domain types, with each user's access-right collection converted through the
 * second map.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
	public class UserAccessRightsProfile : Profile
	{

		public UserAccessRightsProfile()
		{
			// Reference becomes Id. After ReverseMap, ForPath sends Id back to Reference.
			CreateMap<SgtblUserNames, UserAccessRights>()
				.ForMember(x => x.Id, opt => opt.MapFrom(sg => sg.Reference))
				.ForMember(x => x.UserName, opt => opt.MapFrom(sg => sg.UserName))
				.ForMember(x => x.AccessRights, opt => opt.MapFrom(sg => sg.SgtblAccessRights))
				.ReverseMap()
				.ForPath(sg => sg.Reference, opt => opt.MapFrom(x => x.Id))
				.ForPath(sg => sg.UserName, opt => opt.MapFrom(x => x.UserName))
				.ForPath(sg => sg.SgtblAccessRights, opt => opt.MapFrom(x => x.AccessRights));

			CreateMap<SgtblAccessRights, AccessRights>()
				.ForMember(x => x.AccessRightReference, opt => opt.MapFrom(sg => sg.AccessRightReference))
				.ForMember(x => x.UserReference, opt => opt.MapFrom(sg => sg.UserReference))
				.ReverseMap()
				.ForPath(sg => sg.UserReference, opt => opt.MapFrom(x => x.UserReference))
				.ForPath(sg => sg.AccessRightReference, opt => opt.MapFrom(x => x.AccessRightReference))
				.ForPath(sg => sg.UserReferenceNavigation, opt => opt.Ignore());
		}

	}
}
