using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices {
	/// <summary>
	/// Maps this type to the view_absencesummary source; like the patterns entity it always has a
	/// company parent.
	/// </summary>
	[AccessTableSource("view_absencesummary")]
	[MetadataType(typeof(ViewAbsenceSummaryEntityMetadata))]
	public class ViewAbsenceSummaryEntity : IDomainEntity, ICloneable {
		private ViewAbsenceSummaryIdentifier uid = new ViewAbsenceSummaryIdentifier();
		private CompanyIdentifier parent = new CompanyIdentifier();
		public virtual SDK.CrossCutting.IIdentifier UID {
			get {
				return uid;
			}
			set {
				// The cast throws InvalidCastException for any identifier that is not a
				// ViewAbsenceSummaryIdentifier; null passes and makes Validate report a missing
				// UID.
				uid = (ViewAbsenceSummaryIdentifier)value;
			}
		}
		public virtual SDK.CrossCutting.IParentIdentifier Parent {
			get {
				return parent;
			}
			set {
				// The assigned value is never stored; Parent stays the CompanyIdentifier created
				// with the entity, and only a null UID is replaced.
				if (uid == null) {
					uid = new ViewAbsenceSummaryIdentifier();
				}
			}
		}
		public virtual bool HasParent {
			get {
				return true;
			}
		}
		public virtual Type IdentityType {
			get {
				return typeof(ViewAbsenceSummaryIdentifier);
			}
		}
		public virtual Type ParentIdentityType {
			get {
				return typeof(CompanyIdentifier);
			}
		}
		/// <summary>Validates the instance of the entity.</summary>
		/// <param name="validationContext">information sent to the call.</param>
		/// <returns>validation information.</returns>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext) {
			// Reported first, ahead of the EntityValidator results.
			if (this.UID == null) {
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}
			foreach (var result in EntityValidator.Validate(this, validationContext)) {
				yield return result;
			}
		}
		/// <summary>
		/// Every total starts at 0 rather than null, so a new entity differs from a row whose
		/// columns were read as null, both in hashing and when read.
		/// </summary>
		public ViewAbsenceSummaryEntity() {
			this.Authorised = 0;
			this.Unauthorised = 0;
			this.Medical = 0;
			this.Educational = 0;
			this.Compassionate = 0;
			this.Maternity = 0;
			this.Paternity = 0;
			this.Adoption = 0;
			this.Jury = 0;
			this.Employment = 0;
			this.Punctuality = 0;
			this.OtherTotal = 0;
			this.Custom1 = 0;
			this.Custom2 = 0;
			this.Custom3 = 0;
			this.Custom4 = 0;
			this.Custom5 = 0;
			this.Custom6 = 0;
			this.Custom7 = 0;
			this.Custom8 = 0;
			this.Custom9 = 0;
			this.SharedParentalP = 0;
			this.SharedParentalT = 0;
		}

		/// <summary>Value of the Authorised property.</summary>
		[AccessColumnSource("Authorised")]
		public virtual double? Authorised { get; set;}

		/// <summary>Value of the Unauthorised property.</summary>
		[AccessColumnSource("Unauthorised")]
		public virtual double? Unauthorised { get; set;}

		/// <summary>Value of the Medical property.</summary>
		[AccessColumnSource("Medical")]
		public virtual double? Medical { get; set;}

		/// <summary>Value of the Educational property.</summary>
		[AccessColumnSource("Educational")]
		public virtual double? Educational { get; set;}

		/// <summary>Value of the Compassionate property.</summary>
		[AccessColumnSource("Compassionate")]
		public virtual double? Compassionate { get; set;}

		/// <summary>Value of the Maternity property.</summary>
		[AccessColumnSource("Maternity")]
		public virtual double? Maternity { get; set;}

		/// <summary>Value of the Paternity property.</summary>
		[AccessColumnSource("Paternity")]
		public virtual double? Paternity { get; set;}

		/// <summary>Value of the Adoption property.</summary>
		[AccessColumnSource("Adoption")]
		public virtual double? Adoption { get; set;}

		/// <summary>Value of the Jury property.</summary>
		[AccessColumnSource("Jury")]
		public virtual double? Jury { get; set;}

		/// <summary>Value of the Employment property.</summary>
		[AccessColumnSource("Employment")]
		public virtual double? Employment { get; set;}

		/// <summary>Value of the Punctuality property.</summary>
		[AccessColumnSource("Punctuality")]
		public virtual double? Punctuality { get; set;}

		/// <summary>Value of the OtherTotal property.</summary>
		[AccessColumnSource("OtherTotal")]
		public virtual double? OtherTotal { get; set;}

		/// <summary>Value of the Custom1 property.</summary>
		[AccessColumnSource("Custom1")]
		public virtual double? Custom1 { get; set;}

		/// <summary>Value of the Custom2 property.</summary>
		[AccessColumnSource("Custom2")]
		public virtual double? Custom2 { get; set;}

		/// <summary>Value of the Custom3 property.</summary>
		[AccessColumnSource("Custom3")]
		public virtual double? Custom3 { get; set;}

		/// <summary>Value of the Custom4 property.</summary>
		[AccessColumnSource("Custom4")]
		public virtual double? Custom4 { get; set;}

		/// <summary>Value of the Custom5 property.</summary>
		[AccessColumnSource("Custom5")]
		public virtual double? Custom5 { get; set;}

		/// <summary>Value of the Custom6 property.</summary>
		[AccessColumnSource("Custom6")]
		public virtual double? Custom6 { get; set;}

		/// <summary>Value of the Custom7 property.</summary>
		[AccessColumnSource("Custom7")]
		public virtual double? Custom7 { get; set;}

		/// <summary>Value of the Custom8 property.</summary>
		[AccessColumnSource("Custom8")]
		public virtual double? Custom8 { get; set;}

		/// <summary>Value of the Custom9 property.</summary>
		[AccessColumnSource("Custom9")]
		public virtual double? Custom9 { get; set;}

		/// <summary>Value of the SharedParentalP property.</summary>
		[AccessColumnSource("SharedParentalP")]
		public virtual double? SharedParentalP { get; set;}

		/// <summary>Value of the SharedParentalT property.</summary>
		[AccessColumnSource("SharedParentalT")]
		public virtual double? SharedParentalT { get; set;}

		/// <summary>Clones the instance of ViewAbsenceSummaryEntity.</summary>
		/// <returns>cloned instance.</returns>
		public virtual object Clone() {
			// All 23 totals are copied; the UID is not, so the clone gets a default identifier
			// with Reference 0.
			return new ViewAbsenceSummaryEntity{
				Authorised = this.Authorised,
				Unauthorised = this.Unauthorised,
				Medical = this.Medical,
				Educational = this.Educational,
				Compassionate = this.Compassionate,
				Maternity = this.Maternity,
				Paternity = this.Paternity,
				Adoption = this.Adoption,
				Jury = this.Jury,
				Employment = this.Employment,
				Punctuality = this.Punctuality,
				OtherTotal = this.OtherTotal,
				Custom1 = this.Custom1,
				Custom2 = this.Custom2,
				Custom3 = this.Custom3,
				Custom4 = this.Custom4,
				Custom5 = this.Custom5,
				Custom6 = this.Custom6,
				Custom7 = this.Custom7,
				Custom8 = this.Custom8,
				Custom9 = this.Custom9,
				SharedParentalP = this.SharedParentalP,
				SharedParentalT = this.SharedParentalT
				};
		}

		/// <summary>Gets the hash code of the instance.</summary>
		/// <returns>hash code of the instance.</returns>
		public override int GetHashCode() {
			// Folds the totals in declaration order from seed 37; reordering the calls or adding a
			// total changes every hash. The UID is left out.
			int hashCode = 37;
			Entity.Hash(ref hashCode,this.Authorised);
			Entity.Hash(ref hashCode,this.Unauthorised);
			Entity.Hash(ref hashCode,this.Medical);
			Entity.Hash(ref hashCode,this.Educational);
			Entity.Hash(ref hashCode,this.Compassionate);
			Entity.Hash(ref hashCode,this.Maternity);
			Entity.Hash(ref hashCode,this.Paternity);
			Entity.Hash(ref hashCode,this.Adoption);
			Entity.Hash(ref hashCode,this.Jury);
			Entity.Hash(ref hashCode,this.Employment);
			Entity.Hash(ref hashCode,this.Punctuality);
			Entity.Hash(ref hashCode,this.OtherTotal);
			Entity.Hash(ref hashCode,this.Custom1);
			Entity.Hash(ref hashCode,this.Custom2);
			Entity.Hash(ref hashCode,this.Custom3);
			Entity.Hash(ref hashCode,this.Custom4);
			Entity.Hash(ref hashCode,this.Custom5);
			Entity.Hash(ref hashCode,this.Custom6);
			Entity.Hash(ref hashCode,this.Custom7);
			Entity.Hash(ref hashCode,this.Custom8);
			Entity.Hash(ref hashCode,this.Custom9);
			Entity.Hash(ref hashCode,this.SharedParentalP);
			Entity.Hash(ref hashCode,this.SharedParentalT);
			return hashCode;
		}
	}
}
