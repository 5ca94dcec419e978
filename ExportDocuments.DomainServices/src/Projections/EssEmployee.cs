/*
 * Projects an employee entity into a flat record of names, contact, address, bank, pay and
 * employment details. Each property is a plain settable value except EmployeeUUID, whose setter
 * also fills the read-only EmployeeUUIDForService. Clone builds a new instance on the same State
 * and copies every settable property declared here. GetHashCode starts from 37 and passes those
 * same properties to Hash in the same order as Clone lists them, so a property added in one place
 * should be added in the other.
 */
namespace ExportDocuments.DomainServices.Projections
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;
    using SDK.CrossCutting;

    /// <summary>
    /// Summary description for EssEmployee. Implements all the functionality
    /// for the ESS Employee object
    /// </summary>
    public class EssEmployee : BaseProjectedDomainEntity<EmployeeIdentifier>
    {
        /// <summary>
        /// The state is handed straight to the base class, and Clone passes this instance's State
        /// to the copy, so the copy shares it.
        /// </summary>
        public EssEmployee(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Names EmployeeEntity as the source type, the same source as EmployeePayByNet, so both
        /// are views over one kind of entity.
        /// </summary>
        public override Type EntityType
        {
            get
            {
                return typeof(EmployeeEntity);
            }
        }

        public string Surname { get; set; }

        public string Forename { get; set; }

        public EmployeePaymentPeriod PaymentPeriod { get; set; }

        public string PersonalEmailAddress { get; set; }

        public string WorksNumber { get; set; }

        /// <summary>
        /// Department and CostCentre hold identifiers, not names. Clone copies these references as
        /// they are.
        /// </summary>
        public IIdentifier Department { get; set; }

        public IIdentifier CostCentre { get; set; }

        /// <summary>
        /// From here on the properties are virtual, so a subclass can override them, while the
        /// properties above are not virtual.
        /// </summary>
        public virtual DateTime? WorkEndDate { get; set; }

        public virtual DateTime? WorkStartDate { get; set; }

        public virtual DirectorStatus DirectorStatus { get; set; }

        public virtual string NINumber { get; set; }

        public virtual string PayrollID { get; set; }

        public virtual DateTime? DateOfBirth { get; set; }

        public virtual string Telephone { get; set; }

        public virtual string Country { get; set; }

        /// <summary>
        /// A plain bool, so an instance that was never set reads as false, unlike the nullable
        /// pay-by-net flags in the other projections.
        /// </summary>
        public virtual bool WageVerificationOptOut { get; set; }

        public virtual string Postcode { get; set; }

        public virtual string AddressLine1 { get; set; }

        public virtual string AddressLine2 { get; set; }

        public virtual string AddressLine3 { get; set; }

        public virtual string AddressLine4 { get; set; }

        public virtual string AddressLine5 { get; set; }

        public virtual string BankName { get; set; }

        public virtual string BankAccountName { get; set; }

        public virtual string BankAccountNumber { get; set; }

        public virtual string BankSortCode { get; set; }

        public virtual string MobilePhone { get; set; }

        public virtual MaritalStatus MaritalStatus { get; set; }

        /// <summary>
        /// Both fields change only through the EmployeeUUID setter, so they always stay in step.
        /// </summary>
        private string employeeUuidForService = null;
        /// <summary>
        /// Both fields start null, so a new instance reports null for EmployeeUUID and
        /// EmployeeUUIDForService until the setter runs.
        /// </summary>
        private string employeeUuid = null;
        public virtual string EmployeeUUID
        {
            get
            {
                return employeeUuid;
            }
            // Stores the value as given and also derives a form without braces in lower case. For
            // example "{AB12-CD}" becomes "ab12-cd". A null value leaves both fields null.
            set
            {
                employeeUuid = value;
                // The null-conditional chain stops at the first null, so ToLowerInvariant is never
                // called on a null value. Replace removes every brace anywhere in the string, not
                // only at the ends, so "A{B}C" becomes "abc". The culture-invariant lower case
                // keeps the result the same on any machine locale.
                employeeUuidForService = value?.Replace("{", "")?.Replace("}", "").ToLowerInvariant();
            }
        }
       
        /// <summary>
        /// Read-only. It can only be changed by setting EmployeeUUID.
        /// </summary>
        public string EmployeeUUIDForService
        {
            get
            {
                // There is no setter, so code that needs a different service form must set
                // EmployeeUUID instead.
                return employeeUuidForService;
            }
        }

        #region ### Implementation of ICloneable ###

        /// <summary>
        /// Sets EmployeeUUID through its setter, so the copy's EmployeeUUIDForService is derived
        /// again from the copied value.
        /// </summary>
        public override object Clone()
        {
            // Strings, dates, enums and the identifier references are assigned as they are, so the
            // copy and the original share the same reference objects.
            return new EssEmployee(this.State)
            {
                Surname = this.Surname,
                Forename = this.Forename,
                PaymentPeriod = this.PaymentPeriod,
                PersonalEmailAddress = this.PersonalEmailAddress,
                WorksNumber = this.WorksNumber,
                Department = this.Department,
                CostCentre = this.CostCentre,
                WorkEndDate = this.WorkEndDate,
                WorkStartDate = this.WorkStartDate,
                DirectorStatus = this.DirectorStatus,
                EmployeeUUID = this.EmployeeUUID,
                NINumber = this.NINumber,
                PayrollID = this.PayrollID,
                DateOfBirth = this.DateOfBirth, 
                Telephone = this.Telephone,
                Country = this.Country,
                WageVerificationOptOut = this.WageVerificationOptOut,
                Postcode = this.Postcode,
                AddressLine1 = this.AddressLine1,
                AddressLine2 = this.AddressLine2,
                AddressLine3 = this.AddressLine3,
                AddressLine4 = this.AddressLine4,
                AddressLine5 = this.AddressLine5,
                BankName = this.BankName,
                BankAccountName = this.BankAccountName,
                BankAccountNumber = this.BankAccountNumber,
                BankSortCode = this.BankSortCode,
                MobilePhone = this.MobilePhone,
                MaritalStatus = this.MaritalStatus
            };
        }

        #endregion

        /// <summary>
        /// EmployeeUUIDForService is not hashed separately, because it is derived entirely from
        /// EmployeeUUID.
        /// </summary>
        public override int GetHashCode()
        {
            // Properties are hashed in a fixed order, and reordering these lines can change the
            // value returned for the same data.
            int hash = 37;
            hash.Hash(this.Surname);
            hash.Hash(this.Forename);
            hash.Hash(this.PaymentPeriod);
            hash.Hash(this.PersonalEmailAddress);
            hash.Hash(this.WorksNumber);
            hash.Hash(this.Department);
            hash.Hash(this.CostCentre);
            hash.Hash(this.WorkEndDate);
            hash.Hash(this.WorkStartDate);
            hash.Hash(this.DirectorStatus);
            // Only the value as given is hashed, so two UUIDs that differ only in braces or letter
            // case can give different hashes even though their service forms match.
            hash.Hash(this.EmployeeUUID);
            hash.Hash(this.NINumber);
            hash.Hash(this.PayrollID);
            hash.Hash(this.DateOfBirth);
            hash.Hash(this.Telephone);
            hash.Hash(this.Country);
            hash.Hash(this.WageVerificationOptOut);
            hash.Hash(this.Postcode);
            hash.Hash(this.AddressLine1);
            hash.Hash(this.AddressLine2);
            hash.Hash(this.AddressLine3);
            hash.Hash(this.AddressLine4);
            hash.Hash(this.AddressLine5);
            hash.Hash(this.BankName);
            hash.Hash(this.BankAccountName);
            hash.Hash(this.BankAccountNumber);
            hash.Hash(this.BankSortCode);
            hash.Hash(this.MobilePhone);
            hash.Hash(this.MaritalStatus);
            // Returns the value held in hash after all twenty-nine properties have been passed to
            // Hash.
            return hash;
        }
    }
}
