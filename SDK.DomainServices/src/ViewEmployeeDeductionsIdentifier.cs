/*
 * Identifies one deduction row by Reference and Instance. Clone, GetHashCode and Equals all use
 * exactly that pair and ignore ProjectionType and ConcurrencyToken, so identifiers that are equal
 * also hash alike.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary/>
    public class ViewEmployeeDeductionsIdentifier : IParentIdentifier, ICloneable
    {
		///<inheritdoc/>
		public string ProjectionType { get; set; }
		///<inheritdoc/>
		public int ConcurrencyToken { get; set; }
		///<inheritdoc/>
		[AccessColumnSource("Reference")]
		public Int32 Reference { get; set; }
		///<inheritdoc/>
		[AccessColumnSource("Instance")]
		public Int16 Instance { get; set; }

		/// <summary>
		/// Gets and sets an auto number value for this instance of the <see cref="ViewEmployeeDeductionsIdentifier"/>, not currently supported.
		/// </summary>
		public int AutoNumber
		{
			get
			{
				// Reads give -1 regardless of any assignment, since the setter keeps nothing.
				return -1;
			}
			set
			{
			}
		}

		/// <summary/>
		public virtual object Clone()
		{
			return new ViewEmployeeDeductionsIdentifier()
			{
				Reference = Reference,
				Instance = Instance,
			};
		}

		/// <summary/>
		public override int GetHashCode()
		{
			int hash = 37;
			Entity.Hash(ref hash, Reference);
			Entity.Hash(ref hash, Instance);
			return hash; 
		}

		/// <summary/>
		private int Hash(object obj)
		{
			if (obj == null)
			{
				return 0;
			}

			return obj.GetHashCode();
		}


		/// <summary/>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The as-cast turns an object of another type into null, so that object fails the
			// check below instead of throwing.
			ViewEmployeeDeductionsIdentifier entity = obj as ViewEmployeeDeductionsIdentifier;
			if (entity == null)
			{
				return false;
			}

			if (Reference != entity.Reference)
			{
				return false;
			}
			// Example: (Reference 7, Instance 0) and (7, 3) share a Reference and are told apart
			// only here.
			if (Instance != entity.Instance)
			{
				return false;
			}

			return true;
		}

    }
}
