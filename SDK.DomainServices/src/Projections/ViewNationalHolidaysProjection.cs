/*
 * Represents one holiday entry as a projection of ViewNationalHolidaysEntity, with a date, a
 * description and five per-region values. Clone copies all seven into a new instance that shares
 * this State, and GetHashCode runs them through the base Hash helper in the same order.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
		public class ViewNationalHolidaysProjection : BaseProjectedDomainEntity<ViewNationalHolidaysIdentifier>
		{
	        
	        public ViewNationalHolidaysProjection(IState state) : base(state) {}
			
			public override Type EntityType {
			    get { return typeof(ViewNationalHolidaysEntity); }
			}
			
	        /// <summary>
	        /// Clones the current instance with the values exposed in the public API.
	        /// Private properties remain the same since they are the responsiblity of the class implementor.
	        /// </summary>
            public override object Clone()
            {
				return new ViewNationalHolidaysProjection(this.State) 
				{
					HolidayDate = HolidayDate,
					Description = Description,
					England = England,
					Wales = Wales,
					Scotland = Scotland,
					NorthernIreland = NorthernIreland,
					Custom = Custom,
				};
            }

			/// <summary>
			/// Returns a stable hash code.
			/// </summary>
			public override int GetHashCode()
			{
				unchecked
				{
					int hash = 37;
					Hash(ref hash, HolidayDate);
					Hash(ref hash, Description);
					Hash(ref hash, England);
					Hash(ref hash, Wales);
					Hash(ref hash, Scotland);
					Hash(ref hash, NorthernIreland);
					Hash(ref hash, Custom);
					return hash;
				}
			}

		
			#region Properties

			/// <summary>
			/// HolidayDate is non-nullable and reads DateTime.MinValue until assigned.
			/// </summary>
			public virtual System.DateTime HolidayDate { get; set; }
			/// <summary>
			/// Description is the only reference-typed property here and stays null until set.
			/// </summary>
			public virtual System.String Description { get; set; }
			/// <summary>
			/// England, Wales, Scotland, NorthernIreland and Custom are nullable ints rather than
			/// bools, so null, zero and any other integer can be stored; the projection does not
			/// interpret them.
			/// </summary>
			public virtual System.Nullable<System.Int32> England { get; set; }
			public virtual System.Nullable<System.Int32> Wales { get; set; }
			public virtual System.Nullable<System.Int32> Scotland { get; set; }
			public virtual System.Nullable<System.Int32> NorthernIreland { get; set; }
			public virtual System.Nullable<System.Int32> Custom { get; set; }
			#endregion

		}
	
}
