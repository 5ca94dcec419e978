/*
 * Projects a payment history entity onto a numeric reference, a searchable description and a
 * process date. Clone and GetHashCode cover all three, with the hash seeded at 37.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class PaymentHistory : BaseProjectedDomainEntity<PaymentHistoryIdentifier>
    {
        public PaymentHistory(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(PaymentHistoryEntity); } }

        /// <summary>
        /// An int with no search attribute; left unset it reads as 0.
        /// </summary>
        public int Reference { get; set; }

        [IncludeInSearch("Payment Description")]
        public string Description { get; set; }
        /// <summary>
        /// Not nullable, unlike LoanHistory's; an unset value is DateTime.MinValue and is hashed as
        /// that.
        /// </summary>
        public DateTime ProcessDate { get; set; }

        public override object Clone() =>
            new PaymentHistory(base.State)
            {
                Reference = this.Reference,
                Description = this.Description,
                ProcessDate = this.ProcessDate
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, Reference);
            Hash(ref hc, Description);
            Hash(ref hc, ProcessDate);

            return hc;
        }
    }


}
