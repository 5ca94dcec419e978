/*
 * Declares the employee entity from sgtbl_EmployeeDetails as the root of the hierarchy. It is
 * keyed by EmployeeIdentifier, reports no parent, and validates by checking the UID before
 * delegating to EntityValidator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class EmployeeEntityMetadata
    {
    }

    [AccessTableSource("sgtbl_EmployeeDetails")]
    [MetadataType(typeof(EmployeeEntityMetadata))]
    public partial class EmployeeEntity : IDomainEntity, IDomainEntityAccessLevel
  {
		private EmployeeIdentifier uid = new EmployeeIdentifier();

		public virtual IIdentifier UID
		{
			get { return this.uid; }
			set { uid = (EmployeeIdentifier)value; }
		}

		/// <summary>
		/// Reads always give null and writes are ignored, matching HasParent false and a null
		/// ParentIdentityType.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get { return null; }
			set { }
		}

		public virtual bool HasParent
		{
			get { return false; }
		}

		public virtual Type IdentityType
		{
			get { return typeof(EmployeeIdentifier); }
		}

		public virtual Type ParentIdentityType
		{
			get { return null; }
		}

		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				// Built without a parent argument, since this entity has none.
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID);
			}

			foreach (var result in EntityValidator.Validate<EmployeeEntity>(this, validationContext))
			{
				yield return result;
			}
		}
  }
}
