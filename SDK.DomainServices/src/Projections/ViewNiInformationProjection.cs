/*
 * Holds one row of NI category band data as a projection of ViewNiInformationEntity, combining
 * category fields with band limits and rates. Clone copies all sixteen public properties into a
 * new instance that shares this State. GetHashCode feeds the same sixteen, in the same order,
 * through the base Hash helper starting from 37.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
		public class ViewNiInformationProjection : BaseProjectedDomainEntity<ViewNiInformationIdentifier>
		{
	        
	        public ViewNiInformationProjection(IState state) : base(state) {}
			
			public override Type EntityType {
			    get { return typeof(ViewNiInformationEntity); }
			}
			
	        /// <summary>
	        /// Clones the current instance with the values exposed in the public API.
	        /// Private properties remain the same since they are the responsiblity of the class implementor.
	        /// </summary>
            public override object Clone()
            {
				return new ViewNiInformationProjection(this.State) 
				{
					NICatReference = NICatReference,
					BandIndex = BandIndex,
					EmployerRate = EmployerRate,
					EmployeeRate = EmployeeRate,
					NICategory = NICategory,
					ConOutFlag = ConOutFlag,
					CategoryDescription = CategoryDescription,
					CompareCat = CompareCat,
					COMP = COMP,
					COSR = COSR,
					BandDescription = BandDescription,
					BandFrom = BandFrom,
					BandTo = BandTo,
					BandWidth = BandWidth,
					EndOfTaxYear = EndOfTaxYear,
					ValidFrom = ValidFrom,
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
					Hash(ref hash, NICatReference);
					Hash(ref hash, BandIndex);
					Hash(ref hash, EmployerRate);
					Hash(ref hash, EmployeeRate);
					Hash(ref hash, NICategory);
					Hash(ref hash, ConOutFlag);
					Hash(ref hash, CategoryDescription);
					Hash(ref hash, CompareCat);
					Hash(ref hash, COMP);
					Hash(ref hash, COSR);
					Hash(ref hash, BandDescription);
					Hash(ref hash, BandFrom);
					Hash(ref hash, BandTo);
					Hash(ref hash, BandWidth);
					Hash(ref hash, EndOfTaxYear);
					Hash(ref hash, ValidFrom);
					return hash;
				}
			}

		
			#region Properties

			public virtual System.Int32 NICatReference { get; set; }
			public virtual System.Int32 BandIndex { get; set; }
			/// <summary>
			/// EmployerRate and EmployeeRate are plain doubles, so an unset rate reads 0 rather
			/// than null.
			/// </summary>
			public virtual System.Double EmployerRate { get; set; }
			public virtual System.Double EmployeeRate { get; set; }
			public virtual System.String NICategory { get; set; }
			/// <summary>
			/// ConOutFlag, COMP and COSR are nullable ints; the projection stores them without
			/// restricting their values.
			/// </summary>
			public virtual System.Nullable<System.Int32> ConOutFlag { get; set; }
			public virtual System.String CategoryDescription { get; set; }
			public virtual System.String CompareCat { get; set; }
			public virtual System.Nullable<System.Int32> COMP { get; set; }
			public virtual System.Nullable<System.Int32> COSR { get; set; }
			public virtual System.String BandDescription { get; set; }
			/// <summary>
			/// BandFrom is always present and defaults to 0, while BandTo and BandWidth may be
			/// null; nothing here computes BandWidth from the band limits.
			/// </summary>
			public virtual System.Double BandFrom { get; set; }
			public virtual System.Nullable<System.Double> BandTo { get; set; }
			public virtual System.Nullable<System.Double> BandWidth { get; set; }
			/// <summary>
			/// EndOfTaxYear is non-nullable and reads DateTime.MinValue until set, whereas
			/// ValidFrom below may be null.
			/// </summary>
			public virtual System.DateTime EndOfTaxYear { get; set; }
			public virtual System.Nullable<System.DateTime> ValidFrom { get; set; }
			#endregion

		}
	
}
