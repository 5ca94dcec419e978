/*
 * Holds a short count, a string reference and ten description/total pairs on a base
 * projected-entity class keyed by ViewPayslipLoansIdentifier, reporting ViewPayslipLoansEntity as
 * its EntityType. Clone builds a new instance around the same State object and copies all 22
 * properties. GetHashCode starts from 37 and passes the same 22 properties, in declaration order,
 * to the inherited Hash helper by reference. The property list, Clone and GetHashCode must be
 * edited together.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewPayslipLoansProjection: BaseProjectedDomainEntity<ViewPayslipLoansIdentifier>
	{
		public ViewPayslipLoansProjection(IState state): base(state)
		{
		}

		public override System.Type EntityType
		{
			get { return typeof(ViewPayslipLoansEntity); }
		}

        public override object Clone()
        {
            // Any property not listed here comes out null on the clone. Strings are shared
            // references and the nullable values are copied, so later edits to one instance don't
            // reach the other.
            return new ViewPayslipLoansProjection(State) { NumItems = NumItems, HistoryRef = HistoryRef, Desc1 = Desc1, Total1 = Total1, Desc2 = Desc2, Total2 = Total2, Desc3 = Desc3, Total3 = Total3, Desc4 = Desc4, Total4 = Total4, Desc5 = Desc5, Total5 = Total5, Desc6 = Desc6, Total6 = Total6, Desc7 = Desc7, Total7 = Total7, Desc8 = Desc8, Total8 = Total8, Desc9 = Desc9, Total9 = Total9, Desc10 = Desc10, Total10 = Total10 };
        }

		public override int GetHashCode()
		{
		    var multipliedHashCode = 37;
			Hash(ref multipliedHashCode, NumItems);
			Hash(ref multipliedHashCode, HistoryRef);
			Hash(ref multipliedHashCode, Desc1);
			Hash(ref multipliedHashCode, Total1);
			Hash(ref multipliedHashCode, Desc2);
			Hash(ref multipliedHashCode, Total2);
			Hash(ref multipliedHashCode, Desc3);
			Hash(ref multipliedHashCode, Total3);
			Hash(ref multipliedHashCode, Desc4);
			Hash(ref multipliedHashCode, Total4);
			Hash(ref multipliedHashCode, Desc5);
			Hash(ref multipliedHashCode, Total5);
			Hash(ref multipliedHashCode, Desc6);
			Hash(ref multipliedHashCode, Total6);
			Hash(ref multipliedHashCode, Desc7);
			Hash(ref multipliedHashCode, Total7);
			Hash(ref multipliedHashCode, Desc8);
			Hash(ref multipliedHashCode, Total8);
			Hash(ref multipliedHashCode, Desc9);
			Hash(ref multipliedHashCode, Total9);
			Hash(ref multipliedHashCode, Desc10);
			Hash(ref multipliedHashCode, Total10);
			return multipliedHashCode;
		}

		/// <summary>
		/// Nothing here links NumItems to how many of the ten pairs are filled. These slots carry
		/// only Desc and Total, with no Hours, Rate or Holiday fields.
		/// </summary>
		public virtual System.Nullable<System.Int16> NumItems { get; set; }
		public virtual System.String HistoryRef { get; set; }
		public virtual System.String Desc1 { get; set; }
		public virtual System.Nullable<System.Double> Total1 { get; set; }
		public virtual System.String Desc2 { get; set; }
		public virtual System.Nullable<System.Double> Total2 { get; set; }
		public virtual System.String Desc3 { get; set; }
		public virtual System.Nullable<System.Double> Total3 { get; set; }
		public virtual System.String Desc4 { get; set; }
		public virtual System.Nullable<System.Double> Total4 { get; set; }
		public virtual System.String Desc5 { get; set; }
		public virtual System.Nullable<System.Double> Total5 { get; set; }
		public virtual System.String Desc6 { get; set; }
		public virtual System.Nullable<System.Double> Total6 { get; set; }
		public virtual System.String Desc7 { get; set; }
		public virtual System.Nullable<System.Double> Total7 { get; set; }
		public virtual System.String Desc8 { get; set; }
		public virtual System.Nullable<System.Double> Total8 { get; set; }
		public virtual System.String Desc9 { get; set; }
		public virtual System.Nullable<System.Double> Total9 { get; set; }
		public virtual System.String Desc10 { get; set; }
		public virtual System.Nullable<System.Double> Total10 { get; set; }
	}
}
