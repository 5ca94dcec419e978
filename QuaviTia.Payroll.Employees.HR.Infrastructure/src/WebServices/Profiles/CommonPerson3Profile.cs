/*
 * Configures AutoMapper to copy a domain Person into an Erm Person3, setting only title, names,
 * date of birth, gender and marital status and ignoring every other Person3 member. Gender and
 * marital status are built from the whole Person through the two maps below. Each is skipped by a
 * precondition when the Person's value is null.
 */
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Profiles
{
	public class CommonPerson3Profile : Profile
	{
		public CommonPerson3Profile()
		{
			CreateMap<Person, Person3>()
				.ForMember(p3 => p3.Title, opt => opt.MapFrom(p => p.Title))
				.ForMember(p3 => p3.FirstNames, opt => opt.MapFrom(p => p.Forename))
				.ForMember(p3 => p3.LastNames, opt => opt.MapFrom(p => p.Surname))
				.ForMember(p3 => p3.DateOfBirth, opt => opt.MapFrom(p => p.DateOfBirth))
				.ForMember(p3 => p3.Gender, opt =>
				{
					opt.PreCondition(p => p.Gender.HasValue);
					opt.MapFrom(p => p);
				})
				.ForMember(p3 => p3.MaritalStatus, opt =>
				{
					opt.PreCondition(p => p.MaritalStatus.HasValue);
					opt.MapFrom(p => p);
				})
				.ForAllOtherMembers(opt => opt.Ignore());

			// Male gives the Male identifier and every other value gives the Female one; only Id
			// is set.
			CreateMap<Person, Gender>()
				.ForMember(g => g.Id, opt => opt.MapFrom(p => p.Gender.Value == QuaviTia.Payroll.Common.Gender.Male ? SxpServiceIdentifiers.SxpTypeValues[SxpTypes.Male].Key : SxpServiceIdentifiers.SxpTypeValues[SxpTypes.Female].Key))
				.ForAllOtherMembers(opt => opt.Ignore());

			// Id comes from GetMaritalStatusId, so a status without a case there leaves Id null.
			CreateMap<Person, MaritalStatus>()
				.ForMember(g => g.Id, opt => opt.MapFrom(p => CommonIdentifierHelpers.GetMaritalStatusId(p.MaritalStatus)))
				.ForAllOtherMembers(opt => opt.Ignore());
		}
	}
}
