/*
 * Holds one row of attachment history: a process date, a link to another identifier, three
 * descriptive strings and a block of nullable numeric figures for the current, holiday and
 * carried-forward positions. Its key is an AttachmentHistoryIdentifier, and that key's HistoryRef
 * also serves as the parent UpdateHistoryIdentifier, so Parent reads and writes go through the uid
 * rather than a separate stored key. Validate yields its own checks and then whatever
 * EntityValidator.Validate returns. Clone copies the data but not the identity, and GetHashCode
 * uses only the data properties, never UID or Parent.
 */
namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;


    /// <summary>
    /// The attribute names the table, and each property below names its column the same way;
    /// several column names are abbreviations that differ from the property name, so trace columns
    /// by the attribute string.
    /// </summary>
    [AccessTableSource("sgtbl_AttachmentHistory")]
    [MetadataType(typeof(AttachmentHistoryEntityMetadata))]
    public class AttachmentHistoryEntity : IDomainEntity
    {
        /// <summary>
        /// Starts non-null so UID and Parent work on a new entity; the UID setter can still replace
        /// it with null, which both Parent accessors guard against.
        /// </summary>
        private AttachmentHistoryIdentifier uid = new AttachmentHistoryIdentifier();
        /// <summary>
        /// Never reassigned: Parent's getter returns this same object every time, after overwriting
        /// its HistoryReference from the uid.
        /// </summary>
        private UpdateHistoryIdentifier parent = new UpdateHistoryIdentifier();

        /// <summary>
        /// The setter casts, so assigning any other IIdentifier type throws InvalidCastException;
        /// null is accepted and later reported by Validate.
        /// </summary>
        public virtual IIdentifier UID
        {
            get { return this.uid; }
            set { this.uid = (AttachmentHistoryIdentifier)value; }
        }

        /// <summary>
        /// The parent key is not stored on its own; it is the uid's HistoryRef. Example: with
        /// uid.HistoryRef "H1", reading Parent gives the shared parent object with HistoryReference
        /// "H1"; setting Parent to an identifier whose HistoryReference is "H2" changes
        /// uid.HistoryRef to "H2", and the next read shows "H2".
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get
            {
                // With a null uid the copy is skipped and the parent keeps whatever
                // HistoryReference it last received.
                if (this.uid != null)
                {
                    this.parent.HistoryReference = this.uid.HistoryRef;
                }

                return this.parent;
            }

            set
            {
                // Creates a blank identifier so the parent key has somewhere to live; its Instance
                // stays 0.
                if (this.uid == null)
                {
                    this.uid = new AttachmentHistoryIdentifier();
                }

                // A non-null value must be an UpdateHistoryIdentifier, because the as-cast result
                // is dereferenced; null clears HistoryRef.
                this.uid.HistoryRef = (value != null) ? (value as UpdateHistoryIdentifier).HistoryReference : null;
            }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        /// <summary>
        /// Together with ParentIdentityType, tells callers which concrete types the UID and Parent
        /// setters expect.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(AttachmentHistoryIdentifier); }
        }

        public virtual Type ParentIdentityType { 
            get { return typeof(UpdateHistoryIdentifier); }
        }

        /// <summary>
        /// Runs lazily as an iterator: nothing is checked until the caller enumerates. Each check
        /// yields at most one result, carrying the field name plus the current UID and Parent. The
        /// UID check always runs; the string checks run only for the names the context accepts
        /// through ShouldValidate.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                // Reading Parent here is harmless with a null uid, since its getter then skips the
                // HistoryRef copy.
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            if (validationContext.ShouldValidate("DefaultDescription"))
            {
                // Only an exact empty string fails: null passes, and so does whitespace such as "
                // ", because only equality with string.Empty is tested.
                if (this.DefaultDescription != null && this.DefaultDescription == string.Empty)
                {
                    yield return new ValidationResult("This field cannot be empty.", "DefaultDescription", this.UID, this.Parent);
                }
            }

            if (validationContext.ShouldValidate("AlternateDescription"))
            {
                if (this.AlternateDescription != null && this.AlternateDescription == string.Empty)
                {
                    yield return new ValidationResult("This field cannot be empty.", "AlternateDescription", this.UID, this.Parent);
                }
            }

            if (validationContext.ShouldValidate("CourtReference"))
            {
                if (this.CourtReference != null && this.CourtReference == string.Empty)
                {
                    yield return new ValidationResult("This field cannot be empty.", "CourtReference", this.UID, this.Parent);
                }
            }

            // Now call the auto-generated validation to validate any other business rules that have been specified on the entity.
            foreach (ValidationResult autoValidationResult in EntityValidator.Validate(this, validationContext))
            {
                // These results come after the hand-written ones, so a caller that stops at the
                // first result sees those first.
                yield return autoValidationResult;
            }
        }

        /// <summary>
        /// Zeroes CalculationPriorityOrder and every nullable numeric property, so a new entity
        /// reads 0 rather than null; ProcessDate, OrderIssuedDate, AttachReference and the strings
        /// keep their defaults.
        /// </summary>
        public AttachmentHistoryEntity()
        {
            this.CalculationPriorityOrder = 0;
            this.AdminCostToDate = 0;
            this.TotalAmountToBeCollected = 0;
            this.ProtectedEarnings = 0;
            this.ProtectedEarningsCarriedForward = 0;
            this.AttachmentsDeductedtoDate = 0;
            this.AttachmentsCarriedForward = 0;
            this.AttachmentsCarriedForwardToNextProcessDate = 0;
            this.ProtectedEarningsCarriedForwardToNextProcessDate = 0;
            this.AmountOrPercentInCurrentPeriod = 0;
            this.ProtectedEarningsForCurrentPeriod = 0;
            this.DeductionAmountCurrentPeriod = 0;
            this.AttachableEarningsCurrentPeriod = 0;
            this.AmountOrPercentInHolidayPeriod = 0;
            this.ProtectedEarningsInHolidayPeriod = 0;
            this.AmountDeductableInCurrentPeriod = 0;
            this.AttachableEarningsInHolidayPeriod = 0;
            this.TotalProtectedEarnings = 0;
            this.TotalAmountDeductable = 0;
            this.TotalAttachableEarnings = 0;
            this.AdminCostThisPeriod = 0;
            this.AmountDeductedToDate = 0;
        }

        [AccessColumnSource("ProcessDate")]
        public virtual DateTime ProcessDate { get; set; }

        /// <summary>
        /// Holds an identifier object rather than a plain value, which is why Clone passes it
        /// through Entity.NestedClone instead of setting it in the initializer.
        /// </summary>
        [AccessColumnSource("AttachReference")]
        public virtual IIdentifier AttachReference { get; set; }

        [AccessColumnSource("DefaultDescription")]
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        public virtual string DefaultDescription { get; set; }

        [AccessColumnSource("AltDescription")]
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        public virtual string AlternateDescription { get; set; }

        /// <summary>
        /// A non-nullable short, so unlike the double? figures it cannot be cleared to null.
        /// </summary>
        [AccessColumnSource("CalcPriority")]
        public virtual short CalculationPriorityOrder { get; set; }

        [AccessColumnSource("CourtReference")]
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        public virtual string CourtReference { get; set; }

        [AccessColumnSource("OrderIssuedDate")]
        public virtual DateTime? OrderIssuedDate { get; set; }

        [AccessColumnSource("AdminCostTD")]
        public virtual double? AdminCostToDate { get; set; }

        [AccessColumnSource("PredTotalAmt")]
        public virtual double? TotalAmountToBeCollected { get; set; }

        [AccessColumnSource("ProtdEarns")]
        public virtual double? ProtectedEarnings { get; set; }

        [AccessColumnSource("ProtdEarnsCF")]
        public virtual double? ProtectedEarningsCarriedForward { get; set; }

        [AccessColumnSource("AttachTD")]
        public virtual double? AttachmentsDeductedtoDate { get; set; }

        [AccessColumnSource("AttachCF")]
        public virtual double? AttachmentsCarriedForward { get; set; }

        [AccessColumnSource("AttachCFCur")]
        public virtual double? AttachmentsCarriedForwardToNextProcessDate { get; set; }

        [AccessColumnSource("ProtdEarnsCFCur")]
        public virtual double? ProtectedEarningsCarriedForwardToNextProcessDate { get; set; }

        [AccessColumnSource("AmtPercCur")]
        public virtual double? AmountOrPercentInCurrentPeriod { get; set; }

        [AccessColumnSource("ProtdEarnsCur")]
        public virtual double? ProtectedEarningsForCurrentPeriod { get; set; }

        [AccessColumnSource("AmtDednCur")]
        public virtual double? DeductionAmountCurrentPeriod { get; set; }

        [AccessColumnSource("AttachEarnsCur")]
        public virtual double? AttachableEarningsCurrentPeriod { get; set; }

        [AccessColumnSource("AmtPercHol")]
        public virtual double? AmountOrPercentInHolidayPeriod { get; set; }

        [AccessColumnSource("ProtdEarnsHol")]
        public virtual double? ProtectedEarningsInHolidayPeriod { get; set; }

        [AccessColumnSource("AmtDednHol")]
        public virtual double? AmountDeductableInCurrentPeriod { get; set; }

        [AccessColumnSource("AttachEarnsHol")]
        public virtual double? AttachableEarningsInHolidayPeriod { get; set; }

        [AccessColumnSource("TotalProtdEarns")]
        public virtual double? TotalProtectedEarnings { get; set; }

        [AccessColumnSource("TotalAmtDedn")]
        public virtual double? TotalAmountDeductable { get; set; }

        [AccessColumnSource("TotalAttachEarns")]
        public virtual double? TotalAttachableEarnings { get; set; }

        [AccessColumnSource("AdminCost")]
        public virtual double? AdminCostThisPeriod { get; set; }

        [AccessColumnSource("TotalDeductedTD")]
        public virtual double? AmountDeductedToDate { get; set; }

        /// <summary>
        /// Builds a new entity through the constructor and then overwrites every data property, so
        /// nulls in the source replace the constructor's zeros. For example, a source
        /// AdminCostToDate of null gives a clone with null, not 0. UID and Parent are not copied:
        /// the clone keeps the blank identifier from its field initializer, with HistoryRef null
        /// and Instance 0.
        /// </summary>
        public virtual object Clone()
        {
            var ent = new AttachmentHistoryEntity()
            {
                ProcessDate = this.ProcessDate,
                DefaultDescription = this.DefaultDescription,
                AlternateDescription = this.AlternateDescription,
                CalculationPriorityOrder = this.CalculationPriorityOrder,
                CourtReference = this.CourtReference,
                OrderIssuedDate = this.OrderIssuedDate,
                AdminCostToDate = this.AdminCostToDate,
                TotalAmountToBeCollected = this.TotalAmountToBeCollected,
                ProtectedEarnings = this.ProtectedEarnings,
                ProtectedEarningsCarriedForward = this.ProtectedEarningsCarriedForward,
                AttachmentsDeductedtoDate = this.AttachmentsDeductedtoDate,
                AttachmentsCarriedForward = this.AttachmentsCarriedForward,
                AttachmentsCarriedForwardToNextProcessDate = this.AttachmentsCarriedForwardToNextProcessDate,
                ProtectedEarningsCarriedForwardToNextProcessDate = this.ProtectedEarningsCarriedForwardToNextProcessDate,
                AmountOrPercentInCurrentPeriod = this.AmountOrPercentInCurrentPeriod,
                ProtectedEarningsForCurrentPeriod = this.ProtectedEarningsForCurrentPeriod,
                DeductionAmountCurrentPeriod = this.DeductionAmountCurrentPeriod,
                AttachableEarningsCurrentPeriod = this.AttachableEarningsCurrentPeriod,
                AmountOrPercentInHolidayPeriod = this.AmountOrPercentInHolidayPeriod,
                ProtectedEarningsInHolidayPeriod = this.ProtectedEarningsInHolidayPeriod,
                AmountDeductableInCurrentPeriod = this.AmountDeductableInCurrentPeriod,
                AttachableEarningsInHolidayPeriod = this.AttachableEarningsInHolidayPeriod,
                TotalProtectedEarnings = this.TotalProtectedEarnings,
                TotalAmountDeductable = this.TotalAmountDeductable,
                TotalAttachableEarnings = this.TotalAttachableEarnings,
                AdminCostThisPeriod = this.AdminCostThisPeriod,
                AmountDeductedToDate = this.AmountDeductedToDate,
            };

            // ent.AttachReference is still null here because neither the constructor nor the
            // initializer sets it. The source's AttachReference is passed alongside it, and the
            // result of Entity.NestedClone is stored.
            ent.AttachReference = Entity.NestedClone(ent.AttachReference, this.AttachReference, true);

            return ent;
        }

        /// <summary>
        /// Starts at 37 and folds each data property through Entity.Hash in declaration order. UID
        /// and Parent are left out, so two entities with equal data but different keys hash alike.
        /// A property added to the class needs a matching line here and in Clone.
        /// </summary>
        public override int GetHashCode()
        {
            // Overflow is okay; just wrap around
            int hash = 37;

            Entity.Hash(ref hash, this.ProcessDate);
            Entity.Hash(ref hash, this.AttachReference);
            Entity.Hash(ref hash, this.DefaultDescription);
            Entity.Hash(ref hash, this.AlternateDescription);
            Entity.Hash(ref hash, this.CalculationPriorityOrder);
            Entity.Hash(ref hash, this.CourtReference);
            Entity.Hash(ref hash, this.OrderIssuedDate);
            Entity.Hash(ref hash, this.AdminCostToDate);
            Entity.Hash(ref hash, this.TotalAmountToBeCollected);
            Entity.Hash(ref hash, this.ProtectedEarnings);
            Entity.Hash(ref hash, this.ProtectedEarningsCarriedForward);
            Entity.Hash(ref hash, this.AttachmentsDeductedtoDate);
            Entity.Hash(ref hash, this.AttachmentsCarriedForward);
            Entity.Hash(ref hash, this.AttachmentsCarriedForwardToNextProcessDate);
            Entity.Hash(ref hash, this.ProtectedEarningsCarriedForwardToNextProcessDate);
            Entity.Hash(ref hash, this.AmountOrPercentInCurrentPeriod);
            Entity.Hash(ref hash, this.ProtectedEarningsForCurrentPeriod);
            Entity.Hash(ref hash, this.DeductionAmountCurrentPeriod);
            Entity.Hash(ref hash, this.AttachableEarningsCurrentPeriod);
            Entity.Hash(ref hash, this.AmountOrPercentInHolidayPeriod);
            Entity.Hash(ref hash, this.ProtectedEarningsInHolidayPeriod);
            Entity.Hash(ref hash, this.AmountDeductableInCurrentPeriod);
            Entity.Hash(ref hash, this.AttachableEarningsInHolidayPeriod);
            Entity.Hash(ref hash, this.TotalProtectedEarnings);
            Entity.Hash(ref hash, this.TotalAmountDeductable);
            Entity.Hash(ref hash, this.TotalAttachableEarnings);
            Entity.Hash(ref hash, this.AdminCostThisPeriod);
            Entity.Hash(ref hash, this.AmountDeductedToDate);

            return hash;
        }
    }
}
