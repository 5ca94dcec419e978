/*
 * Identifies one row by the pair Reference and Instance, which are the only values that Clone,
 * GetHashCode and Equals read. ProjectionType and ConcurrencyToken are ignored by all three, so
 * two identifiers that differ only there compare equal and hash alike.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary/>
    public class ViewEmployeeCarsIdentifier : IParentIdentifier, ICloneable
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
		/// Gets and sets an auto number value for this instance of the <see cref="ViewEmployeeCarsIdentifier"/>, not currently supported.
		/// </summary>
		public int AutoNumber
		{
			get
			{
				// The value -1 comes back whatever was assigned, because the setter stores
				// nothing.
				return -1;
			}
			set
			{
			}
		}

		/// <summary/>
		public virtual object Clone()
		{
			return new ViewEmployeeCarsIdentifier()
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
			ViewEmployeeCarsIdentifier entity = obj as ViewEmployeeCarsIdentifier;
			if (entity == null)
			{
				return false;
			}

			// Example: (Reference 5, Instance 1) against (5, 2) passes this check and then fails
			// the Instance check below.
			if (Reference != entity.Reference)
			{
				return false;
			}
			if (Instance != entity.Instance)
			{
				return false;
			}

			return true;
		}

    }
}
