/*
 * Gathers an employee's personal, contact, tax, NI, employment, payment and emergency-contact
 * details into one projection keyed by EmployeeIdentifier, with EmployeeEntity as its entity type.
 * Callers fill the settable properties. Clone builds a new instance on the same State and copies
 * all 25 properties. GetHashCode passes those same 25 properties, in the same order as Clone, to
 * the Hash extension from a seed of 37. A property added to the class needs a line in both
 * methods, or copies and hashes will silently ignore it.
 */
namespace ExportDocuments.DomainServices.Projections
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;

    public class EmployeeEmailFormatDetails : BaseProjectedDomainEntity<EmployeeIdentifier>
    {
        public EmployeeEmailFormatDetails(IState state)
            : base(state)
        {
        }

        public override Type EntityType
        {
            get
            {
                return typeof(EmployeeEntity);
            }
        }

        public string Surname { get; set; }

        public string Forename { get; set; }

        public string Title { get; set; }

        public string Initials { get; set; }

        /// <summary>
        /// Address, EPayslip and EmergencyContactDetails are entity types rather than plain values.
        /// What GetHashCode gets from them therefore depends on how those types hash themselves.
        /// </summary>
        public AddressEntity Address { get; set; }

        public string ContactTelephone { get; set; }

        public Gender Gender { get; set; }

        public MaritalStatus MaritalStatus { get; set; }
        public ElectronicPayslipEntity EPayslip { get; set; }

        /// <summary>
        /// Nullable, so an unknown birth date is held as null rather than as a default date.
        /// </summary>
        public DateTime? DateOfBirth { get; set; }

        public string EmergencyContact { get; set; }

        public ContactDetailsEntity EmergencyContactDetails { get; set; }

        public string TaxCode { get; set; }

        public NICategory NICategory { get; set; }

        public string NINumber { get; set; }

        public string WorksNumber { get; set; }

        /// <summary>
        /// Start and end dates are independent nullable values. Nothing here requires WorkStartDate
        /// to precede WorkEndDate, and a null WorkEndDate is accepted alongside any start date.
        /// </summary>
        public DateTime? WorkStartDate { get; set; }

        public DateTime? WorkEndDate { get; set; }

        public DirectorStatus DirectorStatus { get; set; }

        public EmployeePaymentMethod PaymentMethod { get; set; }

        public PayStatus PayStatus { get; set; }

        /// <summary>
        /// Virtual, so a derived type can override the student loan range. Both ends are nullable,
        /// and neither is checked against the other.
        /// </summary>
        public virtual DateTime? StudentLoanFromDate { get; set; }
        public virtual DateTime? StudentLoanToDate { get; set; }

        /// <summary>
        /// Nullable, so a missing salary (null) stays distinct from a salary of 0.
        /// </summary>
        public double? PensionableSalary { get; set; }
        public string Relationship { get; set; }

        #region ### Implementation of ICloneable ###

        public override object Clone()
        {
            // Property order here differs from declaration order but matches GetHashCode, which
            // makes the two lists easy to compare when adding a field.
            var eeed = new EmployeeEmailFormatDetails(this.State)
            {
                Surname = this.Surname,
                Forename = this.Forename,
                Title = this.Title,
                Initials = this.Initials,
                Address = this.Address,
                ContactTelephone = this.ContactTelephone,
                Gender = this.Gender,
                DateOfBirth = this.DateOfBirth,
                EmergencyContact = this.EmergencyContact,
                EPayslip = this.EPayslip,
                MaritalStatus = this.MaritalStatus,
                TaxCode = this.TaxCode,
                NICategory = this.NICategory,
                NINumber = this.NINumber,
                WorksNumber = this.WorksNumber,
                WorkStartDate = this.WorkStartDate,
                WorkEndDate = this.WorkEndDate,
                DirectorStatus = this.DirectorStatus,
                PaymentMethod = this.PaymentMethod,
                StudentLoanFromDate = this.StudentLoanFromDate,
                StudentLoanToDate = this.StudentLoanToDate,
                PayStatus = this.PayStatus,
                PensionableSalary = this.PensionableSalary,
                Relationship = this.Relationship,
                EmergencyContactDetails = this.EmergencyContactDetails
            };

            return eeed;
        }

        #endregion

        public override int GetHashCode()
        {
            // Each of the 25 properties is handed to the Hash extension in turn after seeding with
            // 37.
            int hash = 37;
            hash.Hash(this.Surname);
            hash.Hash(this.Forename);
            hash.Hash(this.Title);
            hash.Hash(this.Initials);
            hash.Hash(this.Address);
            hash.Hash(this.ContactTelephone);
            hash.Hash(this.Gender);
            hash.Hash(this.DateOfBirth);
            hash.Hash(this.EmergencyContact);
            hash.Hash(this.EPayslip);
            hash.Hash(this.MaritalStatus);
            hash.Hash(this.TaxCode);
            hash.Hash(this.NICategory);
            hash.Hash(this.NINumber);
            hash.Hash(this.WorksNumber);
            hash.Hash(this.WorkStartDate);
            hash.Hash(this.WorkEndDate);
            hash.Hash(this.DirectorStatus);
            hash.Hash(this.PaymentMethod);
            hash.Hash(this.StudentLoanFromDate);
            hash.Hash(this.StudentLoanToDate);
            hash.Hash(this.PayStatus);
            hash.Hash(this.PensionableSalary);
            hash.Hash(this.Relationship);
            hash.Hash(this.EmergencyContactDetails);
            return hash;
        }
    }
}
