/*
 * Carries one row of CO2 reduction data: an Emission value, three percentages and an EndOfTaxYear,
 * all non-nullable. Clone copies the five properties onto a new instance constructed with the same
 * State. GetHashCode passes them through Entity.Hash from a seed of 37.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewCo2ReductionsProjection : BaseProjectedDomainEntity<ViewCo2ReductionsIdentifier>
    {
        #region Public Properties
        /// <summary>
        /// As an Int16, Emission holds -32768 to 32767 and reads 0 when never set.
        /// </summary>
        public virtual Int16 Emission { get; set; }

        /// <summary>
        /// The three percentages are plain Double values that default to 0, so an unset percentage
        /// cannot be told apart from one set to 0.
        /// </summary>
        public virtual Double ReductionPerc { get; set; }

        public virtual Double DieselAdjPerc { get; set; }

        public virtual Double EuroIVPre2006AdjPerc { get; set; }

        public virtual DateTime EndOfTaxYear { get; set; }
        #endregion

        #region Constructors
        public ViewCo2ReductionsProjection(IState state)
            : base(state)
        {
        }
        #endregion
        
        #region Override Methods
        public override System.Type EntityType
        {
            get { return typeof(ViewCo2ReductionsEntity); }
        }

        public override object Clone()
        {
            ViewCo2ReductionsProjection viewCo2ReductionsProjection = new ViewCo2ReductionsProjection(this.State)
            {
                    Emission = this.Emission
                    ,ReductionPerc = this.ReductionPerc
                    ,DieselAdjPerc = this.DieselAdjPerc
                    ,EuroIVPre2006AdjPerc = this.EuroIVPre2006AdjPerc
                    ,EndOfTaxYear = this.EndOfTaxYear
            };

            return viewCo2ReductionsProjection;
        }

        public override Int32 GetHashCode()
        {
            unchecked
            {
                var hash = 37;
                Entity.Hash(ref hash, Emission);
                Entity.Hash(ref hash, ReductionPerc);
                Entity.Hash(ref hash, DieselAdjPerc);
                Entity.Hash(ref hash, EuroIVPre2006AdjPerc);
                Entity.Hash(ref hash, EndOfTaxYear);
                return hash;
            }
        }

        
        #endregion

    }
}
