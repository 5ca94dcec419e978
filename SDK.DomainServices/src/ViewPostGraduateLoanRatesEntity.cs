/*
 * Maps one row of the view_postgraduateloanrates source to an entity with a tax year end, a start
 * date, a threshold and a rate, under a CompanyIdentifier parent. Validate checks the UID and then
 * adds the shared EntityValidator results. Clone and GetHashCode use the four column values only
 * and ignore both identifiers.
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
	[MetadataType(typeof(ViewPostGraduateLoanRatesEntityMetadata))]
	[AccessTableSource("view_postgraduateloanrates")]
	public class ViewPostGraduateLoanRatesEntity : IDomainEntity
	{
		/// <summary>
		/// Threshold and rate start at 0 rather than null, so a new instance hashes and clones with
		/// zeros; both dates stay null.
		/// </summary>
		public ViewPostGraduateLoanRatesEntity()
		{
			this.PGLRThreshold = 0d;
            this.PGLRRate = 0d;

        }
		
		private ViewPostGraduateLoanRatesIdentifier uid = new ViewPostGraduateLoanRatesIdentifier();
		/// <summary>
		/// The setter casts to the concrete identifier type, so assigning any other IIdentifier
		/// implementation throws InvalidCastException. A null value is accepted, and Validate then
		/// reports it.
		/// </summary>
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			set { this.uid = (ViewPostGraduateLoanRatesIdentifier)value; }
		}
		
		private CompanyIdentifier parent = new CompanyIdentifier();
		/// <summary>
		/// The getter returns the CompanyIdentifier created with the instance. The setter leaves
		/// that object in place and only recreates uid when uid has been set to null.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get { return this.parent; }
			set
			{
				if (this.uid == null)
				{
					this.uid = new ViewPostGraduateLoanRatesIdentifier();
				}
			}
		}
		
		public virtual bool HasParent
		{
			get { return true; }
		}
		
		public virtual Type IdentityType
		{
			get { return typeof(ViewPostGraduateLoanRatesIdentifier); }
		}
		
		public virtual Type ParentIdentityType
		{
			get { return typeof(CompanyIdentifier); }
		}

		[AccessColumnSource("EndOfTaxYear")]
		public virtual System.DateTime? EndOfTaxYear { get; set; }

		[AccessColumnSource("ValidFrom")]
		public virtual System.DateTime? ValidFrom { get; set; }

		[AccessColumnSource("PGLRThreshold")]
		public virtual Double? PGLRThreshold { get; set; }

		[AccessColumnSource("PGLRRate")]
		public virtual Double? PGLRRate { get; set; }
		
		/// <summary>
		/// This is a lazy iterator, so no check runs until the result is enumerated. A null UID
		/// yields its own result before the EntityValidator results.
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
        /// The clone starts with new default identifiers from the field initialisers, so its
        /// Reference is 0 whatever this instance holds.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewPostGraduateLoanRatesEntity
            {
				EndOfTaxYear = this.EndOfTaxYear,
				ValidFrom = this.ValidFrom,
				PGLRThreshold = this.PGLRThreshold,
				PGLRRate = this.PGLRRate,
            };
        }

        public override int GetHashCode()
        {
            int hash = 37;

			Entity.Hash(ref hash, this.EndOfTaxYear);
			Entity.Hash(ref hash, this.ValidFrom);
			Entity.Hash(ref hash, this.PGLRThreshold);
			Entity.Hash(ref hash, this.PGLRRate);
            return hash;
        }
	}
}
