/*
 * Carries one row of CO2 reduction data: a CCFrom and CCTo pair, three percentages and an
 * EndOfTaxYear. Every property is non-nullable, so a new instance reads 0 and DateTime.MinValue
 * until set. Clone copies all six onto a new instance constructed with the same State, and
 * GetHashCode passes them through Entity.Hash from 37.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewCo2NonAppReductionsProjection : BaseProjectedDomainEntity<ViewCo2NonAppReductionsIdentifier>
    {
        #region Public Properties
        /// <summary>
        /// As Int16 values, CCFrom and CCTo range from -32768 to 32767, and nothing checks that
        /// CCFrom is at most CCTo.
        /// </summary>
        public virtual Int16 CCFrom { get; set; }

        public virtual Int16 CCTo { get; set; }

        public virtual Double NonApprovedPerc { get; set; }

        public virtual Double Pre1998Perc { get; set; }

        public virtual Double NonApprovedDieselPerc { get; set; }

        /// <summary>
        /// EndOfTaxYear is a non-nullable DateTime, so when unset it reads DateTime.MinValue and is
        /// hashed as that value rather than as null.
        /// </summary>
        public virtual DateTime EndOfTaxYear { get; set; }
        #endregion

        #region Constructors
        public ViewCo2NonAppReductionsProjection(IState state)
            : base(state)
        {
        }
        #endregion
        
        #region Override Methods
        public override System.Type EntityType
        {
            get { return typeof(ViewCo2NonAppReductionsEntity); }
        }

        public override object Clone()
        {
            ViewCo2NonAppReductionsProjection viewCo2NonAppReductionsProjection = new ViewCo2NonAppReductionsProjection(this.State)
            {
                    CCFrom = this.CCFrom
                    ,CCTo = this.CCTo
                    ,NonApprovedPerc = this.NonApprovedPerc
                    ,Pre1998Perc = this.Pre1998Perc
                    ,NonApprovedDieselPerc = this.NonApprovedDieselPerc
                    ,EndOfTaxYear = this.EndOfTaxYear
            };

            return viewCo2NonAppReductionsProjection;
        }

        public override Int32 GetHashCode()
        {
            unchecked
            {
                var hash = 37;
                Entity.Hash(ref hash, CCFrom);
                Entity.Hash(ref hash, CCTo);
                Entity.Hash(ref hash, NonApprovedPerc);
                Entity.Hash(ref hash, Pre1998Perc);
                Entity.Hash(ref hash, NonApprovedDieselPerc);
                Entity.Hash(ref hash, EndOfTaxYear);
                return hash;
            }
        }

        
        #endregion

    }
}
