using System;
using System.Xml.Serialization;
using SDK.CrossCutting;

namespace SDK.DomainServices {
	/// <summary>
	/// Identifies one row of the patterns view by Reference alone; ProjectionType and
	/// ConcurrencyToken take no part in equality, hashing or cloning.
	/// </summary>
	public class ViewAbsencePatternsIdentifier : IParentIdentifier, ICloneable {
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
				// Always -1, and assignments are ignored, since a view row has no auto number.
				return -1;
			}
			set {
			}
		}
		/// <summary>Clones the instance of ViewAbsencePatternsIdentifier.</summary>
		/// <returns>cloned instance.</returns>
		public virtual object Clone() {
			return new ViewAbsencePatternsIdentifier{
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
		/// Returns 0 for null; nothing in this class calls it.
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
			var id = obj as ViewAbsencePatternsIdentifier;
			if (id == null) {
				return false;
			}
			// Equality rests on Reference alone, in line with GetHashCode.
			if (this.Reference != id.Reference) {
				return false;
			}
			return true;
		}
	}
}
