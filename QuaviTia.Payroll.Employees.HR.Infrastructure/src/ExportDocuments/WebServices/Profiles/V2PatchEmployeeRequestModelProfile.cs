/*
 * AutoMapper profile that converts a domain person and its address, email, bank account and
 * telephone entities into the request models of an employee update service. The person map derives
 * the employment dates from the first employment, fills several members with fixed values, and
 * passes the whole entity on for the nested Person member, which AutoMapper maps with the map
 * configured for that member's type.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm;
using System.Collections.Generic;
using System.Linq;
using QuaviTia.Payroll.Domain.Core.Model;
using PersonEntity = QuaviTia.Payroll.Domain.Core.Model.Person;
using PersonModel = QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm.Person3;
using AddressEntity = QuaviTia.Payroll.Domain.Core.Model.Address;
using EmailEntity = QuaviTia.Payroll.Domain.Core.Model.EmailAddress;
using TelephoneEntity = QuaviTia.Payroll.Domain.Core.Model.TelephoneNumber;
using BankAccountEntity = QuaviTia.Payroll.Domain.Core.Model.BankAccount;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.ExportDocuments.WebServices.Profiles
{
	public class V2PatchEmployeeRequestModelProfile : Profile
	{
		public V2PatchEmployeeRequestModelProfile()
		{
			CreateMap<PersonEntity, V1UpdateEmployeeRequestModel>()
				.ForMember(v3e => v3e.Name, opt =>
				{
					// Joins forename and surname with one space, so "Ana" and "Reyes" give "Ana
					// Reyes". A null part formats as empty, which leaves a stray leading or
					// trailing space.
					opt.MapFrom(p => string.Format("{0} {1}", p.Forename, p.Surname));
				})
				.ForMember(v3e => v3e.EmployeeCode, opt =>
				{
					opt.Ignore();
				})
				.ForMember(v3e => v3e.WorkStartDate, opt =>
				{
					// Skips the member when Employments is null or empty, so WorkStartDate keeps
					// its default instead of being read from a missing employment.
					opt.PreCondition(p => p.Employments?.FirstOrDefault() != null);
					opt.MapFrom(p => p.Employments.FirstOrDefault().StartDate);
				})
				.ForMember(v3e => v3e.WorkEndDate, opt =>
				{
					// Same guard as for WorkStartDate. Only the first employment in the
					// collection's order is used.
					opt.PreCondition(p => p.Employments?.FirstOrDefault() != null);
					opt.MapFrom(p => p.Employments.FirstOrDefault().EndDate);
				})
				.ForMember(v3e => v3e.Position, opt =>
				{
					opt.Ignore();
				})
				.ForMember(v3e => v3e.PayrollRecordComplete, opt =>
				{
					// Always true, whatever the source holds.
					opt.MapFrom(p => true);
				})
				.ForMember(v3e => v3e.LastPayRun, opt =>
				{
					// Filled from the entity's LastUpdated value.
					opt.MapFrom(p => p.LastUpdated);
				})
				.ForMember(v3e => v3e.LocaleCode, opt =>
				{
					opt.MapFrom(p => SxpServiceIdentifiers.LocaleCode);
				})
				.ForMember(v3e => v3e.Person, opt =>
				{
					opt.MapFrom(p => p);
				});

			CreateMap<AddressEntity, V1UpdateAddressForClientRequestModel>()
				.ForMember(a => a.Name, opt =>
				{
					opt.MapFrom(e => CommonNames.MainAddressName);
				})
				.ForMember(a => a.AddressLine1, opt =>
				{
					// Address lines map by position: Line1 and Line2 go to the two address lines,
					// then Line3, Line4 and Line5 go to City, Province and Suburb in that order.
					opt.MapFrom(e => e.Line1);
				})
				.ForMember(a => a.AddressLine2, opt =>
				{
					opt.MapFrom(e => e.Line2);
				})
				.ForMember(a => a.City, opt =>
				{
					opt.MapFrom(e => e.Line3);
				})
				.ForMember(a => a.Province, opt =>
				{
					opt.MapFrom(e => e.Line4);
				})
				.ForMember(a => a.Suburb, opt =>
				{
					opt.MapFrom(e => e.Line5);
				})
				.ForMember(a => a.PostCode, opt =>
				{
					opt.MapFrom(e => e.Postcode);
				})
				.ForMember(a => a.CountryCode, opt =>
				{
					opt.Ignore();
				})
				.ForMember(a => a.Locale, opt =>
				{
					opt.MapFrom(e =>  new Locale() { Id = SxpServiceIdentifiers.AddressLocaleId });
				})
				.ForMember(a => a.AddressTypes, opt =>
				{
					// Every mapped address gets a new one-item list whose type id is the key of
					// the BillingMail entry in the identifier table.
					opt.MapFrom(e => new List<AddressTypes>()
					{
						new AddressTypes()
						{
							Id = SxpServiceIdentifiers.SxpTypeValues[SxpTypes.BillingMail].Key
						}
					});
				});

			CreateMap<EmailEntity, Anonymous8>()
				.ForMember(ea => ea.EmailType, opt =>
				{
					opt.MapFrom(e => new EmailType()
					{
						Id = CommonIdentifierHelpers.GetEmailTypeId(e.Name)
					});
				})
				.ForMember(ea => ea.EmailAddress, opt =>
				{
					opt.MapFrom(e => e.Value);
				})
				.ForMember(ea => ea.IsMainEmail, opt =>
				{
					// Uses ==, so the match is case-sensitive, unlike the telephone check below.
					opt.MapFrom(e => e.Name == CommonNames.OnlineServiceEmail);
				});

			CreateMap<BankAccountEntity, Anonymous10>()
				.ForMember(ba => ba.Name, opt =>
				{
					opt.MapFrom(b => b.Name);
				})
				.ForMember(ba => ba.AccountNumber, opt =>
				{
					opt.MapFrom(b => b.AccountNumber);
				})
				.ForMember(ba => ba.BranchCode, opt =>
				{
					// The sort code becomes the branch code.
					opt.MapFrom(b => b.SortCode);
				})
				.ForMember(ba => ba.Iban, opt =>
				{
					opt.Ignore();
				})
				.ForMember(ba => ba.BicSwift, opt =>
				{
					// Leaves BicSwift unset when the account has no Bank, rather than reading its
					// identifier code.
					opt.PreCondition(b => b.Bank != null);
					opt.MapFrom(b => b.Bank.BankIdentifierCode);
				});

			CreateMap<TelephoneEntity, Anonymous13>()
				.ForMember(p => p.PhoneNumberType, opt =>
				{
					opt.MapFrom(tn => new PhoneNumberType()
					{
						Id = CommonIdentifierHelpers.GetTelephoneTypeId(tn.Name)
					});
				})
				.ForMember(p => p.Number, opt =>
				{
					opt.MapFrom(tn => tn.Value);
				})
				.ForMember(p => p.IsMainNumber, opt =>
				{
					// A third argument of true makes the comparison ignore case, so "personal" and
					// "PERSONAL" would both mark the main number.
					opt.MapFrom(tn => string.Compare(tn.Name, CommonNames.PersonalTelephone, true) == 0);
				});
		}
	}
}
