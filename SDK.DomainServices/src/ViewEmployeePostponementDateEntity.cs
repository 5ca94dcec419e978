/*
 * Maps one row of the view_employeepostponementdate source to an entity holding a nullable
 * postponement expiry date. It is keyed by a ViewEmployeePostponementDateIdentifier and names
 * CompanyIdentifier as its parent type. Both key fields start as new default instances, so UID is
 * non-null unless it is set to null. Validate checks that case first and then passes on the
 * EntityValidator results.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel.DataAnnotations;

using SDK.CrossCutting;

using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices
{
	/// <summary>Provides information about EmployeePostponementDateEntity.</summary>
	[AccessTableSource("view_employeepostponementdate")]
	[MetadataType(typeof(ViewEmployeePostponementDateEntityMetadata))]
    public class ViewEmployeePostponementDateEntity : IDomainEntity
    {
        #region Public Properties

        public virtual IIdentifier UID
        {
            get { return uid; }
            // The cast throws InvalidCastException for an IIdentifier of another type, and a null
            // value is stored as null, which Validate then reports.
            set { uid = (ViewEmployeePostponementDateIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            get { return parent; }
            set 
            { 
                uid = uid ?? new ViewEmployeePostponementDateIdentifier();
            }
        }

        public virtual bool HasParent { get { return true; } }

        public virtual Type IdentityType { get { return typeof(ViewEmployeePostponementDateIdentifier); } }

        public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                // Yielding does not end the enumeration, so the EntityValidator results still
                // follow this error.
                yield return new ValidationResult("This entity must have a UID.", nameof(this.UID), this.UID, this.Parent);
            }
            
		    foreach (var result in EntityValidator.Validate(this, validationContext))
		    {
		        yield return result;
		    }
        }

        #endregion

        #region Fields

        private ViewEmployeePostponementDateIdentifier uid = new ViewEmployeePostponementDateIdentifier();

        private CompanyIdentifier parent = new CompanyIdentifier();

        #endregion

        #region Properties

        [AccessColumnSource("PostponementExpiryDate")]
		public virtual DateTime? PostponementExpiryDate { get; set; }

		#endregion

        #region Object Overrides

        public virtual object Clone()
        {
            // Only the expiry date is copied; the clone's identifier and parent come fresh from
            // the field initializers.
            return new ViewEmployeePostponementDateEntity { PostponementExpiryDate = this.PostponementExpiryDate };
        }

	    public override int GetHashCode()
	    {
		    int h = 37;
			
		    // Starting from 37, only the expiry date is folded in, so entities with different keys
		    // but equal dates hash alike.
		    Entity.Hash(ref h, this.PostponementExpiryDate);
		
		    return h;
	    }

        #endregion
    }
}
