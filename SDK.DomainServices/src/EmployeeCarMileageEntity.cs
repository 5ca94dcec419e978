/*
 * Models one mileage record mapped to the table named in the class attribute, with its key held in
 * an EmployeeCarMileageIdentifier and its data in NoOfMiles and Narrative. It always reports a
 * car-details parent. Validate checks the key's CarRegn and then adds EntityValidator's results.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    [AccessTableSource("sgtbl_EmployeeCarMileage")]
    [MetadataType(typeof(EmployeeCarMileageEntityMetadata))]
    public class EmployeeCarMileageEntity : IDomainEntity
    {

        #region IDomainEntity Members

        EmployeeCarMileageIdentifier uid = new EmployeeCarMileageIdentifier();
        public virtual IIdentifier UID
        {
            get { return uid; }
            // Any other IIdentifier type makes this cast throw InvalidCastException, while null is
            // accepted and stored as is.
            set { uid = (EmployeeCarMileageIdentifier)value; }
        }

        EmployeeCarDetailsIdentifier parent = new EmployeeCarDetailsIdentifier();

        public virtual IParentIdentifier Parent
        {
            get
            {
                return parent;
            }
            // The setter stores the assigned value and also recreates uid when it is null.
            set
            {
                parent = (EmployeeCarDetailsIdentifier)value;
                if (uid == null)
                {
                    uid = new EmployeeCarMileageIdentifier();
                }

            }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(EmployeeCarMileageIdentifier);}
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(EmployeeCarDetailsIdentifier); }
        }
            
        /// <summary>
        /// This is an iterator, so none of these checks run until the caller enumerates the result;
        /// results come in order: UID, CarRegn, then whatever EntityValidator yields.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }

            // The path passed to ShouldValidate must match the one the context uses for this rule;
            // the null and empty checks share it and at most one fires.
            if (validationContext.ShouldValidate("(UID as EmployeeCarMileageIdentifier).CarRegn") && UID != null && ((UID as EmployeeCarMileageIdentifier)).CarRegn == null)
            {
                yield return new ValidationResult("This field cannot be null.", "(UID as EmployeeCarMileageIdentifier).CarRegn", UID, Parent);
            }
            if (validationContext.ShouldValidate("(UID as EmployeeCarMileageIdentifier).CarRegn") && UID != null && ((UID as EmployeeCarMileageIdentifier)).CarRegn != null && ((UID as EmployeeCarMileageIdentifier)).CarRegn == string.Empty)
            {
                yield return new ValidationResult("This field cannot be empty.", "(UID as EmployeeCarMileageIdentifier).CarRegn", UID, Parent);
            }


            foreach (var i in EntityValidator.Validate(this, validationContext))
            {
                yield return i;
            }
           

        }

        #endregion

		#region EmployeeCarMileageEntity Members
        /// <summary>
        /// NoOfMiles starts at zero and Narrative stays null.
        /// </summary>
        public EmployeeCarMileageEntity()
        {
			NoOfMiles = 0;
        }
        
			
        [AccessColumnSource("NoOfMiles")]
        public virtual int NoOfMiles
        {
            get;
            set;
        }
			
        [AccessColumnSource("Narrative")]
        public virtual string Narrative
        {
            get;
            set;
        }
		#endregion

		#region IEntity Members

        /// <summary>
        /// The copy carries only NoOfMiles and Narrative; its UID and Parent are the fresh default
        /// identifiers from the field initializers.
        /// </summary>
        public virtual object Clone()
        {
        	return new EmployeeCarMileageEntity
        		{
					NoOfMiles = this.NoOfMiles, 
					Narrative = this.Narrative, 
				};
        }

		/// <summary>
		/// Mixes only the two data values into a seed of 37, so the key fields held in UID do not
		/// affect the result.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;
			Entity.Hash(ref hash, NoOfMiles);
			Entity.Hash(ref hash, Narrative);

			return hash;
		}

		#endregion
	}
}
