/*
 * Projects a holiday scheme entity onto its description, which is its only property and is marked
 * for search. Clone carries the description onto a new projection over the same State, and
 * GetHashCode folds it into a seed of 37.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class HolidayScheme : BaseProjectedDomainEntity<HolidaySchemeIdentifier>
    {
        public HolidayScheme(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(HolidaySchemeEntity); } }

        [IncludeInSearch]
        public string Description { get; set; }

        public override object Clone() =>
            new HolidayScheme(base.State)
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
