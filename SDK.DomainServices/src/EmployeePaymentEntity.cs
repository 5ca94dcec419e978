/*
 * Holds one payment line for an employee: nullable hour, rate, amount and factor values plus flags
 * and text, keyed by an EmployeePaymentIdentifier. The employee key is not stored separately.
 * Parent reads and writes the Reference field of the payment identifier, so the two always agree.
 * A new instance starts with every nullable numeric value at zero and InUse true. Clone and
 * GetHashCode work over just those numeric values and InUse. Validate checks for a UID before
 * passing the entity to EntityValidator.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using LinqSpecs;
using System.Xml.XPath;


using System.Collections;

namespace SDK.DomainServices
{
    [AccessTableSource("sgtbl_EmployeePayment")]
    [MetadataType(typeof(EmployeePaymentEntityMetadata))]
    public class EmployeePaymentEntity : IDomainEntity, ICloneable, IDomainEntityAccessLevel
    {
        #region properties

        /// <summary>
        /// Null until set, and left out of both Clone and GetHashCode.
        /// </summary>
        private Nullable<short> accessLevel;
        public virtual Nullable<short> AccessLevel
        {
            set { accessLevel = value; }
            get { return accessLevel; }
        }


        /// <summary>
        /// Starts as an empty identifier, so Parent and Validate find a UID on a new entity; only
        /// the UID setter can make it null.
        /// </summary>
        private EmployeePaymentIdentifier uid = new EmployeePaymentIdentifier();
        /// <summary>
        /// The setter casts directly, so assigning an IIdentifier that is not an
        /// EmployeePaymentIdentifier throws InvalidCastException; null is accepted.
        /// </summary>
        public virtual IIdentifier UID
        {
            set { uid = (EmployeePaymentIdentifier)value; }
            get { return uid; }
        }

        /// <summary>
        /// Cached key handed out by every read of Parent. Its Reference is overwritten from the UID
        /// on each read, so a caller holding an earlier result sees it change.
        /// </summary>
        private EmployeeIdentifier parent = new EmployeeIdentifier();
        public virtual IParentIdentifier Parent
        {
            get
            {
                // With a null UID the cached parent keeps whatever Reference it last held.
                if (uid != null)
                {
                    parent.Reference = uid.Reference;
                }
                return parent;
            }
            set
            {
                if (uid == null)
                    uid = new EmployeePaymentIdentifier();

                // The value must be an EmployeeIdentifier or null. Null stores Reference 0. Any
                // other type makes the as-cast null, and the property access then throws
                // NullReferenceException. Example: setting a parent with Reference 1042 makes
                // UID.Reference 1042, and the next read of Parent returns 1042.
                uid.Reference = value != null ? (value as EmployeeIdentifier).Reference : 0;
            }
        }

        public virtual Interfaces.EmployeePaymentPeriod PaymentPeriod { get; set; }

        public virtual string Description { get; set; }
        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual string Status { get; set; }

        [AccessColumnSource("DefaultHrsNo")]
        public virtual Nullable<double> DefaultHoursOrNumber { get; set; }

        [AccessColumnSource("DefaultRateAmt")]
        public virtual Nullable<double> DefaultRateOrAmount { get; set; }

        [AccessColumnSource("HrsNoCur")]
        public virtual Nullable<double> CurrentHoursOrNumber { get; set; }

        [AccessColumnSource("HrsNoHol")]
        public virtual Nullable<double> HrsNoHol { get; set; }

        [AccessColumnSource("RateAmtCur")]
        public virtual Nullable<double> CurrentRateOrAmount { get; set; }

        [AccessColumnSource("RateAmtHol")]
        public virtual Nullable<double> RateAmtHol { get; set; }

        [AccessColumnSource("AmtCur")]
        public virtual Nullable<double> AmtCur { get; set; }

        [AccessColumnSource("AmtHol")]
        public virtual Nullable<double> AmtHol { get; set; }

        [AccessColumnSource("AmtTotal")]
        public virtual Nullable<double> AmtTotal { get; set; }

        [AccessColumnSource("DefaultFactorMultiplier")]
        public virtual Nullable<double> DefaultFactorMultiplier { get; set; }

        [AccessColumnSource("FactorMultiplierCur")]
        public virtual Nullable<double> FactorMultiplierCur { get; set; }

        [AccessColumnSource("FactorMultiplierHol")]
        public virtual Nullable<double> FactorMultiplierHol { get; set; }

        [AccessColumnSource("InUse")]
        public virtual bool InUse { get; set; }

        [AccessColumnSource("RateAmtPreAdjust")]
        public virtual Nullable<double> RateAmtPreAdjust { get; set; }
        #endregion properties

        #region Methods
        /// <summary>
        /// Reports the type the UID setter casts to; ParentIdentityType below does the same for the
        /// type the Parent setter expects.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(EmployeePaymentIdentifier); }
        }
        public virtual Type ParentIdentityType
        {
            get { return typeof(EmployeeIdentifier); }
        }

        /// <summary>
        /// Runs lazily as an iterator, so nothing is checked until the result is enumerated. A null
        /// UID yields one result first, and all EntityValidator results still follow it.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return
                    new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            foreach (var result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }

        }

        #endregion

        #region Constructors

        /// <summary>
        /// Each nullable value starts at 0 instead of null, so a new entity reports, for example,
        /// AmtTotal 0. The uid and parent fields are already set by their initializers before this
        /// body runs.
        /// </summary>
        public EmployeePaymentEntity()
        {
            DefaultHoursOrNumber = 0;
            DefaultRateOrAmount = 0;
            CurrentHoursOrNumber = 0;
            HrsNoHol = 0;
            CurrentRateOrAmount = 0;
            RateAmtHol = 0;
            AmtCur = 0;
            AmtHol = 0;
            AmtTotal = 0;
            DefaultFactorMultiplier = 0;
            FactorMultiplierCur = 0;
            FactorMultiplierHol = 0;
            InUse = true;
            RateAmtPreAdjust = 0;
        }
        #endregion

        #region Object Mgt Methods
        /// <summary>
        /// The copy carries the numeric values and InUse. Its UID is a fresh empty identifier, and
        /// AccessLevel, PaymentPeriod, Description and Status stay at their defaults.
        /// </summary>
        public virtual object Clone()
        {
            return new EmployeePaymentEntity
            {
                DefaultHoursOrNumber = this.DefaultHoursOrNumber,
                DefaultRateOrAmount = this.DefaultRateOrAmount,
                CurrentHoursOrNumber = this.CurrentHoursOrNumber,
                HrsNoHol = this.HrsNoHol,
                CurrentRateOrAmount = this.CurrentRateOrAmount,
                RateAmtHol = this.RateAmtHol,
                AmtCur = this.AmtCur,
                AmtHol = this.AmtHol,
                AmtTotal = this.AmtTotal,
                DefaultFactorMultiplier = this.DefaultFactorMultiplier,
                FactorMultiplierCur = this.FactorMultiplierCur,
                FactorMultiplierHol = this.FactorMultiplierHol,
                InUse = this.InUse,
                RateAmtPreAdjust = this.RateAmtPreAdjust
            };
        }
        /// <summary>
        /// Starts from 37 and folds each value in through Entity.Hash in a fixed order. The UID is
        /// not hashed, so entities with the same values under different keys hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.DefaultHoursOrNumber);
            Entity.Hash(ref hash, this.DefaultRateOrAmount);
            Entity.Hash(ref hash, this.CurrentHoursOrNumber);
            Entity.Hash(ref hash, this.HrsNoHol);
            Entity.Hash(ref hash, this.CurrentRateOrAmount);
            Entity.Hash(ref hash, this.RateAmtHol);
            Entity.Hash(ref hash, this.AmtCur);
            Entity.Hash(ref hash, this.AmtHol);
            Entity.Hash(ref hash, this.AmtTotal);
            Entity.Hash(ref hash, this.DefaultFactorMultiplier);
            Entity.Hash(ref hash, this.FactorMultiplierCur);
            Entity.Hash(ref hash, this.FactorMultiplierHol);
            Entity.Hash(ref hash, this.InUse);
            Entity.Hash(ref hash, this.RateAmtPreAdjust);
            return hash;
        }

        #endregion


    }
}
