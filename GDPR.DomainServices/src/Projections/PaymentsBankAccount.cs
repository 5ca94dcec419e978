/*
 * Projects a payments bank account entity onto account name and number, roll number, BIC and IBAN,
 * all five marked for search. Clone copies each onto a new projection over the same State, and
 * GetHashCode folds the same five, in the same order, into a seed of 37.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class PaymentsBankAccount : BaseProjectedDomainEntity<PaymentsBankAccountIdentifier>
    {
        public PaymentsBankAccount(IState state) : base(state)
        {
        }

        public override object Clone() =>
            new PaymentsBankAccount(base.State)
            {
                AccountName = this.AccountName,
                AccountNumber = this.AccountNumber,
                RollNumber = this.RollNumber,
                BIC = this.BIC,
                IBAN = this.IBAN
            };

        public override Type EntityType { get { return typeof(PaymentsBankAccountEntity); } }

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, AccountName);
            Hash(ref hc, AccountNumber);
            Hash(ref hc, RollNumber);
            Hash(ref hc, BIC);
            Hash(ref hc, IBAN);

            return hc;
        }

        /// <summary>
        /// AccountName and RollNumber carry explicit search labels; AccountNumber, BIC and IBAN use
        /// the bare attribute and so have no label given here.
        /// </summary>
        [IncludeInSearch("Account Name")]
        public string AccountName { get; set; }
        [IncludeInSearch]
        public string AccountNumber { get; set; }
        [IncludeInSearch("B/Soc Roll Number")]
        public string RollNumber { get; set; }
        [IncludeInSearch]
        public string BIC { get; set; }
        [IncludeInSearch]
        public string IBAN { get; set; }
    }
}
