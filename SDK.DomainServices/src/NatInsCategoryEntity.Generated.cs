/*
 * Holds a category record under a company parent, keyed by a NatInsCategoryIdentifier's
 * NICatReference. It has required NICategory, CompareCat and NIDisplayLetter strings, an optional
 * CategoryDescription and three flags. Validate repeats the attribute limits as explicit checks,
 * each gated by ShouldValidate on a property name, and yields results in a fixed order before
 * EntityValidator's. The null, empty and minimum-length checks overlap, so one bad value can yield
 * several results. Clone and GetHashCode use the seven data properties only.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class NatInsCategoryEntityMetadata
    {
    }

    [AccessTableSource("sgtbl_NatInsCategory")]
    [MetadataType(typeof(NatInsCategoryEntityMetadata))]
    public class NatInsCategoryEntity : IDomainEntity
    {

		/// <summary>
		/// NICatReference starts at 0, which passes the 0 to 99 range checks in Validate.
		/// </summary>
		private NatInsCategoryIdentifier uid = new NatInsCategoryIdentifier();
		private CompanyIdentifier parent = new CompanyIdentifier();

		public NatInsCategoryEntity()
		{
						// Only ConOutFlag is set here. COMP and COSR keep the bool default false
						// and the strings stay null, so a new instance fails the required-field
						// checks.
						this.ConOutFlag = false;

		}    

        public virtual SDK.CrossCutting.IIdentifier UID
        {
            get { return this.uid; }
            set { this.uid = (NatInsCategoryIdentifier)value; }
        }

        public virtual SDK.CrossCutting.IParentIdentifier Parent
        {
            get { return this.parent; }
            set 
			{ 
				if(this.uid==null)
				{
					this.uid = new NatInsCategoryIdentifier();
				}
			}
        }

		public virtual bool HasParent {get{return true;}}

        public virtual Type IdentityType { get { return typeof(NatInsCategoryIdentifier); } }

		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

        /// <summary>
        /// The 1 to 50 length here matches the explicit checks in Validate.
        /// </summary>
        [Required]
        [StringLength(50, MinimumLength=1, ErrorMessage="")]
        [AccessColumnSource("NICategory")]
        public virtual String NICategory { get; set; }
		
        [AccessColumnSource("ConOutFlag")]
        public virtual Boolean ConOutFlag { get; set; }
		
        [StringLength(70, MinimumLength=1, ErrorMessage="")]
        [AccessColumnSource("CategoryDescription")]
        public virtual String CategoryDescription { get; set; }
		
        /// <summary>
        /// CompareCat and NIDisplayLetter must be exactly one character: the checks below reject
        /// null, empty and anything longer than 1.
        /// </summary>
        [Required]
        [StringLength(1, MinimumLength=1, ErrorMessage="")]
        [AccessColumnSource("CompareCat")]
        public virtual String CompareCat { get; set; }
		
        [AccessColumnSource("COMP")]
        public virtual Boolean COMP { get; set; }
		
        [AccessColumnSource("COSR")]
        public virtual Boolean COSR { get; set; }
		
        [Required]
        [StringLength(1, MinimumLength=1, ErrorMessage="")]
        [AccessColumnSource("NIDisplayLetter")]
        public virtual String NIDisplayLetter { get; set; }
			

		/// <summary>
		/// Lazy iterator whose results come in code order. Example: a new entity with every name
		/// accepted yields "cannot be null" and "minimum length of 1" for NICategory, then the same
		/// two for CompareCat and for NIDisplayLetter, six in all, before EntityValidator's
		/// results.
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

			// Both range checks use this same path-style key, so ShouldValidate turns them on or
			// off together.
			if(validationContext.ShouldValidate("(UID as NatInsCategoryIdentifier).NICatReference"))
			{
				// The UID setter accepts only NatInsCategoryIdentifier or null, so after the null
				// test this cast succeeds.
				if(this.UID != null && ((NatInsCategoryIdentifier)this.UID)!=null)
				{
					// Example: NICatReference -1 yields "minimum value of 0" here, and 100 yields
					// "maximum value of 99" in the next block; 0 and 99 both pass.
					if(((NatInsCategoryIdentifier)this.UID).NICatReference < 0)
					{
						yield return new ValidationResult(
										string.Format("This field has a minimum value of {0}.", 0),
										"NICatReference",
										this.UID,
										this.Parent);
					}
				}
			}

			if(validationContext.ShouldValidate("(UID as NatInsCategoryIdentifier).NICatReference"))
			{
				if(this.UID != null && ((NatInsCategoryIdentifier)this.UID)!=null)
				{
					if(((NatInsCategoryIdentifier)this.UID).NICatReference > 99)
					{
						yield return new ValidationResult(
										string.Format("This field has a maximum value of {0}.", 99),
										"NICatReference",
										this.UID,
										this.Parent);
					}
				}
			}

			if(validationContext.ShouldValidate("NICategory"))
			{
				// Null yields this result and also, through IsNullOrEmpty, the minimum-length
				// result two blocks down.
				if(this.NICategory==null)
				{
					yield return new ValidationResult(
									"This field cannot be null.",
									"NICategory",
									this.UID,
									this.Parent);
				}
			}

			if(validationContext.ShouldValidate("NICategory"))
			{
				// The empty string yields this result and also the minimum-length result below, so
				// "" produces two.
				if(this.NICategory!=null && this.NICategory==string.Empty)
				{
					yield return new ValidationResult(
									"This field cannot be empty.",
									"NICategory",
									this.UID,
									this.Parent);
				}
			}

			if(validationContext.ShouldValidate("NICategory"))
			{
				// Fires for null or the empty string.
				if(string.IsNullOrEmpty(this.NICategory) || this.NICategory.Length < 1)
				{
					yield return new ValidationResult(
									string.Format("This field has a minimum length of {0}.", 1),
									"NICategory",
									this.UID,
									this.Parent);
				}
			}

			if(validationContext.ShouldValidate("NICategory"))
			{
				// A 51-character value yields "maximum length of 50"; null and empty skip this
				// check.
				if(!string.IsNullOrEmpty(this.NICategory) && this.NICategory.Length > 50)
				{
					yield return new ValidationResult(
									string.Format("This field has a maximum length of {0}.", 50),
									"NICategory",
									this.UID,
									this.Parent);
				}
			}

			if(validationContext.ShouldValidate("CategoryDescription"))
			{
				// A null CategoryDescription passes every check, so the field is optional; only ""
				// or more than 70 characters is reported.
				if(this.CategoryDescription!=null && this.CategoryDescription==string.Empty)
				{
					yield return new ValidationResult(
									"This field cannot be empty.",
									"CategoryDescription",
									this.UID,
									this.Parent);
				}
			}

			if(validationContext.ShouldValidate("CategoryDescription"))
			{
				if(!string.IsNullOrEmpty(this.CategoryDescription) && this.CategoryDescription.Length > 70)
				{
					yield return new ValidationResult(
									string.Format("This field has a maximum length of {0}.", 70),
									"CategoryDescription",
									this.UID,
									this.Parent);
				}
			}

			if(validationContext.ShouldValidate("CompareCat"))
			{
				if(this.CompareCat==null)
				{
					yield return new ValidationResult(
									"This field cannot be null.",
									"CompareCat",
									this.UID,
									this.Parent);
				}
			}

			if(validationContext.ShouldValidate("CompareCat"))
			{
				if(this.CompareCat!=null && this.CompareCat==string.Empty)
				{
					yield return new ValidationResult(
									"This field cannot be empty.",
									"CompareCat",
									this.UID,
									this.Parent);
				}
			}

			if(validationContext.ShouldValidate("CompareCat"))
			{
				if(string.IsNullOrEmpty(this.CompareCat) || this.CompareCat.Length < 1)
				{
					yield return new ValidationResult(
									string.Format("This field has a minimum length of {0}.", 1),
									"CompareCat",
									this.UID,
									this.Parent);
				}
			}

			if(validationContext.ShouldValidate("CompareCat"))
			{
				// Example: "AB" has length 2 and yields "maximum length of 1", while "A" passes
				// all four CompareCat checks.
				if(!string.IsNullOrEmpty(this.CompareCat) && this.CompareCat.Length > 1)
				{
					yield return new ValidationResult(
									string.Format("This field has a maximum length of {0}.", 1),
									"CompareCat",
									this.UID,
									this.Parent);
				}
			}

			if(validationContext.ShouldValidate("NIDisplayLetter"))
			{
				if(this.NIDisplayLetter==null)
				{
					yield return new ValidationResult(
									"This field cannot be null.",
									"NIDisplayLetter",
									this.UID,
									this.Parent);
				}
			}

			if(validationContext.ShouldValidate("NIDisplayLetter"))
			{
				if(this.NIDisplayLetter!=null && this.NIDisplayLetter==string.Empty)
				{
					yield return new ValidationResult(
									"This field cannot be empty.",
									"NIDisplayLetter",
									this.UID,
									this.Parent);
				}
			}

			if(validationContext.ShouldValidate("NIDisplayLetter"))
			{
				if(string.IsNullOrEmpty(this.NIDisplayLetter) || this.NIDisplayLetter.Length < 1)
				{
					yield return new ValidationResult(
									string.Format("This field has a minimum length of {0}.", 1),
									"NIDisplayLetter",
									this.UID,
									this.Parent);
				}
			}

			if(validationContext.ShouldValidate("NIDisplayLetter"))
			{
				// Same four-step pattern as CompareCat: null gives two results, "" gives two, and
				// two or more characters gives one.
				if(!string.IsNullOrEmpty(this.NIDisplayLetter) && this.NIDisplayLetter.Length > 1)
				{
					yield return new ValidationResult(
									string.Format("This field has a maximum length of {0}.", 1),
									"NIDisplayLetter",
									this.UID,
									this.Parent);
				}
			}

			foreach (var validationResult in EntityValidator.Validate(this, validationContext))
            {
                yield return validationResult;
            }
		}

		public virtual Object Clone()
		{
			// The copy keeps its own fresh identifier, so its NICatReference is 0 whatever this
			// UID holds.
			NatInsCategoryEntity result=new NatInsCategoryEntity();

			result.NICategory = this.NICategory;
			result.ConOutFlag = this.ConOutFlag;
			result.CategoryDescription = this.CategoryDescription;
			result.CompareCat = this.CompareCat;
			result.COMP = this.COMP;
			result.COSR = this.COSR;
			result.NIDisplayLetter = this.NIDisplayLetter;


			return result;
		}

		/// <summary>
		/// UID is not an input, so entities that differ only in NICatReference feed identical
		/// values to Entity.Hash.
		/// </summary>
		public override int GetHashCode()
		{
			// Constants used to lessen likelihood of functionally different instances having the same hash code
			const int FirstPrime = 37;

			int hashCode=FirstPrime;
			
			Entity.Hash(ref hashCode, this.NICategory);
			
			Entity.Hash(ref hashCode, this.ConOutFlag);
			
			Entity.Hash(ref hashCode, this.CategoryDescription);
			
			Entity.Hash(ref hashCode, this.CompareCat);
			
			Entity.Hash(ref hashCode, this.COMP);
			
			Entity.Hash(ref hashCode, this.COSR);
			
			Entity.Hash(ref hashCode, this.NIDisplayLetter);

			return hashCode;
		}
    }
}
