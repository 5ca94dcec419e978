namespace SDK.DomainServices
{
	using System;
	using CrossCutting;

	public partial class StudentLoanPlanTypeIdentifier : ICloneable
	{
		///<summary>
		///Returns a clone of this object.
		///</summary>
		public virtual object Clone()
		{
			// Only Reference is copied. ProjectionType and ConcurrencyToken revert to defaults in
			// the clone.
			var clone = new StudentLoanPlanTypeIdentifier
			{
				Reference = Reference,
			};
			return clone;
		}
	}

	public partial class StudentLoanPlanTypeIdentifier
	{
		///<summary>
		///Serves as a hash function for a particular type.
		///</summary>
		public override int GetHashCode()
		{
			int hash = 37;
			// Hashes the same single field that Equals compares, which keeps hashing consistent
			// with equality.
			Entity.Hash(ref hash, Reference);
			return hash;
		}

		private int Hash(object obj)
		{
			if (obj == null) { return 0; }
			return obj.GetHashCode();
		}

		///<summary>
		///Returns a <see cref="T:System.Boolean" /> indicating if the value passed is the same object as this.
		///</summary>
		///<param name="obj">An object to compare with this object.</param>
		public override bool Equals(object obj)
		{
			// Two identifiers are equal when their Reference values match, whatever their
			// ProjectionType or ConcurrencyToken.
			if (obj == null) { return false; }
			var toReturn = obj as StudentLoanPlanTypeIdentifier;
			if (toReturn == null) { return false; }
			if (Reference != toReturn.Reference) { return false; }
			return true;
		}
	}
}
