/*
 * Projects one history row of an employee attachment. It holds identifying references,
 * descriptions, a calculation priority, court details and a long set of nullable double amounts,
 * grouped into to-date, carried-forward, Cur, Hol and total figures. Clone copies all 29
 * properties onto a new instance over the same State. GetHashCode passes those same 29, in the
 * same order, through the inherited Hash helper. The class stores figures only; no amount is
 * derived from another here.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    using System;

    /// <summary>
    /// Keyed by ViewEmployeeAttachmentHistoryIdentifier through the base; HistoryRef below is an
    /// ordinary string property, not the identifier.
    /// </summary>
    public class ViewEmployeeAttachmentHistoryProjection : BaseProjectedDomainEntity<ViewEmployeeAttachmentHistoryIdentifier>
    {
        public ViewEmployeeAttachmentHistoryProjection(IState state) : base(state)
        {
        }

        public virtual string HistoryRef { get; set; }

        /// <summary>
        /// AttachReference, AttachmentInstance and CalcPriority are the only non-nullable numbers
        /// here, so an unset instance reports 0 for each rather than null.
        /// </summary>
        public virtual int AttachReference { get; set; }

        public virtual short AttachmentInstance { get; set; }

        public virtual string DefaultDescription { get; set; }

        public virtual string AltDescription { get; set; }

        public virtual short CalcPriority { get; set; }

        public virtual string CourtReference { get; set; }

        /// <summary>
        /// The only date in the history row; unlike the current-attachments projection, there is no
        /// order end date.
        /// </summary>
        public virtual DateTime? OrderIssuedDate { get; set; }

        /// <summary>
        /// The amounts from here down are nullable doubles, so a missing figure (null) stays
        /// distinct from 0.
        /// </summary>
        public virtual double? AdminCostTD { get; set; }

        public virtual double? PredTotalAmt { get; set; }

        public virtual double? ProtdEarns { get; set; }

        public virtual double? ProtdEarnsCF { get; set; }

        public virtual double? AttachTD { get; set; }

        public virtual double? AttachCF { get; set; }

        public virtual double? AttachCFCur { get; set; }

        public virtual double? ProtdEarnsCFCur { get; set; }

        /// <summary>
        /// The Cur and Hol groups hold the same four kinds of figure in parallel; each pair is a
        /// separate property with no link between them in this class.
        /// </summary>
        public virtual double? AmtPercCur { get; set; }

        public virtual double? ProtdEarnsCur { get; set; }

        public virtual double? AmtDednCur { get; set; }

        public virtual double? AttachEarnsCur { get; set; }

        public virtual double? AmtPercHol { get; set; }

        public virtual double? ProtdEarnsHol { get; set; }

        public virtual double? AmtDednHol { get; set; }

        public virtual double? AttachEarnsHol { get; set; }

        /// <summary>
        /// The totals are stored as given; nothing here adds up the Cur and Hol figures to produce
        /// or check them.
        /// </summary>
        public virtual double? TotalProtdEarns { get; set; }

        public virtual double? TotalAmtDedn { get; set; }

        public virtual double? TotalAttachEarns { get; set; }

        public virtual double? AdminCostCharged { get; set; }

        public virtual double? TotalDeductedTD { get; set; }

        /// <summary>
        /// Ties the history projection to its own entity type rather than to
        /// ViewEmployeeAttachmentsEntity.
        /// </summary>
        public override Type EntityType => typeof(ViewEmployeeAttachmentHistoryEntity);

        /// <summary>
        /// Every property is a value type, a nullable value type or a string, so the copy shares
        /// nothing with the original except State.
        /// </summary>
        public override object Clone()
        {
            return new ViewEmployeeAttachmentHistoryProjection(State)
                   {
                       HistoryRef         = HistoryRef,
                       AttachReference    = AttachReference,
                       AttachmentInstance = AttachmentInstance,
                       DefaultDescription = DefaultDescription,
                       AltDescription     = AltDescription,
                       CalcPriority       = CalcPriority,
                       CourtReference     = CourtReference,
                       OrderIssuedDate    = OrderIssuedDate,
                       AdminCostTD        = AdminCostTD,
                       PredTotalAmt       = PredTotalAmt,
                       ProtdEarns         = ProtdEarns,
                       ProtdEarnsCF       = ProtdEarnsCF,
                       AttachTD           = AttachTD,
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
                       AdminCostCharged   = AdminCostCharged,
                       TotalDeductedTD    = TotalDeductedTD
                   };
        }

        /// <summary>
        /// Order follows Clone exactly, which makes a missing property easy to spot when comparing
        /// the two lists.
        /// </summary>
        public override int GetHashCode()
        {
            // Starting value, updated by reference in each Hash call below.
            var hash = 37;

            Hash(ref hash, HistoryRef);
            Hash(ref hash, AttachReference);
            Hash(ref hash, AttachmentInstance);
            Hash(ref hash, DefaultDescription);
            Hash(ref hash, AltDescription);
            Hash(ref hash, CalcPriority);
            Hash(ref hash, CourtReference);
            Hash(ref hash, OrderIssuedDate);
            Hash(ref hash, AdminCostTD);
            Hash(ref hash, PredTotalAmt);
            Hash(ref hash, ProtdEarns);
            Hash(ref hash, ProtdEarnsCF);
            Hash(ref hash, AttachTD);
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
            Hash(ref hash, AdminCostCharged);
            Hash(ref hash, TotalDeductedTD);

            return hash;
        }
    }
}
