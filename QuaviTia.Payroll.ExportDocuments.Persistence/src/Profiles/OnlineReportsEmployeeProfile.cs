/*
 * Defines an AutoMapper profile that converts between the persistence employee-detail record, with
 * its nested personal and document-hosting records, and the domain OnlineReportsEmployee. The
 * forward map flattens the nested records and converts text codes into typed values. The reverse
 * map writes back only the identifier and the two document-hosting fields.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Persistence.Models;
using OnlineReportsEmployee = QuaviTia.Payroll.ExportDocuments.Domain.Model.OnlineReportsEmployee;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Profiles
{
	public class OnlineReportsEmployeeProfile : Profile
	{
		public OnlineReportsEmployeeProfile()
		{
			// Guid.Parse throws on a null or malformed Uuid. The payment period string is matched
			// against enum descriptions, not names.
			CreateMap<SgtblEmployeeDetails, OnlineReportsEmployee>()
				.ForMember(c => c.Id,
					opt => opt.MapFrom(sg => Guid.Parse(sg.Uuid)))
				.ForMember(c => c.Reference,
					opt => opt.MapFrom(sg => sg.Reference))
				.ForMember(c => c.PayFrequency,
					opt => opt.MapFrom(sg => EnumHelper.GetValueFromDescription<EmployeePaymentPeriod>(sg.PaymentPeriod)))
				.ForMember(c => c.RegisteredForOnlineDocuments,
					opt => opt.MapFrom(sg => sg.SgtblEmployeeDocumentHosting.Upload))
				.ForMember(c => c.Reference,
					opt => opt.MapFrom(sg => sg.Reference))
				.ForMember(c => c.Title,
					opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Title))
				.ForMember(c => c.Initials,
					opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Initials))
				.ForMember(c => c.Forename,
					opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Forename))
				.ForMember(c => c.Surname,
					opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Surname))
				.ForMember(c => c.DateOfBirth,
					opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.DateOfBirth))
				.ForMember(c => c.EmailAddress,
					opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.EmailAddress))
				.ForMember(c => c.OnlineDocumentsEmailAddress,
					opt => opt.MapFrom(sg => sg.SgtblEmployeeDocumentHosting.Login))
				.ForMember(c => c.WorkEndDate,
					opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.WorkEndDate))
				.ForMember(c => c.IsDirector,
					opt => opt.MapFrom(sg => IsDirector(sg.SgtblEmployeePersonal.DirectorStatus)))
				.ForMember(c => c.WorksNumber,
					opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.WorksNumber))
				.ReverseMap()
				.ForMember(sg => sg.Uuid,
					opt => opt.MapFrom(c => c.Id.ToString("B").ToUpperInvariant()))
				.ForPath(sg => sg.SgtblEmployeeDocumentHosting.Upload,
					opt => opt.MapFrom(c => c.RegisteredForOnlineDocuments))
				.ForPath(sg => sg.SgtblEmployeeDocumentHosting.Login,
					opt => opt.MapFrom(c => c.OnlineDocumentsEmailAddress))
				.ForAllOtherMembers(opt => opt.Ignore());
		}

		/// <summary>
		/// Director status codes 1 and 2 count as a director; null or any other code, such as 0 or
		/// 3, returns false.
		/// </summary>
		private static bool IsDirector(short? value)
		{
			if (!value.HasValue) return false;
			else if (value.HasValue && (value.Value == 1 || value.Value == 2)) return true;
			return false;
		}
	}
}
