/*
 * Registers an AutoMapper map from the web-service employment record to the export DTO. Most
 * members are copied straight across under new names, the string id is parsed into a Guid, and pay
 * frequency and marital status are translated by the two static helpers below. Both helpers return
 * null for a missing value or one they do not list. A reverse map from the DTO back to the record
 * is also registered, but all of its members are ignored, so mapping in that direction assigns no
 * members.
 */
using System;
using AutoMapper;
using ESSClient.Model;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Profiles
{
    public class EmploymentDtoProfile : Profile
    {
        /// <summary>
        /// AutoMapper discovers this constructor when scanning for Profile subclasses, so the map
        /// exists only once the profile is loaded into a mapper configuration.
        /// </summary>
        public EmploymentDtoProfile()
        {
            // The Id must be a parsable GUID string such as
            // "3f2504e0-4f89-11d3-9a0c-0305e82c3301", or the Guid constructor throws and that
            // mapping fails. The ForAllMembers call after ReverseMap applies to the reverse map
            // only, so none of these forward member rules are ignored.
            CreateMap<Employment, EmploymentDto>()
                .ForMember(dto => dto.EmploymentId, opt => opt.MapFrom(src => new Guid(src.Id)))
                .ForMember(dto => dto.EmployeeReference, opt => opt.MapFrom(src => src.Reference))
                .ForMember(dto => dto.Forenames, opt => opt.MapFrom(src => src.Firstname))
                .ForMember(dto => dto.Surname, opt => opt.MapFrom(src => src.Surname))
                .ForMember(dto => dto.RtiPayrollId, opt => opt.MapFrom(src => src.RtiPayrollId))
                .ForMember(dto => dto.PayFrequency, opt => opt.MapFrom(src => MapEssEmploymentPayFrequencies(src.PayFrequency)))
                .ForMember(dto => dto.DepartmentReference, opt => opt.MapFrom(src => src.DeptRef))
                .ForMember(dto => dto.DepartmentName, opt => opt.MapFrom(src => src.DeptName))
                .ForMember(dto => dto.CostCentreReference, opt => opt.MapFrom(src => src.CostCentreRef))
                .ForMember(dto => dto.CostCentreName, opt => opt.MapFrom(src => src.CostCentreName))
                .ForMember(dto => dto.StartDate, opt => opt.MapFrom(src => src.EmploymentStartDate))
                .ForMember(dto => dto.EndDate, opt => opt.MapFrom(src => src.EmploymentEndDate))
                .ForMember(dto => dto.DateOfBirth, opt => opt.MapFrom(src => src.DateOfBirth))
                .ForMember(dto => dto.TelephoneNumber, opt => opt.MapFrom(src => src.Telephone))
                .ForMember(dto => dto.WageVerificationOptOut, opt => opt.MapFrom(src => src.WvOptOut))
                .ForMember(dto => dto.BankAccountName, opt => opt.MapFrom(src => src.BankAccName))
                .ForMember(dto => dto.BankAccountNumber, opt => opt.MapFrom(src => src.BankAccNumber))
                .ForMember(dto => dto.BankSortCode, opt => opt.MapFrom(src => src.BankSortCode))
                .ForMember(dto => dto.MobilePhoneNumber, opt => opt.MapFrom(src => src.MobilePhone))
                .ForMember(dto => dto.MaritalStatus, opt => opt.MapFrom(src => MapEssEmploymentMaritalStatus(src.MaritalStatus)))
                .ForMember(dto => dto.NiNumber, opt => opt.MapFrom(src => src.NiNumber))
                .ForMember(dto => dto.Email, opt => opt.MapFrom(src => src.Email))
                .ForMember(dto => dto.Director, opt => opt.MapFrom(src => src.Director))
                .ForMember(dto => dto.WorksNumber, opt => opt.MapFrom(src => src.WorksNumber))
                .ForMember(dto => dto.Country, opt => opt.MapFrom(src => src.Country))
                .ForMember(dto => dto.Postcode, opt => opt.MapFrom(src => src.Postcode))
                .ForMember(dto => dto.AddressLine1, opt => opt.MapFrom(src => src.AddressLine1))
                .ForMember(dto => dto.AddressLine2, opt => opt.MapFrom(src => src.AddressLine2))
                .ForMember(dto => dto.AddressLine3, opt => opt.MapFrom(src => src.AddressLine3))
                .ForMember(dto => dto.AddressLine4, opt => opt.MapFrom(src => src.AddressLine4))
                .ForMember(dto => dto.AddressLine5, opt => opt.MapFrom(src => src.AddressLine5))
                .ForMember(dto => dto.BankName, opt => opt.MapFrom(src => src.BankName))
                .ReverseMap()
                .ForAllMembers(opt => opt.Ignore());

        }

        /// <summary>
        /// Converts the client's nullable pay frequency enum to the domain payment period, one
        /// member to the member of the same name.
        /// </summary>
        private static EmployeePaymentPeriod? MapEssEmploymentPayFrequencies(Employment.PayFrequencyEnum? payFrequency)
        {
            // Returning early here keeps a missing frequency as null on the DTO instead of letting
            // it reach the switch.
            if (!payFrequency.HasValue)
                return null;

            // Five frequencies are recognised. A client value outside them, such as an undefined
            // number cast to the enum, falls to the default case.
            switch (payFrequency)
            {
                case Employment.PayFrequencyEnum.Annually:
                    return EmployeePaymentPeriod.Annually;
                case Employment.PayFrequencyEnum.Monthly:
                    return EmployeePaymentPeriod.Monthly;
                case Employment.PayFrequencyEnum.Weekly:
                    return EmployeePaymentPeriod.Weekly;
                case Employment.PayFrequencyEnum.FourWeekly:
                    return EmployeePaymentPeriod.FourWeekly;
                case Employment.PayFrequencyEnum.Fortnightly:
                    return EmployeePaymentPeriod.Fortnightly;
                // Yields null rather than throwing, so an unrecognised frequency leaves
                // PayFrequency empty while the rest of the employment still maps.
                default:
                    return null;
            }

        }

        /// <summary>
        /// Converts the client's nullable marital status enum to the domain MaritalStatus in the
        /// same way as the pay frequency helper.
        /// </summary>
        private static MaritalStatus? MapEssEmploymentMaritalStatus(Employment.MaritalStatusEnum? payFrequency)
        {
            if (!payFrequency.HasValue)
                return null;

            // Single, Married, Divorced and Widowed map one-to-one. Every other value, including a
            // missing one, ends as null.
            switch (payFrequency)
            {
                case Employment.MaritalStatusEnum.Single:
                    return MaritalStatus.Single;
                case Employment.MaritalStatusEnum.Married:
                    return MaritalStatus.Married;
                case Employment.MaritalStatusEnum.Divorced:
                    return MaritalStatus.Divorced;
                case Employment.MaritalStatusEnum.Widowed:
                    return MaritalStatus.Widowed;
                // Any status not listed above produces null instead of an exception, so the DTO
                // simply carries no marital status.
                default:
                    return null;
            }
        }
    }
}
