/*
 * Holds one minimum wage band row as a projection of ViewMinimumWagesEntity. Clone copies the
 * eight public properties into a new instance that shares this State, and GetHashCode feeds the
 * same eight into the base Hash helper, starting from the seed 37.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
		public class ViewMinimumWagesProjection : BaseProjectedDomainEntity<ViewMinimumWagesIdentifier>
		{
	        
	        public ViewMinimumWagesProjection(IState state) : base(state) {}
			
			public override Type EntityType {
			    get { return typeof(ViewMinimumWagesEntity); }
			}
			
	        /// <summary>
	        /// Clones the current instance with the values exposed in the public API.
	        /// Private properties remain the same since they are the responsiblity of the class implementor.
	        /// </summary>
            public override object Clone()
            {
				return new ViewMinimumWagesProjection(this.State) 
				{
					MinimumWageReference = MinimumWageReference,
					BandFrom = BandFrom,
					BandTo = BandTo,
					Bandwidth = Bandwidth,
					HourlyRate = HourlyRate,
					EndOfTaxYear = EndOfTaxYear,
					ValidFrom = ValidFrom,
					SequenceID = SequenceID,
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
					Hash(ref hash, MinimumWageReference);
					Hash(ref hash, BandFrom);
					Hash(ref hash, BandTo);
					Hash(ref hash, Bandwidth);
					Hash(ref hash, HourlyRate);
					Hash(ref hash, EndOfTaxYear);
					Hash(ref hash, ValidFrom);
					Hash(ref hash, SequenceID);
					return hash;
				}
			}

		
			#region Properties

			public virtual System.Int16 MinimumWageReference { get; set; }
			/// <summary>
			/// BandFrom, BandTo and Bandwidth are Int16 values set independently; nothing here
			/// derives Bandwidth from the other two or checks that BandFrom does not exceed BandTo.
			/// </summary>
			public virtual System.Int16 BandFrom { get; set; }
			public virtual System.Int16 BandTo { get; set; }
			public virtual System.Int16 Bandwidth { get; set; }
			public virtual System.Double HourlyRate { get; set; }
			public virtual System.DateTime EndOfTaxYear { get; set; }
			public virtual System.DateTime ValidFrom { get; set; }
			/// <summary>
			/// SequenceID is the only nullable property in this class, so it alone can be null
			/// after construction.
			/// </summary>
			public virtual System.Nullable<System.Int32> SequenceID { get; set; }
			#endregion

		}
	
}
