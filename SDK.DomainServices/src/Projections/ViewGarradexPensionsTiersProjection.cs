/*
 * Holds one row of pension tier values as a projection of ViewGarradexPensionsTiersEntity, built
 * on BaseProjectedDomainEntity with an IState given at construction. Clone and GetHashCode walk
 * the same nine public properties in the same order, so a property added to the class has to be
 * added to both lists to be copied and to take part in the hash.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
		public class ViewGarradexPensionsTiersProjection : BaseProjectedDomainEntity<ViewGarradexPensionsTiersIdentifier>
		{
	        
	        public ViewGarradexPensionsTiersProjection(IState state) : base(state) {}
			
			public override Type EntityType {
			    get { return typeof(ViewGarradexPensionsTiersEntity); }
			}
			
	        /// <summary>
	        /// Clones the current instance with the values exposed in the public API.
	        /// Private properties remain the same since they are the responsiblity of the class implementor.
	        /// </summary>
            public override object Clone()
            {
				// The clone receives the same State reference as this instance, so both share one
				// state object while the property values are copied; the new object is always this
				// exact class, even when Clone is called through a subclass.
				return new ViewGarradexPensionsTiersProjection(this.State) 
				{
					TierNumber = TierNumber,
					BandFrom = BandFrom,
					BandTo = BandTo,
					EmployeeContributionRate = EmployeeContributionRate,
					EmployerContributionRate = EmployerContributionRate,
					MedicalSchoolContributionRate = MedicalSchoolContributionRate,
					ValidFrom = ValidFrom,
					SequenceID = SequenceID,
					ContributionBasedOn = ContributionBasedOn,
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
					Hash(ref hash, TierNumber);
					Hash(ref hash, BandFrom);
					Hash(ref hash, BandTo);
					Hash(ref hash, EmployeeContributionRate);
					Hash(ref hash, EmployerContributionRate);
					Hash(ref hash, MedicalSchoolContributionRate);
					Hash(ref hash, ValidFrom);
					Hash(ref hash, SequenceID);
					Hash(ref hash, ContributionBasedOn);
					return hash;
				}
			}

		
			#region Properties

			public virtual System.Int32 TierNumber { get; set; }
			public virtual System.Double BandFrom { get; set; }
			public virtual System.Double BandTo { get; set; }
			public virtual System.Nullable<System.Double> EmployeeContributionRate { get; set; }
			/// <summary>
			/// EmployerContributionRate and MedicalSchoolContributionRate are plain doubles that
			/// read 0 until set, while EmployeeContributionRate above can be null.
			/// </summary>
			public virtual System.Double EmployerContributionRate { get; set; }
			public virtual System.Double MedicalSchoolContributionRate { get; set; }
			public virtual System.Nullable<System.DateTime> ValidFrom { get; set; }
			public virtual System.Int32 SequenceID { get; set; }
			public virtual System.Int16 ContributionBasedOn { get; set; }
			#endregion

		}
	
}
