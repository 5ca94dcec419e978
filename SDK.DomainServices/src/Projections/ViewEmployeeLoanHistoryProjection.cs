/*
 * Carries one loan history row as eight settable properties, linked to
 * ViewEmployeeLoanHistoryEntity through EntityType. Clone builds a new instance over the same
 * IState and copies all eight. GetHashCode passes the same eight, in the same order, to Hash from
 * a seed of 37. Both lists must change together when a property is added.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewEmployeeLoanHistoryProjection : BaseProjectedDomainEntity<ViewEmployeeLoanHistoryIdentifier>
    {
        #region Constructors

        public ViewEmployeeLoanHistoryProjection(IState state) : base(state) {}

        #endregion
        public override Type EntityType
        {
            get
            {      
                    return typeof(ViewEmployeeLoanHistoryEntity);
            }
        }
        public override object Clone()
        {
            // The copy shares the source's IState object but gets its own property values, so
            // editing the copy leaves the source unchanged.
            return new ViewEmployeeLoanHistoryProjection(State)
            {
                HistoryRef = HistoryRef,
                LoanReference = LoanReference,
                BalanceBF = BalanceBF,
                BalanceCF = BalanceCF,
                Status = Status,
                AmtPaidCur = AmtPaidCur,
                AmtPaidHol = AmtPaidHol,
                LoanDescription = LoanDescription
            };
        }
        public override int GetHashCode()
        {
            var hash = 37;
            Hash(ref hash, HistoryRef);
            Hash(ref hash, LoanReference);
            Hash(ref hash, BalanceBF);
            Hash(ref hash, BalanceCF);
            Hash(ref hash, Status);
            Hash(ref hash, AmtPaidCur);
            Hash(ref hash, AmtPaidHol);
            Hash(ref hash, LoanDescription);
            return hash;
        }
        public virtual string HistoryRef { get; set; }
        public virtual int? LoanReference { get; set; }
        /// <summary>
        /// BalanceBF and BalanceCF are stored separately; nothing here derives one from the other
        /// or from AmtPaidCur and AmtPaidHol.
        /// </summary>
        public virtual double? BalanceBF { get; set; }
        public virtual double? BalanceCF { get; set; }
        public virtual int? Status { get; set; }
        public virtual double? AmtPaidCur { get; set; }
        public virtual double? AmtPaidHol { get; set; }
        public virtual string LoanDescription { get; set; }

    }
}
