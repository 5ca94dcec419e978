/*
 * Maps a row of sgtbl_AdditionalHoliday, keyed by an AdditionalHolidayIdentifier whose
 * HolReference also links the row to a holiday scheme. Reading Parent copies HolReference from the
 * key into the parent identifier, and setting Parent copies it back, so the key is the one place
 * the link is stored. Validate reports a missing UID and a negative ServicePeriod, then appends
 * EntityValidator's results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices
{
	public class AdditionalHolidayEntityMetadata
	{
	 
	}

	[AccessTableSource("sgtbl_AdditionalHoliday")]
	[MetadataType(typeof(AdditionalHolidayEntityMetadata))]
	public class AdditionalHolidayEntity : IDomainEntity
	{ 
		#region Private member variables

		private AdditionalHolidayIdentifier uid = new AdditionalHolidayIdentifier();
		private HolidaySchemeIdentifier parent = new HolidaySchemeIdentifier();

		#endregion

		#region Public constructors

		public AdditionalHolidayEntity()
		{
			// A new entity starts with 0 units rather than null.
			this.AdditionalUnits = 0;
		}

		#endregion

		#region Public overridden properties

		public virtual IIdentifier UID
		{
			get { return this.uid; }
			set { this.uid = (AdditionalHolidayIdentifier)value; }
		}

		public virtual IParentIdentifier Parent
		{
			// Returns the same parent instance on every read, refreshed from the key. If uid is
			// null, the parent keeps its last HolReference.
			get
			{
				if (this.uid != null)
					this.parent.HolReference = this.uid.HolReference;

				return this.parent;
			}
			set
			{
				if (this.uid == null)
					this.uid = new AdditionalHolidayIdentifier();

				// Only HolReference is taken from value. A scheme with HolReference 5 sets the
				// key's HolReference to 5, and null sets it to 0. A non-null value of another type
				// makes the as-cast null and throws NullReferenceException.
				this.uid.HolReference = value != null ? (value as HolidaySchemeIdentifier).HolReference : (short)0;
			}
		}

		public virtual bool HasParent
		{
			get { return true; }
		}

		public virtual Type IdentityType
		{
			get { return typeof(AdditionalHolidayIdentifier); }
		}

		public virtual Type ParentIdentityType
		{
			get { return typeof(HolidaySchemeIdentifier); }
		}

		#endregion

		#region IEntity Members

		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult(
					"This entity must have a UID.",
					"UID", this.UID, this.Parent);
			}

			if (validationContext.ShouldValidate("(UID as AdditionalHolidayIdentifier).ServicePeriod"))
			{
				// A ServicePeriod of -1 yields "This field has a minimum value of 0." under the
				// member name "ServicePeriod", while the gate uses the full path string.
				if (this.UID != null && (this.UID as AdditionalHolidayIdentifier).ServicePeriod < (short)0)
				{
					yield return new ValidationResult(
						string.Format("This field has a minimum value of {0}.", (short)0),
						"ServicePeriod", this.UID, this.Parent);
				}
			}


			foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
				yield return result;
		}

		#endregion

		#region Public properties

		[AccessColumnSource("AdditionalUnits")]
		public virtual double? AdditionalUnits
		{
			get;
			set;
		}

		#endregion

		public virtual object Clone()
		{
			return new AdditionalHolidayEntity
			{

				AdditionalUnits = this.AdditionalUnits,

			};
		}


		public override int GetHashCode()
		{
			int hash = 37;

			Entity.Hash(ref hash, this.AdditionalUnits);

			return hash;
		}

	}
}
