#region Using Directives

using SDK.DomainServices;
using System;

#endregion

namespace SDK.DomainServices.Projections
{
    #region Class ViewEmployerStatusProjection

    /// <summary>
    /// Class ViewEmployerStatusProjection implements the <see cref="BaseProjectedDomainEntity{T}" />
    /// </summary>
    public class ViewEmployerStatusProjection : BaseProjectedDomainEntity<ViewEmployerStatusIdentifier>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewEmployerStatusProjection" /> class.
        /// </summary>
        /// <param name="state">The state.</param>
        public ViewEmployerStatusProjection(SDK.DomainServices.Interfaces.IState state) : base(state)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the entity.
        /// </summary>
        /// <value>The type of the entity.</value>
        public override Type EntityType { get { return typeof(ViewEmployerStatusEntity); } }

        #endregion

        /// <summary>
        /// Create a new object that is a copy of the current object.
        /// </summary>
        /// <returns>object.</returns>
        public override object Clone()
        {
            // The copy reuses the same State and copies all six counts; any count added to the
            // class must be added here and to GetHashCode together.
            return new ViewEmployerStatusProjection(this.State)
            {
                CurrentEmployeeCount = CurrentEmployeeCount, CurrentLeaverCount = CurrentLeaverCount, HistoricalLeaverCount = HistoricalLeaverCount, P14Count = P14Count, P60Count = P60Count, FutureStartersCount = FutureStartersCount
            };
        }

        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // Fixed seed of 37, then each count folded in order; changing the order or the seed
            // changes the hash for every existing instance.
            int hash = 37;
            Entity.Hash(ref hash, CurrentEmployeeCount);
            Entity.Hash(ref hash, CurrentLeaverCount);
            Entity.Hash(ref hash, HistoricalLeaverCount);
            Entity.Hash(ref hash, P14Count);
            Entity.Hash(ref hash, P60Count);
            Entity.Hash(ref hash, FutureStartersCount);
            return hash;
        }

        #region Properties

        /// <summary>
        /// The counts are nullable doubles, so null means no value was projected and is distinct
        /// from a count of zero; code reading them must handle both.
        /// </summary>
        public virtual System.Double? CurrentEmployeeCount { get; set; }
        public virtual System.Double? CurrentLeaverCount { get; set; }
        public virtual System.Double? HistoricalLeaverCount { get; set; }
        public virtual System.Double? P14Count { get; set; }
        public virtual System.Double? P60Count { get; set; }
        public virtual System.Double? FutureStartersCount { get; set; }

        #endregion
    }

    #endregion
}
