/*
 * Defines a key made of Reference and PriorityOrder, with equality, hashing and cloning based only
 * on those two values. ProjectionType and ConcurrencyToken are carried but play no part in them.
 */
using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	public class HolidaySchemeQDPatternIdentifier : IParentIdentifier
	{
		public string ProjectionType { get; set; }

		public int ConcurrencyToken { get; set; }

		[AccessColumnSource("Reference")]
		public int Reference { get; set; }

		[AccessColumnSource("PriorityOrder")]
		public Int16 PriorityOrder { get; set; }

		public int AutoNumber
		{
			// Reads always return -1, and writes are discarded.
			get { return -1; }
			set { }
		}

		#region ICloneable

		public virtual object Clone()
		{
			// Only the key fields are copied, so the clone's ProjectionType and ConcurrencyToken
			// stay at their defaults.
			return new HolidaySchemeQDPatternIdentifier()
			{
				Reference = this.Reference,
				PriorityOrder = this.PriorityOrder,
			};
		}

		#endregion

		public override int GetHashCode()
		{
			// Hashes the same two fields that Equals compares, so equal keys hash alike.
			int hash = 37;

			Entity.Hash(ref hash, Reference);
			Entity.Hash(ref hash, PriorityOrder);

			return hash;
		}

		private int Hash(object obj)
		{
			if (obj == null) return 0;
			return obj.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;

			HolidaySchemeQDPatternIdentifier entity = obj as HolidaySchemeQDPatternIdentifier;
			if (entity == null) return false;

			if (this.Reference != entity.Reference) return false;
			if (this.PriorityOrder != entity.PriorityOrder) return false;

			return true;
		}
	}
}
