#pragma warning disable 1591

namespace SDK.DomainServices
{
	using System;
	using Interfaces;

	/// <summary>
	/// There is no documentation for this table in the SDK.
	/// </summary>
	/// <remarks>
	/// A class that represents the Unique IDentifier for the ViewNationalHolidaysEntity class.
	/// </remarks>
	public class ViewNationalHolidaysIdentifier : SDK.CrossCutting.IParentIdentifier
	{
		public String ProjectionType
		{
			get;
			set;
		}

		public int ConcurrencyToken
		{
			get;
			set;
		}
		
		/// <summary>
		/// Always -1, with writes ignored.
		/// </summary>
		public int AutoNumber
		{
			get
			{
				return -1;
			}
			set
			{
			}
		}

		/// <summary>
		/// There are no key columns, so the copy has nothing to take over.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewNationalHolidaysIdentifier()
			{
								};
			}
		
		/// <summary>
		/// Every instance hashes to 37.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;
			return hash;
		}

		private int Hash(object obj)
		{
			if (obj == null)
			{
				return 0;
			}

			return obj.GetHashCode();
		}
				
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			var id = obj as ViewNationalHolidaysIdentifier;

			if (id == null)
			{
				return false;
			}
		// All instances of this type compare equal.
		return true;
	}
	}
}
