/*
 * Identifies one row by the pair Reference (int) and Instance (short), both bound to columns
 * through AccessColumnSource. Equals and GetHashCode use exactly these two values, so equal
 * identifiers hash alike. ProjectionType and ConcurrencyToken ride along outside identity and are
 * not copied by Clone, and AutoNumber is fixed at -1.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;


namespace SDK.DomainServices
{
	public class ViewEmployeePaymentsIdentifier : IParentIdentifier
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


		[AccessColumnSource("Reference")]
		public int Reference
		{
			get;
			set;
		}

		/// <summary>
		/// A short, so it holds values from -32768 to 32767.
		/// </summary>
		[AccessColumnSource("Instance")]
		public short Instance
		{
			get;
			set;
		}

		// <inheritdoc />
		public int AutoNumber
		{
			get
			{
				// AutoNumber always reads -1; assignments are ignored.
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
			// Copies both key parts only; ProjectionType and ConcurrencyToken revert to null and 0
			// in the copy.
			return new ViewEmployeePaymentsIdentifier
			{
				Reference = this.Reference,
				Instance = this.Instance
			};
		}

		/// <summary>
		/// Implementation of: IIdentifier
		/// </summary>	
		public override int GetHashCode()
		{
			// Folds Reference, then Instance, into seed 37, matching the two fields Equals
			// compares.
			int hash = 37;
			Entity.Hash(ref hash, Reference);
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

			// Objects of any other type, or a subtype, become null and are unequal.
			var target = obj as ViewEmployeePaymentsIdentifier;

			if(target == null)
			{
				return false;
			}

			// Both key parts must match; Reference 5 with Instance 1 is unequal to Reference 5
			// with Instance 2.
			if(this.Reference != target.Reference)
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
