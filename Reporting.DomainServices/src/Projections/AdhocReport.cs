/*
 * Holds one row of ad hoc report data. Each row has an employee reference, the owning user's id,
 * and generic numbered slots: ten texts, eight numbers, seven dates and seven flags. Clone copies
 * every one of these 34 values onto a new instance that shares the same state, and GetHashCode
 * folds the same 34 values into one hash. EntityType ties the projection to AdhocReportEntity,
 * whose rows AdhocReportEntitySpecification filters by user. A new property has to be added to
 * both Clone and GetHashCode to take part in copying and hashing.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Reporting.DomainServices.Projections
{
    public class AdhocReport : BaseProjectedDomainEntity<AdhocReportIdentifier>
    {
        #region "Constructors"
        public AdhocReport(IState state)
            : base(state)
        { }

        /// <summary>
        /// Passes a null state to the base constructor instead of taking one from the caller.
        /// </summary>
        public AdhocReport()
            : base(null)
        { }

        #endregion

        public int? EmployeeReference { get; set; }

        /// <summary>
        /// ReportingService.AddAdditionalInfo overwrites this with the current token's user id
        /// before queuing the row.
        /// </summary>
        public int? UserID { get; set; }

        public DateTime? Date1 { get; set; }

        public string Text1 { get; set; }

        public string Text2 { get; set; }

        public string Text3 { get; set; }

        public string Text4 { get; set; }

        public double? Value1 { get; set; }

        public double? Value2 { get; set; }

        public double? Value3 { get; set; }

        public double? Value4 { get; set; }

        /// <summary>
        /// The seven flags are plain bool, unlike the nullable slots. An unset flag reads as false
        /// and cannot be told apart from one set to false.
        /// </summary>
        public bool Bool1 { get; set; }

        public bool Bool2 { get; set; }

        public bool Bool3 { get; set; }

        public bool Bool4 { get; set; }

        public bool Bool5 { get; set; }

        public bool Bool6 { get; set; }

        public bool Bool7 { get; set; }

        public DateTime? Date2 { get; set; }

        public DateTime? Date3 { get; set; }

        public DateTime? Date4 { get; set; }

        public DateTime? Date5 { get; set; }

        public DateTime? Date6 { get; set; }

        public DateTime? Date7 { get; set; }

        public double? Value5 { get; set; }

        public double? Value6 { get; set; }

        public double? Value7 { get; set; }

        public double? Value8 { get; set; }

        public string Text5 { get; set; }

        public string Text6 { get; set; }

        public string Text7 { get; set; }

        public string Text8 { get; set; }

        public string Text9 { get; set; }

        public string Text10 { get; set; }
        
        #region "Algorithms"

        /// <summary>
        /// Builds a new instance over the same State reference and copies the slots one by one.
        /// Every slot is a string or a value type, so apart from that shared State the copy does
        /// not share anything mutable with the original.
        /// </summary>
        public override object Clone()
        {
            AdhocReport clone = new AdhocReport(this.State);
            clone.EmployeeReference = this.EmployeeReference;
            clone.UserID = this.UserID;
            clone.Date1 = this.Date1;
            clone.Text1 = this.Text1;
            clone.Text2 = this.Text2;
            clone.Text3 = this.Text3;
            clone.Text4 = this.Text4;
            clone.Value1 = this.Value1;
            clone.Value2 = this.Value2;
            clone.Value3 = this.Value3;
            clone.Value4 = this.Value4;
            clone.Bool1 = this.Bool1;
            clone.Bool2 = this.Bool2;
            clone.Bool3 = this.Bool3;
            clone.Bool4 = this.Bool4;
            clone.Bool5 = this.Bool5;
            clone.Bool6 = this.Bool6;
            clone.Bool7 = this.Bool7;
            clone.Date2 = this.Date2;
            clone.Date3 = this.Date3;
            clone.Date4 = this.Date4;
            clone.Date5 = this.Date5;
            clone.Date6 = this.Date6;
            clone.Date7 = this.Date7;
            clone.Value5 = this.Value5;
            clone.Value6 = this.Value6;
            clone.Value7 = this.Value7;
            clone.Value8 = this.Value8;
            clone.Text5 = this.Text5;
            clone.Text6 = this.Text6;
            clone.Text7 = this.Text7;
            clone.Text8 = this.Text8;
            clone.Text9 = this.Text9;
            clone.Text10 = this.Text10;
            return clone;
        }

        /// <summary>
        /// Starts from 37 and passes the running value by ref to Entity.Hash for each property in
        /// turn, so two rows with equal slot values get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.EmployeeReference);
            Entity.Hash(ref hash, this.UserID);
            Entity.Hash(ref hash, this.Date1);
            Entity.Hash(ref hash, this.Text1);
            Entity.Hash(ref hash, this.Text2);
            Entity.Hash(ref hash, this.Text3);
            Entity.Hash(ref hash, this.Text4);
            Entity.Hash(ref hash, this.Value1);
            Entity.Hash(ref hash, this.Value2);
            Entity.Hash(ref hash, this.Value3);
            Entity.Hash(ref hash, this.Value4);
            Entity.Hash(ref hash, this.Bool1);
            Entity.Hash(ref hash, this.Bool2);
            Entity.Hash(ref hash, this.Bool3);
            Entity.Hash(ref hash, this.Bool4);
            Entity.Hash(ref hash, this.Bool5);
            Entity.Hash(ref hash, this.Bool6);
            Entity.Hash(ref hash, this.Bool7);
            Entity.Hash(ref hash, this.Date2);
            Entity.Hash(ref hash, this.Date3);
            Entity.Hash(ref hash, this.Date4);
            Entity.Hash(ref hash, this.Date5);
            Entity.Hash(ref hash, this.Date6);
            Entity.Hash(ref hash, this.Date7);
            Entity.Hash(ref hash, this.Value5);
            Entity.Hash(ref hash, this.Value6);
            Entity.Hash(ref hash, this.Value7);
            Entity.Hash(ref hash, this.Value8);
            Entity.Hash(ref hash, this.Text5);
            Entity.Hash(ref hash, this.Text6);
            Entity.Hash(ref hash, this.Text7);
            Entity.Hash(ref hash, this.Text8);
            Entity.Hash(ref hash, this.Text9);
            Entity.Hash(ref hash, this.Text10);
            return hash;
        }

        /// <summary>
        /// Returns AdhocReportEntity, the stored type that AdhocReportEntitySpecification builds
        /// conditions over.
        /// </summary>
        public override Type EntityType
        {
            get
            {
                return typeof(AdhocReportEntity);
            }
        }

        #endregion
    }
}
