#region Using Directives

using SDK.DomainServices;
using System;

#endregion

namespace SDK.DomainServices.Projections
{
    #region Class ViewEmployerAeNoticeReceivedProjection

    /// <summary>
    /// Class ViewEmployerAeNoticeReceivedProjection implements the <see cref="BaseProjectedDomainEntity{T}" />
    /// </summary>
    public class ViewEmployerAeNoticeReceivedProjection : BaseProjectedDomainEntity<ViewEmployerAeNoticeReceivedIdentifier>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewEmployerAeNoticeReceivedProjection" /> class.
        /// </summary>
        /// <param name="state">The state.</param>
        public ViewEmployerAeNoticeReceivedProjection(SDK.DomainServices.Interfaces.IState state) : base(state)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the entity.
        /// </summary>
        /// <value>The type of the entity.</value>
        public override Type EntityType { get { return typeof(ViewEmployerAeNoticeReceivedEntity); } }

        #endregion

        /// <summary>
        /// Create a new object that is a copy of the current object.
        /// </summary>
        /// <returns>object.</returns>
        public override object Clone()
        {
            // The copy shares the same State instance rather than a copy of it, and copies every
            // property, so a property added to the class must also be added here or clones will
            // silently lose it.
            return new ViewEmployerAeNoticeReceivedProjection(this.State)
            {
                NoticeType = NoticeType, DateReceived = DateReceived, Notes = Notes
            };
        }

        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // Hashing starts from a fixed seed of 37 and folds each property in turn, so the order
            // of the calls below is part of the result; reordering them changes every stored or
            // compared hash.
            int hash = 37;
            // Every property that Clone copies is also hashed here, which keeps a clone hashing
            // equal to its source; keep both lists in step.
            Entity.Hash(ref hash, NoticeType);
            Entity.Hash(ref hash, DateReceived);
            Entity.Hash(ref hash, Notes);
            return hash;
        }

        #region Properties

        /// <summary>
        /// NoticeType and DateReceived are value types, so they default to zero and
        /// DateTime.MinValue when unset rather than null.
        /// </summary>
        public virtual System.Int16 NoticeType { get; set; }
        public virtual System.DateTime DateReceived { get; set; }
        public virtual System.String Notes { get; set; }

        #endregion
    }

    #endregion
}
