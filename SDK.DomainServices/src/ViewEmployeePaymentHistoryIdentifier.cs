/*
 * An identifier with no key fields: Equals returns true for any two instances of this type and
 * every instance hashes to 37, so it cannot tell rows apart. ProjectionType and ConcurrencyToken
 * take no part in identity and Clone leaves them at their defaults.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;


namespace SDK.DomainServices
{
	public class ViewEmployeePaymentHistoryIdentifier : IParentIdentifier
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


		// <inheritdoc />
		public int AutoNumber
		{
			get
			{
				// AutoNumber is fixed at -1; writes are ignored.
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
			return new ViewEmployeePaymentHistoryIdentifier
			{
			};
		}

		/// <summary>
		/// Implementation of: IIdentifier
		/// </summary>	
		public override int GetHashCode()
		{
			// A constant hash agrees with Equals, which treats every instance of this type as
			// equal.
			int hash = 37;
			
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

			var target = obj as ViewEmployeePaymentHistoryIdentifier;

			if(target == null)
			{
				return false;
			}

			// Reaching here only means obj is this type; with no key fields, nothing more is
			// compared.
			return true;
		}

	}

}
