/*
 * Carries one cash analysis row: a Section number, a NetPay amount, twelve quantity slots Qty1 to
 * Qty12, twelve CashValue slots numbered the same way, and two totals. Clone copies all 28
 * properties onto a new instance constructed with the same State. GetHashCode passes the same 28
 * through Entity.Hash from a seed of 37 in declaration order. A new property needs an entry in
 * both methods to be carried by copies and counted in the hash.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewCashAnalysisProjection : BaseProjectedDomainEntity<ViewCashAnalysisIdentifier>
    {
        #region Public Properties
        /// <summary>
        /// As an Int16?, Section holds -32768 to 32767 or null.
        /// </summary>
        public virtual Int16? Section { get; set; }

        public virtual Double? NetPay { get; set; }

        /// <summary>
        /// Qty1 to Qty12 are Int32? while CashValue1 to CashValue12 are Double?. The class does not
        /// link a QtyN to its CashValueN, so nothing checks that they agree.
        /// </summary>
        public virtual Int32? Qty1 { get; set; }

        public virtual Int32? Qty2 { get; set; }

        public virtual Int32? Qty3 { get; set; }

        public virtual Int32? Qty4 { get; set; }

        public virtual Int32? Qty5 { get; set; }

        public virtual Int32? Qty6 { get; set; }

        public virtual Int32? Qty7 { get; set; }

        public virtual Int32? Qty8 { get; set; }

        public virtual Int32? Qty9 { get; set; }

        public virtual Int32? Qty10 { get; set; }

        public virtual Int32? Qty11 { get; set; }

        public virtual Int32? Qty12 { get; set; }

        /// <summary>
        /// As Double? values, the cash amounts are binary floating point, so amounts like 0.10 are
        /// held approximately.
        /// </summary>
        public virtual Double? CashValue1 { get; set; }

        public virtual Double? CashValue2 { get; set; }

        public virtual Double? CashValue3 { get; set; }

        public virtual Double? CashValue4 { get; set; }

        public virtual Double? CashValue5 { get; set; }

        public virtual Double? CashValue6 { get; set; }

        public virtual Double? CashValue7 { get; set; }

        public virtual Double? CashValue8 { get; set; }

        public virtual Double? CashValue9 { get; set; }

        public virtual Double? CashValue10 { get; set; }

        public virtual Double? CashValue11 { get; set; }

        public virtual Double? CashValue12 { get; set; }

        /// <summary>
        /// Total is an Int32? and TotalNetPay a Double?. Neither is computed from the slots above:
        /// both hold whatever was assigned, and a change to a Qty or CashValue does not update
        /// them.
        /// </summary>
        public virtual Int32? Total { get; set; }

        public virtual Double? TotalNetPay { get; set; }
        #endregion

        #region Constructors
        public ViewCashAnalysisProjection(IState state)
            : base(state)
        {
        }
        #endregion
        
        #region Override Methods
        public override System.Type EntityType
        {
            get { return typeof(ViewCashAnalysisEntity); }
        }

        /// <summary>
        /// The copy receives all 28 values as they stand, including both totals, so if its slots
        /// are later edited it keeps the old totals until they are set again.
        /// </summary>
        public override object Clone()
        {
            ViewCashAnalysisProjection viewCashAnalysisProjection = new ViewCashAnalysisProjection(this.State)
            {
                    Section = this.Section
                    ,NetPay = this.NetPay
                    ,Qty1 = this.Qty1
                    ,Qty2 = this.Qty2
                    ,Qty3 = this.Qty3
                    ,Qty4 = this.Qty4
                    ,Qty5 = this.Qty5
                    ,Qty6 = this.Qty6
                    ,Qty7 = this.Qty7
                    ,Qty8 = this.Qty8
                    ,Qty9 = this.Qty9
                    ,Qty10 = this.Qty10
                    ,Qty11 = this.Qty11
                    ,Qty12 = this.Qty12
                    ,CashValue1 = this.CashValue1
                    ,CashValue2 = this.CashValue2
                    ,CashValue3 = this.CashValue3
                    ,CashValue4 = this.CashValue4
                    ,CashValue5 = this.CashValue5
                    ,CashValue6 = this.CashValue6
                    ,CashValue7 = this.CashValue7
                    ,CashValue8 = this.CashValue8
                    ,CashValue9 = this.CashValue9
                    ,CashValue10 = this.CashValue10
                    ,CashValue11 = this.CashValue11
                    ,CashValue12 = this.CashValue12
                    ,Total = this.Total
                    ,TotalNetPay = this.TotalNetPay
            };

            return viewCashAnalysisProjection;
        }

        /// <summary>
        /// Each call gets the hash left by the previous call, so the result depends on all 28
        /// values and their order. Every input is settable, so the hash can change whenever any of
        /// them is assigned a different value.
        /// </summary>
        public override Int32 GetHashCode()
        {
            unchecked
            {
                var hash = 37;
                Entity.Hash(ref hash, Section);
                Entity.Hash(ref hash, NetPay);
                Entity.Hash(ref hash, Qty1);
                Entity.Hash(ref hash, Qty2);
                Entity.Hash(ref hash, Qty3);
                Entity.Hash(ref hash, Qty4);
                Entity.Hash(ref hash, Qty5);
                Entity.Hash(ref hash, Qty6);
                Entity.Hash(ref hash, Qty7);
                Entity.Hash(ref hash, Qty8);
                Entity.Hash(ref hash, Qty9);
                Entity.Hash(ref hash, Qty10);
                Entity.Hash(ref hash, Qty11);
                Entity.Hash(ref hash, Qty12);
                Entity.Hash(ref hash, CashValue1);
                Entity.Hash(ref hash, CashValue2);
                Entity.Hash(ref hash, CashValue3);
                Entity.Hash(ref hash, CashValue4);
                Entity.Hash(ref hash, CashValue5);
                Entity.Hash(ref hash, CashValue6);
                Entity.Hash(ref hash, CashValue7);
                Entity.Hash(ref hash, CashValue8);
                Entity.Hash(ref hash, CashValue9);
                Entity.Hash(ref hash, CashValue10);
                Entity.Hash(ref hash, CashValue11);
                Entity.Hash(ref hash, CashValue12);
                Entity.Hash(ref hash, Total);
                Entity.Hash(ref hash, TotalNetPay);
                return hash;
            }
        }

        
        #endregion

    }
}
