/*
 * Carries one flat record of 100 settable values, grouped under payment, deduction, attachment,
 * scheme and loan names, as a projected domain entity bound to an IState that the base class
 * receives. EntityType names ViewEmployeePayElementHistoryEntity as the entity this record maps
 * to. Clone and GetHashCode each walk the full property set in declaration order. Clone copies
 * every value into a new instance that shares the same State, and GetHashCode folds every value
 * into one integer through Entity.Hash. Any property added or removed must be changed in all three
 * places, or copies will drop it and hashing will ignore it.
 */
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// The generic argument fixes ViewEmployeePayElementHistoryIdentifier as the identifier type
    /// used by the base class. Every property is a virtual auto-property, so a subclass can
    /// override any of them without touching Clone or GetHashCode, which read through the virtual
    /// getters.
    /// </summary>
    public class ViewEmployeePayElementHistoryProjection : BaseProjectedDomainEntity<ViewEmployeePayElementHistoryIdentifier>
    {
        /// <summary>
        /// The constructor only hands state to the base. Each property starts at its type default:
        /// null for strings and nullable numbers, 0 for the plain int and short members, and
        /// default(DateTime) for JoinedScheme.
        /// </summary>
        public ViewEmployeePayElementHistoryProjection(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Returns a fixed type rather than GetType(). A subclass of this projection still reports
        /// ViewEmployeePayElementHistoryEntity unless it overrides EntityType again.
        /// </summary>
        public override Type EntityType
        {
            get
            {
                return typeof(ViewEmployeePayElementHistoryEntity);
            }
        }

        /// <summary>
        /// Makes a member-wise copy. Every property is a string, a value type or a nullable value
        /// type, so copying the values leaves the clone with no mutable property data shared with
        /// the source. The result is typed as object, so callers must cast it back.
        /// </summary>
        public override object Clone()
        {
            // Passing this.State ties the clone to the same state reference as the original, not
            // to a fresh one. The object initializer runs after the constructor, so the copied
            // values overwrite anything the constructor may have set on these properties.
            return new ViewEmployeePayElementHistoryProjection(this.State)
            {
                HistoryRef = HistoryRef,
                PaymentReference = PaymentReference,
                PaymentInstance = PaymentInstance,
                PaymentStatus = PaymentStatus,
                PaymentDescription = PaymentDescription,
                PaymentTaxFlag = PaymentTaxFlag,
                PaymentNICFlag = PaymentNICFlag,
                PaymentPensnFlag = PaymentPensnFlag,
                PaymentCCAEOFlag = PaymentCCAEOFlag,
                PaymentCTAEOFlag = PaymentCTAEOFlag,
                PaymentOtherAttachFlag = PaymentOtherAttachFlag,
                PaymentHrsNoCur = PaymentHrsNoCur,
                PaymentHrsNoHol = PaymentHrsNoHol,
                PaymentRateAmtCur = PaymentRateAmtCur,
                PaymentRateAmtHol = PaymentRateAmtHol,
                PaymentAmtCur = PaymentAmtCur,
                PaymentAmtHol = PaymentAmtHol,
                PaymentAmtTotal = PaymentAmtTotal,
                PaymentValueTD = PaymentValueTD,
                BIKFlag = BIKFlag,
                PaymentType = PaymentType,
                TrivialReason = TrivialReason,
                UncrystallisedFundsFlag = UncrystallisedFundsFlag,
                DRFlag = DRFlag,
                DeductionReference = DeductionReference,
                DeductionInstance = DeductionInstance,
                DeductionStatus = DeductionStatus,
                DeductionDescription = DeductionDescription,
                DeductionTaxFlag = DeductionTaxFlag,
                DeductionNICFlag = DeductionNICFlag,
                DeductionPensnFlag = DeductionPensnFlag,
                DeductionCCAEOFlag = DeductionCCAEOFlag,
                DeductionCTAEOFlag = DeductionCTAEOFlag,
                DeductionOtherAttachFlag = DeductionOtherAttachFlag,
                DeductionHrsNoCur = DeductionHrsNoCur,
                DeductionHrsNoHol = DeductionHrsNoHol,
                DeductionRateAmtCur = DeductionRateAmtCur,
                DeductionRateAmtHol = DeductionRateAmtHol,
                DeductionAmtCur = DeductionAmtCur,
                DeductionAmtHol = DeductionAmtHol,
                DeductionAmtTotal = DeductionAmtTotal,
                DeductionValueTD = DeductionValueTD,
                AttachReference = AttachReference,
                AttachmentInstance = AttachmentInstance,
                DefaultDescription = DefaultDescription,
                AltDescription = AltDescription,
                CalcPriority = CalcPriority,
                CourtReference = CourtReference,
                OrderIssuedDate = OrderIssuedDate,
                AdminCostTD = AdminCostTD,
                PredTotalAmt = PredTotalAmt,
                ProtdEarns = ProtdEarns,
                ProtdEarnsCF = ProtdEarnsCF,
                AttachTD = AttachTD,
                AttachCF = AttachCF,
                AttachCFCur = AttachCFCur,
                ProtdEarnsCFCur = ProtdEarnsCFCur,
                AmtPercCur = AmtPercCur,
                ProtdEarnsCur = ProtdEarnsCur,
                AmtDednCur = AmtDednCur,
                AttachEarnsCur = AttachEarnsCur,
                AmtPercHol = AmtPercHol,
                ProtdEarnsHol = ProtdEarnsHol,
                AmtDednHol = AmtDednHol,
                AttachEarnsHol = AttachEarnsHol,
                TotalProtdEarns = TotalProtdEarns,
                TotalAmtDedn = TotalAmtDedn,
                TotalAttachEarns = TotalAttachEarns,
                AdminCostCharged = AdminCostCharged,
                TotalDeductedTD = TotalDeductedTD,
                SchemeRef = SchemeRef,
                JoinedScheme = JoinedScheme,
                EmployeeAmount = EmployeeAmount,
                EmployerAmount = EmployerAmount,
                AVCAmount = AVCAmount,
                EmployeeAPCAmount = EmployeeAPCAmount,
                EmployerAPCAmount = EmployerAPCAmount,
                SalarySacrificeAmount = SalarySacrificeAmount,
                EmployeeAmountAdvanced = EmployeeAmountAdvanced,
                EmployerAmountAdvanced = EmployerAmountAdvanced,
                AVCAmountAdvanced = AVCAmountAdvanced,
                EmployeeAPCAmountAdvanced = EmployeeAPCAmountAdvanced,
                EmployerAPCAmountAdvanced = EmployerAPCAmountAdvanced,
                SalarySacrificeAmountAdvanced = SalarySacrificeAmountAdvanced,
                SCONRef = SCONRef,
                PensionDescription = PensionDescription,
                Override = Override,
                OverrideDescription = OverrideDescription,
                EmployeeOverrideAmount = EmployeeOverrideAmount,
                EmployerOverrideAmount = EmployerOverrideAmount,
                DeductDeferredAmounts = DeductDeferredAmounts,
                DeferredEmployeeAmount = DeferredEmployeeAmount,
                DeferredEmployerAmount = DeferredEmployerAmount,
                LoanReference = LoanReference,
                BalanceBF = BalanceBF,
                BalanceCF = BalanceCF,
                Status = Status,
                AmtPaidCur = AmtPaidCur,
                AmtPaidHol = AmtPaidHol,
                LoanDescription = LoanDescription
            };
        }

        /// <summary>
        /// The result depends only on the fixed seed and the 100 property values, so two instances
        /// with equal values in every property hash alike. Nothing from the base class, including
        /// State, enters the hash. Because all inputs are settable, changing any property after the
        /// object is stored in a hash-based collection changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            // Repeated mixing can push the value past the int range. unchecked makes it wrap
            // around instead of throwing OverflowException when the project is built with overflow
            // checking on.
            unchecked
            {
                // Changing this seed, or the order of the Entity.Hash calls below, changes every
                // hash this method produces. Any stored or compared hash values would then stop
                // matching.
                int hashCode = 37;
                // Entity.Hash updates hashCode in place through ref, and each call feeds its
                // result into the next. Nullable numbers and strings are passed as they are, so
                // how a null value is mixed in is decided by Entity.Hash.
                Entity.Hash(ref hashCode, HistoryRef);
                Entity.Hash(ref hashCode, PaymentReference);
                Entity.Hash(ref hashCode, PaymentInstance);
                Entity.Hash(ref hashCode, PaymentStatus);
                Entity.Hash(ref hashCode, PaymentDescription);
                Entity.Hash(ref hashCode, PaymentTaxFlag);
                Entity.Hash(ref hashCode, PaymentNICFlag);
                Entity.Hash(ref hashCode, PaymentPensnFlag);
                Entity.Hash(ref hashCode, PaymentCCAEOFlag);
                Entity.Hash(ref hashCode, PaymentCTAEOFlag);
                Entity.Hash(ref hashCode, PaymentOtherAttachFlag);
                Entity.Hash(ref hashCode, PaymentHrsNoCur);
                Entity.Hash(ref hashCode, PaymentHrsNoHol);
                Entity.Hash(ref hashCode, PaymentRateAmtCur);
                Entity.Hash(ref hashCode, PaymentRateAmtHol);
                Entity.Hash(ref hashCode, PaymentAmtCur);
                Entity.Hash(ref hashCode, PaymentAmtHol);
                Entity.Hash(ref hashCode, PaymentAmtTotal);
                Entity.Hash(ref hashCode, PaymentValueTD);
                Entity.Hash(ref hashCode, BIKFlag);
                Entity.Hash(ref hashCode, PaymentType);
                Entity.Hash(ref hashCode, TrivialReason);
                Entity.Hash(ref hashCode, UncrystallisedFundsFlag);
                Entity.Hash(ref hashCode, DRFlag);
                Entity.Hash(ref hashCode, DeductionReference);
                Entity.Hash(ref hashCode, DeductionInstance);
                Entity.Hash(ref hashCode, DeductionStatus);
                Entity.Hash(ref hashCode, DeductionDescription);
                Entity.Hash(ref hashCode, DeductionTaxFlag);
                Entity.Hash(ref hashCode, DeductionNICFlag);
                Entity.Hash(ref hashCode, DeductionPensnFlag);
                Entity.Hash(ref hashCode, DeductionCCAEOFlag);
                Entity.Hash(ref hashCode, DeductionCTAEOFlag);
                Entity.Hash(ref hashCode, DeductionOtherAttachFlag);
                Entity.Hash(ref hashCode, DeductionHrsNoCur);
                Entity.Hash(ref hashCode, DeductionHrsNoHol);
                Entity.Hash(ref hashCode, DeductionRateAmtCur);
                Entity.Hash(ref hashCode, DeductionRateAmtHol);
                Entity.Hash(ref hashCode, DeductionAmtCur);
                Entity.Hash(ref hashCode, DeductionAmtHol);
                Entity.Hash(ref hashCode, DeductionAmtTotal);
                Entity.Hash(ref hashCode, DeductionValueTD);
                Entity.Hash(ref hashCode, AttachReference);
                Entity.Hash(ref hashCode, AttachmentInstance);
                Entity.Hash(ref hashCode, DefaultDescription);
                Entity.Hash(ref hashCode, AltDescription);
                Entity.Hash(ref hashCode, CalcPriority);
                Entity.Hash(ref hashCode, CourtReference);
                Entity.Hash(ref hashCode, OrderIssuedDate);
                Entity.Hash(ref hashCode, AdminCostTD);
                Entity.Hash(ref hashCode, PredTotalAmt);
                Entity.Hash(ref hashCode, ProtdEarns);
                Entity.Hash(ref hashCode, ProtdEarnsCF);
                Entity.Hash(ref hashCode, AttachTD);
                Entity.Hash(ref hashCode, AttachCF);
                Entity.Hash(ref hashCode, AttachCFCur);
                Entity.Hash(ref hashCode, ProtdEarnsCFCur);
                Entity.Hash(ref hashCode, AmtPercCur);
                Entity.Hash(ref hashCode, ProtdEarnsCur);
                Entity.Hash(ref hashCode, AmtDednCur);
                Entity.Hash(ref hashCode, AttachEarnsCur);
                Entity.Hash(ref hashCode, AmtPercHol);
                Entity.Hash(ref hashCode, ProtdEarnsHol);
                Entity.Hash(ref hashCode, AmtDednHol);
                Entity.Hash(ref hashCode, AttachEarnsHol);
                Entity.Hash(ref hashCode, TotalProtdEarns);
                Entity.Hash(ref hashCode, TotalAmtDedn);
                Entity.Hash(ref hashCode, TotalAttachEarns);
                Entity.Hash(ref hashCode, AdminCostCharged);
                Entity.Hash(ref hashCode, TotalDeductedTD);
                Entity.Hash(ref hashCode, SchemeRef);
                Entity.Hash(ref hashCode, JoinedScheme);
                Entity.Hash(ref hashCode, EmployeeAmount);
                Entity.Hash(ref hashCode, EmployerAmount);
                Entity.Hash(ref hashCode, AVCAmount);
                Entity.Hash(ref hashCode, EmployeeAPCAmount);
                Entity.Hash(ref hashCode, EmployerAPCAmount);
                Entity.Hash(ref hashCode, SalarySacrificeAmount);
                Entity.Hash(ref hashCode, EmployeeAmountAdvanced);
                Entity.Hash(ref hashCode, EmployerAmountAdvanced);
                Entity.Hash(ref hashCode, AVCAmountAdvanced);
                Entity.Hash(ref hashCode, EmployeeAPCAmountAdvanced);
                Entity.Hash(ref hashCode, EmployerAPCAmountAdvanced);
                Entity.Hash(ref hashCode, SalarySacrificeAmountAdvanced);
                Entity.Hash(ref hashCode, SCONRef);
                Entity.Hash(ref hashCode, PensionDescription);
                Entity.Hash(ref hashCode, Override);
                Entity.Hash(ref hashCode, OverrideDescription);
                Entity.Hash(ref hashCode, EmployeeOverrideAmount);
                Entity.Hash(ref hashCode, EmployerOverrideAmount);
                Entity.Hash(ref hashCode, DeductDeferredAmounts);
                Entity.Hash(ref hashCode, DeferredEmployeeAmount);
                Entity.Hash(ref hashCode, DeferredEmployerAmount);
                Entity.Hash(ref hashCode, LoanReference);
                Entity.Hash(ref hashCode, BalanceBF);
                Entity.Hash(ref hashCode, BalanceCF);
                Entity.Hash(ref hashCode, Status);
                Entity.Hash(ref hashCode, AmtPaidCur);
                Entity.Hash(ref hashCode, AmtPaidHol);
                Entity.Hash(ref hashCode, LoanDescription);

                return hashCode;
            }
        }

        /// <summary>
        /// HistoryRef is a string and may be null. It is the first value copied by Clone and the
        /// first folded into the hash.
        /// </summary>
        public virtual string HistoryRef { get; set; }

        /// <summary>
        /// PaymentReference and PaymentInstance are non-nullable, unlike most numeric members here.
        /// An unset value reads as 0 and cannot be told apart from a real 0.
        /// </summary>
        public virtual int PaymentReference { get; set; }

        public virtual short PaymentInstance { get; set; }

        /// <summary>
        /// Free-form strings with no validation or length limit in this class.
        /// </summary>
        public virtual string PaymentStatus { get; set; }

        public virtual string PaymentDescription { get; set; }

        /// <summary>
        /// The six payment flags are int? rather than bool, so each can hold any integer or null,
        /// and no range is enforced here. ViewEmployeePaymentHistoryProjection declares the same
        /// names as bool, so values cannot move between the two types without a conversion.
        /// </summary>
        public virtual int? PaymentTaxFlag { get; set; }

        public virtual int? PaymentNICFlag { get; set; }

        public virtual int? PaymentPensnFlag { get; set; }

        public virtual int? PaymentCCAEOFlag { get; set; }

        public virtual int? PaymentCTAEOFlag { get; set; }

        public virtual int? PaymentOtherAttachFlag { get; set; }

        /// <summary>
        /// Hours, rates and amounts are stored as given. For example, PaymentAmtTotal is never
        /// computed from PaymentAmtCur and PaymentAmtHol here, so nothing keeps them consistent.
        /// </summary>
        public virtual double? PaymentHrsNoCur { get; set; }

        public virtual double? PaymentHrsNoHol { get; set; }

        public virtual double? PaymentRateAmtCur { get; set; }

        public virtual double? PaymentRateAmtHol { get; set; }

        public virtual double? PaymentAmtCur { get; set; }

        public virtual double? PaymentAmtHol { get; set; }

        public virtual double? PaymentAmtTotal { get; set; }

        public virtual double? PaymentValueTD { get; set; }

        /// <summary>
        /// BIKFlag is an int? like the other flags, so null, 0 and 1 are all distinct values.
        /// </summary>
        public virtual int? BIKFlag { get; set; }

        /// <summary>
        /// PaymentType and TrivialReason are short?, so each holds a value from -32768 to 32767 or
        /// null.
        /// </summary>
        public virtual short? PaymentType { get; set; }

        public virtual short? TrivialReason { get; set; }

        public virtual int? UncrystallisedFundsFlag { get; set; }

        public virtual int? DRFlag { get; set; }

        /// <summary>
        /// DeductionReference is nullable while PaymentReference is not. DeductionInstance is a
        /// plain short, so an unset deduction instance reads as 0.
        /// </summary>
        public virtual int? DeductionReference { get; set; }

        public virtual short DeductionInstance { get; set; }

        public virtual string DeductionStatus { get; set; }

        public virtual string DeductionDescription { get; set; }

        /// <summary>
        /// The deduction flags mirror the payment flags: int?, with no range enforced.
        /// </summary>
        public virtual int? DeductionTaxFlag { get; set; }

        public virtual int? DeductionNICFlag { get; set; }

        public virtual int? DeductionPensnFlag { get; set; }

        public virtual int? DeductionCCAEOFlag { get; set; }

        public virtual int? DeductionCTAEOFlag { get; set; }

        public virtual int? DeductionOtherAttachFlag { get; set; }

        /// <summary>
        /// These deduction quantities mirror the payment ones. DeductionAmtTotal is stored as
        /// given, not derived from the current and holiday amounts.
        /// </summary>
        public virtual double? DeductionHrsNoCur { get; set; }

        public virtual double? DeductionHrsNoHol { get; set; }

        public virtual double? DeductionRateAmtCur { get; set; }

        public virtual double? DeductionRateAmtHol { get; set; }

        public virtual double? DeductionAmtCur { get; set; }

        public virtual double? DeductionAmtHol { get; set; }

        public virtual double? DeductionAmtTotal { get; set; }

        public virtual double? DeductionValueTD { get; set; }

        /// <summary>
        /// AttachReference, AttachmentInstance and CalcPriority are non-nullable, so each defaults
        /// to 0 when unset.
        /// </summary>
        public virtual int AttachReference { get; set; }

        public virtual short AttachmentInstance { get; set; }

        /// <summary>
        /// The two descriptions are independent strings. Nothing in this class chooses between
        /// DefaultDescription and AltDescription.
        /// </summary>
        public virtual string DefaultDescription { get; set; }

        public virtual string AltDescription { get; set; }

        public virtual short CalcPriority { get; set; }

        public virtual string CourtReference { get; set; }

        /// <summary>
        /// OrderIssuedDate is nullable and stays null when unset, unlike JoinedScheme further down.
        /// </summary>
        public virtual DateTime? OrderIssuedDate { get; set; }

        /// <summary>
        /// Every attachment figure is a separate double? with no arithmetic linking them. For
        /// example, TotalAmtDedn is not computed from AmtDednCur and AmtDednHol, and AttachCF is
        /// not derived from AttachTD.
        /// </summary>
        public virtual double? AdminCostTD { get; set; }

        public virtual double? PredTotalAmt { get; set; }

        public virtual double? ProtdEarns { get; set; }

        public virtual double? ProtdEarnsCF { get; set; }

        public virtual double? AttachTD { get; set; }

        public virtual double? AttachCF { get; set; }

        public virtual double? AttachCFCur { get; set; }

        public virtual double? ProtdEarnsCFCur { get; set; }

        public virtual double? AmtPercCur { get; set; }

        public virtual double? ProtdEarnsCur { get; set; }

        public virtual double? AmtDednCur { get; set; }

        public virtual double? AttachEarnsCur { get; set; }

        public virtual double? AmtPercHol { get; set; }

        public virtual double? ProtdEarnsHol { get; set; }

        public virtual double? AmtDednHol { get; set; }

        public virtual double? AttachEarnsHol { get; set; }

        public virtual double? TotalProtdEarns { get; set; }

        public virtual double? TotalAmtDedn { get; set; }

        public virtual double? TotalAttachEarns { get; set; }

        public virtual double? AdminCostCharged { get; set; }

        public virtual double? TotalDeductedTD { get; set; }

        /// <summary>
        /// SchemeRef is a plain short. JoinedScheme is a non-nullable DateTime, so an unset value
        /// reads as default(DateTime) rather than null, and that default is copied and hashed like
        /// any real date.
        /// </summary>
        public virtual short SchemeRef { get; set; }

        public virtual DateTime JoinedScheme { get; set; }

        /// <summary>
        /// The scheme amounts are each nullable and independent, so null and 0 stay distinct in
        /// both Clone and the hash.
        /// </summary>
        public virtual double? EmployeeAmount { get; set; }

        public virtual double? EmployerAmount { get; set; }

        public virtual double? AVCAmount { get; set; }

        public virtual double? EmployeeAPCAmount { get; set; }

        public virtual double? EmployerAPCAmount { get; set; }

        public virtual double? SalarySacrificeAmount { get; set; }

        /// <summary>
        /// The Advanced members are stored separately from their counterparts above. Setting one
        /// never updates the other.
        /// </summary>
        public virtual double? EmployeeAmountAdvanced { get; set; }

        public virtual double? EmployerAmountAdvanced { get; set; }

        public virtual double? AVCAmountAdvanced { get; set; }

        public virtual double? EmployeeAPCAmountAdvanced { get; set; }

        public virtual double? EmployerAPCAmountAdvanced { get; set; }

        public virtual double? SalarySacrificeAmountAdvanced { get; set; }

        /// <summary>
        /// Plain strings that may be null.
        /// </summary>
        public virtual string SCONRef { get; set; }

        public virtual string PensionDescription { get; set; }

        /// <summary>
        /// Override is a short?. Nothing here links it to OverrideDescription or to the two
        /// override amounts, so each must be set on its own.
        /// </summary>
        public virtual short? Override { get; set; }

        public virtual string OverrideDescription { get; set; }

        public virtual double? EmployeeOverrideAmount { get; set; }

        public virtual double? EmployerOverrideAmount { get; set; }

        /// <summary>
        /// DeductDeferredAmounts is an int? like the flags. The two deferred amounts are not tied
        /// to it by any code here.
        /// </summary>
        public virtual int? DeductDeferredAmounts { get; set; }

        public virtual double? DeferredEmployeeAmount { get; set; }

        public virtual double? DeferredEmployerAmount { get; set; }

        /// <summary>
        /// LoanReference is nullable, unlike PaymentReference and AttachReference.
        /// </summary>
        public virtual int? LoanReference { get; set; }

        /// <summary>
        /// BalanceBF and BalanceCF are stored as given, with no arithmetic between them or against
        /// the paid amounts.
        /// </summary>
        public virtual double? BalanceBF { get; set; }

        public virtual double? BalanceCF { get; set; }

        /// <summary>
        /// Status is an int?, whereas PaymentStatus and DeductionStatus are strings.
        /// </summary>
        public virtual int? Status { get; set; }

        public virtual double? AmtPaidCur { get; set; }

        public virtual double? AmtPaidHol { get; set; }

        /// <summary>
        /// LoanDescription is the last value copied by Clone and the last one folded into the hash.
        /// </summary>
        public virtual string LoanDescription { get; set; }
    }
}
