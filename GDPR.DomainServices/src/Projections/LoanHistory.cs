/*
 * Projects a loan history entity onto a searchable description, an optional process date and the
 * identifier of the related loan. Clone and GetHashCode both cover all three properties, with the
 * hash seeded at 37.
 */
using GDPR.DomainServices.Attribute;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class LoanHistory : BaseProjectedDomainEntity<LoanHistoryIdentifier>
    {
        public LoanHistory(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(LoanHistoryEntity); } }

        [IncludeInSearch("Loan Description")]
        public string Description { get; set; }
        /// <summary>
        /// Nullable, so a record without a process date holds null rather than a default date, and
        /// that null is passed to Hash as is.
        /// </summary>
        public DateTime? ProcessDate { get; set; }

        /// <summary>
        /// Clone assigns this interface reference across, so the original and the copy share the
        /// same IIdentifier instance.
        /// </summary>
        public IIdentifier Loan { get; set; }

        public override object Clone() =>
            new LoanHistory(base.State)
            {
                Description = this.Description,
                ProcessDate = this.ProcessDate,
                Loan = this.Loan
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, Description);
            Hash(ref hc, ProcessDate);
            Hash(ref hc, Loan);

            return hc;
        }
    }
}
