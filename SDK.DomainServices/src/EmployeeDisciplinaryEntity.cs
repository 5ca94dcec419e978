/*
 * Maps a disciplinary record of sgtbl_EmployeeDisciplinaryRecs, keyed by
 * EmployeeDisciplinaryIdentifier with the employee as parent. Parent is derived from the UID's
 * Reference on read and written back into it on set. Validate lazily checks the UID, then a
 * 32-character ceiling on Reason, ActionTaken and FollowUpAction, each only when the context asks
 * for that field, and finally appends EntityValidator's results. Clone and GetHashCode cover the
 * dated and text fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class EmployeeDisciplinaryEntityMetadata
    {
    }

    [AccessTableSource("sgtbl_EmployeeDisciplinaryRecs")]
    [MetadataType(typeof(EmployeeDisciplinaryEntityMetadata))]
    public class EmployeeDisciplinaryEntity : IDomainEntity, IDomainEntityAccessLevel
  {
		private EmployeeDisciplinaryIdentifier uid = new EmployeeDisciplinaryIdentifier();
		private EmployeeIdentifier parent = new EmployeeIdentifier();

		public virtual IIdentifier UID
		{
			get { return this.uid; }
			set { uid = (EmployeeDisciplinaryIdentifier)value; }
		}

		public virtual IParentIdentifier Parent
		{
			get
			{
				if (this.uid != null)
				{
					this.parent.Reference = this.uid.Reference;
					
				}

				return this.parent;
			}
			set
			{
				if (this.uid == null)
				{
					this.uid = new EmployeeDisciplinaryIdentifier();
				}
				// Only Reference moves, and the UID's Instance is kept. Null yields Reference 0,
				// and a value that is not an EmployeeIdentifier throws NullReferenceException.
				this.uid.Reference = value != null ? (value as EmployeeIdentifier).Reference : default(int);
			}
		}

		public virtual bool HasParent
		{
			get { return true; }
		}

		public virtual Type IdentityType
		{
			get { return typeof(EmployeeDisciplinaryIdentifier); }
		}

		public virtual Type ParentIdentityType
		{
			get { return typeof(EmployeeIdentifier); }
		}

		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}

			// Each text check is skipped unless ShouldValidate returns true for its property name,
			// and null or empty text never fails here. A 33-character Reason yields one result
			// naming Reason, with the message "This field has a maximum length of 32."; exactly 32
			// characters passes.
			if (validationContext.ShouldValidate("Reason"))
			{
				if (!string.IsNullOrEmpty(this.Reason))
				{
					if (this.Reason.Length > 32)
					{
						yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 32),
							 "Reason", this.UID, this.Parent);
					}
				}
			}
			if (validationContext.ShouldValidate("ActionTaken"))
			{
				if (!string.IsNullOrEmpty(this.ActionTaken))
				{
					if (this.ActionTaken.Length > 32)
					{
						yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 32),
							 "ActionTaken", this.UID, this.Parent);
					}
				}
			}
			if (validationContext.ShouldValidate("FollowUpAction"))
			{
				if (!string.IsNullOrEmpty(this.FollowUpAction))
				{
					if (this.FollowUpAction.Length > 32)
					{
						yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 32),
							 "FollowUpAction", this.UID, this.Parent);
					}
				}
			}

			// Runs after the explicit checks, so the hand-written results come first in the
			// sequence.
			foreach (var result in EntityValidator.Validate<EmployeeDisciplinaryEntity>(this, validationContext))
			{
				yield return result;
			}
		}

		public virtual Nullable<short> AccessLevel { get; set; }

		public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }

		[AccessColumnSource("EffectiveFrom")]
		public virtual Nullable<DateTime> EffectiveFrom { get; set; }

		[AccessColumnSource("EndDate")]
		public virtual Nullable<DateTime> EndDate { get; set; }

		[Required]
		[StringLength(32, MinimumLength = -1, ErrorMessage = "Reason is required")]
		[AccessColumnSource("Reason")]
		public virtual string Reason { get; set; }

		[StringLength(32, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("ActionTaken")]
		public virtual string ActionTaken { get; set; }

		[StringLength(32, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("FollowUpAction")]
		public virtual string FollowUpAction { get; set; }

		/// <summary>
		/// Notes has no length check in this class.
		/// </summary>
		[AccessColumnSource("Notes")]
		public virtual string Notes { get; set; }

		public virtual object Clone()
		{
			// Only the six column values are copied; the copy's key, parent, AccessLevel and
			// PaymentPeriod are fresh defaults.
			return new EmployeeDisciplinaryEntity
			{
				EffectiveFrom = this.EffectiveFrom,
				EndDate = this.EndDate,
				Reason = this.Reason,
				ActionTaken = this.ActionTaken,
				FollowUpAction = this.FollowUpAction,
				Notes = this.Notes,

			};
		}

		

		public override int GetHashCode()
		{
			int hash = 37;

			Entity.Hash(ref hash, EffectiveFrom);
			Entity.Hash(ref hash, EndDate);
			Entity.Hash(ref hash, Reason);
			Entity.Hash(ref hash, ActionTaken);
			Entity.Hash(ref hash, FollowUpAction);
			Entity.Hash(ref hash, Notes);

			return hash;
		}

	
    }
}
