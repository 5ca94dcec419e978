/*
 * Maps a row of sgtbl_Activity whose whole key lives in an ActivityIdentifier, and the entity has
 * no column properties of its own. Validate is a lazy iterator. It first reports a missing UID,
 * then runs null and empty checks on the key's MachineName and UserName and a null check on
 * OsUserName. Each of those checks is gated by the context's ShouldValidate on a path string.
 * Finally it passes through every result from EntityValidator.Validate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	[AccessTableSource("sgtbl_Activity")]
	[MetadataType(typeof(ActivityEntityMetadata))]
	public class ActivityEntity : IDomainEntity
	{
		#region Private member variables

		/// <summary>
		/// Starts as an empty key, so UID stays non-null until something assigns null to it.
		/// </summary>
		private ActivityIdentifier uid = new ActivityIdentifier();
		private CompanyIdentifier parent = new CompanyIdentifier();

		#endregion

		#region Public constructors

		public ActivityEntity()
		{
		}

		#endregion

		#region Public overridden properties

		public virtual IIdentifier UID
		{
			get { return this.uid; }
			// The cast throws InvalidCastException for any other IIdentifier type. Null passes the
			// cast and leaves uid null, which Validate then reports.
			set { this.uid = (ActivityIdentifier)value; }
		}

		public virtual IParentIdentifier Parent
		{
			get { return this.parent; }
			set
			{
				if (this.uid == null)
					this.uid = new ActivityIdentifier();
			}
		}

		public virtual bool HasParent
		{
			get { return false; }
		}

		public virtual Type IdentityType
		{
			get { return typeof(ActivityIdentifier); }
		}

		public virtual Type ParentIdentityType
		{
			get { return typeof(CompanyIdentifier); }
		}

		#endregion

		#region IEntity Members

		/// <summary>
		/// Nothing runs until the result is enumerated. validationContext must be non-null, because
		/// the first ShouldValidate call dereferences it even when UID is null.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(
			IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult(
					"This entity must have a UID.",
					"UID", this.UID, this.Parent);
			}

			// The null and empty checks are separate, so each value yields at most one result:
			// null gives only "cannot be null", "" gives only "cannot be empty", and a value such
			// as " " passes both.
			if (validationContext.ShouldValidate("(UID as ActivityIdentifier).MachineName"))
			{
				if (this.UID != null && (this.UID as ActivityIdentifier).MachineName == null)
				{
					yield return new ValidationResult(
						"This field cannot be null.",
						"(UID as ActivityIdentifier).MachineName", this.UID, this.Parent);
				}
			}

			if (validationContext.ShouldValidate("(UID as ActivityIdentifier).MachineName"))
			{
				if (this.UID != null &&
					(this.UID as ActivityIdentifier).MachineName != null &&
					(this.UID as ActivityIdentifier).MachineName == string.Empty)
				{
					yield return new ValidationResult(
						"This field cannot be empty.",
						"(UID as ActivityIdentifier).MachineName", this.UID, this.Parent);
				}
			}

			if (validationContext.ShouldValidate("(UID as ActivityIdentifier).UserName"))
			{
				if (this.UID != null && (this.UID as ActivityIdentifier).UserName == null)
				{
					yield return new ValidationResult(
						"This field cannot be null.",
						"(UID as ActivityIdentifier).UserName", this.UID, this.Parent);
				}
			}

			if (validationContext.ShouldValidate("(UID as ActivityIdentifier).UserName"))
			{
				if (this.UID != null &&
					(this.UID as ActivityIdentifier).UserName != null &&
					(this.UID as ActivityIdentifier).UserName == string.Empty)
				{
					yield return new ValidationResult(
						"This field cannot be empty.",
						"(UID as ActivityIdentifier).UserName", this.UID, this.Parent);
				}
			}


			// OsUserName gets only a null check, so an empty string passes here.
			if (validationContext.ShouldValidate("(UID as ActivityIdentifier).OsUserName"))
			{
				if (this.UID != null && (this.UID as ActivityIdentifier).OsUserName == null)
				{
					yield return new ValidationResult(
						"This field cannot be null.",
						"(UID as ActivityIdentifier).OsUserName", this.UID, this.Parent);
				}
			}


			// Generic validation runs after the hand-written checks, so its results always follow
			// theirs in the sequence.
			foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
				yield return result;

		}

		#endregion

		public virtual object Clone()
		{
			return new ActivityEntity();
		}

		public override int GetHashCode()
		{
			int hash = 37;
			return hash;
		}
	}

}
