/*
 * Holds a single employee loan as an entity keyed by EmployeeLoanIdentifier, whose
 * EmployeeReference links the loan to its employee through the Parent property. The constructor
 * zeroes every amount and sets LoanStatus to Open, so a new entity passes each nonnegativity check
 * in Validate. Validate runs seven independent checks, each gated by a ShouldValidate key equal to
 * the property name, then adds EntityValidator's results. Clone and GetHashCode cover the nine
 * loan fields and leave out the key, AccessLevel and PaymentPeriod.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;


namespace SDK.DomainServices
{
    public class EmployeeLoanEntityMetadata
    {
    }

    [MetadataType(typeof(EmployeeLoanEntityMetadata))]
    [AccessTableSource("sgtbl_EmployeeLoan")]
    public class EmployeeLoanEntity : IDomainEntity, IDomainEntityAccessLevel
    {
        /// <summary>
        /// Starts with EmployeeReference, LoanReference and Instance all 0.
        /// </summary>
        private EmployeeLoanIdentifier uid = new EmployeeLoanIdentifier();
        private EmployeeIdentifier parent = new EmployeeIdentifier();

        #region IEntity Members

        public virtual IIdentifier UID
        {
            get { return this.uid; }
            set { this.uid = (EmployeeLoanIdentifier)value; }
        }

        #endregion IEntity Members

        #region IDomainEntity Members

        public virtual IParentIdentifier Parent
        {
            get
            {
                if (uid != null)
                    this.parent.Reference = uid.EmployeeReference;

                return this.parent;
            }
            set
            {
                if (this.uid == null)
                    this.uid = new EmployeeLoanIdentifier();

                // A non-null value must be an EmployeeIdentifier; null resets EmployeeReference to
                // 0 and leaves LoanReference and Instance alone.
                this.uid.EmployeeReference = value != null ? (value as EmployeeIdentifier).Reference : 0;
            }
        }

        public virtual bool HasParent { get { return true; } }

        #endregion IDomainEntity Members

        public virtual Type IdentityType { get { return typeof(EmployeeLoanIdentifier); } }
        public virtual Type ParentIdentityType { get { return typeof(EmployeeIdentifier); } }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (UID == null)
            {
                // The iterator is lazy and keeps going after this result, so the amount checks and
                // EntityValidator still run.
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent) ;
            }

            // 'Employee' [Accesslevel], [Amount], [NDR], [StartDate], [AmountPaidTD], [Status], [AmtPaidCur],
            //[AmtPaidHol], [AmtToPayCur], [AmtToPayHol]

            if (validationContext.ShouldValidate("Amount"))
            {
                // Null passes because only a present value is compared; for example, Amount -5
                // yields one result with message "This field has a minimum value of 0." and field
                // Amount, while 0 or null yields none.
                if ((Amount != null) && (Amount < 0))
                {
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "Amount", this.UID, this.Parent);
                }
            }

            // NormalDeductionRate is stored under the column string NDR but checked under its
            // property name.
            if (validationContext.ShouldValidate("NormalDeductionRate"))
            {
                if ((NormalDeductionRate != null) && (NormalDeductionRate < 0))
                {
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "NormalDeductionRate", this.UID, this.Parent);
                }
            }

            if (validationContext.ShouldValidate("AmountPaidToDate"))
            {
                if ((AmountPaidToDate != null) && (AmountPaidToDate < 0))
                {
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "AmountPaidToDate", this.UID, this.Parent);
                }
            }

            // Each remaining check follows the same pattern; StartDate and LoanStatus have no
            // check here.
            if (validationContext.ShouldValidate("CurrentAmountToPay"))
            {
                if ((CurrentAmountToPay != null) && (CurrentAmountToPay < 0D))
                {
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "CurrentAmountToPay", this.UID, this.Parent);
                }
            }

            if (validationContext.ShouldValidate("AmtPaidHol"))
            {
                if ((AmtPaidHol != null) && (AmtPaidHol < 0D))
                {
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "AmtPaidHol", this.UID, this.Parent);
                }
            }

            if (validationContext.ShouldValidate("CurrentAmountDue"))
            {
                if ((CurrentAmountDue != null) && (CurrentAmountDue < 0D))
                {
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "CurrentAmountDue", this.UID, this.Parent);
                }
            }

            if (validationContext.ShouldValidate("AmtToPayHol"))
            {
                if ((AmtToPayHol != null) && (AmtToPayHol < 0D))
                {
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "AmtToPayHol", this.UID, this.Parent);
                }
            }

            foreach (var result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }

        public EmployeeLoanEntity()
        {
            // Zero and Open are the starting state; since none are negative, a fresh loan produces
            // no minimum-value results.
            Amount = 0.0;
            NormalDeductionRate = 0.0;
            AmountPaidToDate = 0.0;
            LoanStatus = LoanStatus.Open;
            CurrentAmountToPay = 0D;
            AmtPaidHol = 0D;
            CurrentAmountDue = 0D;
            AmtToPayHol = 0D;
        }

        #region IDomainEntityAccessLevel Members

        public virtual short? AccessLevel { get; set; }

        #endregion IDomainEntityAccessLevel Members

        public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("Amount")]
        public virtual double? Amount { get; set; }
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("NDR")]
        public virtual double? NormalDeductionRate { get; set; }
        /// <summary>
        /// Not set by the constructor, so StartDate starts null and is not validated here.
        /// </summary>
        [AccessColumnSource("StartDate")]
        public virtual DateTime? StartDate { get; set; }
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("AmountPaidTD")]
        public virtual double? AmountPaidToDate { get; set; }
        [AccessColumnSource("Status")]
        public virtual LoanStatus LoanStatus { get; set; }
        /// <summary>
        /// CurrentAmountToPay is stored under the column string AmtPaidCur, and CurrentAmountDue
        /// below under AmtToPayCur; go by these strings, not the property names, when matching
        /// columns.
        /// </summary>
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("AmtPaidCur")]
        public virtual double? CurrentAmountToPay { get; set; }
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("AmtPaidHol")]
        public virtual double? AmtPaidHol { get; set; }
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("AmtToPayCur")]
        public virtual double? CurrentAmountDue { get; set; }
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("AmtToPayHol")]
        public virtual double? AmtToPayHol { get; set; }

        /// <summary>
        /// The clone's key comes from the field initializer, so all its key parts are 0; only the
        /// nine loan fields are copied.
        /// </summary>
        public virtual object Clone()
        {
            EmployeeLoanEntity clone = new EmployeeLoanEntity();
            clone.Amount = this.Amount;
            clone.NormalDeductionRate = this.NormalDeductionRate;
            clone.StartDate = this.StartDate;
            clone.AmountPaidToDate = this.AmountPaidToDate;
            clone.LoanStatus = this.LoanStatus;
            clone.CurrentAmountToPay = this.CurrentAmountToPay;
            clone.AmtPaidHol = this.AmtPaidHol;
            clone.CurrentAmountDue = this.CurrentAmountDue;
            clone.AmtToPayHol = this.AmtToPayHol;

            return clone;
        }

        /// <summary>
        /// Seeds with 37 and folds in the nine copied fields, in the same order as Clone.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.Amount);
            Entity.Hash(ref hash, this.NormalDeductionRate);
            Entity.Hash(ref hash, this.StartDate);
            Entity.Hash(ref hash, this.AmountPaidToDate);
            Entity.Hash(ref hash, this.LoanStatus);
            Entity.Hash(ref hash, this.CurrentAmountToPay);
            Entity.Hash(ref hash, this.AmtPaidHol);
            Entity.Hash(ref hash, this.CurrentAmountDue);
            Entity.Hash(ref hash, this.AmtToPayHol);
            return hash;
        }
    }
}
