/*
 * Projects an auto-enrolment postponement as a nullable type code with a nullable start and expiry
 * date. Clone copies all three onto a new instance over the same State. GetHashCode feeds the same
 * three, in the same order, to the inherited Hash helper.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    using System;

    public class ViewEmployeeAePostponementProjection : BaseProjectedDomainEntity<ViewEmployeeAePostponementIdentifier>
    {
        public ViewEmployeeAePostponementProjection(IState state) : base(state)
        {
        }

        /// <summary>
        /// All three properties are nullable, so a fresh instance holds no values at all.
        /// </summary>
        public virtual short? PostponementType { get; set; }

        public virtual DateTime? PostponementStart { get; set; }

        /// <summary>
        /// Nothing here requires the expiry to fall after the start or to be set when the start is
        /// set.
        /// </summary>
        public virtual DateTime? PostponementExpiry { get; set; }

        public override Type EntityType => typeof(ViewEmployeeAePostponementEntity);

        public override object Clone()
        {
            return new ViewEmployeeAePostponementProjection(State)
                   {
                       PostponementType    = PostponementType,
                       PostponementStart   = PostponementStart,
                       PostponementExpiry  = PostponementExpiry
                   };
        }

        /// <summary>
        /// Starts from 37 and folds in the type and the two dates.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Hash(ref hash, PostponementType);
            Hash(ref hash, PostponementStart);
            Hash(ref hash, PostponementExpiry);

            return hash;
        }
    }
}
