/*
 * Carries one set of auto-enrolment thresholds: a lower threshold, an earnings trigger and an
 * upper threshold. The triple is repeated without a suffix and for weekly, monthly, four-weekly
 * and two-weekly periods, followed by the end of tax year, a valid-from date and a sequence
 * number. All 18 properties are nullable. Clone copies each onto a new instance constructed with
 * the same State, and GetHashCode passes all 18 through Entity.Hash from 37 in declaration order.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewAutoEnrolmentBandsProjection : BaseProjectedDomainEntity<ViewAutoEnrolmentBandsIdentifier>
    {
        #region Public Properties
        /// <summary>
        /// The class does not require LowerThreshold to be below EarningsTrigger, or
        /// EarningsTrigger below UpperThreshold; any ordering, or null, is stored as given.
        /// </summary>
        public virtual Double? LowerThreshold { get; set; }

        public virtual Double? EarningsTrigger { get; set; }

        public virtual Double? UpperThreshold { get; set; }

        /// <summary>
        /// The weekly, monthly, four-weekly and two-weekly triples are stored values, not derived
        /// from the unsuffixed triple, so changing one set leaves the others as they were.
        /// </summary>
        public virtual Double? LowerThresholdWeekly { get; set; }

        public virtual Double? EarningsTriggerWeekly { get; set; }

        public virtual Double? UpperThresholdWeekly { get; set; }

        public virtual Double? LowerThresholdMonthly { get; set; }

        public virtual Double? EarningsTriggerMonthly { get; set; }

        public virtual Double? UpperThresholdMonthly { get; set; }

        public virtual Double? LowerThresholdFourWeekly { get; set; }

        public virtual Double? EarningsTriggerFourWeekly { get; set; }

        public virtual Double? UpperThresholdFourWeekly { get; set; }

        public virtual Double? LowerThresholdTwoWeekly { get; set; }

        public virtual Double? EarningsTriggerTwoWeekly { get; set; }

        public virtual Double? UpperThresholdTwoWeekly { get; set; }

        /// <summary>
        /// EndOfTaxYear and ValidFrom are both nullable, and nothing constrains one relative to the
        /// other.
        /// </summary>
        public virtual DateTime? EndOfTaxYear { get; set; }

        public virtual DateTime? ValidFrom { get; set; }

        /// <summary>
        /// SequenceID is an Int32? and counts toward the hash the same way as the threshold values.
        /// </summary>
        public virtual Int32? SequenceID { get; set; }
        #endregion

        #region Constructors
        public ViewAutoEnrolmentBandsProjection(IState state)
            : base(state)
        {
        }
        #endregion
        
        #region Override Methods
        public override System.Type EntityType
        {
            get { return typeof(ViewAutoEnrolmentBandsEntity); }
        }

        /// <summary>
        /// Eighteen assignments follow the constructor call; leaving one out would leave that
        /// property null on the copy.
        /// </summary>
        public override object Clone()
        {
            ViewAutoEnrolmentBandsProjection viewAutoEnrolmentBandsProjection = new ViewAutoEnrolmentBandsProjection(this.State)
            {
                    LowerThreshold = this.LowerThreshold
                    ,EarningsTrigger = this.EarningsTrigger
                    ,UpperThreshold = this.UpperThreshold
                    ,LowerThresholdWeekly = this.LowerThresholdWeekly
                    ,EarningsTriggerWeekly = this.EarningsTriggerWeekly
                    ,UpperThresholdWeekly = this.UpperThresholdWeekly
                    ,LowerThresholdMonthly = this.LowerThresholdMonthly
                    ,EarningsTriggerMonthly = this.EarningsTriggerMonthly
                    ,UpperThresholdMonthly = this.UpperThresholdMonthly
                    ,LowerThresholdFourWeekly = this.LowerThresholdFourWeekly
                    ,EarningsTriggerFourWeekly = this.EarningsTriggerFourWeekly
                    ,UpperThresholdFourWeekly = this.UpperThresholdFourWeekly
                    ,LowerThresholdTwoWeekly = this.LowerThresholdTwoWeekly
                    ,EarningsTriggerTwoWeekly = this.EarningsTriggerTwoWeekly
                    ,UpperThresholdTwoWeekly = this.UpperThresholdTwoWeekly
                    ,EndOfTaxYear = this.EndOfTaxYear
                    ,ValidFrom = this.ValidFrom
                    ,SequenceID = this.SequenceID
            };

            return viewAutoEnrolmentBandsProjection;
        }

        /// <summary>
        /// Each of the 18 calls takes the value left by the one before, so reordering these lines
        /// can change the result for the same data.
        /// </summary>
        public override Int32 GetHashCode()
        {
            unchecked
            {
                var hash = 37;
                Entity.Hash(ref hash, LowerThreshold);
                Entity.Hash(ref hash, EarningsTrigger);
                Entity.Hash(ref hash, UpperThreshold);
                Entity.Hash(ref hash, LowerThresholdWeekly);
                Entity.Hash(ref hash, EarningsTriggerWeekly);
                Entity.Hash(ref hash, UpperThresholdWeekly);
                Entity.Hash(ref hash, LowerThresholdMonthly);
                Entity.Hash(ref hash, EarningsTriggerMonthly);
                Entity.Hash(ref hash, UpperThresholdMonthly);
                Entity.Hash(ref hash, LowerThresholdFourWeekly);
                Entity.Hash(ref hash, EarningsTriggerFourWeekly);
                Entity.Hash(ref hash, UpperThresholdFourWeekly);
                Entity.Hash(ref hash, LowerThresholdTwoWeekly);
                Entity.Hash(ref hash, EarningsTriggerTwoWeekly);
                Entity.Hash(ref hash, UpperThresholdTwoWeekly);
                Entity.Hash(ref hash, EndOfTaxYear);
                Entity.Hash(ref hash, ValidFrom);
                Entity.Hash(ref hash, SequenceID);
                return hash;
            }
        }

        
        #endregion

    }
}
