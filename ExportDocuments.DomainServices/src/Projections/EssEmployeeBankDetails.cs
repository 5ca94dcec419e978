/*
 * Holds an employee's bank name, account name, account number and sort code as a projection keyed
 * by EmployeeBankAccountIdentifier, with EmployeeBankAccountEntity as its entity type. Clone and
 * GetHashCode both work over these four strings.
 */
namespace ExportDocuments.DomainServices.Projections
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;

    public class EssEmployeeBankDetails : BaseProjectedDomainEntity<EmployeeBankAccountIdentifier>
    {
        public EssEmployeeBankDetails(IState state)
            : base(state)
        {
        }

        public override Type EntityType
        {
            get
            {
                return typeof(EmployeeBankAccountEntity);
            }
        }

        /// <summary>
        /// All four bank fields are virtual strings with no format or length checks, so a sort code
        /// or account number is stored exactly as given, including null or empty.
        /// </summary>
        public virtual string BankName { get; set; }

        public virtual string BankAccountName { get; set; }

        public virtual string BankAccountNumber { get; set; }

        public virtual string BankSortCode { get; set; }

        #region ### Implementation of ICloneable ###

        public override object Clone()
        {
            // The copy is built on the same State and takes each of the four strings.
            return new EssEmployeeBankDetails(this.State)
            {
                BankName = this.BankName,
                BankAccountName = this.BankAccountName,
                BankAccountNumber = this.BankAccountNumber,
                BankSortCode = this.BankSortCode
            };
        }

        #endregion

        public override int GetHashCode()
        {
            // Seeded with 37, then each bank field is handed to the Hash extension in declaration
            // order.
            int hash = 37;
            hash.Hash(this.BankName);
            hash.Hash(this.BankAccountName);
            hash.Hash(this.BankAccountNumber);
            hash.Hash(this.BankSortCode);
            return hash;
        }
    }
}
