/*
 * Row type for one attachment band: an earnings range with its deduction settings, pay period,
 * effective date, descriptions and admin charge fields. The first partial part gives identity, a
 * company parent type and lazy validation. The second sets defaults, declares the column-mapped
 * properties, and copies and hashes them. It shares AttachReference, the descriptions, AttType,
 * CalcStatus, CustomReportOrder and the admin fields with the attachment types entity, with the
 * same defaults for those.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using System.Linq.Expressions;
using LinqSpecs;
namespace SDK.DomainServices {
	public class ViewAttachmentBandsEntityMetadata
	{
	}
	[AccessTableSource("view_attachmentbands")]
	[MetadataType(typeof(ViewAttachmentBandsEntityMetadata))]
	public partial class ViewAttachmentBandsEntity : IDomainEntity
	{
		private ViewAttachmentBandsIdentifier uid = new ViewAttachmentBandsIdentifier();
		/// <summary>
		/// Casting setter: null is accepted and later flagged by Validate, while any other
		/// IIdentifier type throws InvalidCastException.
		/// </summary>
		public virtual IIdentifier UID { get { return this.uid; } set { this.uid = (ViewAttachmentBandsIdentifier)value; } }
		private CompanyIdentifier parent = new CompanyIdentifier();
		public virtual IParentIdentifier Parent {
			get { return this.parent; }
			set {
				if (this.uid == null) { this.uid = new ViewAttachmentBandsIdentifier(); }
			}
		}
		public virtual bool HasParent { get { return true; } }
		public virtual Type IdentityType { get { return typeof(ViewAttachmentBandsIdentifier); } }
		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
		/// <summary>
		/// Checks UID first, then defers to EntityValidator. Enumeration drives both steps, and the
		/// typed foreach casts every item to ValidationResult.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (UID == null)
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
				yield return validationResult;
		}
	}
	public partial class ViewAttachmentBandsEntity : ICloneable
	{
		/// <summary>
		/// EffectiveFrom, IsPercentage, AdminCharged and both descriptions are left null. AttType
		/// starts as the text Amount, and the money fields start at 0.0. Clone's initializer then
		/// replaces all of these.
		/// </summary>
		public ViewAttachmentBandsEntity()
		{
			AttachReference = (Int32)0;
			PayPeriod = (Byte)0;
			AttachEarningsFrom = 0.00D;
			AttachEarningsTo = 0.00D;
			Deduction = 0.00D;
			MinimumDeduction = 0.00D;
			AttType = @"Amount";
			CalcStatus = (Int16)0;
			CustomReportOrder = (Int16)0;
			AdminCost = 0.00D;
		}
		/// <summary>
		/// AttachReference is the only non-nullable column here, so it never reads null and
		/// defaults to 0.
		/// </summary>
		[AccessColumnSource("AttachReference")]
		public virtual Int32 AttachReference { get; set; }
		[AccessColumnSource("PayPeriod")]
		public virtual Byte? PayPeriod { get; set; }
		[AccessColumnSource("EffectiveFrom")]
		public virtual DateTime? EffectiveFrom { get; set; }
		[AccessColumnSource("AttachEarningsFrom")]
		public virtual Double? AttachEarningsFrom { get; set; }
		[AccessColumnSource("AttachEarningsTo")]
		public virtual Double? AttachEarningsTo { get; set; }
		[AccessColumnSource("Deduction")]
		public virtual Double? Deduction { get; set; }
		/// <summary>
		/// IsPercentage is an Int32?, not a bool, and has no default.
		/// </summary>
		[AccessColumnSource("IsPercentage")]
		public virtual Int32? IsPercentage { get; set; }
		[AccessColumnSource("MinimumDeduction")]
		public virtual Double? MinimumDeduction { get; set; }
		[AccessColumnSource("DefaultDescription")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string DefaultDescription { get; set; }
		[AccessColumnSource("AltDescription")]
		public virtual string AltDescription { get; set; }
		/// <summary>
		/// AttType carries a minimum length of 1, and the constructor fills it with Amount, so a
		/// fresh instance does not start empty there.
		/// </summary>
		[AccessColumnSource("AttType")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string AttType { get; set; }
		[AccessColumnSource("CalcStatus")]
		public virtual Int16? CalcStatus { get; set; }
		[AccessColumnSource("CustomReportOrder")]
		public virtual Int16? CustomReportOrder { get; set; }
		[AccessColumnSource("AdminCharged")]
		public virtual Int32? AdminCharged { get; set; }
		[AccessColumnSource("AdminCost")]
		public virtual Double? AdminCost { get; set; }
		/// <summary>
		/// Copies all fifteen column properties to a new instance. Values that were null stay null,
		/// because the initializer runs after the constructor's defaults.
		/// </summary>
		public virtual object Clone() 
		{
			return new ViewAttachmentBandsEntity()
			{
				AttachReference = this.AttachReference,
				PayPeriod = this.PayPeriod,
				EffectiveFrom = this.EffectiveFrom,
				AttachEarningsFrom = this.AttachEarningsFrom,
				AttachEarningsTo = this.AttachEarningsTo,
				Deduction = this.Deduction,
				IsPercentage = this.IsPercentage,
				MinimumDeduction = this.MinimumDeduction,
				DefaultDescription = this.DefaultDescription,
				AltDescription = this.AltDescription,
				AttType = this.AttType,
				CalcStatus = this.CalcStatus,
				CustomReportOrder = this.CustomReportOrder,
				AdminCharged = this.AdminCharged,
				AdminCost = this.AdminCost
			};
		}
		/// <summary>
		/// Folds the same fifteen properties into a seed of 37 through Entity.Hash, in declaration
		/// order.
		/// </summary>
		public override int GetHashCode() 
		{
			int hash = 37;
			Entity.Hash(ref hash, AttachReference);
			Entity.Hash(ref hash, PayPeriod);
			Entity.Hash(ref hash, EffectiveFrom);
			Entity.Hash(ref hash, AttachEarningsFrom);
			Entity.Hash(ref hash, AttachEarningsTo);
			Entity.Hash(ref hash, Deduction);
			Entity.Hash(ref hash, IsPercentage);
			Entity.Hash(ref hash, MinimumDeduction);
			Entity.Hash(ref hash, DefaultDescription);
			Entity.Hash(ref hash, AltDescription);
			Entity.Hash(ref hash, AttType);
			Entity.Hash(ref hash, CalcStatus);
			Entity.Hash(ref hash, CustomReportOrder);
			Entity.Hash(ref hash, AdminCharged);
			Entity.Hash(ref hash, AdminCost);
			return hash;
		}
	}
}
