/*
 * Maps an employee record from the ERM web service (V2GetEmployeeResponseModel) onto the domain
 * EmployeeUpdate model. Person fields are copied directly, while email, address and bank details
 * come from the first entry of each list. Phone numbers are picked by their type name. Dates are
 * converted to DateTime, and Status is left unmapped.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm;
using System;
using System.Linq;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Profiles
{
    /// <summary>
    /// This class contains the AutoMapper profile for EmployeeUpdate.
    /// </summary>
    public class EmployeeUpdateProfile : Profile
    {
        public EmployeeUpdateProfile()
        {
            // The map is registered once, in the constructor, and AutoMapper applies it whenever
            // the profile is added to a mapper configuration.
            CreateMap<V2GetEmployeeResponseModel, EmployeeUpdate>()
                .ForMember(target => target.Id, opt =>
                {
                    opt.MapFrom(src => src.Id);
                })
                .ForMember(target => target.EmploymentId, opt =>
                {
                    // EmploymentId comes from the same source Id as Id, so both targets always
                    // hold the same value.
                    opt.MapFrom(src => src.Id);
                })
                .ForMember(target => target.MaritalStatus, opt =>
                {
                    // A missing marital status gives an empty string rather than the null that the
                    // list-based members below produce.
                    opt.MapFrom(src => src.Person.MaritalStatus != null ? src.Person.MaritalStatus.Name : string.Empty);
                })
                .ForMember(target => target.Email, opt =>
                {
                    opt.MapFrom(src => src.EmailAddresses.Any() ? src.EmailAddresses.FirstOrDefault().EmailAddress : null);
                })
                .ForMember(target => target.Surname, opt =>
                {
                    opt.MapFrom(src => src.Person.LastNames);
                })
                .ForMember(target => target.Firstname, opt =>
                {
                    opt.MapFrom(src => src.Person.FirstNames);
                })
                .ForMember(target => target.AddressLine1, opt =>
                {
                    // Only the first address is read, and its parts go to fixed slots: City
                    // becomes AddressLine3 and Province becomes AddressLine4.
                    opt.MapFrom(src => src.Addresses.Any() ? src.Addresses.FirstOrDefault().AddressLine1 : null);
                })
                .ForMember(target => target.AddressLine2, opt =>
                {
                    opt.MapFrom(src => src.Addresses.Any() ? src.Addresses.FirstOrDefault().AddressLine2 : null);
                })
                .ForMember(target => target.AddressLine3, opt =>
                {
                    opt.MapFrom(src => src.Addresses.Any() ? src.Addresses.FirstOrDefault().City : null);
                })
                .ForMember(target => target.AddressLine4, opt =>
                {
                    opt.MapFrom(src => src.Addresses.Any() ? src.Addresses.FirstOrDefault().Province : null);
                })
                .ForMember(target => target.Postcode, opt =>
                {
                    opt.MapFrom(src => src.Addresses.Any() ? src.Addresses.FirstOrDefault().PostCode : null);
                })
                .ForMember(target => target.BankAccName, opt =>
                {
                    opt.MapFrom(src => src.BankAccounts.Any() ? src.BankAccounts.FirstOrDefault().Name : null);
                })
                .ForMember(target => target.BankAccNumber, opt =>
                {
                    opt.MapFrom(src => src.BankAccounts.Any() ? src.BankAccounts.FirstOrDefault().AccountNumber : null);
                })
                .ForMember(target => target.BankSortCode, opt =>
                {
                    // The first bank account's BranchCode is stored as the sort code.
                    opt.MapFrom(src => src.BankAccounts.Any() ? src.BankAccounts.FirstOrDefault().BranchCode : null);
                })
				// Home Phone - Telephone
				.ForMember(t => t.Telephone, o =>
				{
					// When the precondition fails, AutoMapper skips the member, so Telephone keeps
					// whatever value the destination already had.
					o.PreCondition(s => s.PhoneNumbers != null && s.PhoneNumbers.Any());
					// Sorting descending on a bool puts "Main" entries first, and the stable sort
					// keeps the rest in order. For example, types [Mobile, Main] yield the Main
					// number, while [Mobile, Work] fall back to the Mobile number.
					o.MapFrom(s => s.PhoneNumbers
						.OrderByDescending(p => p != null && p.PhoneNumberType != null && p.PhoneNumberType.Name != null && p.PhoneNumberType.Name.Equals("Main", StringComparison.OrdinalIgnoreCase))
						.Select(p => p.Number)
						.FirstOrDefault());
				})
				// Mobile Phone - MobilePhone
				.ForMember(t => t.MobilePhone, o =>
				{
					// Unlike Telephone there is no fallback: with no "Mobile" entry, MobilePhone
					// is not mapped at all.
					o.PreCondition(s => s.PhoneNumbers != null && s.PhoneNumbers.Any(p => p != null && p.PhoneNumberType != null && p.PhoneNumberType.Name != null && p.PhoneNumberType.Name.Equals("Mobile", StringComparison.OrdinalIgnoreCase)));
					o.MapFrom(s => s.PhoneNumbers
						.Where(p => p != null && p.PhoneNumberType != null && p.PhoneNumberType.Name != null && p.PhoneNumberType.Name.Equals("Mobile", StringComparison.OrdinalIgnoreCase))
						.Select(p => p.Number)
						.FirstOrDefault());
				})
				.ForMember(target => target.Updated, opt =>
				{
					// Taking .DateTime keeps the clock time and drops the offset, so values in
					// different offsets are not converted to one zone.
					opt.MapFrom(src => src.UpdatedAt.HasValue ? src.UpdatedAt.Value.DateTime : (DateTime?)null);
				})
				.ForMember(target => target.Created, opt =>
				{
					// CreatedAt is not nullable, so DateTimeOffset.MinValue is treated as "no
					// value" and maps to null.
					opt.MapFrom(src => src.CreatedAt != DateTimeOffset.MinValue ? src.CreatedAt.DateTime : (DateTime?)null);
				})
				.ForMember(target => target.Status, opt =>
                {
                    // Ignoring Status stops AutoMapper from setting it from this source.
                    opt.Ignore();
                });
        }
    }
}
