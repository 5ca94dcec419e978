/*
 * Holds one pattern row, a short QDayReference and a SunToSatPattern string, as a projection over
 * an IState. Clone copies both values and GetHashCode hashes both from a seed of 37.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using SDK.DomainServices.Interfaces;

    public class ViewCompanyQdPatternsProjection : BaseProjectedDomainEntity<ViewCompanyQdPatternsIdentifier>
    {
        public ViewCompanyQdPatternsProjection(IState state) : base(state) { }

        public override Type EntityType => typeof(ViewCompanyQdPatternsEntity);

        public override object Clone()
        {
            return new ViewCompanyQdPatternsProjection(State)
            {
                QDayReference = QDayReference,
                SunToSatPattern = SunToSatPattern,

			};
        }

        public override int GetHashCode()
        {
            var hash = 37;

            Hash( ref hash, QDayReference );
            Hash( ref hash, SunToSatPattern );

            return hash;
        }
        /// <summary>
        /// Non-nullable, so a new instance reports 0 here while SunToSatPattern starts as null.
        /// </summary>
        public virtual short QDayReference { get; set; }

        public virtual string SunToSatPattern { get; set; }
    }
}
