/*
 * Exposes a fixed grid of ten description and total pairs, plus a NumItems value, as a projection
 * of ViewLoanAnalysisEntity. The pairs are ten separate properties, not a collection, so code that
 * reads them must address each slot by name. Nothing here ties NumItems to how many slots are
 * filled. Clone and GetHashCode walk NumItems and then the pairs in slot order, sharing the State
 * given at construction.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
		public class ViewLoanAnalysisProjection : BaseProjectedDomainEntity<ViewLoanAnalysisIdentifier>
		{
	        
	        public ViewLoanAnalysisProjection(IState state) : base(state) {}
			
			public override Type EntityType {
			    get { return typeof(ViewLoanAnalysisEntity); }
			}
			
	        /// <summary>
	        /// Clones the current instance with the values exposed in the public API.
	        /// Private properties remain the same since they are the responsiblity of the class implementor.
	        /// </summary>
            public override object Clone()
            {
				// The copy shares this instance's State; the Desc strings are copied by reference
				// and the totals by value.
				return new ViewLoanAnalysisProjection(this.State) 
				{
					NumItems = NumItems,
					Desc1 = Desc1,
					Total1 = Total1,
					Desc2 = Desc2,
					Total2 = Total2,
					Desc3 = Desc3,
					Total3 = Total3,
					Desc4 = Desc4,
					Total4 = Total4,
					Desc5 = Desc5,
					Total5 = Total5,
					Desc6 = Desc6,
					Total6 = Total6,
					Desc7 = Desc7,
					Total7 = Total7,
					Desc8 = Desc8,
					Total8 = Total8,
					Desc9 = Desc9,
					Total9 = Total9,
					Desc10 = Desc10,
					Total10 = Total10,
				};
            }

			/// <summary>
			/// Returns a stable hash code.
			/// </summary>
			public override int GetHashCode()
			{
				unchecked
				{
					// Starting from 37, each Hash call updates the running value through ref, so
					// the result builds on the order below: NumItems, then Desc1, Total1, Desc2,
					// Total2 and so on up to Total10.
					int hash = 37;
					Hash(ref hash, NumItems);
					Hash(ref hash, Desc1);
					Hash(ref hash, Total1);
					Hash(ref hash, Desc2);
					Hash(ref hash, Total2);
					Hash(ref hash, Desc3);
					Hash(ref hash, Total3);
					Hash(ref hash, Desc4);
					Hash(ref hash, Total4);
					Hash(ref hash, Desc5);
					Hash(ref hash, Total5);
					Hash(ref hash, Desc6);
					Hash(ref hash, Total6);
					Hash(ref hash, Desc7);
					Hash(ref hash, Total7);
					Hash(ref hash, Desc8);
					Hash(ref hash, Total8);
					Hash(ref hash, Desc9);
					Hash(ref hash, Total9);
					Hash(ref hash, Desc10);
					Hash(ref hash, Total10);
					return hash;
				}
			}

		
			#region Properties

			/// <summary>
			/// NumItems is an Int16 that may be null; it is stored apart from the slots and is not
			/// updated when a Desc or Total changes.
			/// </summary>
			public virtual System.Nullable<System.Int16> NumItems { get; set; }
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
			/// <summary>
			/// Slot 10 is the last one; a further slot would need new properties plus entries in
			/// both Clone and GetHashCode.
			/// </summary>
			public virtual System.String Desc10 { get; set; }
			public virtual System.Nullable<System.Double> Total10 { get; set; }
			#endregion

		}
	
}
