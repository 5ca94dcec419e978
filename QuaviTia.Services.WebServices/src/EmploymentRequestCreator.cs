/*
 * Turns an EssPersonDto into the ESS client's CreateEmploymentRequest or UpdateEmploymentRequest.
 * Most fields are copied across by position, while pay frequency, marital status, director status
 * and the NI number are converted on the way. The create and update builders pass the same person
 * fields in the same order. Create adds the welcome-email flag and the id at the front, and update
 * inserts a fixed true after the email address. Each builder calls its own pair of enum mappers,
 * because each request type has its own nested enums that cannot be used for the other.
 */
using System.Diagnostics.CodeAnalysis;
using ESSClient.Model;

using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Payroll.Domain.Core.Model.Types;
using QuaviTia.Services.WebServices.Helpers;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;

using ApiEnum = QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices
{
    /// <summary>
    /// Has no fields, so a single instance can build any number of requests, one after another or
    /// at the same time.
    /// </summary>
    [ExcludeFromCodeCoverage] // added as we don't actually care about covering this code and it was impacting on code coverage
    internal class EmploymentRequestCreator : IEmploymentRequestCreator
    {
        /// <summary>
        /// Create a CreateEmploymentRequest Request object from an ApiModel Employee
        /// </summary>
        /// <param name="person"></param>
        /// <returns></returns>
        public CreateEmploymentRequest GetCreateEmploymentRequest(EssPersonDto person)
        {
            // A null person gives a null request instead of an exception, so callers must check
            // the result. In the request below, Reference goes through string interpolation, so a
            // null reference becomes an empty string. The director flag is true only when
            // DirectorStatus has a value other than NonDirector, so a null status counts as not a
            // director.
            if (person == null)
            {
                return null;
            }

            /*         This code checks to see if we have a previously assigned Ni Number from the ni number assigner.
                       If we do, then we need to ensure that we don't push it onto the Self Service database
            */

            return new CreateEmploymentRequest(
              person.SuppressEssWelcomeEmails,
              person.Id.ToString("D"),
              person.Forename,
              person.Surname,
              person.RtiId,
              $"{person.Reference}",
              person.NiNumber.StripTemporaryNiNumber(),
              person.EmailAddress,
              MapApiPayFrequencyToEssCreatePayFreq(person.PaymentFrequency),
              person.DirectorStatus.HasValue && person.DirectorStatus != Payroll.Common.DirectorStatus.NonDirector ? true : false,
              person.DepartmentReference,
              person.DepartmentName,
              person.CostCentreReference,
              person.CostCentreName,
              person.EmploymentStartDate,
              person.EmploymentEndDate,
              person.WorksNumber,
              person.DateOfBirth,
              person.Telephone,
              person.Country,
              person.WvOptOut,
              person.Postcode,
              person.AddressLine1,
              person.AddressLine2,
              person.AddressLine3,
              person.AddressLine4,
              person.AddressLine5,
              person.BankName,
              person.BankAccName,
              person.BankAccNumber,
              person.BankSortCode,
              person.MobilePhone,
              MapApiMaritalStatusToEssCreateMaritalStatus(person.MaritalStatus));
        }

        /// <summary>
        /// Create an UpdateEmploymentRequest object from an ApiModel Employee
        /// </summary>
        /// <param name="person"></param>
        /// <returns></returns>
        public UpdateEmploymentRequest GetUpdateEmploymentRequest(EssPersonDto person)
        {
            // Builds the same field set as the create path but sends no suppress-email flag or
            // person id. A fixed true stands in the seventh argument whatever the person holds,
            // and the update-specific enum mappers are used.
            if (person == null)
            {
                return null;
            }

            /*         This code checks to see if we have a previously assigned Ni Number from the ni number assigner.
                       If we do, then we need to ensure that we don't push it onto the Self Service database
            */

            return new UpdateEmploymentRequest(
              person.Forename,
              person.Surname,
              person.RtiId,
              $"{person.Reference}",
              person.NiNumber.StripTemporaryNiNumber(),
              person.EmailAddress,
              true,
              MapApiPayFrequencytoEssUpdatePayFreq(person.PaymentFrequency),
              person.DirectorStatus.HasValue && person.DirectorStatus != Payroll.Common.DirectorStatus.NonDirector ? true : false,
              person.DepartmentReference,
              person.DepartmentName,
              person.CostCentreReference,
              person.CostCentreName,
              person.EmploymentStartDate,
              person.EmploymentEndDate,
              person.WorksNumber,
              person.DateOfBirth,
              person.Telephone,
              person.Country,
              person.WvOptOut,
              person.Postcode,
              person.AddressLine1,
              person.AddressLine2,
              person.AddressLine3,
              person.AddressLine4,
              person.AddressLine5,
              person.BankName,
              person.BankAccName,
              person.BankAccNumber,
              person.BankSortCode,
              person.MobilePhone,
              MapApiMaritalStatusToEssUpdateMaritalStatus(person.MaritalStatus));
        }

        /// <summary>
        /// A null period stays null, which leaves the request's pay frequency unset instead of
        /// defaulting it.
        /// </summary>
        private CreateEmploymentRequest.PayFrequencyEnum? MapApiPayFrequencyToEssCreatePayFreq(EmployeePaymentPeriod? payFrequency)
        {
            if (payFrequency == null)
            {
                return null;
            }

            // The value cannot be null here, so the switch compares the underlying
            // EmployeePaymentPeriod. Each of the five listed periods maps to the member of the
            // same meaning, for example Quaterly to Quarterly.
            switch (payFrequency)
            {
                case EmployeePaymentPeriod.Annually:
                    return CreateEmploymentRequest.PayFrequencyEnum.Annually;
                case EmployeePaymentPeriod.Quaterly:
                    return CreateEmploymentRequest.PayFrequencyEnum.Quarterly;
                case EmployeePaymentPeriod.Monthly:
                    return CreateEmploymentRequest.PayFrequencyEnum.Monthly;
                case EmployeePaymentPeriod.FourWeekly:
                    return CreateEmploymentRequest.PayFrequencyEnum.FourWeekly;
                case EmployeePaymentPeriod.Weekly:
                    return CreateEmploymentRequest.PayFrequencyEnum.Weekly;
            }

            // Any period not listed above falls through to Monthly, so an added
            // EmployeePaymentPeriod member is sent as Monthly until a case is written for it.
            return CreateEmploymentRequest.PayFrequencyEnum.Monthly;
        }

        /// <summary>
        /// Mirrors the create mapper case for case but returns UpdateEmploymentRequest's own enum.
        /// A change to one mapper should normally be made to both, or create and update will
        /// disagree.
        /// </summary>
        private UpdateEmploymentRequest.PayFrequencyEnum? MapApiPayFrequencytoEssUpdatePayFreq(EmployeePaymentPeriod? payFrequency)
        {
            if (payFrequency == null)
            {
                return null;
            }

            switch (payFrequency)
            {
                case EmployeePaymentPeriod.Annually:
                    return UpdateEmploymentRequest.PayFrequencyEnum.Annually;
                case EmployeePaymentPeriod.Quaterly:
                    return UpdateEmploymentRequest.PayFrequencyEnum.Quarterly;
                case EmployeePaymentPeriod.Monthly:
                    return UpdateEmploymentRequest.PayFrequencyEnum.Monthly;
                case EmployeePaymentPeriod.FourWeekly:
                    return UpdateEmploymentRequest.PayFrequencyEnum.FourWeekly;
                case EmployeePaymentPeriod.Weekly:
                    return UpdateEmploymentRequest.PayFrequencyEnum.Weekly;
            }

            return ESSClient.Model.UpdateEmploymentRequest.PayFrequencyEnum.Monthly;
        }

        /// <summary>
        /// A null status stays null, so the request carries no marital status.
        /// </summary>
        private CreateEmploymentRequest.MaritalStatusEnum? MapApiMaritalStatusToEssCreateMaritalStatus(MaritalStatus? maritalStatus)
        {
            if (maritalStatus == null)
            {
                return null;
            }

            // Only these five statuses are matched. Single has no case of its own and reaches the
            // fallback below, as does any other value.
            switch (maritalStatus)
            {
                case MaritalStatus.Married:
                    return CreateEmploymentRequest.MaritalStatusEnum.Married;
                case MaritalStatus.Separated:
                    return CreateEmploymentRequest.MaritalStatusEnum.Separated;
                case MaritalStatus.Divorced:
                    return CreateEmploymentRequest.MaritalStatusEnum.Divorced;
                case MaritalStatus.Widowed:
                    return CreateEmploymentRequest.MaritalStatusEnum.Widowed;
                case MaritalStatus.CivilPartnership:
                    return CreateEmploymentRequest.MaritalStatusEnum.CivilPartnership;
            }

            // The default for every unmatched status is Single. For example, Single maps to
            // Single, and an unlisted status is also sent as Single.
            return CreateEmploymentRequest.MaritalStatusEnum.Single;
        }

        /// <summary>
        /// Same mapping as the create version, targeting UpdateEmploymentRequest's enum. The two
        /// must be kept in step.
        /// </summary>
        private UpdateEmploymentRequest.MaritalStatusEnum? MapApiMaritalStatusToEssUpdateMaritalStatus(MaritalStatus? maritalStatus)
        {
            if (maritalStatus == null)
            {
                return null;
            }

            switch (maritalStatus)
            {
                case MaritalStatus.Married:
                    return UpdateEmploymentRequest.MaritalStatusEnum.Married;
                case MaritalStatus.Separated:
                    return UpdateEmploymentRequest.MaritalStatusEnum.Separated;
                case MaritalStatus.Divorced:
                    return UpdateEmploymentRequest.MaritalStatusEnum.Divorced;
                case MaritalStatus.Widowed:
                    return UpdateEmploymentRequest.MaritalStatusEnum.Widowed;
                case MaritalStatus.CivilPartnership:
                    return UpdateEmploymentRequest.MaritalStatusEnum.CivilPartnership;
            }

            // Unmatched statuses, Single included, become Single here as well.
            return UpdateEmploymentRequest.MaritalStatusEnum.Single;
        }
    }
}
