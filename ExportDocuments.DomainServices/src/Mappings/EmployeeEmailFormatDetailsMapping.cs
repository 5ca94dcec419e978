/*
 * Translates between an EmployeeEntity and the EmployeeEmailFormatDetails view in both directions.
 * ToProjection returns an expression tree rather than a compiled delegate, so the same copy can be
 * given to a query provider or compiled. It builds the view around the supplied state and copies
 * UID plus 25 fields. FromProjection copies those same 25 fields back onto the entity passed by
 * reference and leaves UID alone. The two field lists match one for one and must be kept that way,
 * or a field will be shown but not saved, or saved but not shown.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Projections;
using System.Linq.Expressions;
using System;

namespace ExportDocuments.DomainServices.Mappings
{
    /// <summary>
    /// Read-only view of the employee fields used to format payslip emails. There is no write-back
    /// override, so changes made to this view are not copied back by this mapping.
    /// </summary>
    public class EmployeeEmailFormatDetailsMapping : BaseProjectionMapping<EmployeeEntity, EmployeeEmailFormatDetails>
    {
        /// <summary>
        /// The lambda captures the state argument, and each view built from the returned expression
        /// receives that same state in its constructor.
        /// </summary>
        public override Expression<Func<EmployeeEntity, EmployeeEmailFormatDetails>> ToProjection(
            IState state)
        {
            // Whole sub-objects such as Address, EPayslip and EmergencyContact are passed through
            // as they are, with no null checks. A missing one arrives as null, not as an empty
            // value.
            return domainEntity => new EmployeeEmailFormatDetails(state)
            {
                UID = domainEntity.UID,
                Title = domainEntity.Title,
                Initials = domainEntity.Initials,
                Address = domainEntity.Address,
                ContactTelephone = domainEntity.ContactTelephone,
                EPayslip = domainEntity.EPayslip,
                Gender = domainEntity.Gender,
                MaritalStatus = domainEntity.MaritalStatus,
                DateOfBirth = domainEntity.DateOfBirth,
                EmergencyContact = domainEntity.EmergencyContact,
                TaxCode = domainEntity.TaxCode,
                NICategory = domainEntity.NICategory,
                NINumber = domainEntity.NINumber,
                WorksNumber = domainEntity.WorksNumber,
                WorkStartDate = domainEntity.WorkStartDate,
                WorkEndDate = domainEntity.WorkEndDate,
                DirectorStatus = domainEntity.DirectorStatus,
                PaymentMethod = domainEntity.PaymentMethod,
                StudentLoanFromDate = domainEntity.StudentLoanFromDate,
                StudentLoanToDate = domainEntity.StudentLoanToDate,
                PayStatus = domainEntity.PayStatus,
                PensionableSalary = domainEntity.PensionableSalary,
                Forename = domainEntity.Forename,
                Surname = domainEntity.Surname,
                Relationship = domainEntity.Relationship,
                EmergencyContactDetails = domainEntity.EmergencyContactDetails
            };
        }

        /// <summary>
        /// Writes the projected details back onto the employee; the identity stays as stored.
        /// </summary>
        public override void FromProjection(EmployeeEmailFormatDetails projectedEntity, ref EmployeeEntity domainEntity)
        {
            // Each assignment overwrites the stored value unconditionally, with no ?? fallback, so
            // a null in any nullable view field clears the matching entity field instead of
            // keeping what was there.
            domainEntity.Title = projectedEntity.Title;
            domainEntity.Initials = projectedEntity.Initials;
            // Address, EPayslip and EmergencyContact are replaced as whole values, not merged
            // member by member, so whatever the view holds for each becomes the stored one, null
            // included.
            domainEntity.Address = projectedEntity.Address;
            domainEntity.ContactTelephone = projectedEntity.ContactTelephone;
            domainEntity.EPayslip = projectedEntity.EPayslip;
            domainEntity.Gender = projectedEntity.Gender;
            domainEntity.MaritalStatus = projectedEntity.MaritalStatus;
            domainEntity.DateOfBirth = projectedEntity.DateOfBirth;
            domainEntity.EmergencyContact = projectedEntity.EmergencyContact;
            domainEntity.TaxCode = projectedEntity.TaxCode;
            domainEntity.NICategory = projectedEntity.NICategory;
            domainEntity.NINumber = projectedEntity.NINumber;
            domainEntity.WorksNumber = projectedEntity.WorksNumber;
            domainEntity.WorkStartDate = projectedEntity.WorkStartDate;
            domainEntity.WorkEndDate = projectedEntity.WorkEndDate;
            domainEntity.DirectorStatus = projectedEntity.DirectorStatus;
            domainEntity.PaymentMethod = projectedEntity.PaymentMethod;
            domainEntity.StudentLoanFromDate = projectedEntity.StudentLoanFromDate;
            domainEntity.StudentLoanToDate = projectedEntity.StudentLoanToDate;
            domainEntity.PayStatus = projectedEntity.PayStatus;
            domainEntity.PensionableSalary = projectedEntity.PensionableSalary;
            domainEntity.Forename = projectedEntity.Forename;
            domainEntity.Surname = projectedEntity.Surname;
            domainEntity.Relationship = projectedEntity.Relationship;
            // This is the last field written back; UID is the one projected field with no
            // assignment here, so a different UID on the view never changes which employee this
            // entity is.
            domainEntity.EmergencyContactDetails = projectedEntity.EmergencyContactDetails;
        }
    }
}
