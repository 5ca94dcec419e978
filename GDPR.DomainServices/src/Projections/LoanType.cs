/*
 * Projects a loan type entity onto a single description, marked for search under the label "Loan
 * Description", the same label LoanHistory uses. Clone carries the description onto a new
 * projection over the same State, and GetHashCode folds it into a seed of 37.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class LoanType : BaseProjectedDomainEntity<LoanTypeIdentifier>
    {
        public LoanType(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(LoanTypeEntity); } }

        [IncludeInSearch("Loan Description")]
        public string Description { get; set; }

        public override object Clone() =>
            new LoanType(base.State)
            {
                Description = this.Description
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, Description);

            return hc;
        }
    }
}
