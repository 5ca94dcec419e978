/*
 * Converts between the EmployeeEntity domain model and the flat Employee projection in both
 * directions. ToProjection returns an expression that builds an Employee tied to the given state.
 * It copies scalar fields and flattens the nested Contact, Address, EPayslip and SalaryDetails
 * objects into single properties, so a missing nested object yields null, false or 0.
 * FromProjection writes a projection's values back onto an existing entity, passing each nested
 * object through the inherited Initialise before setting its fields. UID and Parent are copied out
 * to the projection but never written back.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using DomainServices.Projections;

    public class EmployeeMapping : BaseProjectionMapping<EmployeeEntity, Employee>
    {
        /// <summary>
        /// The result is an expression tree, not a compiled delegate, which is why nested values
        /// are guarded with explicit ternaries: C# does not allow the null-propagating operator
        /// inside an expression tree lambda.
        /// </summary>
        public override Expression<Func<EmployeeEntity, Employee>> ToProjection(IState state)
        {
            // The lambda captures the state argument, so every Employee built from this expression
            // shares that one state object. BasicSalary falls back to 0 both when SalaryDetails is
            // null and when its BasicSalary is null, so SalaryDetails present with no salary gives
            // 0. EmailSetup is likewise false when EPayslip is null.
            return domainEntity => new Employee(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                Surname = domainEntity.Surname,
                Forename = domainEntity.Forename,
                Title = domainEntity.Title,
                Initials = domainEntity.Initials,
                Gender = domainEntity.Gender,
                NICategory = domainEntity.NICategory,
                TaxCode = domainEntity.TaxCode,
                NINumber = domainEntity.NINumber,
                WorksNumber = domainEntity.WorksNumber,
                PayrollId = domainEntity.PayrollID,
                PaymentPeriod = domainEntity.PaymentPeriod,
                DateOfBirth = domainEntity.DateOfBirth,
                Department = domainEntity.Department,
                CostCentre = domainEntity.CostCentre,
                NonUKWorker = domainEntity.NonUKWorker,
                EnrolmentExclusionReason = domainEntity.EnrolmentExclusionReason,
                LastCalculatedDate = domainEntity.LastCalculatedDate,
                LastProcessedDate = domainEntity.LastProcessedDate,
                WorkStartDate = domainEntity.WorkStartDate,
                WorkEndDate = domainEntity.WorkEndDate,
                PayStatus = domainEntity.PayStatus,
                PersonalEmail = domainEntity.Contact != null ? domainEntity.Contact.Email : null,
                AddressLine1 = domainEntity.Address != null ? domainEntity.Address.Line1 : null,
                AddressLine2 = domainEntity.Address != null ? domainEntity.Address.Line2 : null,
                AddressLine3 = domainEntity.Address != null ? domainEntity.Address.Line3 : null,
                AddressLine4 = domainEntity.Address != null ? domainEntity.Address.Line4 : null,
                AddressLine5 = domainEntity.Address != null ? domainEntity.Address.Line5 : null,
                PostCode = domainEntity.Address != null ? domainEntity.Address.Postcode : null,
                Country = domainEntity.Country,
                EmailSetup = domainEntity.EPayslip != null && domainEntity.EPayslip.UseElectronicPayslip,
                WorkEmail = domainEntity.EPayslip != null ? domainEntity.EPayslip.DeliveryEmailAddress : null,
                BasicSalary = (domainEntity.SalaryDetails != null ? domainEntity.SalaryDetails.BasicSalary : new double?()) ?? 0
            };
        }

        /// <summary>
        /// The entity is updated in place rather than replaced. After this call, Contact, Address,
        /// EPayslip and SalaryDetails have each been assigned the result of Initialise, even if
        /// they were null before.
        /// </summary>
        public override void FromProjection(Employee projectedEntity, ref EmployeeEntity domainEntity)
        {
            domainEntity.Surname = projectedEntity.Surname;
            domainEntity.Forename = projectedEntity.Forename;
            domainEntity.Title = projectedEntity.Title;
            domainEntity.Initials = projectedEntity.Initials;
            domainEntity.Gender = projectedEntity.Gender;
            domainEntity.NICategory = projectedEntity.NICategory;
            domainEntity.TaxCode = projectedEntity.TaxCode;
            domainEntity.NINumber = projectedEntity.NINumber;
            domainEntity.WorksNumber = projectedEntity.WorksNumber;
            domainEntity.PayrollID = projectedEntity.PayrollId;
            domainEntity.PaymentPeriod = projectedEntity.PaymentPeriod;
            domainEntity.DateOfBirth = projectedEntity.DateOfBirth;
            domainEntity.Department = projectedEntity.Department;
            domainEntity.CostCentre = projectedEntity.CostCentre;
            domainEntity.NonUKWorker = projectedEntity.NonUKWorker;
            domainEntity.EnrolmentExclusionReason = projectedEntity.EnrolmentExclusionReason;
            domainEntity.LastProcessedDate = projectedEntity.LastProcessedDate;
            domainEntity.LastCalculatedDate = projectedEntity.LastCalculatedDate;
            domainEntity.WorkStartDate = projectedEntity.WorkStartDate;
            domainEntity.WorkEndDate = projectedEntity.WorkEndDate;
            domainEntity.PayStatus = projectedEntity.PayStatus;

            // Initialise's result is stored before Email is set, so the write goes to the stored
            // object; setting Email on a null Contact would throw a NullReferenceException.
            domainEntity.Contact = Initialise(domainEntity.Contact);
            domainEntity.Contact.Email = projectedEntity.PersonalEmail;

            domainEntity.Address = Initialise(domainEntity.Address);
            domainEntity.Address.Line1 = projectedEntity.AddressLine1;
            domainEntity.Address.Line2 = projectedEntity.AddressLine2;
            domainEntity.Address.Line3 = projectedEntity.AddressLine3;
            domainEntity.Address.Line4 = projectedEntity.AddressLine4;
            domainEntity.Address.Line5 = projectedEntity.AddressLine5;
            domainEntity.Address.Postcode = projectedEntity.PostCode;
            // Country is a field of the entity itself, not of Address, matching how ToProjection
            // reads it.
            domainEntity.Country = projectedEntity.Country;

            // The projection's EmailSetup and WorkEmail feed UseElectronicPayslip and
            // DeliveryEmailAddress; the names differ between the two sides.
            domainEntity.EPayslip = Initialise(domainEntity.EPayslip);
            domainEntity.EPayslip.UseElectronicPayslip = projectedEntity.EmailSetup;
            domainEntity.EPayslip.DeliveryEmailAddress = projectedEntity.WorkEmail;

            domainEntity.SalaryDetails = Initialise(domainEntity.SalaryDetails);
            // Because ToProjection turns a missing salary into 0, an entity whose salary was null
            // comes back holding 0 after a read-and-write round trip.
            domainEntity.SalaryDetails.BasicSalary = projectedEntity.BasicSalary;
        }
    }
}
