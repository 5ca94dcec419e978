/*
 * Maps between EmployeeEntity and the Employee projection in both directions. ToProjection builds
 * an expression that copies fields out and flattens the contact, address, e-payslip and salary
 * sub-objects into single properties. It also cuts the payroll id to 30 characters and derives a
 * retirement age from gender and birth date. FromProjection writes editable fields back onto an
 * existing entity, passing each sub-object through Initialise before setting its members. UID,
 * Parent, payroll id, retirement age and reference go only one way, out.
 */
namespace PensionProviders.DomainServices.Mappings
{
    using Autoenrolment.DomainServices.Calculation;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using System;
    using System.Linq.Expressions;
    using Proj = PensionProviders.DomainServices.Projections;

    public class EmployeeMapping : BaseProjectionMapping<EmployeeEntity, Proj.Employee>
    {
        public EmployeeMapping() : base() { }

        /// <summary>
        /// Upper bound used by GetPayrollIdToMaxLength; changing it changes every projected
        /// PayrollId.
        /// </summary>
        private const int payrollIdLength = 30;

        public override Expression<Func<EmployeeEntity, Proj.Employee>> ToProjection(IState state)
        {
            // The lambda captures the state argument, so every projection built from one returned
            // expression shares that IState instance. A missing Contact, Address or EPayslip gives
            // null strings. A missing EPayslip also makes EmailSetup false, and a missing
            // SalaryDetails gives BasicSalary 0. Reference is read from UID after casting it to
            // EmployeeIdentifier.
            return domainEntity => new Proj.Employee(state)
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
                PayrollId = GetPayrollIdToMaxLength(domainEntity.PayrollID),
                PaymentPeriod = domainEntity.PaymentPeriod,
                DateOfBirth = domainEntity.DateOfBirth,
                NonUKWorker = domainEntity.NonUKWorker,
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
                Deceased = domainEntity.Deceased,
                RetirementAge = GetStatePensionAge(domainEntity.Gender, domainEntity.DateOfBirth),
                EmailSetup = domainEntity.EPayslip != null && domainEntity.EPayslip.UseElectronicPayslip,
                WorkEmail = domainEntity.EPayslip != null ? domainEntity.EPayslip.DeliveryEmailAddress : null,
                BasicSalary = domainEntity.SalaryDetails != null ? domainEntity.SalaryDetails.BasicSalary : 0,
                Reference = ((EmployeeIdentifier)domainEntity.UID).Reference
            };
        }

        /// <summary>
        /// Copies the editable fields onto the entity passed by ref and leaves UID and Parent
        /// untouched. PayrollId, RetirementAge and Reference are not written back, so the
        /// 30-character cut never reaches the entity. A null projection or entity throws
        /// NullReferenceException at the first assignment.
        /// </summary>
        public override void FromProjection(Proj.Employee projectedEntity, ref EmployeeEntity domainEntity)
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
            domainEntity.PaymentPeriod = projectedEntity.PaymentPeriod;
            domainEntity.DateOfBirth = projectedEntity.DateOfBirth;
            domainEntity.NonUKWorker = projectedEntity.NonUKWorker;
            domainEntity.LastProcessedDate = projectedEntity.LastProcessedDate;
            domainEntity.WorkStartDate = projectedEntity.WorkStartDate;
            domainEntity.WorkEndDate = projectedEntity.WorkEndDate;
            domainEntity.PayStatus = projectedEntity.PayStatus;

            // The lines right after each Initialise call dereference its result, so Initialise
            // must hand back a non-null object.
            domainEntity.Contact = Initialise<ContactDetailsEntity>(domainEntity.Contact);
            domainEntity.Contact.Email = projectedEntity.PersonalEmail;

            domainEntity.Address = Initialise<AddressEntity>(domainEntity.Address);
            domainEntity.Address.Line1 = projectedEntity.AddressLine1;
            domainEntity.Address.Line2 = projectedEntity.AddressLine2;
            domainEntity.Address.Line3 = projectedEntity.AddressLine3;
            domainEntity.Address.Line4 = projectedEntity.AddressLine4;
            domainEntity.Address.Line5 = projectedEntity.AddressLine5;
            domainEntity.Address.Postcode = projectedEntity.PostCode;

            domainEntity.Country = projectedEntity.Country;
            
            // EmailSetup and WorkEmail go back onto the e-payslip, undoing the flattening done in
            // ToProjection.
            domainEntity.EPayslip = Initialise<ElectronicPayslipEntity>(domainEntity.EPayslip);
            domainEntity.EPayslip.UseElectronicPayslip = projectedEntity.EmailSetup;
            domainEntity.EPayslip.DeliveryEmailAddress = projectedEntity.WorkEmail;
            
            // BasicSalary is written back even when it is 0, the value ToProjection gives for a
            // missing SalaryDetails.
            domainEntity.SalaryDetails = Initialise<SalaryEntity>(domainEntity.SalaryDetails);
            domainEntity.SalaryDetails.BasicSalary = projectedEntity.BasicSalary;

            domainEntity.Deceased = projectedEntity.Deceased;
        }

        /// <summary>
        /// Returns null, empty strings and ids of up to 30 characters unchanged. A longer id keeps
        /// only its first 30 characters, so a 35-character id loses its last 5.
        /// </summary>
        private string GetPayrollIdToMaxLength(string entityPayrollId)
        {
            // The max length for the payroll id is 30 characters.
            if (string.IsNullOrEmpty(entityPayrollId) || entityPayrollId.Length <= payrollIdLength)
            {
                return entityPayrollId;
            }

            return entityPayrollId.Substring(0, payrollIdLength);
        }

        /// <summary>
        /// Returns 0 when there is no birth date. Any gender other than Male takes the female
        /// retirement date, and the result is the whole years from birth to that date.
        /// </summary>
        private int GetStatePensionAge(Gender gender, DateTime? dateOfBirth)
        {
            if (!dateOfBirth.HasValue)
            {
                return 0;
            }

            var retirementDate = (gender == Gender.Male)
                ? StatePensionAge.GetMaleRetirementDate(dateOfBirth.Value)
                : StatePensionAge.GetFemaleRetirementDate(dateOfBirth.Value);

            // Takes the year difference first, then subtracts one if the birthday in the
            // retirement year falls after the retirement date. For example, a 66-year gap with
            // retirement the day before that birthday gives 65.
            var retirementAge = retirementDate.Year - dateOfBirth.Value.Year;

            // AddYears turns a 29 February birthday into 28 February in non-leap years, so a
            // retirement date on 28 February counts as reached in that year.
            if (retirementDate < dateOfBirth.Value.AddYears(retirementAge))
            {
                retirementAge--;
            }

            return retirementAge;
        }
    }
}
