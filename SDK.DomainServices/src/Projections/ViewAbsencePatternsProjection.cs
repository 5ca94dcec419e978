/*
 * Holds the two pattern strings of ViewAbsencePatternsEntity, QDPattern and HolPattern, as a
 * projection. Clone copies both onto a new instance that shares the same State. GetHashCode folds
 * both into a hash seeded with 37.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewAbsencePatternsProjection : BaseProjectedDomainEntity<ViewAbsencePatternsIdentifier>
    {
        public ViewAbsencePatternsProjection(IState state) : base(state) { }

        public override Type EntityType
        {
            get { return typeof(ViewAbsencePatternsEntity); }
        }

        public override object Clone()
        {
            return new ViewAbsencePatternsProjection(State)
            {
				QDPattern = QDPattern,
				HolPattern = HolPattern
            };
        }

        public override int GetHashCode()
        {
            var h = 37;
            Hash(ref h, QDPattern);
            Hash(ref h, HolPattern);
            return h;
        }

		public virtual string QDPattern { get; set; }
		public virtual string HolPattern { get; set; }
    }
}
