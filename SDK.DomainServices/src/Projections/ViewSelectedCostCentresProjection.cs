/*
 * Holds two strings, CCReference and CCName, over a base projected entity built on an IState.
 * Clone copies both onto a new instance sharing State, and GetHashCode folds both into a value
 * seeded at 37.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewSelectedCostCentresProjection : BaseProjectedDomainEntity<ViewSelectedCostCentresIdentifier>
    {
        public ViewSelectedCostCentresProjection(IState state) : base(state) { }

        public override System.Type EntityType { get { return typeof(ViewSelectedCostCentresEntity); } }

        public override object Clone()
        {
            return new ViewSelectedCostCentresProjection(State)
            {
                CCReference = this.CCReference,
                CCName = this.CCName
            };
        }

        /// <summary>
        /// Only the two strings enter the hash; State and base data do not.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Hash(ref hash, CCReference);
            Hash(ref hash, CCName);

            return hash;
        }

        public virtual string CCReference { get; set; }

        public virtual string CCName { get; set; }
    }
}
