using AutoMapper;
using ESSClientEmployment = ESSClient.Model.Employment;
using ESSClientEmploymentResponse = ESSClient.Model.EmploymentResponse;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.EntityModel;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices
{
    public class EmploymentProfile : Profile
	{
        public EmploymentProfile()
        {


            // ForAllMembers after ReverseMap applies only to the reverse map, so mapping an
            // EmploymentDto back gives a response object with every member left at its default.
            // The forward map keeps the members listed here.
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


            // The Employment map repeats the EmploymentResponse map member for member, because the
            // two client models declare their own nested enums. Change both maps together, or the
            // two sources will export different values.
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
        /// Translates the response's pay frequency into the payroll period. A missing value, or one
        /// without a case below, gives null rather than a default period.
        /// </summary>
        private EmployeePaymentPeriod? MapPayFrequency(ESSClientEmploymentResponse.PayFrequencyEnum? payFreq)
        {
            if (!payFreq.HasValue)
            {
                return null;
            }

            switch (payFreq.Value)
            {
                case ESSClientEmploymentResponse.PayFrequencyEnum.Weekly: return EmployeePaymentPeriod.Weekly;
                case ESSClientEmploymentResponse.PayFrequencyEnum.Monthly: return EmployeePaymentPeriod.FourWeekly;
                case ESSClientEmploymentResponse.PayFrequencyEnum.FourWeekly: return EmployeePaymentPeriod.Annual;
                case ESSClientEmploymentResponse.PayFrequencyEnum.Fortnightly: return EmployeePaymentPeriod.Fortnightly;
                case ESSClientEmploymentResponse.PayFrequencyEnum.Quarterly: return EmployeePaymentPeriod.Irregular;
            }

            return null;
        }

        /// <summary>
        /// Translates the employment's pay frequency into the payroll period. A missing value, or
        /// one without a case below, gives null rather than a default period.
        /// </summary>
        private EmployeePaymentPeriod? MapPayFrequency(ESSClientEmployment.PayFrequencyEnum? payFreq)
        {
            if (!payFreq.HasValue)
            {
                return null;
            }

            switch (payFreq.Value)
            {
                case ESSClientEmployment.PayFrequencyEnum.Weekly: return EmployeePaymentPeriod.Weekly;
                case ESSClientEmployment.PayFrequencyEnum.Monthly: return EmployeePaymentPeriod.FourWeekly;
                case ESSClientEmployment.PayFrequencyEnum.FourWeekly: return EmployeePaymentPeriod.Annual;
                case ESSClientEmployment.PayFrequencyEnum.Fortnightly: return EmployeePaymentPeriod.Fortnightly;
                case ESSClientEmployment.PayFrequencyEnum.Quarterly: return EmployeePaymentPeriod.Irregular;
            }

            return null;
        }

        /// <summary>
        /// Maps each client marital status to the payroll status of the same name. A missing or
        /// unlisted value gives null, so the DTO can tell "not supplied" apart from Other.
        /// </summary>
        private MaritalStatus? MapMaritalStatus(ESSClientEmploymentResponse.MaritalStatusEnum? maritalStatus)
        {
            if (!maritalStatus.HasValue)
            {
                return null;
            }

            switch (maritalStatus.Value)
            {
                case ESSClientEmploymentResponse.MaritalStatusEnum.Single: return MaritalStatus.Single;
                case ESSClientEmploymentResponse.MaritalStatusEnum.Married: return MaritalStatus.Married;
                case ESSClientEmploymentResponse.MaritalStatusEnum.Other: return MaritalStatus.Other;
                case ESSClientEmploymentResponse.MaritalStatusEnum.Widowed: return MaritalStatus.Widowed;
                case ESSClientEmploymentResponse.MaritalStatusEnum.Divorced: return MaritalStatus.Divorced;
                case ESSClientEmploymentResponse.MaritalStatusEnum.CivilPartnership: return MaritalStatus.CivilPartnership;
            }

            return null;
        }

        /// <summary>
        /// Maps each client marital status to the payroll status of the same name. A missing or
        /// unlisted value gives null, so the DTO can tell "not supplied" apart from Other.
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
                case ESSClientEmployment.MaritalStatusEnum.CivilPartnership: return MaritalStatus.CivilPartnership;
            }
            
            return null;
        }

        /// <summary>
        /// Unlike the nullable mappers, this one always returns a value, because it is called once
        /// for each element of a non-null Services collection.
        /// </summary>
        private ServiceType MapServiceTypes(ESSClientEmploymentResponse.ServicesEnum essService)
        {
            switch (essService)
            {
                case ESSClientEmploymentResponse.ServicesEnum.ManageTime: return ServiceType.ManageTime;
                case ESSClientEmploymentResponse.ServicesEnum.UpdatePersonalDetails: return ServiceType.UpdatePersonalDetails;
                case ESSClientEmploymentResponse.ServicesEnum.ViewProfile: return ServiceType.ViewProfile;
                case ESSClientEmploymentResponse.ServicesEnum.ViewP60: return ServiceType.ViewP60;
                case ESSClientEmploymentResponse.ServicesEnum.ViewPayslip: return ServiceType.ViewPayslip;
                // Any service value without its own case, including one added to the client enum
                // later, becomes UpdatePersonalDetails, so the export always gets a ServiceType
                // and never fails here.
                default: return ServiceType.UpdatePersonalDetails;
            }
        }

        /// <summary>
        /// Unlike the nullable mappers, this one always returns a value, because it is called once
        /// for each element of a non-null Services collection.
        /// </summary>
        private ServiceType MapServiceTypes(ESSClientEmployment.ServicesEnum essService)
        {
            switch (essService)
            {
                case ESSClientEmployment.ServicesEnum.ManageTime: return ServiceType.ManageTime;
                case ESSClientEmployment.ServicesEnum.UpdatePersonalDetails: return ServiceType.UpdatePersonalDetails;
                case ESSClientEmployment.ServicesEnum.ViewProfile: return ServiceType.ViewProfile;
                case ESSClientEmployment.ServicesEnum.ViewP60: return ServiceType.ViewP60;
                case ESSClientEmployment.ServicesEnum.ViewPayslip: return ServiceType.ViewPayslip;
                // Any service value without its own case, including one added to the client enum
                // later, becomes UpdatePersonalDetails, so the export always gets a ServiceType
                // and never fails here.
                default: return ServiceType.UpdatePersonalDetails;
            }
        }
    }
}
