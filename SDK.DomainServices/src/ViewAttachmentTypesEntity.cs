/*
 * Row type for an attachment type definition: a reference number, two descriptions, a type string,
 * status and order values, and admin charge fields. Identity, the company parent type and
 * validation come from the first partial part. The second sets defaults and holds the column
 * properties along with Clone and GetHashCode. Its column properties are a subset of those in the
 * attachment bands entity, under the same names and with the same defaults.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using System.Linq.Expressions;
using LinqSpecs;
namespace SDK.DomainServices {
	public class ViewAttachmentTypesEntityMetadata
	{
	}
	[AccessTableSource("view_attachmenttypes")]
	[MetadataType(typeof(ViewAttachmentTypesEntityMetadata))]
	public partial class ViewAttachmentTypesEntity : IDomainEntity
	{
		private ViewAttachmentTypesIdentifier uid = new ViewAttachmentTypesIdentifier();
		/// <summary>
		/// Casting setter: assigning another IIdentifier type throws InvalidCastException, while
		/// null is accepted and makes Validate report a missing UID.
		/// </summary>
		public virtual IIdentifier UID { get { return this.uid; } set { this.uid = (ViewAttachmentTypesIdentifier)value; } }
		private CompanyIdentifier parent = new CompanyIdentifier();
		public virtual IParentIdentifier Parent {
			get { return this.parent; }
			set {
				if (this.uid == null) { this.uid = new ViewAttachmentTypesIdentifier(); }
			}
		}
		public virtual bool HasParent { get { return true; } }
		public virtual Type IdentityType { get { return typeof(ViewAttachmentTypesIdentifier); } }
		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
		/// <summary>
		/// Lazy: the UID check and EntityValidator run only as the caller enumerates.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (UID == null)
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
				yield return validationResult;
		}
	}
	public partial class ViewAttachmentTypesEntity : ICloneable
	{
		/// <summary>
		/// AttType starts as Amount and the numeric fields at 0, while DefaultDescription,
		/// AltDescription and AdminCharged stay null until set.
		/// </summary>
		public ViewAttachmentTypesEntity()
		{
			AttachReference = (Int32)0;
			AttType = @"Amount";
			CalcStatus = (Int16)0;
			CustomReportOrder = (Int16)0;
			AdminCost = 0.00D;
		}
		[AccessColumnSource("AttachReference")]
		public virtual Int32 AttachReference { get; set; }
		[AccessColumnSource("DefaultDescription")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string DefaultDescription { get; set; }
		[AccessColumnSource("AltDescription")]
		public virtual string AltDescription { get; set; }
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
		/// Copies the eight column properties into a new instance, and the initializer overwrites
		/// its constructor defaults.
		/// </summary>
		public virtual object Clone() 
		{
			return new ViewAttachmentTypesEntity()
			{
				AttachReference = this.AttachReference,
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
		/// Hashes the same eight properties, seeded with 37, in declaration order through
		/// Entity.Hash.
		/// </summary>
		public override int GetHashCode() 
		{
			int hash = 37;
			Entity.Hash(ref hash, AttachReference);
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
