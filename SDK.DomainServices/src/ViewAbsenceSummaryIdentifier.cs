using System;
using System.Xml.Serialization;
using SDK.CrossCutting;

namespace SDK.DomainServices {
	/// <summary>
	/// Identifies one row of the summary view by Reference alone, as the patterns identifier does.
	/// </summary>
	public class ViewAbsenceSummaryIdentifier : IParentIdentifier, ICloneable {
		/// <summary>Gets or sets the projection type.</summary>
		public string ProjectionType { get; set;}
		/// <summary>Gets or sets the concurrency token.</summary>
		public int ConcurrencyToken { get; set;}
		/// <summary>Value of the Reference property.</summary>
		[AccessColumnSource("Reference")]
		public int Reference { get; set;}
		/// <summary>Gets the auto number; views have none.</summary>
		public int AutoNumber {
			get {
				// Always -1 and cannot be set, since a view row has no auto number.
				return -1;
			}
			set {
			}
		}
		/// <summary>Clones the instance of ViewAbsenceSummaryIdentifier.</summary>
		/// <returns>cloned instance.</returns>
		public virtual object Clone() {
			return new ViewAbsenceSummaryIdentifier{
				Reference = this.Reference
			};
		}
		/// <summary>Gets the hash code of the instance.</summary>
		/// <returns>hash code of the instance.</returns>
		public override int GetHashCode() {
			int hashCode = 37;
			Entity.Hash(ref hashCode,this.Reference);
			return hashCode;
		}

		/// <summary>
		/// Null gives 0; no member of this class calls it.
		/// </summary>
		private int Hash(object obj) {
			if (obj == null) {
				return 0;
			}
			return obj.GetHashCode();
		}

		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			var id = obj as ViewAbsenceSummaryIdentifier;
			if (id == null) {
				return false;
			}
			// Only Reference decides equality, matching GetHashCode, so identifiers that differ in
			// ConcurrencyToken are still equal.
			if (this.Reference != id.Reference) {
				return false;
			}
			return true;
		}
	}
}
