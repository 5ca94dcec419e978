/*
 * Holds the year-to-date total ValueTD of one deduction, read from sgtbl_EmployeeDeductionYTDs and
 * keyed by an EmployeeDeductionYTDIdentifier whose parent is the deduction key. The cached parent
 * object is refreshed from the UID on each read. Validate lazily adds a UID check before
 * EntityValidator's results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class EmployeeDeductionYTDEntityMetadata
    {
    }

    [AccessTableSource("sgtbl_EmployeeDeductionYTDs")]
    [MetadataType(typeof(EmployeeDeductionYTDEntityMetadata))]
    public class EmployeeDeductionYTDEntity : IDomainEntity
  {
		/// <summary>
		/// The UID has one more key part than the parent, EndOfTaxYear, and that part is never
		/// copied to or from parent.
		/// </summary>
		private EmployeeDeductionYTDIdentifier uid = new EmployeeDeductionYTDIdentifier();
		private EmployeeDeductionIdentifier parent = new EmployeeDeductionIdentifier();

		public virtual IIdentifier UID
		{
			get { return this.uid; }
			set { uid = (EmployeeDeductionYTDIdentifier)value; }
		}

		/// <summary>
		/// Reading fills Instance, Reference and DeductionType of the cached parent from the UID.
		/// Setting copies only Instance into the UID.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get
			{
				if (this.uid != null)
				{
					this.parent.Instance = this.uid.Instance;
					this.parent.Reference = this.uid.Reference;
					this.parent.DeductionType = this.uid.DeductionType;
					
				}

				return this.parent;
			}
			set
			{
				if (this.uid == null)
				{
					this.uid = new EmployeeDeductionYTDIdentifier();
				}
				// Example: assigning a parent with Reference 5 and Instance 2 sets only the UID's
				// Instance to 2 and leaves its Reference and DeductionType untouched. Null sets
				// Instance to 0.
				this.uid.Instance = value != null ? (value as EmployeeDeductionIdentifier).Instance : default(short);
			}
		}

		public virtual bool HasParent
		{
			get { return true; }
		}

		public virtual Type IdentityType
		{
			get { return typeof(EmployeeDeductionYTDIdentifier); }
		}

		public virtual Type ParentIdentityType
		{
			get { return typeof(EmployeeDeductionIdentifier); }
		}

		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}

			foreach (var result in EntityValidator.Validate<EmployeeDeductionYTDEntity>(this, validationContext))
			{
				yield return result;
			}
		}

    public EmployeeDeductionYTDEntity()
    {
      // A new total starts at 0, not null.
      this.ValueTD = 0;
    }
    [AccessColumnSource("ValueTD")]
    public virtual Nullable<double> ValueTD { get; set; }

    public virtual object Clone()
    {
      return new EmployeeDeductionYTDEntity
      {
        ValueTD = this.ValueTD
      };
    }

    public override int GetHashCode()
    {
      int hash = 37;

      Entity.Hash(ref hash, this.ValueTD);

      return hash;
    }
  }
}
