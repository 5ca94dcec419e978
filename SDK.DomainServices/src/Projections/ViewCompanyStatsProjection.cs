/*
 * Holds one statistics row as a projection over an IState: an index, a description, and counts in
 * week, two-week, four-week, month and total columns. Clone copies all seven values, and
 * GetHashCode hashes them from a seed of 37.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using SDK.DomainServices.Interfaces;

    public class ViewCompanyStatsProjection : BaseProjectedDomainEntity<ViewCompanyStatsIdentifier>
    {
        public ViewCompanyStatsProjection(IState state) : base(state) { }

        public override Type EntityType => typeof(ViewCompanyStatsEntity);

        public override object Clone()
        {
            return new ViewCompanyStatsProjection(State)
            {
                Index = Index,
                Description = Description,
                Week = Week,
                TwoWeek = TwoWeek,
                FourWeek = FourWeek,
                Month = Month,
                Total = Total,

			};
        }

        /// <summary>
        /// Feeds the seven values to Hash in declaration order, each call receiving the running
        /// value from the one before.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Hash( ref hash, Index );
            Hash( ref hash, Description );
            Hash( ref hash, Week );
            Hash( ref hash, TwoWeek );
            Hash( ref hash, FourWeek );
            Hash( ref hash, Month );
            Hash( ref hash, Total );

            return hash;
        }

        /// <summary>
        /// Every field here, Index included, is nullable, so an unset column reads null rather than
        /// 0 in a fresh instance and in its clone.
        /// </summary>
        public virtual short? Index { get; set; }

        public virtual string Description { get; set; }

        public virtual int? Week { get; set; }

        public virtual int? TwoWeek { get; set; }

        public virtual int? FourWeek { get; set; }

        public virtual int? Month { get; set; }

        public virtual int? Total { get; set; }
    }
}
