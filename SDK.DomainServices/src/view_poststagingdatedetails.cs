/*
 * Declares an empty metadata class and an entity for the view_poststagingdatedetails source. The
 * entity holds a staging date, two text fields and an AllDone flag under a CompanyIdentifier
 * parent. Its identifier type has no key, so the UIDs of any two entities compare equal and share
 * one hash. Validate reports a null UID first and then streams the EntityValidator results. Clone
 * and GetHashCode use only the four column values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using LinqSpecs;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;






namespace SDK.DomainServices
{
	public class ViewPostStagingDateDetailsEntityMetadata
	{
	}

	/// <summary>
	/// The MetadataType attribute points at the empty class above, so it adds no member
	/// annotations.
	/// </summary>
	[MetadataType(typeof(ViewPostStagingDateDetailsEntityMetadata))]
	[AccessTableSource("view_poststagingdatedetails")]
	public class ViewPostStagingDateDetailsEntity : IDomainEntity
	{
		/// <summary>
		/// AllDone is a non-nullable bool, so it always has a value; both strings and the date
		/// start as null.
		/// </summary>
		public ViewPostStagingDateDetailsEntity()
		{
			this.AllDone = false;

        }
		
		private ViewPostStagingDateDetailsIdentifier uid = new ViewPostStagingDateDetailsIdentifier();
		/// <summary>
		/// The setter casts to ViewPostStagingDateDetailsIdentifier, so any other IIdentifier
		/// throws InvalidCastException. A null value passes and is reported by Validate.
		/// </summary>
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			set { this.uid = (ViewPostStagingDateDetailsIdentifier)value; }
		}
		
		private CompanyIdentifier parent = new CompanyIdentifier();
		/// <summary>
		/// The getter returns the CompanyIdentifier created with the instance. The setter only
		/// restores uid when it is null.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get { return this.parent; }
			set
			{
				if (this.uid == null)
				{
					this.uid = new ViewPostStagingDateDetailsIdentifier();
				}
			}
		}
		
		public virtual bool HasParent
		{
			get { return true; }
		}
		
		public virtual Type IdentityType
		{
			get { return typeof(ViewPostStagingDateDetailsIdentifier); }
		}
		
		public virtual Type ParentIdentityType
		{
			get { return typeof(CompanyIdentifier); }
		}

		[AccessColumnSource("TPRStagingDate")]
		public virtual System.DateTime? TPRStagingDate { get; set; }

		[AccessColumnSource("TPRAdvice")]
		public virtual System.String TPRAdvice { get; set; }

		[AccessColumnSource("WizardState")]
		public virtual System.String WizardState { get; set; }

		[AccessColumnSource("AllDone")]
		public virtual System.Boolean AllDone { get; set; }
		
		/// <summary>
		/// This is a lazy iterator: the UID check and the EntityValidator call run only when the
		/// sequence is enumerated.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            foreach (var validationResult in EntityValidator.Validate(this, validationContext))
            {
                yield return validationResult;
            }
        }

        /// <summary>
        /// The copy gets new default identifiers from the field initialisers rather than this
        /// instance's uid and parent.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewPostStagingDateDetailsEntity
            {
				TPRStagingDate = this.TPRStagingDate,
				TPRAdvice = this.TPRAdvice,
				WizardState = this.WizardState,
				AllDone = this.AllDone,
            };
        }

        /// <summary>
        /// Starts from 37 and folds in the four column values in order. The identifier is left out
        /// because it carries no data.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

			Entity.Hash(ref hash, this.TPRStagingDate);
			Entity.Hash(ref hash, this.TPRAdvice);
			Entity.Hash(ref hash, this.WizardState);
			Entity.Hash(ref hash, this.AllDone);
            return hash;
        }
	}
}
