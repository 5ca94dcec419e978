/*
 * Declares an empty metadata class and an entity for the view_prorataenrolmentbands source. The
 * entity holds a pay period, a frequency, pro-rata and annual thresholds with their earnings
 * triggers, and a validity window from ValidFrom to EndOfTaxYear, under a CompanyIdentifier
 * parent. Each row is keyed by a ViewProrataEnrolmentBandsIdentifier Reference. Callers set the
 * column properties and then enumerate Validate, which yields a UID check followed by the
 * EntityValidator results. Clone and GetHashCode both use the same eight column values and ignore
 * the identifiers.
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
	public class ViewProrataEnrolmentBandsEntityMetadata
	{
	}

	[MetadataType(typeof(ViewProrataEnrolmentBandsEntityMetadata))]
	[AccessTableSource("view_prorataenrolmentbands")]
	public class ViewProrataEnrolmentBandsEntity : IDomainEntity
	{
		/// <summary>
		/// Nothing is initialised here, so all eight column values start as null.
		/// </summary>
		public ViewProrataEnrolmentBandsEntity()
		{

		}
		
		private ViewProrataEnrolmentBandsIdentifier uid = new ViewProrataEnrolmentBandsIdentifier();
		/// <summary>
		/// The setter casts to ViewProrataEnrolmentBandsIdentifier, so another IIdentifier
		/// implementation throws InvalidCastException. Null is accepted and then flagged by
		/// Validate.
		/// </summary>
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			set { this.uid = (ViewProrataEnrolmentBandsIdentifier)value; }
		}
		
		private CompanyIdentifier parent = new CompanyIdentifier();
		/// <summary>
		/// The getter always returns the CompanyIdentifier made with the instance. The setter only
		/// recreates uid if it has been nulled.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get { return this.parent; }
			set
			{
				if (this.uid == null)
				{
					this.uid = new ViewProrataEnrolmentBandsIdentifier();
				}
			}
		}
		
		public virtual bool HasParent
		{
			get { return true; }
		}
		
		public virtual Type IdentityType
		{
			get { return typeof(ViewProrataEnrolmentBandsIdentifier); }
		}
		
		public virtual Type ParentIdentityType
		{
			get { return typeof(CompanyIdentifier); }
		}

		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("PayPeriod")]
		public virtual System.String PayPeriod { get; set; }

		[AccessColumnSource("Frequency")]
		public virtual System.String Frequency { get; set; }

		[AccessColumnSource("ProRataLowerThreshold")]
		public virtual Double? ProRataLowerThreshold { get; set; }

		[AccessColumnSource("ProRataEarningsTrigger")]
		public virtual Double? ProRataEarningsTrigger { get; set; }

		[AccessColumnSource("AnnualThreshold")]
		public virtual Double? AnnualThreshold { get; set; }

		[AccessColumnSource("AnnualEarningsTrigger")]
		public virtual Double? AnnualEarningsTrigger { get; set; }

		[AccessColumnSource("EndOfTaxYear")]
		public virtual System.DateTime? EndOfTaxYear { get; set; }

		[AccessColumnSource("ValidFrom")]
		public virtual System.DateTime? ValidFrom { get; set; }
		
		/// <summary>
		/// Because this is a lazy iterator, a caller that never enumerates the result runs no
		/// checks. The null-UID result comes before any result from EntityValidator.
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
        /// The copy keeps its own fresh identifiers, so its Reference is 0 even when this instance
        /// has one set.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewProrataEnrolmentBandsEntity
            {
				PayPeriod = this.PayPeriod,
				Frequency = this.Frequency,
				ProRataLowerThreshold = this.ProRataLowerThreshold,
				ProRataEarningsTrigger = this.ProRataEarningsTrigger,
				AnnualThreshold = this.AnnualThreshold,
				AnnualEarningsTrigger = this.AnnualEarningsTrigger,
				EndOfTaxYear = this.EndOfTaxYear,
				ValidFrom = this.ValidFrom,
            };
        }

        /// <summary>
        /// Folds the same eight values that Clone copies, starting from 37 and in declaration
        /// order. Entities that differ only in Reference therefore hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

			Entity.Hash(ref hash, this.PayPeriod);
			Entity.Hash(ref hash, this.Frequency);
			Entity.Hash(ref hash, this.ProRataLowerThreshold);
			Entity.Hash(ref hash, this.ProRataEarningsTrigger);
			Entity.Hash(ref hash, this.AnnualThreshold);
			Entity.Hash(ref hash, this.AnnualEarningsTrigger);
			Entity.Hash(ref hash, this.EndOfTaxYear);
			Entity.Hash(ref hash, this.ValidFrom);
            return hash;
        }
	}
}
