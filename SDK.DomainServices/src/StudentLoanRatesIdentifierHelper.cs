namespace SDK.DomainServices
{
	using System;
	using CrossCutting;

	public partial class StudentLoanRatesIdentifier : ICloneable
	{
		///<summary>
		///Returns a clone of this object.
		///</summary>
		public virtual object Clone()
		{
			var clone = new StudentLoanRatesIdentifier
			{
				Reference = Reference,
			};
			return clone;
		}
	}

	public partial class StudentLoanRatesIdentifier
	{
		///<summary>
		///Serves as a hash function for a particular type.
		///</summary>
		public override int GetHashCode()
		{
			int hash = 37;
			// Uses only the Reference field, matching Equals, so equal identifiers hash the same.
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
			// Equality rests on Reference alone. A different subtype fails the cast and is
			// unequal.
			if (obj == null) { return false; }
			var toReturn = obj as StudentLoanRatesIdentifier;
			if (toReturn == null) { return false; }
			if (Reference != toReturn.Reference) { return false; }
			return true;
		}
	}
}
