/*
 * Holds one band of thresholds under a company: a lower threshold, an earnings trigger and an
 * upper threshold, repeated unsuffixed and for weekly, monthly, two-weekly and four-weekly
 * columns, plus a SequenceID. It is keyed by an AutoEnrolmentBandIdentifier and has a fixed
 * CompanyIdentifier parent whose setter only makes sure a uid exists. Validate checks just the UID
 * itself and leaves everything else to EntityValidator, so nothing here requires a lower threshold
 * to be below its upper one. Clone and GetHashCode cover the sixteen data properties but not
 * identity.
 */
namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    [AccessTableSource("sgtbl_AutoEnrolmentBands")]
    [MetadataType(typeof(AutoEnrolmentBandEntityMetadata))]
    public class AutoEnrolmentBandEntity : IDomainEntity
    {
        private AutoEnrolmentBandIdentifier uid = new AutoEnrolmentBandIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // Casts, so other IIdentifier types throw; null is stored and flagged by Validate.
            set { this.uid = (AutoEnrolmentBandIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            // Always the same CompanyIdentifier, because the setter below discards its value.
            get { return this.parent; }

            // This is okay to do because there's nothing else in AutoEnrolmentBand that contributes to the Parent.
            set
            {
                // Only repairs a null uid, so a later Validate does not report a missing UID.
                if (this.uid == null)
                {
                    this.uid = new AutoEnrolmentBandIdentifier();
                }
            }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(AutoEnrolmentBandIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// Lazy: the UID check yields first, and EntityValidator's results follow.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Now call the auto-generated validation to validate any other business rules that have been specified on the entity.
            foreach (ValidationResult autoValidationResult in EntityValidator.Validate(this, validationContext))
            {
                yield return autoValidationResult;
            }
        }

        /// <summary>
        /// Only SequenceID gets a value (0), so every threshold reads null on a new band.
        /// </summary>
        public AutoEnrolmentBandEntity()
        {
            this.SequenceID = 0;
        }

        /// <summary>
        /// The unsuffixed trio has no period in its column names; each suffixed group below follows
        /// the same lower, trigger, upper order.
        /// </summary>
        [AccessColumnSource("LowerThreshold")]
        public virtual double? LowerThreshold { get; set; }

        [AccessColumnSource("EarningsTrigger")]
        public virtual double? EarningsTrigger { get; set; }

        [AccessColumnSource("UpperThreshold")]
        public virtual double? UpperThreshold { get; set; }

        [AccessColumnSource("LowerThresholdWeekly")]
        public virtual double? LowerThresholdWeekly { get; set; }

        [AccessColumnSource("EarningsTriggerWeekly")]
        public virtual double? EarningsTriggerWeekly { get; set; }

        [AccessColumnSource("UpperThresholdWeekly")]
        public virtual double? UpperThresholdWeekly { get; set; }

        [AccessColumnSource("LowerThresholdMonthly")]
        public virtual double? LowerThresholdMonthly { get; set; }

        [AccessColumnSource("EarningsTriggerMonthly")]
        public virtual double? EarningsTriggerMonthly { get; set; }

        [AccessColumnSource("UpperThresholdMonthly")]
        public virtual double? UpperThresholdMonthly { get; set; }

        [AccessColumnSource("LowerThreshold2Weekly")]
        public virtual double? LowerThreshold2Weekly { get; set; }

        [AccessColumnSource("EarningsTrigger2Weekly")]
        public virtual double? EarningsTrigger2Weekly { get; set; }

        [AccessColumnSource("UpperThreshold2Weekly")]
        public virtual double? UpperThreshold2Weekly { get; set; }

        [AccessColumnSource("LowerThreshold4Weekly")]
        public virtual double? LowerThreshold4Weekly { get; set; }

        [AccessColumnSource("EarningsTrigger4Weekly")]
        public virtual double? EarningsTrigger4Weekly { get; set; }

        [AccessColumnSource("UpperThreshold4Weekly")]
        public virtual double? UpperThreshold4Weekly { get; set; }

        /// <summary>
        /// Nullable even though the constructor sets 0, so a caller can still clear it.
        /// </summary>
        [AccessColumnSource("SequenceID")]
        public virtual int? SequenceID { get; set; }

        /// <summary>
        /// Copies all sixteen data properties, nulls included, over the constructor's SequenceID of
        /// 0. Identity is not copied, so the clone has a fresh identifier.
        /// </summary>
        public virtual object Clone()
        {
            return new AutoEnrolmentBandEntity()
            {
                LowerThreshold = this.LowerThreshold,
                EarningsTrigger = this.EarningsTrigger,
                UpperThreshold = this.UpperThreshold,
                LowerThresholdWeekly = this.LowerThresholdWeekly,
                EarningsTriggerWeekly = this.EarningsTriggerWeekly,
                UpperThresholdWeekly = this.UpperThresholdWeekly,
                LowerThresholdMonthly = this.LowerThresholdMonthly,
                EarningsTriggerMonthly = this.EarningsTriggerMonthly,
                UpperThresholdMonthly = this.UpperThresholdMonthly,
                LowerThreshold2Weekly = this.LowerThreshold2Weekly,
                EarningsTrigger2Weekly = this.EarningsTrigger2Weekly,
                UpperThreshold2Weekly = this.UpperThreshold2Weekly,
                LowerThreshold4Weekly = this.LowerThreshold4Weekly,
                EarningsTrigger4Weekly = this.EarningsTrigger4Weekly,
                UpperThreshold4Weekly = this.UpperThreshold4Weekly,
                SequenceID = this.SequenceID,
            };
        }

        /// <summary>
        /// Starts at 37 and folds the sixteen data properties in declaration order, with identity
        /// excluded. A new threshold column needs a line here and in Clone.
        /// </summary>
        public override int GetHashCode()
        {
            // Overflow is okay; just wrap around
            int hash = 37;

            Entity.Hash(ref hash, this.LowerThreshold);
            Entity.Hash(ref hash, this.EarningsTrigger);
            Entity.Hash(ref hash, this.UpperThreshold);
            Entity.Hash(ref hash, this.LowerThresholdWeekly);
            Entity.Hash(ref hash, this.EarningsTriggerWeekly);
            Entity.Hash(ref hash, this.UpperThresholdWeekly);
            Entity.Hash(ref hash, this.LowerThresholdMonthly);
            Entity.Hash(ref hash, this.EarningsTriggerMonthly);
            Entity.Hash(ref hash, this.UpperThresholdMonthly);
            Entity.Hash(ref hash, this.LowerThreshold2Weekly);
            Entity.Hash(ref hash, this.EarningsTrigger2Weekly);
            Entity.Hash(ref hash, this.UpperThreshold2Weekly);
            Entity.Hash(ref hash, this.LowerThreshold4Weekly);
            Entity.Hash(ref hash, this.EarningsTrigger4Weekly);
            Entity.Hash(ref hash, this.UpperThreshold4Weekly);
            Entity.Hash(ref hash, this.SequenceID);

            return hash;
        }
    }
}
