/*
 * Holds one record of the payslip-attachments view as a projection over an IState. It has a
 * NumItems value, a HistoryRef string and twelve numbered slots, each a DescN string with TotalN
 * and TotalTDN nullable doubles. Clone and GetHashCode visit the properties in declaration order:
 * NumItems and HistoryRef first, then slot 1 through slot 12. Nothing in the class ties NumItems
 * to how many slots hold data, so every slot is copied and hashed whether or not it is filled.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewPayslipAttachmentsProjection : BaseProjectedDomainEntity<ViewPayslipAttachmentsIdentifier>
    {
        /// <summary>
        /// Passes the state straight to the base constructor, and Clone later reads it back through
        /// State to build the copy.
        /// </summary>
        public ViewPayslipAttachmentsProjection(IState state) : base(state)
        {
        }

        /// <summary>
        /// Names the entity type this projection corresponds to. The value is fixed for the class
        /// and does not depend on any property.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof (ViewPayslipAttachmentsEntity); }
        }

        /// <summary>
        /// Copies all thirty-eight properties into a new projection on the same State. Strings are
        /// shared references and the nullable doubles are copied by value, so setting a total on
        /// the clone leaves the original unchanged. A thirteenth slot would need three new
        /// assignments here, or the clone would drop it.
        /// </summary>
        public override object Clone()
        {
            return new ViewPayslipAttachmentsProjection(State)
            {
                NumItems = NumItems,
                HistoryRef = HistoryRef,
                Desc1 = Desc1,
                Total1 = Total1,
                TotalTD1 = TotalTD1,
                Desc2 = Desc2,
                Total2 = Total2,
                TotalTD2 = TotalTD2,
                Desc3 = Desc3,
                Total3 = Total3,
                TotalTD3 = TotalTD3,
                Desc4 = Desc4,
                Total4 = Total4,
                TotalTD4 = TotalTD4,
                Desc5 = Desc5,
                Total5 = Total5,
                TotalTD5 = TotalTD5,
                Desc6 = Desc6,
                Total6 = Total6,
                TotalTD6 = TotalTD6,
                Desc7 = Desc7,
                Total7 = Total7,
                TotalTD7 = TotalTD7,
                Desc8 = Desc8,
                Total8 = Total8,
                TotalTD8 = TotalTD8,
                Desc9 = Desc9,
                Total9 = Total9,
                TotalTD9 = TotalTD9,
                Desc10 = Desc10,
                Total10 = Total10,
                TotalTD10 = TotalTD10,
                Desc11 = Desc11,
                Total11 = Total11,
                TotalTD11 = TotalTD11,
                Desc12 = Desc12,
                Total12 = Total12,
                TotalTD12 = TotalTD12
            };
        }

        /// <summary>
        /// Seeds 37 and threads the running value through Hash by reference for every property. For
        /// example, two records that differ only in TotalTD12 reach the last call with the same
        /// running value and can differ only from that call on. Null totals go to the base Hash as
        /// null.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Hash(ref hash, NumItems);
            Hash(ref hash, HistoryRef);
            Hash(ref hash, Desc1);
            Hash(ref hash, Total1);
            Hash(ref hash, TotalTD1);
            Hash(ref hash, Desc2);
            Hash(ref hash, Total2);
            Hash(ref hash, TotalTD2);
            Hash(ref hash, Desc3);
            Hash(ref hash, Total3);
            Hash(ref hash, TotalTD3);
            Hash(ref hash, Desc4);
            Hash(ref hash, Total4);
            Hash(ref hash, TotalTD4);
            Hash(ref hash, Desc5);
            Hash(ref hash, Total5);
            Hash(ref hash, TotalTD5);
            Hash(ref hash, Desc6);
            Hash(ref hash, Total6);
            Hash(ref hash, TotalTD6);
            Hash(ref hash, Desc7);
            Hash(ref hash, Total7);
            Hash(ref hash, TotalTD7);
            Hash(ref hash, Desc8);
            Hash(ref hash, Total8);
            Hash(ref hash, TotalTD8);
            Hash(ref hash, Desc9);
            Hash(ref hash, Total9);
            Hash(ref hash, TotalTD9);
            Hash(ref hash, Desc10);
            Hash(ref hash, Total10);
            Hash(ref hash, TotalTD10);
            Hash(ref hash, Desc11);
            Hash(ref hash, Total11);
            Hash(ref hash, TotalTD11);
            Hash(ref hash, Desc12);
            Hash(ref hash, Total12);
            Hash(ref hash, TotalTD12);

            return hash;
        }

        /// <summary>
        /// Declared as short? and kept independent of the slots below; Clone and GetHashCode treat
        /// it like any other property.
        /// </summary>
        public virtual short? NumItems { get; set; }
        public virtual string HistoryRef { get; set; }
        /// <summary>
        /// Slot 1 of twelve; each slot is a description with two nullable totals, and a null total
        /// stays null through Clone rather than becoming 0.
        /// </summary>
        public virtual string Desc1 { get; set; }
        public virtual double? Total1 { get; set; }
        public virtual double? TotalTD1 { get; set; }
        public virtual string Desc2 { get; set; }
        public virtual double? Total2 { get; set; }
        public virtual double? TotalTD2 { get; set; }
        public virtual string Desc3 { get; set; }
        public virtual double? Total3 { get; set; }
        public virtual double? TotalTD3 { get; set; }
        public virtual string Desc4 { get; set; }
        public virtual double? Total4 { get; set; }
        public virtual double? TotalTD4 { get; set; }
        public virtual string Desc5 { get; set; }
        public virtual double? Total5 { get; set; }
        public virtual double? TotalTD5 { get; set; }
        public virtual string Desc6 { get; set; }
        public virtual double? Total6 { get; set; }
        public virtual double? TotalTD6 { get; set; }
        public virtual string Desc7 { get; set; }
        public virtual double? Total7 { get; set; }
        public virtual double? TotalTD7 { get; set; }
        public virtual string Desc8 { get; set; }
        public virtual double? Total8 { get; set; }
        public virtual double? TotalTD8 { get; set; }
        public virtual string Desc9 { get; set; }
        public virtual double? Total9 { get; set; }
        public virtual double? TotalTD9 { get; set; }
        public virtual string Desc10 { get; set; }
        public virtual double? Total10 { get; set; }
        public virtual double? TotalTD10 { get; set; }
        public virtual string Desc11 { get; set; }
        public virtual double? Total11 { get; set; }
        public virtual double? TotalTD11 { get; set; }
        public virtual string Desc12 { get; set; }
        public virtual double? Total12 { get; set; }
        public virtual double? TotalTD12 { get; set; }
    }
}
