/*
 * Holds one record of generic report columns as a projection bound to an IState: ID and UserID,
 * seven dates, four texts, eight numeric values and seven Int32? columns named BOOL. Clone and
 * GetHashCode go through the same 28 properties in the same order, so a clone feeds identical
 * values into the hash. A new column has to be added to both methods.
 */
using System;

using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// As with the other projections, the properties are virtual, but Clone always builds this
    /// exact class.
    /// </summary>
    public class ViewSimpleAdHocReportProjection : BaseProjectedDomainEntity<ViewSimpleAdHocReportIdentifier>
    {
        #region Constructors

        /// <summary>
        /// Every property is nullable or a string, so a new instance has all 28 columns null until
        /// they are assigned.
        /// </summary>
        public ViewSimpleAdHocReportProjection(IState state) : base(state) { }

        #endregion
    
        /// <summary>
        /// Returns the same Type object for every instance, whatever the state or property values.
        /// </summary>
        public override Type EntityType { get { return typeof(ViewSimpleAdHocReportEntity);}}

        public override object Clone()
        {
            // The copy is built with this instance's State. DateTime?, Double? and Int32? values
            // are copied and strings are immutable, so later edits to the clone never reach the
            // source.
            return new ViewSimpleAdHocReportProjection(State) 
            { 
                ID = ID,
                UserID = UserID,
                Date1 = Date1,
                Date2 = Date2,
                Date3 = Date3,
                Date4 = Date4,
                Date5 = Date5,
                Date6 = Date6,
                Date7 = Date7,
                Text1 = Text1,
                Text2 = Text2,
                Text3 = Text3,
                Text4 = Text4,
                Value1 = Value1,
                Value2 = Value2,
                Value3 = Value3,
                Value4 = Value4,
                Value5 = Value5,
                Value6 = Value6,
                Value7 = Value7,
                Value8 = Value8,
                BOOL1 = BOOL1,
                BOOL2 = BOOL2,
                BOOL3 = BOOL3,
                BOOL4 = BOOL4,
                BOOL5 = BOOL5,
                BOOL6 = BOOL6,
                BOOL7 = BOOL7 
            };
        }

        /// <summary>
        /// Starts at 37 and threads the running value by ref through one Entity.Hash call per
        /// property, 28 in all, matching the list in Clone.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 37;
            // ID and UserID are both Int32?, so a new instance passes null for each.
            Entity.Hash(ref hashCode, ID);
            Entity.Hash(ref hashCode, UserID);
            // Dates are hashed in numeric order, Date1 through Date7.
            Entity.Hash(ref hashCode, Date1);
            Entity.Hash(ref hashCode, Date2);
            Entity.Hash(ref hashCode, Date3);
            Entity.Hash(ref hashCode, Date4);
            Entity.Hash(ref hashCode, Date5);
            Entity.Hash(ref hashCode, Date6);
            Entity.Hash(ref hashCode, Date7);
            // Text1 through Text4 are strings and may be null.
            Entity.Hash(ref hashCode, Text1);
            Entity.Hash(ref hashCode, Text2);
            Entity.Hash(ref hashCode, Text3);
            Entity.Hash(ref hashCode, Text4);
            // Value1 through Value8 are Double?.
            Entity.Hash(ref hashCode, Value1);
            Entity.Hash(ref hashCode, Value2);
            Entity.Hash(ref hashCode, Value3);
            Entity.Hash(ref hashCode, Value4);
            Entity.Hash(ref hashCode, Value5);
            Entity.Hash(ref hashCode, Value6);
            Entity.Hash(ref hashCode, Value7);
            Entity.Hash(ref hashCode, Value8);
            // The BOOL columns are Int32? rather than Boolean, so each can hold null or any
            // integer, and that raw value is what gets hashed.
            Entity.Hash(ref hashCode, BOOL1);
            Entity.Hash(ref hashCode, BOOL2);
            Entity.Hash(ref hashCode, BOOL3);
            Entity.Hash(ref hashCode, BOOL4);
            Entity.Hash(ref hashCode, BOOL5);
            Entity.Hash(ref hashCode, BOOL6);
            Entity.Hash(ref hashCode, BOOL7);
            return hashCode;
        }
        
        #region Fields

        /// <summary> ViewSimpleAdHocReport.ID </summary>
        public virtual Int32? ID { get; set; }

        /// <summary> ViewSimpleAdHocReport.UserID </summary>
        public virtual Int32? UserID { get; set; }

        /// <summary> ViewSimpleAdHocReport.Date1 </summary>
        public virtual DateTime? Date1 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Date2 </summary>
        public virtual DateTime? Date2 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Date3 </summary>
        public virtual DateTime? Date3 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Date4 </summary>
        public virtual DateTime? Date4 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Date5 </summary>
        public virtual DateTime? Date5 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Date6 </summary>
        public virtual DateTime? Date6 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Date7 </summary>
        public virtual DateTime? Date7 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Text1 </summary>
        public virtual String Text1 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Text2 </summary>
        public virtual String Text2 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Text3 </summary>
        public virtual String Text3 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Text4 </summary>
        public virtual String Text4 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Value1 </summary>
        public virtual Double? Value1 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Value2 </summary>
        public virtual Double? Value2 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Value3 </summary>
        public virtual Double? Value3 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Value4 </summary>
        public virtual Double? Value4 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Value5 </summary>
        public virtual Double? Value5 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Value6 </summary>
        public virtual Double? Value6 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Value7 </summary>
        public virtual Double? Value7 { get; set; }

        /// <summary> ViewSimpleAdHocReport.Value8 </summary>
        public virtual Double? Value8 { get; set; }

        /// <summary> ViewSimpleAdHocReport.BOOL1 </summary>
        public virtual Int32? BOOL1 { get; set; }

        /// <summary> ViewSimpleAdHocReport.BOOL2 </summary>
        public virtual Int32? BOOL2 { get; set; }

        /// <summary> ViewSimpleAdHocReport.BOOL3 </summary>
        public virtual Int32? BOOL3 { get; set; }

        /// <summary> ViewSimpleAdHocReport.BOOL4 </summary>
        public virtual Int32? BOOL4 { get; set; }

        /// <summary> ViewSimpleAdHocReport.BOOL5 </summary>
        public virtual Int32? BOOL5 { get; set; }

        /// <summary> ViewSimpleAdHocReport.BOOL6 </summary>
        public virtual Int32? BOOL6 { get; set; }

        /// <summary> ViewSimpleAdHocReport.BOOL7 </summary>
        public virtual Int32? BOOL7 { get; set; }
        #endregion
    }
}
