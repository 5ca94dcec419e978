/*
 * Holds a mail item under a company parent: a received date, a subject and a nullable State that
 * the constructor sets to 0. Validate reports a missing UID and then passes on EntityValidator's
 * results. Clone and GetHashCode cover the three data properties, not the identifier or the
 * parent.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class MailItemEntityMetadata
    {
    }

    [AccessTableSource("sgtbl_MailItems")]
    [MetadataType(typeof(MailItemEntityMetadata))]
    public class MailItemEntity : IDomainEntity
    {

		private MailItemIdentifier uid = new MailItemIdentifier();
		private CompanyIdentifier parent = new CompanyIdentifier();

		public MailItemEntity()
		{
						this.State = 0;

		}    

        public virtual SDK.CrossCutting.IIdentifier UID
        {
            get { return this.uid; }
            set { this.uid = (MailItemIdentifier)value; }
        }

        /// <summary>
        /// The getter returns the fixed CompanyIdentifier created with the entity. The setter
        /// ignores its value and only recreates uid when it is null.
        /// </summary>
        public virtual SDK.CrossCutting.IParentIdentifier Parent
        {
            get { return this.parent; }
            set 
			{ 
				if(this.uid==null)
				{
					this.uid = new MailItemIdentifier();
				}
			}
        }

		public virtual bool HasParent {get{return true;}}

        public virtual Type IdentityType { get { return typeof(MailItemIdentifier); } }

		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
		
        [AccessColumnSource("DateReceived")]
        public virtual DateTime? DateReceived { get; set; }
		
        [AccessColumnSource("Subject")]
        public virtual String Subject { get; set; }
		
        [AccessColumnSource("State")]
        public virtual Int32? State { get; set; }
			

		/// <summary>
		/// Iterator: nothing runs until it is enumerated, and a null UID still lets
		/// EntityValidator's results follow.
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
			// The constructor sets State to 0, but the copy then takes this State, including null.
			MailItemEntity result=new MailItemEntity();

			result.DateReceived = this.DateReceived;
			result.Subject = this.Subject;
			result.State = this.State;


			return result;
		}

		/// <summary>
		/// UID is not an input, so entities with equal data but different identifiers feed
		/// identical values to Entity.Hash.
		/// </summary>
		public override int GetHashCode()
		{
			// Constants used to lessen likelihood of functionally different instances having the same hash code
			const int FirstPrime = 37;

			int hashCode=FirstPrime;
			
			Entity.Hash(ref hashCode, this.DateReceived);
			
			Entity.Hash(ref hashCode, this.Subject);
			
			Entity.Hash(ref hashCode, this.State);

			return hashCode;
		}
    }
}
