/*
 * Holds a loan type under a company parent: a description, non-negative Amount,
 * NormalDeductionRate and CustomReportOrder, and a P11D transfer flag. The constructor sets the
 * numeric fields to zero, so a new instance passes the range checks. Validate runs each
 * hand-written check only when the context's ShouldValidate accepts that property name, then adds
 * EntityValidator's results. Clone and GetHashCode use the five data properties and leave out UID
 * and Parent.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Empty class named by the MetadataType attribute below, so it adds no extra annotations.
    /// </summary>
    public class LoanTypeEntityMetadata
    {
    }

    [AccessTableSource("sgtbl_LoanType")]
    [MetadataType(typeof(LoanTypeEntityMetadata))]
    public class LoanTypeEntity : IDomainEntity
    {

		private LoanTypeIdentifier uid = new LoanTypeIdentifier();
		/// <summary>
		/// Created once and never replaced. Because the Parent setter does not store its value,
		/// Parent always returns this same CompanyIdentifier.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();

		public LoanTypeEntity()
		{
						this.Amount = 0;
			this.NormalDeductionRate = 0;
			this.TransferToP11D = false;
			this.CustomReportOrder = 0;

		}    

        public virtual SDK.CrossCutting.IIdentifier UID
        {
            get { return this.uid; }
            // Because of the cast, assigning any other IIdentifier type throws
            // InvalidCastException. Null is accepted and is then reported by Validate.
            set { this.uid = (LoanTypeIdentifier)value; }
        }

        public virtual SDK.CrossCutting.IParentIdentifier Parent
        {
            get { return this.parent; }
            // Ignores the assigned value and only makes sure uid is non-null.
            set 
			{ 
				if(this.uid==null)
				{
					this.uid = new LoanTypeIdentifier();
				}
			}
        }

		public virtual bool HasParent {get{return true;}}

        public virtual Type IdentityType { get { return typeof(LoanTypeIdentifier); } }

		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
		
        [StringLength(-1, MinimumLength=1, ErrorMessage="")]
        [AccessColumnSource("Description")]
        public virtual String Description { get; set; }
		
        [Range(typeof(Double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("Amount")]
        public virtual Double? Amount { get; set; }
		
        [Range(typeof(Double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("NDR")]
        public virtual Double? NormalDeductionRate { get; set; }
		
        [AccessColumnSource("TransferP11D")]
        public virtual Boolean TransferToP11D { get; set; }
		
        [Range(typeof(Int16), "0", "", ErrorMessage = "")]
        [AccessColumnSource("CustomReportOrder")]
        public virtual Int16? CustomReportOrder { get; set; }
			

		/// <summary>
		/// Results come lazily, in property order. Example: with a UID set and every name accepted,
		/// Description "" and Amount -5 yield "This field cannot be empty." and then "This field
		/// has a minimum value of 0.", followed by EntityValidator's results.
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

			if(validationContext.ShouldValidate("Description"))
			{
				// A null Description passes; only the empty string is rejected.
				if(this.Description!=null && this.Description==string.Empty)
				{
					yield return new ValidationResult(
									"This field cannot be empty.",
									"Description",
									this.UID,
									this.Parent);
				}
			}

			if(validationContext.ShouldValidate("Amount"))
			{
				// A null Amount skips the range check, and zero passes because only values below 0
				// fail.
				if(this.Amount!=null)
				{
					if(this.Amount < 0)
					{
						yield return new ValidationResult(
										string.Format("This field has a minimum value of {0}.", 0),
										"Amount",
										this.UID,
										this.Parent);
					}
				}
			}

			if(validationContext.ShouldValidate("NormalDeductionRate"))
			{
				if(this.NormalDeductionRate!=null)
				{
					if(this.NormalDeductionRate < 0)
					{
						yield return new ValidationResult(
										string.Format("This field has a minimum value of {0}.", 0),
										"NormalDeductionRate",
										this.UID,
										this.Parent);
					}
				}
			}

			if(validationContext.ShouldValidate("CustomReportOrder"))
			{
				if(this.CustomReportOrder!=null)
				{
					if(this.CustomReportOrder<0)
					{
						yield return new ValidationResult(
										string.Format("This field has a minimum value of {0}.", 0),
										"CustomReportOrder",
										this.UID,
										this.Parent);
					}
				}
			}

			foreach (var validationResult in EntityValidator.Validate(this, validationContext))
            {
                yield return validationResult;
            }
		}

		public virtual Object Clone()
		{
			// Each copied value, nulls included, overwrites the new instance's constructor
			// defaults. UID is not copied.
			LoanTypeEntity result=new LoanTypeEntity();

			result.Description = this.Description;
			result.Amount = this.Amount;
			result.NormalDeductionRate = this.NormalDeductionRate;
			result.TransferToP11D = this.TransferToP11D;
			result.CustomReportOrder = this.CustomReportOrder;


			return result;
		}

		public override int GetHashCode()
		{
			// Constants used to lessen likelihood of functionally different instances having the same hash code
			const int FirstPrime = 37;

			int hashCode=FirstPrime;
			
			Entity.Hash(ref hashCode, this.Description);
			
			Entity.Hash(ref hashCode, this.Amount);
			
			Entity.Hash(ref hashCode, this.NormalDeductionRate);
			
			Entity.Hash(ref hashCode, this.TransferToP11D);
			
			Entity.Hash(ref hashCode, this.CustomReportOrder);

			return hashCode;
		}
    }
}
