/*
 * Holds a minimum wage band under a company parent: band limits and width, an hourly rate,
 * tax-year end and valid-from dates, a sequence number and an apprentice flag. The constructor
 * zeroes the numeric fields and clears the flag, but leaves both DateTime fields at
 * default(DateTime). Validate checks only for a UID before deferring to EntityValidator, so no
 * band or rate range is checked here. Clone and GetHashCode cover all eight data properties but
 * not the identifier.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class MinimumWageEntityMetadata
    {
    }

    [AccessTableSource("sgtbl_MinimumWage")]
    [MetadataType(typeof(MinimumWageEntityMetadata))]
    public class MinimumWageEntity : IDomainEntity
    {

		/// <summary>
		/// Starts as a fresh identifier whose MinimumWageReference is 0. The UID setter's cast
		/// throws InvalidCastException for any other identifier type.
		/// </summary>
		private MinimumWageIdentifier uid = new MinimumWageIdentifier();
		private CompanyIdentifier parent = new CompanyIdentifier();

		public MinimumWageEntity()
		{
						this.BandFrom = 0;
			this.BandTo = 0;
			this.Bandwidth = 0;
			this.HourlyRate = 0;
			this.SequenceID = 0;
			this.ApprenticeRate = false;

		}    

        public virtual SDK.CrossCutting.IIdentifier UID
        {
            get { return this.uid; }
            set { this.uid = (MinimumWageIdentifier)value; }
        }

        public virtual SDK.CrossCutting.IParentIdentifier Parent
        {
            get { return this.parent; }
            // The assigned value is dropped, so Parent keeps returning the CompanyIdentifier
            // created with the entity.
            set 
			{ 
				if(this.uid==null)
				{
					this.uid = new MinimumWageIdentifier();
				}
			}
        }

		public virtual bool HasParent {get{return true;}}

        public virtual Type IdentityType { get { return typeof(MinimumWageIdentifier); } }

		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
		
        /// <summary>
        /// BandFrom, BandTo and Bandwidth are Int16, so each holds at most 32767.
        /// </summary>
        [AccessColumnSource("BandFrom")]
        public virtual Int16 BandFrom { get; set; }
		
        [AccessColumnSource("BandTo")]
        public virtual Int16 BandTo { get; set; }
		
        [AccessColumnSource("Bandwidth")]
        public virtual Int16 Bandwidth { get; set; }
		
        [AccessColumnSource("HourlyRate")]
        public virtual Double HourlyRate { get; set; }
		
        [AccessColumnSource("EndOfTaxYear")]
        public virtual DateTime EndOfTaxYear { get; set; }
		
        [AccessColumnSource("ValidFrom")]
        public virtual DateTime ValidFrom { get; set; }
		
        /// <summary>
        /// The only nullable property here. The constructor sets it to 0, so it is null only when
        /// null is assigned.
        /// </summary>
        [AccessColumnSource("SequenceID")]
        public virtual Int32? SequenceID { get; set; }
		
        [AccessColumnSource("ApprenticeRate")]
        public virtual Boolean ApprenticeRate { get; set; }
			

		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if(this.UID==null)
			{
				yield return new ValidationResult(
									"This entity must have a UID.",
									"UID",
									this.UID,
									this.Parent);		
			}


			foreach (var validationResult in EntityValidator.Validate(this, validationContext))
            {
                yield return validationResult;
            }
		}

		public virtual Object Clone()
		{
			// All eight copied values overwrite the constructor defaults, while UID stays the
			// clone's own new identifier.
			MinimumWageEntity result=new MinimumWageEntity();

			result.BandFrom = this.BandFrom;
			result.BandTo = this.BandTo;
			result.Bandwidth = this.Bandwidth;
			result.HourlyRate = this.HourlyRate;
			result.EndOfTaxYear = this.EndOfTaxYear;
			result.ValidFrom = this.ValidFrom;
			result.SequenceID = this.SequenceID;
			result.ApprenticeRate = this.ApprenticeRate;


			return result;
		}

		public override int GetHashCode()
		{
			// Constants used to lessen likelihood of functionally different instances having the same hash code
			const int FirstPrime = 37;

			int hashCode=FirstPrime;
			
			Entity.Hash(ref hashCode, this.BandFrom);
			
			Entity.Hash(ref hashCode, this.BandTo);
			
			Entity.Hash(ref hashCode, this.Bandwidth);
			
			Entity.Hash(ref hashCode, this.HourlyRate);
			
			Entity.Hash(ref hashCode, this.EndOfTaxYear);
			
			Entity.Hash(ref hashCode, this.ValidFrom);
			
			Entity.Hash(ref hashCode, this.SequenceID);
			
			Entity.Hash(ref hashCode, this.ApprenticeRate);

			return hashCode;
		}
    }
}
