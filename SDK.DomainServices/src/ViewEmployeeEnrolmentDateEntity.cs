/*
 * Holds a single nullable enrolment date, mapped to a named column, for one row of an
 * enrolment-date source whose parent is a company. The cast in the UID setter rejects other
 * identifier types, and Validate reports a null UID before EntityValidator's results. Clone and
 * GetHashCode read only EnrolmentDate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	/// <summary/>
	public class ViewEmployeeEnrolmentDateEntityMetadata
	{
	}

	/// <summary/>
	[AccessTableSource("view_employeeenrolmentdate")]
	[MetadataType(typeof(ViewEmployeeEnrolmentDateEntityMetadata))]
	public class ViewEmployeeEnrolmentDateEntity : IDomainEntity, ICloneable
    {
        private ViewEmployeeEnrolmentDateIdentifier uid = new ViewEmployeeEnrolmentDateIdentifier();

        /// <summary/>
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			// Null passes this cast, and any other IIdentifier type throws InvalidCastException.
			set { this.uid = (ViewEmployeeEnrolmentDateIdentifier)value; }
		}

		private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary/>
		public virtual IParentIdentifier Parent
		{
			get { return this.parent; }
			set
			{
				if (this.uid == null)
				{
					this.uid = new ViewEmployeeEnrolmentDateIdentifier();
				}
			}
		}

        /// <summary/>
		public virtual bool HasParent
		{
			get
			{
				return true;
			}
		}

		/// <summary/>
		public virtual Type IdentityType
		{
			get
			{
				return typeof(ViewEmployeeEnrolmentDateIdentifier);
			}
		}

		/// <summary/>
		public virtual Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}

		#region Validation rules
		/// <summary/>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// A null UID yields this error and the loop below still runs, because yielding does
			// not end the iterator.
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, Parent);
			}

			foreach (var err in EntityValidator.Validate(this, validationContext))
			{
				yield return err;
			}
		}
		#endregion Validation rules



		/// <summary/> 
		public ViewEmployeeEnrolmentDateEntity()
		{
		}


		/// <summary/>
		[AccessColumnSource("EnrolmentDate")]
		public virtual DateTime? EnrolmentDate { get; set; }
		
		/// <inheritdoc/>
        public virtual object Clone()
		{
			// A null EnrolmentDate is copied as null, and the copy's uid and parent are new
			// objects from its field initialisers.
			return new ViewEmployeeEnrolmentDateEntity()
			{
				EnrolmentDate = this.EnrolmentDate,
			};
		}

		/// <inheritdoc/>
		public override int GetHashCode()
		{
			int hash = 37;
			// Two entities with no date produce the same hash whatever their UIDs, since only 37
			// and EnrolmentDate go into it.
			Entity.Hash(ref hash, this.EnrolmentDate);
			return hash;
		}
	}
}
