/*
 * Carries one business mileage band: a reference, a band number, the band's From and To limits,
 * and a nullable BenefitPercentage. Clone copies the five properties onto a new instance
 * constructed with the same State. GetHashCode passes them through Entity.Hash from 37.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewBusinessMileageBandProjection : BaseProjectedDomainEntity<ViewBusinessMileageBandIdentifier>
    {
        #region Public Properties
        /// <summary>
        /// The first four properties are non-nullable, so a fresh instance reads 0 for each; as an
        /// Int16, MileReference is capped at 32767.
        /// </summary>
        public virtual Int16 MileReference { get; set; }

        public virtual Int32 MileBand { get; set; }

        /// <summary>
        /// No check keeps MileBandFrom at or below MileBandTo.
        /// </summary>
        public virtual Int32 MileBandFrom { get; set; }

        public virtual Int32 MileBandTo { get; set; }

        public virtual Double? BenefitPercentage { get; set; }
        #endregion

        #region Constructors
        public ViewBusinessMileageBandProjection(IState state)
            : base(state)
        {
        }
        #endregion
        
        #region Override Methods
        public override System.Type EntityType
        {
            get { return typeof(ViewBusinessMileageBandEntity); }
        }

        public override object Clone()
        {
            ViewBusinessMileageBandProjection viewBusinessMileageBandProjection = new ViewBusinessMileageBandProjection(this.State)
            {
                    MileReference = this.MileReference
                    ,MileBand = this.MileBand
                    ,MileBandFrom = this.MileBandFrom
                    ,MileBandTo = this.MileBandTo
                    ,BenefitPercentage = this.BenefitPercentage
            };

            return viewBusinessMileageBandProjection;
        }

        /// <summary>
        /// Reordering the five calls can change the result for the same values.
        /// </summary>
        public override Int32 GetHashCode()
        {
            unchecked
            {
                var hash = 37;
                Entity.Hash(ref hash, MileReference);
                Entity.Hash(ref hash, MileBand);
                Entity.Hash(ref hash, MileBandFrom);
                Entity.Hash(ref hash, MileBandTo);
                Entity.Hash(ref hash, BenefitPercentage);
                return hash;
            }
        }

        
        #endregion

    }
}
