/*
 * Projects an employee's current attachment. It holds references, court order dates, calculation
 * priority and status, descriptions, report ordering, admin cost settings, a tax-year end date and
 * many nullable double amounts. It shares 27 properties with
 * ViewEmployeeAttachmentHistoryProjection. It adds OrderEndDate, PercentageSign, NormalDeduction,
 * AttType, CalcStatus, CustomReportOrder, AdminCharged, AdminCostAllowed and EndOfTaxYear, and has
 * no HistoryRef or AttachmentInstance. Clone copies all 36 properties over the same State, and
 * GetHashCode hashes the same 36 in the same order.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    using System;

    /// <summary>
    /// Keyed by ViewEmployeeAttachmentsIdentifier, distinct from the identifier used by the history
    /// projection.
    /// </summary>
    public class ViewEmployeeAttachmentsProjection : BaseProjectedDomainEntity<ViewEmployeeAttachmentsIdentifier>
    {
        public ViewEmployeeAttachmentsProjection(IState state) : base(state)
        {
        }

        /// <summary>
        /// AttachReference and CalcPriority are the only non-nullable numbers here, so an unset
        /// instance reports 0 for both.
        /// </summary>
        public virtual int AttachReference { get; set; }

        public virtual short CalcPriority { get; set; }

        public virtual string CourtReference { get; set; }

        public virtual DateTime? OrderIssuedDate { get; set; }

        /// <summary>
        /// Both order dates are nullable, and no rule here ties the end date to the issue date.
        /// </summary>
        public virtual DateTime? OrderEndDate { get; set; }

        public virtual double? AdminCostTD { get; set; }

        public virtual double? PredTotalAmt { get; set; }

        public virtual double? ProtdEarns { get; set; }

        public virtual double? ProtdEarnsCF { get; set; }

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

        /// <summary>
        /// A plain string stored beside the numeric amounts; nothing in this class reads it or
        /// combines it with any percentage field.
        /// </summary>
        public virtual string PercentageSign { get; set; }

        /// <summary>
        /// NormalDeduction is stored independently of AmtDednCur and AmtDednHol; nothing here
        /// derives one from another.
        /// </summary>
        public virtual double? NormalDeduction { get; set; }

        public virtual double? TotalDeductedTD { get; set; }

        public virtual double? AdminCostCharged { get; set; }

        public virtual string DefaultDescription { get; set; }

        public virtual string AltDescription { get; set; }

        public virtual string AttType { get; set; }

        public virtual short? CalcStatus { get; set; }

        public virtual short? CustomReportOrder { get; set; }

        /// <summary>
        /// AdminCharged is an int? while AdminCostCharged and AdminCostAllowed are double?, so
        /// these are separate values of different types rather than one figure held twice.
        /// </summary>
        public virtual int? AdminCharged { get; set; }

        public virtual double? AdminCostAllowed { get; set; }

        /// <summary>
        /// The only tax-year date in this projection; the history projection has no equivalent.
        /// </summary>
        public virtual DateTime? EndOfTaxYear { get; set; }

        /// <summary>
        /// AttachTD comes last here, in Clone and in GetHashCode, whereas the history projection
        /// lists it after ProtdEarnsCF. The two classes' lists cannot be compared line by line.
        /// </summary>
        public virtual double? AttachTD { get; set; }

        /// <summary>
        /// Ties this projection to ViewEmployeeAttachmentsEntity.
        /// </summary>
        public override Type EntityType => typeof(ViewEmployeeAttachmentsEntity);

        /// <summary>
        /// Every copied value is a value type, a nullable value type or a string, so the new
        /// instance shares only State with the original.
        /// </summary>
        public override object Clone()
        {
            // The initializer runs after the constructor, so these values replace anything set
            // during base construction.
            return new ViewEmployeeAttachmentsProjection(State)
                   {
                       AttachReference    = AttachReference,
                       CalcPriority       = CalcPriority,
                       CourtReference     = CourtReference,
                       OrderIssuedDate    = OrderIssuedDate,
                       OrderEndDate       = OrderEndDate,
                       AdminCostTD        = AdminCostTD,
                       PredTotalAmt       = PredTotalAmt,
                       ProtdEarns         = ProtdEarns,
                       ProtdEarnsCF       = ProtdEarnsCF,
                       AttachCF           = AttachCF,
                       AttachCFCur        = AttachCFCur,
                       ProtdEarnsCFCur    = ProtdEarnsCFCur,
                       AmtPercCur         = AmtPercCur,
                       ProtdEarnsCur      = ProtdEarnsCur,
                       AmtDednCur         = AmtDednCur,
                       AttachEarnsCur     = AttachEarnsCur,
                       AmtPercHol         = AmtPercHol,
                       ProtdEarnsHol      = ProtdEarnsHol,
                       AmtDednHol         = AmtDednHol,
                       AttachEarnsHol     = AttachEarnsHol,
                       TotalProtdEarns    = TotalProtdEarns,
                       TotalAmtDedn       = TotalAmtDedn,
                       TotalAttachEarns   = TotalAttachEarns,
                       PercentageSign     = PercentageSign,
                       NormalDeduction    = NormalDeduction,
                       TotalDeductedTD    = TotalDeductedTD,
                       AdminCostCharged   = AdminCostCharged,
                       DefaultDescription = DefaultDescription,
                       AltDescription     = AltDescription,
                       AttType            = AttType,
                       CalcStatus         = CalcStatus,
                       CustomReportOrder  = CustomReportOrder,
                       AdminCharged       = AdminCharged,
                       AdminCostAllowed   = AdminCostAllowed,
                       EndOfTaxYear       = EndOfTaxYear,
                       AttachTD           = AttachTD
                   };
        }

        /// <summary>
        /// Passes each of the 36 properties, with the running result, to the inherited Hash in the
        /// Clone order.
        /// </summary>
        public override int GetHashCode()
        {
            // Starting value; each call below may update it in place because it is passed by
            // reference.
            var hash = 37;

            Hash(ref hash, AttachReference);
            Hash(ref hash, CalcPriority);
            Hash(ref hash, CourtReference);
            Hash(ref hash, OrderIssuedDate);
            Hash(ref hash, OrderEndDate);
            Hash(ref hash, AdminCostTD);
            Hash(ref hash, PredTotalAmt);
            Hash(ref hash, ProtdEarns);
            Hash(ref hash, ProtdEarnsCF);
            Hash(ref hash, AttachCF);
            Hash(ref hash, AttachCFCur);
            Hash(ref hash, ProtdEarnsCFCur);
            Hash(ref hash, AmtPercCur);
            Hash(ref hash, ProtdEarnsCur);
            Hash(ref hash, AmtDednCur);
            Hash(ref hash, AttachEarnsCur);
            Hash(ref hash, AmtPercHol);
            Hash(ref hash, ProtdEarnsHol);
            Hash(ref hash, AmtDednHol);
            Hash(ref hash, AttachEarnsHol);
            Hash(ref hash, TotalProtdEarns);
            Hash(ref hash, TotalAmtDedn);
            Hash(ref hash, TotalAttachEarns);
            Hash(ref hash, PercentageSign);
            Hash(ref hash, NormalDeduction);
            Hash(ref hash, TotalDeductedTD);
            Hash(ref hash, AdminCostCharged);
            Hash(ref hash, DefaultDescription);
            Hash(ref hash, AltDescription);
            Hash(ref hash, AttType);
            Hash(ref hash, CalcStatus);
            Hash(ref hash, CustomReportOrder);
            Hash(ref hash, AdminCharged);
            Hash(ref hash, AdminCostAllowed);
            Hash(ref hash, EndOfTaxYear);
            // A property added to the class but left out of this list would leave the hash
            // unchanged when only that property differs.
            Hash(ref hash, AttachTD);

            return hash;
        }
    }
}
