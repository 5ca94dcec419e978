/*
 * Keys a view_jobhistory entity by the pair Instance and Reference and serves as that entity's
 * UID. Equals and GetHashCode use the same two columns, so identifiers that match on both are
 * interchangeable as dictionary keys.
 */
using System;

using SDK.CrossCutting;

namespace SDK.DomainServices
{
	public class ViewJobHistoryIdentifier : SDK.CrossCutting.IParentIdentifier
	{

		public string ProjectionType { get; set; }
		public int ConcurrencyToken { get; set; }

		[AccessColumnSource("Instance")]
		public int Instance { get; set; }

		[AccessColumnSource("Reference")]
		public int Reference { get; set; }

		//Implemented to minimise our effort in integration
		public Int32 AutoNumber
		{
			// Always -1, and assignments are discarded.
			get { return -1; }
			set { }
		}

		public virtual object Clone()
		{
			// Copies both key columns, while ProjectionType and ConcurrencyToken reset to their
			// defaults.
			return new ViewJobHistoryIdentifier
			{
				Instance = this.Instance,
				Reference = this.Reference
			};
		}

		public override int GetHashCode()
		{
			int hash = 37;

			Entity.Hash(ref hash, this.Instance);
			Entity.Hash(ref hash, this.Reference);

			return hash;
		}

		private Int32 Hash(object obj)
		{
			return (obj == null) ? 0 : obj.GetHashCode();
		}

		//
		// IEquatableValue
		//
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			ViewJobHistoryIdentifier that = obj as ViewJobHistoryIdentifier;

			if (that == null)
			{
				return false;
			}

			if (this.Instance != that.Instance)
			{
				return false;
			}

			// Both keys must match. For example, Instance 1 with Reference 5 and Instance 1 with
			// Reference 6 pass the Instance check but return false here.
			if (this.Reference != that.Reference)
			{
				return false;
			}

			return true;
		}
	}
}
