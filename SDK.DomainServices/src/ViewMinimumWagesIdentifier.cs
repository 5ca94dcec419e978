#pragma warning disable 1591

namespace SDK.DomainServices
{
	using System;
	using Interfaces;

	/// <summary>
	/// There is no documentation for this table in the SDK.
	/// </summary>
	/// <remarks>
	/// A class that represents the Unique IDentifier for the ViewMinimumWagesEntity class.
	/// </remarks>
	public class ViewMinimumWagesIdentifier : SDK.CrossCutting.IParentIdentifier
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
		/// Always -1, and the setter ignores its value.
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
		/// This identifier has no key columns, so the clone carries no state; ProjectionType and
		/// ConcurrencyToken are not copied.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewMinimumWagesIdentifier()
			{
								};
			}
		
		/// <summary>
		/// With no key columns, every instance gives the same hash, 37.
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

			var id = obj as ViewMinimumWagesIdentifier;

			if (id == null)
			{
				return false;
			}
		// Any two instances of this type compare equal, since there is no key column to differ on.
		return true;
	}
	}
}
