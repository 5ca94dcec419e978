/*
 * Holds one department row, a reference string and a name string, keyed by an identifier with no
 * identifying properties and tied to a company identifier as parent. The uid and parent fields
 * exist from construction and are reached through UID and Parent. Validate checks the UID and then
 * passes the entity to the shared validator. Clone and GetHashCode use only the two column values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	/// <summary>
	/// Metadata class for <see cref="ViewSelectedDepartmentsEntity"/>.
	/// </summary>s
	public class ViewSelectedDepartmentsEntityMetadata
	{

	}

	/// <summary>
	/// The attributes tie the class to the view_selecteddepartments source and to the empty
	/// metadata class above.
	/// </summary>
	[AccessTableSource("view_selecteddepartments")]
	[MetadataType(typeof(ViewSelectedDepartmentsEntityMetadata))]
    public class ViewSelectedDepartmentsEntity : IDomainEntity
    {
        #region Construction and Finalisation

        public ViewSelectedDepartmentsEntity()
        {
        }

        #endregion //Construction and Finalisation

        #region Columns

        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("DepartmentReference")]
        public virtual String DepartmentReference { get; set; }
        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [AccessColumnSource("DepartmentName")]
        public virtual String DepartmentName { get; set; }
        #endregion //Columns

        #region Indentifier and Parent
        /// <summary>
        /// Made with the entity, so UID stays non-null until someone assigns null through its
        /// setter.
        /// </summary>
        private ViewSelectedDepartmentsIdentifier uid = new ViewSelectedDepartmentsIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual IIdentifier UID
        {
            get
            {
                return uid;
            }
            set
            {
                // Null passes this cast unchanged; a different identifier class throws
                // InvalidCastException.
                uid = (ViewSelectedDepartmentsIdentifier)value;
            }
        }

        public virtual IParentIdentifier Parent
        {
            get
            {
                return parent;
            }
            set
            {
                if (uid == null) uid = new ViewSelectedDepartmentsIdentifier();
            }
        }
        public virtual Boolean HasParent
        {
            get
            {
                return true;
            }
        }

        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewSelectedDepartmentsIdentifier);
            }
        }

        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }

        #endregion //Indentifier and Parent

        #region IValidatableObject Implementation
        /// <summary>
        /// Yields lazily: when UID is null, its message comes before everything the shared
        /// validator reports.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        #endregion // IValidatableObject Implementation

        #region IEntity Implementation

        public virtual object Clone()
        {
            // Only DepartmentReference and DepartmentName are copied; the copy builds its own uid
            // and parent.
            return new ViewSelectedDepartmentsEntity
            {
                DepartmentReference = this.DepartmentReference,
                DepartmentName = this.DepartmentName,
            };
        }

        public override int GetHashCode()
        {
            // Folds the reference and then the name into the seed 37 by reference, leaving the
            // identifier and parent out.
            int hash = 37;
            Entity.Hash(ref hash, this.DepartmentReference);
            Entity.Hash(ref hash, this.DepartmentName);

            return hash;
        }
        #endregion // IEntity Implementation
    }
}
