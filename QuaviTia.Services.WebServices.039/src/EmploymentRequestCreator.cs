/*
 * Converts an EssPersonDto into either a create or an update employment request for the ESS
 * client. Both builders copy the same personal, address, bank and organisation fields. Pay
 * frequency and marital status go through separate static mappers because the create and update
 * models each define their own nested enums. The create request also carries the welcome-email
 * suppression flag and the server employment id. The update request instead always sets coreInvite
 * to true.
 */
using ESSClient.Model;
using System;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.WebServices.Helpers;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices
{
    /// <summary>
    /// Builds payload objects to send to ESS API
    /// </summary>
    internal class EmploymentRequestCreator : IEmploymentRequestCreator
    {
        /// <summary>
        /// Builds the payload for a new employment. A null person yields null. The person Id,
        /// formatted with "D" (hyphenated, no braces), becomes serverEmploymentIdInternal.
        /// </summary>
        public CreateEmploymentRequest GetCreateEmploymentRequest(Interfaces.Dto.EssPersonDto person)
        {
            if (person == null) { return null; }

            // Reference is interpolated into a string, so a null Reference becomes an empty
            // string. isDirector is false when DirectorStatus is null or NonDirector, and true for
            // every other value. The NI number passes through StripTemporaryNiNumber before it is
            // sent.
            return new CreateEmploymentRequest(
                suppressEmails: person.SuppressEssWelcomeEmails,
                serverEmploymentIdInternal: person.Id.ToString("D"),
                forename: person.Forename,
                surname: person.Surname,
                rtiId: person.RtiId,
                employeeNumber: $"{person.Reference}",
                niNumber: person.NiNumber.StripTemporaryNiNumber(),
                employeeEmail: person.EmailAddress,
                payFrequency: MapApiPayFrequencyToEssCreatePayFreq(person.PaymentFrequency),
                isDirector: person.DirectorStatus != null && person.DirectorStatus != DirectorStatus.NonDirector,
                departmentReference: person.DepartmentReference,    
                departmentName: person.DepartmentName,
                costCentreReference: person.CostCentreReference,    
                costCentreName: person.CostCentreName,
                employmentStartDate: person.EmploymentStartDate,
                employmentEndDate: person.EmploymentEndDate,
                worksNumber: person.WorksNumber,
                dateOfBirth: person.DateOfBirth,
                telephone: person.Telephone,
                country: person.Country,
                wvOptOut: person.WvOptOut,
                postcode: person.Postcode,    
                addressLine1: person.AddressLine1,
                addressLine2: person.AddressLine2,
                addressLine3: person.AddressLine3,
                addressLine4: person.AddressLine4,
                addressLine5: person.AddressLine5,
                bankName: person.BankName,    
                bankAccName: person.BankAccName,
                bankAccNumber: person.BankAccNumber,
                bankSortCode: person.BankSortCode,
                mobilePhone: person.MobilePhone,
                maritalStatus: MapApiMaritalStatusToEssCreateMaritalStatus(person.MaritalStatus)
                );
        }

        /// <summary>
        /// Builds the payload for an existing employment. It differs from the create payload in
        /// several ways: there is no suppressEmails and no server employment id, the email goes in
        /// the parameter named email, and coreInvite is always true. A null person yields null.
        /// </summary>
        public UpdateEmploymentRequest GetUpdateEmploymentRequest(Interfaces.Dto.EssPersonDto person)
        {
            if (person == null) { return null; }
            return new UpdateEmploymentRequest(
                forename: person.Forename,
                surname: person.Surname,
                rtiId: person.RtiId,
                employeeNumber: $"{person.Reference}",
                niNumber: person.NiNumber.StripTemporaryNiNumber(),
                email: person.EmailAddress,
                    coreInvite: true,
                    payFrequency: MapApiPayFrequencytoEssUpdatePayFreq(person.PaymentFrequency),
                isDirector: (person.DirectorStatus != null && person.DirectorStatus != DirectorStatus.NonDirector),
                    departmentReference: person.DepartmentReference,    
                    departmentName: person.DepartmentName,
                    costCentreReference: person.CostCentreReference,    
                    costCentreName: person.CostCentreName,
                employmentStartDate: person.EmploymentStartDate,    
                employmentEndDate: person.EmploymentEndDate,
                worksNumber: person.WorksNumber,
                dateOfBirth: person.DateOfBirth,
                telephone: person.Telephone,
                country: person.Country,
                wvOptOut: person.WvOptOut,
                postcode: person.Postcode,
                addressLine1: person.AddressLine1,  
                addressLine2: person.AddressLine2,
                addressLine3: person.AddressLine3,
                addressLine4: person.AddressLine4,    
                addressLine5: person.AddressLine5,
                bankName: person.BankName,
                bankAccName: person.BankAccName,    
                bankAccNumber: person.BankAccNumber,    
                bankSortCode: person.BankSortCode,
                mobilePhone: person.MobilePhone,
                maritalStatus: MapApiMaritalStatusToEssUpdateMaritalStatus(person.MaritalStatus)
                );
        }
        
        /// <summary>
        /// Maps the payroll pay period into the create model's enum. Weekly, TwoWeekly, FourWeekly,
        /// Monthly and Quarterly map by name.
        /// </summary>
        static CreateEmploymentRequest.PayFrequencyEnum? MapApiPayFrequencyToEssCreatePayFreq(EmployeePaymentPeriod? payFrequency)
        {
            // A null period stays null, so the request carries no pay frequency rather than a
            // default.
            if (payFrequency == null) { return null; }

            switch (payFrequency)
            {
                case EmployeePaymentPeriod.Weekly:
                    return CreateEmploymentRequest.PayFrequencyEnum.Weekly;
                case EmployeePaymentPeriod.TwoWeekly:
                    return CreateEmploymentRequest.PayFrequencyEnum.TwoWeekly;
                case EmployeePaymentPeriod.FourWeekly:
                    return CreateEmploymentRequest.PayFrequencyEnum.FourWeekly;
                case EmployeePaymentPeriod.Monthly:
                    return CreateEmploymentRequest.PayFrequencyEnum.Monthly;
                case EmployeePaymentPeriod.Quarterly:
                    return CreateEmploymentRequest.PayFrequencyEnum.Quarterly;
                // Any other non-null period value falls back to Monthly.
                default:
                    return CreateEmploymentRequest.PayFrequencyEnum.Monthly;
            }
        }

        /// <summary>
        /// Mirrors the create mapping but targets the update model's enum. Null stays null, and
        /// unlisted values become Monthly.
        /// </summary>
        static UpdateEmploymentRequest.PayFrequencyEnum? MapApiPayFrequencytoEssUpdatePayFreq(EmployeePaymentPeriod? payFrequency)
        {
            if (payFrequency == null) { return null; }

            switch (payFrequency)
            {
                case EmployeePaymentPeriod.Weekly:
                    return UpdateEmploymentRequest.PayFrequencyEnum.Weekly;
                case EmployeePaymentPeriod.TwoWeekly:
                    return UpdateEmploymentRequest.PayFrequencyEnum.TwoWeekly;
                case EmployeePaymentPeriod.FourWeekly:
                    return UpdateEmploymentRequest.PayFrequencyEnum.FourWeekly;
                case EmployeePaymentPeriod.Monthly:
                    return UpdateEmploymentRequest.PayFrequencyEnum.Monthly;
                case EmployeePaymentPeriod.Quarterly:
                    return UpdateEmploymentRequest.PayFrequencyEnum.Quarterly;
                default:
                    return UpdateEmploymentRequest.PayFrequencyEnum.Monthly;
            }
        }
        
        /// <summary>
        /// Maps marital status into the create model's enum. Null returns null, and NotKnown maps
        /// to NotStated.
        /// </summary>
        static CreateEmploymentRequest.MaritalStatusEnum? MapApiMaritalStatusToEssCreateMaritalStatus(MaritalStatus? maritalStatus)
        {
            if (maritalStatus == null) { return null; }

            switch (maritalStatus)
            {
                case MaritalStatus.NotKnown:
                    return CreateEmploymentRequest.MaritalStatusEnum.NotStated;
                case MaritalStatus.Single:
                    return CreateEmploymentRequest.MaritalStatusEnum.Single;
                case MaritalStatus.Married:
                    return CreateEmploymentRequest.MaritalStatusEnum.Married;
                case MaritalStatus.Widowed:
                    return CreateEmploymentRequest.MaritalStatusEnum.Widowed;
                case MaritalStatus.Divorced:
                    return CreateEmploymentRequest.MaritalStatusEnum.Divorced;
                // Any status outside the listed five also becomes NotStated.
                default:
                    return CreateEmploymentRequest.MaritalStatusEnum.NotStated;
            }
        }
        
        /// <summary>
        /// Same mapping as the create version, but for the update model's enum. Null returns null,
        /// and NotKnown or any unlisted value becomes NotStated.
        /// </summary>
        static UpdateEmploymentRequest.MaritalStatusEnum? MapApiMaritalStatusToEssUpdateMaritalStatus(MaritalStatus? maritalStatus)
        {
            if (maritalStatus == null) { return null; }
            switch (maritalStatus)
            {
                case MaritalStatus.NotKnown:
                    return UpdateEmploymentRequest.MaritalStatusEnum.NotStated;
                case MaritalStatus.Single:
                    return UpdateEmploymentRequest.MaritalStatusEnum.Single;
                case MaritalStatus.Married:
                    return UpdateEmploymentRequest.MaritalStatusEnum.Married;
                case MaritalStatus.Widowed:
                    return UpdateEmploymentRequest.MaritalStatusEnum.Widowed;
                case MaritalStatus.Divorced:
                    return UpdateEmploymentRequest.MaritalStatusEnum.Divorced;
                default:
                    return UpdateEmploymentRequest.MaritalStatusEnum.NotStated;
            }
        }
    }
}
