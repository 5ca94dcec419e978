/*
 * Carries an attachment analysis row: an item count followed by fourteen numbered groups, each a
 * description with two nullable totals. Nothing links the groups except their numeric suffix, so
 * code that walks them has to name each property. Clone creates a new instance, constructed with
 * the same State, and copies all 43 properties. GetHashCode runs the same 43 through Entity.Hash,
 * starting from 37. Both methods list the properties in declaration order, and a new property
 * needs an entry in each to be carried by copies and counted in the hash.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewAttachmentAnalysisProjection : BaseProjectedDomainEntity<ViewAttachmentAnalysisIdentifier>
    {
        #region Public Properties
        /// <summary>
        /// As a nullable 16-bit value, NumItems cannot hold more than 32767, and null is distinct
        /// from zero.
        /// </summary>
        public virtual Int16? NumItems { get; set; }

        /// <summary>
        /// Desc1, Total1 and TotalTD1 form the first of fourteen groups with the same String,
        /// Double?, Double? shape; groups 2 to 14 below repeat it with only the suffix changed.
        /// </summary>
        public virtual String Desc1 { get; set; }

        /// <summary>
        /// Double? holds the totals as binary floating point, so values such as 0.1 are
        /// approximated, and sums of them may differ from exact decimal arithmetic.
        /// </summary>
        public virtual Double? Total1 { get; set; }

        public virtual Double? TotalTD1 { get; set; }

        public virtual String Desc2 { get; set; }

        public virtual Double? Total2 { get; set; }

        public virtual Double? TotalTD2 { get; set; }

        public virtual String Desc3 { get; set; }

        public virtual Double? Total3 { get; set; }

        public virtual Double? TotalTD3 { get; set; }

        public virtual String Desc4 { get; set; }

        public virtual Double? Total4 { get; set; }

        public virtual Double? TotalTD4 { get; set; }

        public virtual String Desc5 { get; set; }

        public virtual Double? Total5 { get; set; }

        public virtual Double? TotalTD5 { get; set; }

        public virtual String Desc6 { get; set; }

        public virtual Double? Total6 { get; set; }

        public virtual Double? TotalTD6 { get; set; }

        public virtual String Desc7 { get; set; }

        public virtual Double? Total7 { get; set; }

        public virtual Double? TotalTD7 { get; set; }

        public virtual String Desc8 { get; set; }

        public virtual Double? Total8 { get; set; }

        public virtual Double? TotalTD8 { get; set; }

        public virtual String Desc9 { get; set; }

        public virtual Double? Total9 { get; set; }

        public virtual Double? TotalTD9 { get; set; }

        public virtual String Desc10 { get; set; }

        public virtual Double? Total10 { get; set; }

        public virtual Double? TotalTD10 { get; set; }

        public virtual String Desc11 { get; set; }

        public virtual Double? Total11 { get; set; }

        public virtual Double? TotalTD11 { get; set; }

        public virtual String Desc12 { get; set; }

        public virtual Double? Total12 { get; set; }

        public virtual Double? TotalTD12 { get; set; }

        public virtual String Desc13 { get; set; }

        public virtual Double? Total13 { get; set; }

        public virtual Double? TotalTD13 { get; set; }

        public virtual String Desc14 { get; set; }

        public virtual Double? Total14 { get; set; }

        /// <summary>
        /// TotalTD14 closes the last group. A fifteenth group would need new properties plus
        /// matching entries in Clone and GetHashCode.
        /// </summary>
        public virtual Double? TotalTD14 { get; set; }
        #endregion

        #region Constructors
        public ViewAttachmentAnalysisProjection(IState state)
            : base(state)
        {
        }
        #endregion
        
        #region Override Methods
        /// <summary>
        /// Returns ViewAttachmentAnalysisEntity for every instance, whatever its property values.
        /// </summary>
        public override System.Type EntityType
        {
            get { return typeof(ViewAttachmentAnalysisEntity); }
        }

        /// <summary>
        /// The object initializer runs the constructor first with the shared State, then makes the
        /// 43 assignments in the order listed. Each property holds either an immutable string or a
        /// value type, so setting a property on the copy later does not change the source.
        /// </summary>
        public override object Clone()
        {
            ViewAttachmentAnalysisProjection viewAttachmentAnalysisProjection = new ViewAttachmentAnalysisProjection(this.State)
            {
                    NumItems = this.NumItems
                    ,Desc1 = this.Desc1
                    ,Total1 = this.Total1
                    ,TotalTD1 = this.TotalTD1
                    ,Desc2 = this.Desc2
                    ,Total2 = this.Total2
                    ,TotalTD2 = this.TotalTD2
                    ,Desc3 = this.Desc3
                    ,Total3 = this.Total3
                    ,TotalTD3 = this.TotalTD3
                    ,Desc4 = this.Desc4
                    ,Total4 = this.Total4
                    ,TotalTD4 = this.TotalTD4
                    ,Desc5 = this.Desc5
                    ,Total5 = this.Total5
                    ,TotalTD5 = this.TotalTD5
                    ,Desc6 = this.Desc6
                    ,Total6 = this.Total6
                    ,TotalTD6 = this.TotalTD6
                    ,Desc7 = this.Desc7
                    ,Total7 = this.Total7
                    ,TotalTD7 = this.TotalTD7
                    ,Desc8 = this.Desc8
                    ,Total8 = this.Total8
                    ,TotalTD8 = this.TotalTD8
                    ,Desc9 = this.Desc9
                    ,Total9 = this.Total9
                    ,TotalTD9 = this.TotalTD9
                    ,Desc10 = this.Desc10
                    ,Total10 = this.Total10
                    ,TotalTD10 = this.TotalTD10
                    ,Desc11 = this.Desc11
                    ,Total11 = this.Total11
                    ,TotalTD11 = this.TotalTD11
                    ,Desc12 = this.Desc12
                    ,Total12 = this.Total12
                    ,TotalTD12 = this.TotalTD12
                    ,Desc13 = this.Desc13
                    ,Total13 = this.Total13
                    ,TotalTD13 = this.TotalTD13
                    ,Desc14 = this.Desc14
                    ,Total14 = this.Total14
                    ,TotalTD14 = this.TotalTD14
            };

            return viewAttachmentAnalysisProjection;
        }

        /// <summary>
        /// Threads one int through 43 calls by reference. Each Entity.Hash call receives the value
        /// left by the previous one, so the result depends on every property and on the order of
        /// the calls. All inputs are settable, so the hash can change when any of them is set; an
        /// instance used as a key in a hash-based collection must not be changed while it is stored
        /// there.
        /// </summary>
        public override Int32 GetHashCode()
        {
            unchecked
            {
                // 37 is the seed; with every property null, the result is whatever Entity.Hash
                // makes of 37 after 43 null inputs.
                var hash = 37;
                Entity.Hash(ref hash, NumItems);
                Entity.Hash(ref hash, Desc1);
                Entity.Hash(ref hash, Total1);
                Entity.Hash(ref hash, TotalTD1);
                Entity.Hash(ref hash, Desc2);
                Entity.Hash(ref hash, Total2);
                Entity.Hash(ref hash, TotalTD2);
                Entity.Hash(ref hash, Desc3);
                Entity.Hash(ref hash, Total3);
                Entity.Hash(ref hash, TotalTD3);
                Entity.Hash(ref hash, Desc4);
                Entity.Hash(ref hash, Total4);
                Entity.Hash(ref hash, TotalTD4);
                Entity.Hash(ref hash, Desc5);
                Entity.Hash(ref hash, Total5);
                Entity.Hash(ref hash, TotalTD5);
                Entity.Hash(ref hash, Desc6);
                Entity.Hash(ref hash, Total6);
                Entity.Hash(ref hash, TotalTD6);
                Entity.Hash(ref hash, Desc7);
                Entity.Hash(ref hash, Total7);
                Entity.Hash(ref hash, TotalTD7);
                Entity.Hash(ref hash, Desc8);
                Entity.Hash(ref hash, Total8);
                Entity.Hash(ref hash, TotalTD8);
                Entity.Hash(ref hash, Desc9);
                Entity.Hash(ref hash, Total9);
                Entity.Hash(ref hash, TotalTD9);
                Entity.Hash(ref hash, Desc10);
                Entity.Hash(ref hash, Total10);
                Entity.Hash(ref hash, TotalTD10);
                Entity.Hash(ref hash, Desc11);
                Entity.Hash(ref hash, Total11);
                Entity.Hash(ref hash, TotalTD11);
                Entity.Hash(ref hash, Desc12);
                Entity.Hash(ref hash, Total12);
                Entity.Hash(ref hash, TotalTD12);
                Entity.Hash(ref hash, Desc13);
                Entity.Hash(ref hash, Total13);
                Entity.Hash(ref hash, TotalTD13);
                Entity.Hash(ref hash, Desc14);
                Entity.Hash(ref hash, Total14);
                Entity.Hash(ref hash, TotalTD14);
                return hash;
            }
        }

        
        #endregion

    }
}
