/*
 * Maps rows of the view_absencepatterns source onto an entity that holds two pattern strings,
 * keyed by a ViewAbsencePatternsIdentifier and parented by a CompanyIdentifier. The identifier and
 * parent objects are created with the entity, so UID and Parent are non-null by default. Validate
 * yields a UID error before any results from EntityValidator. Clone and GetHashCode both work from
 * the two pattern values only.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices {
	[AccessTableSource("view_absencepatterns")]
	[MetadataType(typeof(ViewAbsencePatternsEntityMetadata))]
	public class ViewAbsencePatternsEntity : IDomainEntity, ICloneable {
		private ViewAbsencePatternsIdentifier uid = new ViewAbsencePatternsIdentifier();
		private CompanyIdentifier parent = new CompanyIdentifier();
		public virtual SDK.CrossCutting.IIdentifier UID {
			get {
				return uid;
			}
			set {
				// Any other IIdentifier type throws InvalidCastException here, while null passes
				// the cast.
				uid = (ViewAbsencePatternsIdentifier)value;
			}
		}
		public virtual SDK.CrossCutting.IParentIdentifier Parent {
			get {
				return parent;
			}
			set {
				if (uid == null) {
					uid = new ViewAbsencePatternsIdentifier();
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
				return typeof(ViewAbsencePatternsIdentifier);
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
			// This is only true after UID has been set to null, since uid starts as a new
			// identifier.
			if (this.UID == null) {
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}
			foreach (var result in EntityValidator.Validate(this, validationContext)) {
				yield return result;
			}
		}
		public ViewAbsencePatternsEntity() {
			// Both patterns start as non-null strings, so a new entity holds no null pattern until
			// a caller sets one.
			this.QDPattern = "";
			this.HolPattern = "";
		}

		/// <summary>Value of the QDPattern property.</summary>
		[AccessColumnSource("QDPattern")]
		public virtual string QDPattern { get; set;}

		/// <summary>Value of the HolPattern property.</summary>
		[AccessColumnSource("HolPattern")]
		public virtual string HolPattern { get; set;}

		/// <summary>Clones the instance of ViewAbsencePatternsEntity.</summary>
		/// <returns>cloned instance.</returns>
		public virtual object Clone() {
			return new ViewAbsencePatternsEntity{
				QDPattern = this.QDPattern,
				HolPattern = this.HolPattern
				};
		}

		/// <summary>Gets the hash code of the instance.</summary>
		/// <returns>hash code of the instance.</returns>
		public override int GetHashCode() {
			// Starts from seed 37 and folds in QDPattern, then HolPattern. The identifier is left
			// out, so entities with equal patterns hash alike.
			int hashCode = 37;
			Entity.Hash(ref hashCode,this.QDPattern);
			Entity.Hash(ref hashCode,this.HolPattern);
			return hashCode;
		}
	}
}
