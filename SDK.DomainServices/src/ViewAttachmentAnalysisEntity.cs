/*
 * Row type for an attachment analysis: an item count plus fourteen numbered groups, each made of a
 * description string, a Total and a TotalTD value. Identity, the company parent type and
 * validation come from the first partial part. The second sets numeric defaults, declares the
 * column-mapped properties, and copies and hashes them. The constructor zeroes the numbers but not
 * the descriptions, so a fresh instance holds 0 in NumItems and in every Total and TotalTD slot,
 * while Desc1 to Desc14 stay null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using System.Linq.Expressions;
using LinqSpecs;
namespace SDK.DomainServices {
	/// <summary>
	/// Empty companion class named by MetadataType. DataAnnotations reads attributes declared here
	/// as if they were on the entity, and none are declared.
	/// </summary>
	public class ViewAttachmentAnalysisEntityMetadata
	{
	}
	[AccessTableSource("view_attachmentanalysis")]
	[MetadataType(typeof(ViewAttachmentAnalysisEntityMetadata))]
	public partial class ViewAttachmentAnalysisEntity : IDomainEntity
	{
		/// <summary>
		/// Each instance starts with its own identifier object, so UID is non-null unless a caller
		/// assigns null.
		/// </summary>
		private ViewAttachmentAnalysisIdentifier uid = new ViewAttachmentAnalysisIdentifier();
		/// <summary>
		/// Casting setter: an IIdentifier of any other type throws InvalidCastException.
		/// </summary>
		public virtual IIdentifier UID { get { return this.uid; } set { this.uid = (ViewAttachmentAnalysisIdentifier)value; } }
		private CompanyIdentifier parent = new CompanyIdentifier();
		public virtual IParentIdentifier Parent {
			get { return this.parent; }
			set {
				if (this.uid == null) { this.uid = new ViewAttachmentAnalysisIdentifier(); }
			}
		}
		/// <summary>
		/// HasParent is fixed at true and ParentIdentityType at CompanyIdentifier, so callers can
		/// expect a company key for every instance of this type.
		/// </summary>
		public virtual bool HasParent { get { return true; } }
		public virtual Type IdentityType { get { return typeof(ViewAttachmentAnalysisIdentifier); } }
		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
		/// <summary>
		/// Yields a UID error first when UID is null, then each result EntityValidator produces. As
		/// an iterator it does no work until enumerated, and a null UID does not stop the second
		/// step.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (UID == null)
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			// The typed foreach casts each item to ValidationResult, so EntityValidator's items
			// must be of that type.
			foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
				yield return validationResult;
		}
	}
	public partial class ViewAttachmentAnalysisEntity : ICloneable
	{
		/// <summary>
		/// The explicit zeros make a new instance read 0 rather than null from the nullable numeric
		/// properties. An object initializer that follows, as in Clone, overwrites these defaults
		/// with the copied values, nulls included.
		/// </summary>
		public ViewAttachmentAnalysisEntity()
		{
			// NumItems is Int16?, hence the cast on the zero literal.
			NumItems = (Int16)0;
			Total1 = 0.00D;
			TotalTD1 = 0.00D;
			Total2 = 0.00D;
			TotalTD2 = 0.00D;
			Total3 = 0.00D;
			TotalTD3 = 0.00D;
			Total4 = 0.00D;
			TotalTD4 = 0.00D;
			Total5 = 0.00D;
			TotalTD5 = 0.00D;
			Total6 = 0.00D;
			TotalTD6 = 0.00D;
			Total7 = 0.00D;
			TotalTD7 = 0.00D;
			Total8 = 0.00D;
			TotalTD8 = 0.00D;
			Total9 = 0.00D;
			TotalTD9 = 0.00D;
			Total10 = 0.00D;
			TotalTD10 = 0.00D;
			Total11 = 0.00D;
			TotalTD11 = 0.00D;
			Total12 = 0.00D;
			TotalTD12 = 0.00D;
			Total13 = 0.00D;
			TotalTD13 = 0.00D;
			Total14 = 0.00D;
			// Zeroing ends at group 14. The properties set here match the numeric properties
			// declared below one for one: NumItems plus 28 totals.
			TotalTD14 = 0.00D;
		}
		[AccessColumnSource("NumItems")]
		public virtual Int16? NumItems { get; set; }
		/// <summary>
		/// Desc1 gets no constructor default, so it stays null until assigned, unlike Total1 and
		/// TotalTD1, which start at 0.
		/// </summary>
		[AccessColumnSource("Desc1")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string Desc1 { get; set; }
		/// <summary>
		/// Total1 and TotalTD1 are nullable doubles. The constructor starts them at 0, but a null
		/// assigned later, including by Clone, is kept as null.
		/// </summary>
		[AccessColumnSource("Total1")]
		public virtual Double? Total1 { get; set; }
		[AccessColumnSource("TotalTD1")]
		public virtual Double? TotalTD1 { get; set; }
		/// <summary>
		/// Groups 2 to 14 repeat the Desc, Total and TotalTD pattern of group 1, with the same
		/// defaults and annotations.
		/// </summary>
		[AccessColumnSource("Desc2")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string Desc2 { get; set; }
		[AccessColumnSource("Total2")]
		public virtual Double? Total2 { get; set; }
		[AccessColumnSource("TotalTD2")]
		public virtual Double? TotalTD2 { get; set; }
		[AccessColumnSource("Desc3")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string Desc3 { get; set; }
		[AccessColumnSource("Total3")]
		public virtual Double? Total3 { get; set; }
		[AccessColumnSource("TotalTD3")]
		public virtual Double? TotalTD3 { get; set; }
		[AccessColumnSource("Desc4")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string Desc4 { get; set; }
		[AccessColumnSource("Total4")]
		public virtual Double? Total4 { get; set; }
		[AccessColumnSource("TotalTD4")]
		public virtual Double? TotalTD4 { get; set; }
		[AccessColumnSource("Desc5")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string Desc5 { get; set; }
		[AccessColumnSource("Total5")]
		public virtual Double? Total5 { get; set; }
		[AccessColumnSource("TotalTD5")]
		public virtual Double? TotalTD5 { get; set; }
		[AccessColumnSource("Desc6")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string Desc6 { get; set; }
		[AccessColumnSource("Total6")]
		public virtual Double? Total6 { get; set; }
		[AccessColumnSource("TotalTD6")]
		public virtual Double? TotalTD6 { get; set; }
		[AccessColumnSource("Desc7")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string Desc7 { get; set; }
		[AccessColumnSource("Total7")]
		public virtual Double? Total7 { get; set; }
		[AccessColumnSource("TotalTD7")]
		public virtual Double? TotalTD7 { get; set; }
		[AccessColumnSource("Desc8")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string Desc8 { get; set; }
		[AccessColumnSource("Total8")]
		public virtual Double? Total8 { get; set; }
		[AccessColumnSource("TotalTD8")]
		public virtual Double? TotalTD8 { get; set; }
		[AccessColumnSource("Desc9")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string Desc9 { get; set; }
		[AccessColumnSource("Total9")]
		public virtual Double? Total9 { get; set; }
		[AccessColumnSource("TotalTD9")]
		public virtual Double? TotalTD9 { get; set; }
		[AccessColumnSource("Desc10")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string Desc10 { get; set; }
		[AccessColumnSource("Total10")]
		public virtual Double? Total10 { get; set; }
		[AccessColumnSource("TotalTD10")]
		public virtual Double? TotalTD10 { get; set; }
		[AccessColumnSource("Desc11")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string Desc11 { get; set; }
		[AccessColumnSource("Total11")]
		public virtual Double? Total11 { get; set; }
		[AccessColumnSource("TotalTD11")]
		public virtual Double? TotalTD11 { get; set; }
		[AccessColumnSource("Desc12")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string Desc12 { get; set; }
		[AccessColumnSource("Total12")]
		public virtual Double? Total12 { get; set; }
		[AccessColumnSource("TotalTD12")]
		public virtual Double? TotalTD12 { get; set; }
		[AccessColumnSource("Desc13")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string Desc13 { get; set; }
		[AccessColumnSource("Total13")]
		public virtual Double? Total13 { get; set; }
		[AccessColumnSource("TotalTD13")]
		public virtual Double? TotalTD13 { get; set; }
		[AccessColumnSource("Desc14")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		public virtual string Desc14 { get; set; }
		/// <summary>
		/// Group 14 is the last. Adding a fifteenth group needs matching edits in the constructor,
		/// Clone and GetHashCode.
		/// </summary>
		[AccessColumnSource("Total14")]
		public virtual Double? Total14 { get; set; }
		[AccessColumnSource("TotalTD14")]
		public virtual Double? TotalTD14 { get; set; }
		/// <summary>
		/// Builds a new instance and copies NumItems and all 42 description and total values
		/// across. Strings are shared by reference, which carries no risk because they are
		/// immutable, and nullable doubles are copied as values.
		/// </summary>
		public virtual object Clone() 
		{
			return new ViewAttachmentAnalysisEntity()
			{
				NumItems = this.NumItems,
				Desc1 = this.Desc1,
				Total1 = this.Total1,
				TotalTD1 = this.TotalTD1,
				Desc2 = this.Desc2,
				Total2 = this.Total2,
				TotalTD2 = this.TotalTD2,
				Desc3 = this.Desc3,
				Total3 = this.Total3,
				TotalTD3 = this.TotalTD3,
				Desc4 = this.Desc4,
				Total4 = this.Total4,
				TotalTD4 = this.TotalTD4,
				Desc5 = this.Desc5,
				Total5 = this.Total5,
				TotalTD5 = this.TotalTD5,
				Desc6 = this.Desc6,
				Total6 = this.Total6,
				TotalTD6 = this.TotalTD6,
				Desc7 = this.Desc7,
				Total7 = this.Total7,
				TotalTD7 = this.TotalTD7,
				Desc8 = this.Desc8,
				Total8 = this.Total8,
				TotalTD8 = this.TotalTD8,
				Desc9 = this.Desc9,
				Total9 = this.Total9,
				TotalTD9 = this.TotalTD9,
				Desc10 = this.Desc10,
				Total10 = this.Total10,
				TotalTD10 = this.TotalTD10,
				Desc11 = this.Desc11,
				Total11 = this.Total11,
				TotalTD11 = this.TotalTD11,
				Desc12 = this.Desc12,
				Total12 = this.Total12,
				TotalTD12 = this.TotalTD12,
				Desc13 = this.Desc13,
				Total13 = this.Total13,
				TotalTD13 = this.TotalTD13,
				Desc14 = this.Desc14,
				Total14 = this.Total14,
				TotalTD14 = this.TotalTD14
			};
		}
		/// <summary>
		/// Seeds 37 and passes the running value through Entity.Hash once per property: 43 calls,
		/// in the same order as Clone. Two instances with equal column values therefore hash alike,
		/// and UID plays no part.
		/// </summary>
		public override int GetHashCode() 
		{
			int hash = 37;
			Entity.Hash(ref hash, NumItems);
			Entity.Hash(ref hash, Desc1);
			Entity.Hash(ref hash, Total1);
			Entity.Hash(ref hash, TotalTD1);
			Entity.Hash(ref hash, Desc2);
			Entity.Hash(ref hash, Total2);
			Entity.Hash(ref hash, TotalTD2);
			Entity.Hash(ref hash, Desc3);
			Entity.Hash(ref hash, Total3);
			Entity.Hash(ref hash, TotalTD3);
			Entity.Hash(ref hash, Desc4);
			Entity.Hash(ref hash, Total4);
			Entity.Hash(ref hash, TotalTD4);
			Entity.Hash(ref hash, Desc5);
			Entity.Hash(ref hash, Total5);
			Entity.Hash(ref hash, TotalTD5);
			Entity.Hash(ref hash, Desc6);
			Entity.Hash(ref hash, Total6);
			Entity.Hash(ref hash, TotalTD6);
			Entity.Hash(ref hash, Desc7);
			Entity.Hash(ref hash, Total7);
			Entity.Hash(ref hash, TotalTD7);
			Entity.Hash(ref hash, Desc8);
			Entity.Hash(ref hash, Total8);
			Entity.Hash(ref hash, TotalTD8);
			Entity.Hash(ref hash, Desc9);
			Entity.Hash(ref hash, Total9);
			Entity.Hash(ref hash, TotalTD9);
			Entity.Hash(ref hash, Desc10);
			Entity.Hash(ref hash, Total10);
			Entity.Hash(ref hash, TotalTD10);
			Entity.Hash(ref hash, Desc11);
			Entity.Hash(ref hash, Total11);
			Entity.Hash(ref hash, TotalTD11);
			Entity.Hash(ref hash, Desc12);
			Entity.Hash(ref hash, Total12);
			Entity.Hash(ref hash, TotalTD12);
			Entity.Hash(ref hash, Desc13);
			Entity.Hash(ref hash, Total13);
			Entity.Hash(ref hash, TotalTD13);
			Entity.Hash(ref hash, Desc14);
			Entity.Hash(ref hash, Total14);
			Entity.Hash(ref hash, TotalTD14);
			return hash;
		}
	}
}
