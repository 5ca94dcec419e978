#pragma warning disable 1591

namespace SDK.DomainServices
{
	using System;
	using Interfaces;

	/// <summary>
	/// There is no documentation for this table in the SDK.
	/// </summary>
	/// <remarks>
	/// A class that represents the Unique IDentifier for the ViewLoanTypesEntity class.
	/// </remarks>
	public class ViewLoanTypesIdentifier : SDK.CrossCutting.IParentIdentifier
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
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Reference")]
		public Int32 Reference
		{
			get;
			set;
		}

		/// <summary>
		/// Always -1 and writes are dropped, so no generated key is taken from the store.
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
		/// Only Reference is carried into the copy.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewLoanTypesIdentifier()
			{
				Reference = Reference			};
			}
		
		public override int GetHashCode()
		{
			int hash = 37;
			Entity.Hash(ref hash, Reference);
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

			var id = obj as ViewLoanTypesIdentifier;

			if (id == null)
			{
				return false;
			}
		
			// Two identifiers are equal exactly when their Reference values match.
			if (this.Reference != id.Reference)
			{
				return false;
			}

			return true;
		}
	}
}
