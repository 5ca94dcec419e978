/*
 * Configures AutoMapper to turn the ESS client's employment records, both the employment model and
 * the employment response, into EmploymentDto objects. Each map renames client members onto DTO
 * members and parses the identifier into a Guid. Pay frequency, marital status and services go
 * through private helpers that translate the client's nested enums into the payroll enums. Both
 * maps also declare a reverse map that ignores every member, so mapping a DTO back creates a
 * client object without copying any values. The profile only takes effect once it is added to an
 * AutoMapper configuration.
 */
using AutoMapper;
using ESSClientEmployment = ESSClient.Model.Employment;
using ESSClientEmploymentResponse = ESSClient.Model.EmploymentResponse;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices
{
    /// <summary>
    /// Holds no fields; its only work is done by the map definitions in the constructor and the
    /// helper methods they call.
    /// </summary>
    public class EmploymentProfile : Profile
	{
        /// <summary>
        /// The MapFrom lambdas call instance helpers, so each mapping run invokes them on this
        /// profile instance, which keeps nothing between calls.
        /// </summary>
        public EmploymentProfile()
        {


            // Members set with ForMember take the named source value, and new Guid throws on an Id
            // it cannot accept, so a bad identifier stops that record's mapping instead of giving
            // an empty Guid. A null Services list becomes an empty list, so the DTO never carries
            // null there; present values go through MapServiceTypes, turning [Payslips, P60] into
            // [Payslips, Documents]. ReverseMap followed by ForAllMembers(Ignore) applies to the
            // DTO-to-client direction, so that map exists but copies no member values.
            CreateMap<ESSClientEmploymentResponse, EmploymentDto>()
                .ForMember(dto => dto.EmploymentId, opt => opt.MapFrom(src => new Guid(src.Id)))
                .ForMember(dto => dto.EmployeeReference, opt => { opt.MapFrom(src => src.Reference); })
                .ForMember(dto => dto.Forenames, opt => { opt.MapFrom(src => src.Firstname); })
                .ForMember(dto => dto.PayFrequency, opt => { opt.MapFrom(src => MapPayFrequency(src.PayFrequency)); })
                .ForMember(dto => dto.DepartmentReference, opt => { opt.MapFrom(src => src.DeptRef); })
                .ForMember(dto => dto.DepartmentName, opt => { opt.MapFrom(src => src.DeptName); })
                .ForMember(dto => dto.CostCentreReference, opt => { opt.MapFrom(src => src.CostCentreRef); })
                .ForMember(dto => dto.CostCentreName, opt => { opt.MapFrom(src => src.CostCentreName); })
                .ForMember(dto => dto.StartDate, opt => { opt.MapFrom(src => src.EmploymentStartDate); })
                .ForMember(dto => dto.EndDate, opt => { opt.MapFrom(src => src.EmploymentEndDate); })
                .ForMember(dto => dto.DateOfBirth, opt => { opt.MapFrom(src => src.DateOfBirth); })
                .ForMember(dto => dto.TelephoneNumber, memberOptions => { memberOptions.MapFrom(src => src.Telephone); })
                .ForMember(dto => dto.WageVerificationOptOut, memberOptions => { memberOptions.MapFrom(src => src.WvOptOut); })
                .ForMember(dto => dto.BankAccountName, memberOptions => { memberOptions.MapFrom(src => src.BankAccName); })
                .ForMember(dto => dto.BankAccountNumber, memberOptions => { memberOptions.MapFrom(src => src.BankAccNumber); })
                .ForMember(dto => dto.BankSortCode, memberOptions => { memberOptions.MapFrom(src => src.BankSortCode); })
                .ForMember(dto => dto.MobilePhoneNumber, memberOptions => { memberOptions.MapFrom(src => src.MobilePhone); })
                .ForMember(dto => dto.MaritalStatus, memberOptions => { memberOptions.MapFrom(src => MapMaritalStatus(src.MaritalStatus)); })
                .ForMember(dto => dto.Services, memberOptions => { memberOptions.MapFrom(src => (src.Services == null) ? new List<ServiceType>() : src.Services.Select(MapServiceTypes).ToList()); })
                .ReverseMap()
                .ForAllMembers(opt => opt.Ignore());


            // The Employment map repeats the EmploymentResponse map member for member; the response
            // derives from the employment and shares its nested enums, so both go through the same
            // helpers below.
            CreateMap<ESSClientEmployment, EmploymentDto>()
                .ForMember(dto => dto.EmploymentId, opt => opt.MapFrom(src => new Guid(src.Id)))
                .ForMember(dto => dto.EmployeeReference, opt => { opt.MapFrom(src => src.Reference); })
                .ForMember(dto => dto.Forenames, opt => { opt.MapFrom(src => src.Firstname); })
                .ForMember(dto => dto.PayFrequency, opt => { opt.MapFrom(src => MapPayFrequency(src.PayFrequency)); })
                .ForMember(dto => dto.DepartmentReference, opt => { opt.MapFrom(src => src.DeptRef); })
                .ForMember(dto => dto.DepartmentName, opt => { opt.MapFrom(src => src.DeptName); })
                .ForMember(dto => dto.CostCentreReference, opt => { opt.MapFrom(src => src.CostCentreRef); })
                .ForMember(dto => dto.CostCentreName, opt => { opt.MapFrom(src => src.CostCentreName); })
                .ForMember(dto => dto.StartDate, opt => { opt.MapFrom(src => src.EmploymentStartDate); })
                .ForMember(dto => dto.EndDate, opt => { opt.MapFrom(src => src.EmploymentEndDate); })
                .ForMember(dto => dto.DateOfBirth, opt => { opt.MapFrom(src => src.DateOfBirth); })
                .ForMember(dto => dto.TelephoneNumber, memberOptions => { memberOptions.MapFrom(src => src.Telephone); })
                .ForMember(dto => dto.WageVerificationOptOut, memberOptions => { memberOptions.MapFrom(src => src.WvOptOut); })
                .ForMember(dto => dto.BankAccountName, memberOptions => { memberOptions.MapFrom(src => src.BankAccName); })
                .ForMember(dto => dto.BankAccountNumber, memberOptions => { memberOptions.MapFrom(src => src.BankAccNumber); })
                .ForMember(dto => dto.BankSortCode, memberOptions => { memberOptions.MapFrom(src => src.BankSortCode); })
                .ForMember(dto => dto.MobilePhoneNumber, memberOptions => { memberOptions.MapFrom(src => src.MobilePhone); })
                .ForMember(dto => dto.MaritalStatus, memberOptions => { memberOptions.MapFrom(src => MapMaritalStatus(src.MaritalStatus)); })
                .ForMember(dto => dto.Services, memberOptions => { memberOptions.MapFrom(src => (src.Services == null) ? new List<ServiceType>() : src.Services.Select(MapServiceTypes).ToList()); })
                .ReverseMap()
                .ForAllMembers(opt => opt.Ignore());
		}

        /// <summary>
        /// Turns the client's nullable pay frequency into the payroll period one case at a time,
        /// for example FourWeekly gives EmployeePaymentPeriod.FourWeekly.
        /// </summary>
        private EmployeePaymentPeriod? MapPayFrequency(ESSClientEmployment.PayFrequencyEnum? payFreq)
        {
            // A missing frequency stays missing in the DTO rather than taking a default period.
            if (!payFreq.HasValue)
            {
                return null;
            }

            switch (payFreq.Value)
            {
                case ESSClientEmployment.PayFrequencyEnum.Weekly: return EmployeePaymentPeriod.Weekly;
                case ESSClientEmployment.PayFrequencyEnum.Monthly: return EmployeePaymentPeriod.Monthly;
                case ESSClientEmployment.PayFrequencyEnum.FourWeekly: return EmployeePaymentPeriod.FourWeekly;
                case ESSClientEmployment.PayFrequencyEnum.Fortnightly: return EmployeePaymentPeriod.Fortnightly;
                case ESSClientEmployment.PayFrequencyEnum.Annually: return EmployeePaymentPeriod.Annually;
            }

            // Reached only for an enum value none of the cases name, so an unlisted frequency maps
            // to null instead of throwing.
            return null;
        }

        /// <summary>
        /// Follows the same pattern as MapPayFrequency for marital status: null in gives null out,
        /// and each named client value maps to the payroll value of the same name, for example
        /// Widowed to MaritalStatus.Widowed.
        /// </summary>
        private MaritalStatus? MapMaritalStatus(ESSClientEmployment.MaritalStatusEnum? maritalStatus)
        {
            if (!maritalStatus.HasValue)
            {
                return null;
            }

            switch (maritalStatus.Value)
            {
                case ESSClientEmployment.MaritalStatusEnum.Single: return MaritalStatus.Single;
                case ESSClientEmployment.MaritalStatusEnum.Married: return MaritalStatus.Married;
                case ESSClientEmployment.MaritalStatusEnum.Other: return MaritalStatus.Other;
                case ESSClientEmployment.MaritalStatusEnum.Widowed: return MaritalStatus.Widowed;
                case ESSClientEmployment.MaritalStatusEnum.Divorced: return MaritalStatus.Divorced;
            }
            
            // Any client value outside the five cases leaves the DTO's marital status null rather
            // than failing the mapping.
            return null;
        }

        /// <summary>
        /// Maps one client service value for the Services list; unlike the other helpers it takes
        /// and returns non-nullable values, so it always yields a ServiceType.
        /// </summary>
        private ServiceType MapServiceTypes(ESSClientEmployment.ServicesEnum essService)
        {
            switch (essService)
            {
                case ESSClientEmployment.ServicesEnum.Payslips: return ServiceType.Payslips;
                // The client's P60 service is carried as the payroll Documents service, not under
                // a P60 name.
                case ESSClientEmployment.ServicesEnum.P60: return ServiceType.Documents;
                // Any other service value, including one added to the client enum later, becomes
                // HR, so the export always gets a ServiceType and never fails here.
                default: return ServiceType.HR;
            }
        }
    }
}
