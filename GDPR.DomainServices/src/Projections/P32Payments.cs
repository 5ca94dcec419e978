/*
 * Projects a P32 payment entity onto the HMRC accounts office and account name, both marked for
 * search with explicit labels. Clone copies both onto a new projection over the same State, and
 * GetHashCode folds in the account name before the accounts office, the reverse of their
 * declaration order.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class P32Payments : BaseProjectedDomainEntity<P32PaymentIdentifier>
    {
        public P32Payments(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(P32PaymentEntity); } }

        [IncludeInSearch("HMRC Accounts Office")]
        public string HMRCAccountsOffice { get; set; }

        [IncludeInSearch("HMRC Account Name")]
        public string HMRCAccountName { get; set; }

        public override object Clone() =>
            new P32Payments(base.State)
            {
                HMRCAccountName = this.HMRCAccountName,
                HMRCAccountsOffice = this.HMRCAccountsOffice
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, HMRCAccountName);
            Hash(ref hc, HMRCAccountsOffice);

            return hc;
        }


    }
}
