/*
 * Identifies one view row by a single integer Instance, the only value that Equals compares and
 * GetHashCode mixes in. ProjectionType and ConcurrencyToken are carried alongside but take no part
 * in identity, and Clone does not copy them. AutoNumber is fixed at -1 whatever is assigned.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;


namespace SDK.DomainServices
{
	public class ViewEmployeePayElementHistoryIdentifier : IParentIdentifier
	{
		// Implementation of: IIdentifier
		public string ProjectionType
		{
			get;
			set;
		}

		public int ConcurrencyToken
		{
			get;
			set;
		}
		
		// Implementation of: IParentIdentifier


		[AccessColumnSource("Instance")]
		public int Instance
		{
			get;
			set;
		}

		// <inheritdoc />
		public int AutoNumber
		{
			// The getter always yields -1 and the empty setter discards any assigned value, so
			// AutoNumber never varies between instances.
			get
			{
				return -1;
			}
			set
			{
			}
		}

		/// <summary>
		/// Implementation of: IIdentifier
		/// </summary>	
		public virtual object Clone()
		{
			// Only Instance is copied, so the clone's ProjectionType is null and its
			// ConcurrencyToken is 0 regardless of the source.
			return new ViewEmployeePayElementHistoryIdentifier
			{
				Instance = this.Instance
			};
		}

		/// <summary>
		/// Implementation of: IIdentifier
		/// </summary>	
		public override int GetHashCode()
		{
			// Seeded with 37 and folded with Instance alone, so identifiers that Equals treats as
			// equal also hash alike.
			int hash = 37;
			Entity.Hash(ref hash, Instance);
			return hash;
		}
		
		private int Hash(object obj)
		{
			if(obj == null)
			{
				return 0;
			}

			return obj.GetHashCode();
		}

		/// <summary>
		/// Implementation of: IIdentifier
		/// </summary>	
		public override bool Equals(object obj)
		{
			if(obj == null)
			{
				return false;
			}

			// Any object not of this type, or a subtype, becomes null here and is reported
			// unequal.
			var target = obj as ViewEmployeePayElementHistoryIdentifier;

			if(target == null)
			{
				return false;
			}

			if(this.Instance != target.Instance)
			{
				return false;
			}

			return true;
		}

	}

}
