/*
 * Projects a default-variance row as five settable properties: a description, an inclusion flag, a
 * numeric variance type with its amount, and the variance type as text. Clone copies all five onto
 * a new instance over the same State. GetHashCode runs the same five, in the same order, through
 * the inherited Hash helper, starting from 37.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    using System;

    public class ViewDefaultVariancesProjection : BaseProjectedDomainEntity<ViewDefaultVariancesIdentifier>
    {
        public ViewDefaultVariancesProjection(IState state) : base(state)
        {
        }

        public virtual string Description { get; set; }

        public virtual int? IncForVariance { get; set; }

        public virtual int? VarianceType { get; set; }

        public virtual double? VarianceAmount { get; set; }

        public virtual string VarianceTypeText { get; set; }

        public override Type EntityType => typeof(ViewDefaultVariancesEntity);

        /// <summary>
        /// All five values are strings or nullable value types, so the copy holds its own values
        /// and shares only State with the original.
        /// </summary>
        public override object Clone()
        {
            return new ViewDefaultVariancesProjection(State)
                   {
                       Description       = Description,
                       IncForVariance    = IncForVariance,
                       VarianceType      = VarianceType,
                       VarianceAmount    = VarianceAmount,
                       VarianceTypeText  = VarianceTypeText
                   };
        }

        public override int GetHashCode()
        {
            // Each of the five properties below updates this running value by reference; a
            // property added to the class but not listed here would not affect the hash.
            var hash = 37;

            Hash(ref hash, Description);
            Hash(ref hash, IncForVariance);
            Hash(ref hash, VarianceType);
            Hash(ref hash, VarianceAmount);
            Hash(ref hash, VarianceTypeText);

            return hash;
        }
    }
}
