/*
 * Projects a national holiday entity onto its description, the single property and the one marked
 * for search. Clone copies the description onto a new projection that shares the same State, and
 * GetHashCode folds that description into a starting value of 37.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class NationalHoliday : BaseProjectedDomainEntity<NationalHolidayIdentifier>
    {
        public NationalHoliday(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(NationalHolidayEntity); } }

        [IncludeInSearch]
        public string Description { get; set; }

        public override object Clone() =>
            new NationalHoliday(base.State)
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
