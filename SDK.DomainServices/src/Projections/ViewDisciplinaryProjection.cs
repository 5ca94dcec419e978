/*
 * Projects a disciplinary record as two nullable dates and four free-text fields. Clone copies all
 * six onto a new instance over the same State. GetHashCode passes the same six, in the same order,
 * to the inherited Hash helper, starting from 37.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    using System;

    public class ViewDisciplinaryProjection : BaseProjectedDomainEntity<ViewDisciplinaryIdentifier>
    {
        public ViewDisciplinaryProjection(IState state) : base(state)
        {
        }

        /// <summary>
        /// Both dates are nullable, and nothing in this class checks that EndDate falls on or after
        /// EffectiveFrom.
        /// </summary>
        public virtual DateTime? EffectiveFrom { get; set; }

        public virtual DateTime? EndDate { get; set; }

        public virtual string Reason { get; set; }

        public virtual string ActionTaken { get; set; }

        public virtual string FollowUpAction { get; set; }

        public virtual string Notes { get; set; }

        public override Type EntityType => typeof(ViewDisciplinaryEntity);

        /// <summary>
        /// Dates are value types and strings are immutable, so changing the copy leaves the
        /// original untouched.
        /// </summary>
        public override object Clone()
        {
            return new ViewDisciplinaryProjection(State)
                   {
                       EffectiveFrom   = EffectiveFrom,
                       EndDate         = EndDate,
                       Reason          = Reason,
                       ActionTaken     = ActionTaken,
                       FollowUpAction  = FollowUpAction,
                       Notes           = Notes
                   };
        }

        /// <summary>
        /// Covers the dates first and then the four text fields, the same sequence Clone uses.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Hash(ref hash, EffectiveFrom);
            Hash(ref hash, EndDate);
            Hash(ref hash, Reason);
            Hash(ref hash, ActionTaken);
            Hash(ref hash, FollowUpAction);
            Hash(ref hash, Notes);

            return hash;
        }
    }
}
