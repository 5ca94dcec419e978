/*
 * Holds one loan's settings and running amounts as fifteen settable properties, mapped to
 * ViewEmployeeLoansEntity through EntityType. Clone creates a new instance over the same IState
 * and copies every property. GetHashCode starts at 37 and passes each property to Hash in
 * declaration order. Both methods list the same fifteen properties, so a new property must be
 * added to each.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewEmployeeLoansProjection : BaseProjectedDomainEntity<ViewEmployeeLoansIdentifier>
    {
        #region Constructors

        public ViewEmployeeLoansProjection(IState state) : base(state) {}

        #endregion
        public override Type EntityType
        {
            get
            {      
                    return typeof(ViewEmployeeLoansEntity);
            }
        }
        public override object Clone()
        {
            // The copy shares the source's IState reference, while its nullable amounts are
            // independent values, so changing the copy's Amount leaves the source's Amount as it
            // was.
            return new ViewEmployeeLoansProjection(State)
            {
                LoanReference = LoanReference,
                Amount = Amount,
                NDR = NDR,
                StartDate = StartDate,
                AmountPaidTD = AmountPaidTD,
                Status = Status,
                AmtPaidCur = AmtPaidCur,
                AmtPaidHol = AmtPaidHol,
                AmtToPayCur = AmtToPayCur,
                AmtToPayHol = AmtToPayHol,
                Description = Description,
                DefaultAmount = DefaultAmount,
                DefaultNDR = DefaultNDR,
                TransferP11D = TransferP11D,
                CustomReportOrder = CustomReportOrder
            };
        }
        public override int GetHashCode()
        {
            // The seed and order match the other projections; because hash is passed by ref
            // through each call, reordering the calls may change the result.
            var hash = 37;
            Hash(ref hash, LoanReference);
            Hash(ref hash, Amount);
            Hash(ref hash, NDR);
            Hash(ref hash, StartDate);
            Hash(ref hash, AmountPaidTD);
            Hash(ref hash, Status);
            Hash(ref hash, AmtPaidCur);
            Hash(ref hash, AmtPaidHol);
            Hash(ref hash, AmtToPayCur);
            Hash(ref hash, AmtToPayHol);
            Hash(ref hash, Description);
            Hash(ref hash, DefaultAmount);
            Hash(ref hash, DefaultNDR);
            Hash(ref hash, TransferP11D);
            Hash(ref hash, CustomReportOrder);

            return hash;
        }
        public virtual int? LoanReference { get; set; }
        /// <summary>
        /// Amount, AmountPaidTD and the AmtPaid and AmtToPay values are stored side by side; this
        /// class does not check that paid amounts stay within Amount, or that any of them is
        /// non-negative.
        /// </summary>
        public virtual double? Amount { get; set; }
        public virtual double? NDR { get; set; }
        public virtual DateTime? StartDate { get; set; }
        public virtual double? AmountPaidTD { get; set; }
        public virtual int? Status { get; set; }
        public virtual double? AmtPaidCur { get; set; }
        public virtual double? AmtPaidHol { get; set; }
        public virtual double? AmtToPayCur { get; set; }
        public virtual double? AmtToPayHol { get; set; }
        public virtual string Description { get; set; }
        public virtual double? DefaultAmount { get; set; }
        public virtual double? DefaultNDR { get; set; }
        public virtual int? TransferP11D { get; set; }
        /// <summary>
        /// CustomReportOrder is short?, so an ordering value must fit in -32768..32767, and null
        /// stays distinct from 0.
        /// </summary>
        public virtual short? CustomReportOrder { get; set; }

    }
}
