/*
 * Holds one loan history record: a required Loan reference, an optional process date and a
 * description, keyed by a LoanHistoryIdentifier. The parent key is not stored on its own. The
 * Parent getter copies the identifier's HistoryRef into a reused UpdateHistoryIdentifier, and the
 * setter writes it back, so both go through uid. Validate checks that a UID is present and then
 * passes on EntityValidator's results. Clone and GetHashCode cover only the three data properties.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class LoanHistoryEntityMetadata
    {
    }

    [AccessTableSource("sgtbl_LoanHistory")]
    [MetadataType(typeof(LoanHistoryEntityMetadata))]
    public class LoanHistoryEntity : IDomainEntity
    {

		/// <summary>
		/// Starts non-null, so UID and Parent work on a fresh entity. The UID setter casts, so
		/// assigning any other IIdentifier type throws InvalidCastException.
		/// </summary>
		private LoanHistoryIdentifier uid = new LoanHistoryIdentifier();
		/// <summary>
		/// The same instance is returned on every Parent read, and its HistoryReference is
		/// overwritten from uid each time, so an earlier reference sees later changes.
		/// </summary>
		private UpdateHistoryIdentifier parent = new UpdateHistoryIdentifier();

		public LoanHistoryEntity()
		{

		}    

        public virtual SDK.CrossCutting.IIdentifier UID
        {
            get { return this.uid; }
            set { this.uid = (LoanHistoryIdentifier)value; }
        }

        public virtual SDK.CrossCutting.IParentIdentifier Parent
        {
            get 
			{
				if(this.uid != null)
				{
					this.parent.HistoryReference = this.uid.HistoryRef;
				}
				return this.parent; 
			}
            set 
			{ 
				if(this.uid==null)
				{
					this.uid = new LoanHistoryIdentifier();
				}
				// Assigning null clears HistoryRef, while an existing uid keeps its Instance.
				this.uid.HistoryRef=value==null?null:(value as UpdateHistoryIdentifier).HistoryReference; 
			}
        }

		public virtual bool HasParent {get{return true;}}

        public virtual Type IdentityType { get { return typeof(LoanHistoryIdentifier); } }

		public virtual Type ParentIdentityType { get { return typeof(UpdateHistoryIdentifier); } }
		
        [Required]
        [AccessColumnSource("LoanReference")]
		public virtual SDK.CrossCutting.IIdentifier Loan {get;set;}		
		
        [AccessColumnSource("ProcessDate")]
        public virtual DateTime? ProcessDate { get; set; }
		
        [AccessColumnSource("Description")]
        public virtual String Description { get; set; }
			

		/// <summary>
		/// Lazy iterator: no check runs until the result is enumerated, and the UID result comes
		/// before EntityValidator's.
		/// </summary>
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
			LoanHistoryEntity result=new LoanHistoryEntity();

			result.ProcessDate = this.ProcessDate;
			result.Description = this.Description;

			// Loan goes through Entity.NestedClone instead of plain assignment. UID is not copied,
			// so the clone keeps its own new identifier.
			result.Loan = Entity.NestedClone<SDK.CrossCutting.IIdentifier>(result.Loan, this.Loan, true);

			return result;
		}

		public override int GetHashCode()
		{
			// Constants used to lessen likelihood of functionally different instances having the same hash code
			const int FirstPrime = 37;

			int hashCode=FirstPrime;
			
			Entity.Hash(ref hashCode, this.Loan);
			
			Entity.Hash(ref hashCode, this.ProcessDate);
			
			Entity.Hash(ref hashCode, this.Description);

			return hashCode;
		}
    }
}
