/*
 * Identifies one export row by its Reference column alone. Equals, GetHashCode and Clone all use
 * only Reference, so ProjectionType and ConcurrencyToken neither affect equality nor carry over to
 * a clone.
 */
using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	public class ViewEmployeeExportIdentifier : IParentIdentifier, ICloneable
	{
		#region Public Properties
		public string ProjectionType { get; set; }

		public int ConcurrencyToken { get; set; }

		[AccessColumnSource("Reference")]
		public Int32 Reference { get; set; }

		#endregion

		#region Public Methods

		public virtual object Clone()
		{
			return new ViewEmployeeExportIdentifier
			{
				Reference = this.Reference
			};
		}

		public override int GetHashCode()
		{
			int hashCode = 37;
			Entity.Hash(ref hashCode, this.Reference);
			return hashCode;
		}

		private int Hash(object obj)
		{
			if (obj == null)
				return 0;

			return obj.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			ViewEmployeeExportIdentifier otherIdentifier = obj as ViewEmployeeExportIdentifier;
			if (otherIdentifier == null)
				return false;

			if (this.Reference != otherIdentifier.Reference) return false;

			return true;
		}

		/// <summary>
		/// Reads -1 for every instance and discards any assigned value.
		/// </summary>
		public int AutoNumber
		{
			get
			{
				return -1;
			}
			set
			{
				// do nothing.
			}
		}
		#endregion
	}
}
