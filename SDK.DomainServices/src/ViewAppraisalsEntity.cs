/*
 * Row type for appraisal dates, reviewer and notes, keyed by a ViewAppraisalsIdentifier and
 * reporting CompanyIdentifier as its parent identity type. The first partial part supplies the
 * IDomainEntity plumbing: identity, parent and validation. The second holds the nullable column
 * properties along with Clone and GetHashCode. Validation runs lazily, checking UID first and then
 * handing the entity to EntityValidator.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using System.Linq.Expressions;
using LinqSpecs;
namespace SDK.DomainServices {
	public class ViewAppraisalsEntityMetadata
	{
	}
	[AccessTableSource("view_appraisals")]
	[MetadataType(typeof(ViewAppraisalsEntityMetadata))]
	public partial class ViewAppraisalsEntity : IDomainEntity
	{
		private ViewAppraisalsIdentifier uid = new ViewAppraisalsIdentifier();
		/// <summary>
		/// The setter casts, so assigning an IIdentifier of another type throws
		/// InvalidCastException. Assigning null is accepted, and Validate reports it later.
		/// </summary>
		public virtual IIdentifier UID { get { return this.uid; } set { this.uid = (ViewAppraisalsIdentifier)value; } }
		private CompanyIdentifier parent = new CompanyIdentifier();
		public virtual IParentIdentifier Parent {
			get { return this.parent; }
			set {
				if (this.uid == null) { this.uid = new ViewAppraisalsIdentifier(); }
			}
		}
		public virtual bool HasParent { get { return true; } }
		public virtual Type IdentityType { get { return typeof(ViewAppraisalsIdentifier); } }
		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
		/// <summary>
		/// An iterator, so nothing runs until the result is enumerated. The typed foreach casts
		/// each item from EntityValidator to ValidationResult.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (UID == null)
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
				yield return validationResult;
		}
	}
	public partial class ViewAppraisalsEntity : ICloneable
	{
		public ViewAppraisalsEntity()
		{
		}
		[AccessColumnSource("DateOfAppraisal")]
		public virtual DateTime? DateOfAppraisal { get; set; }
		[AccessColumnSource("NextInterimReview")]
		public virtual DateTime? NextInterimReview { get; set; }
		[AccessColumnSource("NextAppraisal")]
		public virtual DateTime? NextAppraisal { get; set; }
		[AccessColumnSource("ReviewedBy")]
		public virtual string ReviewedBy { get; set; }
		[AccessColumnSource("Notes")]
		public virtual string Notes { get; set; }
		public virtual object Clone() 
		{
			return new ViewAppraisalsEntity()
			{
				DateOfAppraisal = this.DateOfAppraisal,
				NextInterimReview = this.NextInterimReview,
				NextAppraisal = this.NextAppraisal,
				ReviewedBy = this.ReviewedBy,
				Notes = this.Notes
			};
		}
		/// <summary>
		/// Seeds 37 and folds each of the five column values into it through Entity.Hash, in the
		/// order listed. UID is not part of the hash.
		/// </summary>
		public override int GetHashCode() 
		{
			int hash = 37;
			Entity.Hash(ref hash, DateOfAppraisal);
			Entity.Hash(ref hash, NextInterimReview);
			Entity.Hash(ref hash, NextAppraisal);
			Entity.Hash(ref hash, ReviewedBy);
			Entity.Hash(ref hash, Notes);
			return hash;
		}
	}
}
