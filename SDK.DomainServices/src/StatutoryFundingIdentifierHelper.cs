namespace SDK.DomainServices
{
	using System;
	using CrossCutting;

	public partial class StatutoryFundingIdentifier : ICloneable
	{
		///<summary>
		///Returns a clone of this object.
		///</summary>
		public virtual object Clone()
		{
			// Copies only the key. ProjectionType and ConcurrencyToken start at their defaults in
			// the clone.
			var clone = new StatutoryFundingIdentifier
			{
				EndOfTaxYear = EndOfTaxYear,
			};
			return clone;
		}
	}

	public partial class StatutoryFundingIdentifier
	{
		///<summary>
		///Serves as a hash function for a particular type.
		///</summary>
		public override int GetHashCode()
		{
			int hash = 37;
			// Hashes only the key that Equals compares, so equal identifiers always give equal
			// hashes.
			Entity.Hash(ref hash, EndOfTaxYear);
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
			// Identity is the tax-year end alone. ProjectionType and ConcurrencyToken play no part
			// in equality.
			if (obj == null) { return false; }
			var toReturn = obj as StatutoryFundingIdentifier;
			if (toReturn == null) { return false; }
			// DateTime equality compares ticks only, so two values with the same instant but a
			// different Kind are treated as equal.
			if (EndOfTaxYear != toReturn.EndOfTaxYear) { return false; }
			return true;
		}
	}
}
