/*
 * Identifies one enrolment-date row by Reference alone. Clone copies it, and GetHashCode and
 * Equals use only it, which leaves ProjectionType and ConcurrencyToken out of identity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary/>
    public class ViewEmployeeEnrolmentDateIdentifier : IParentIdentifier, ICloneable
    {
		///<inheritdoc/>
		public string ProjectionType { get; set; }
		///<inheritdoc/>
		public int ConcurrencyToken { get; set; }
		///<inheritdoc/>
		[AccessColumnSource("Reference")]
		public Int32 Reference { get; set; }

		/// <summary>
		/// Gets and sets an auto number value for this instance of the <see cref="ViewEmployeeEnrolmentDateIdentifier"/>, not currently supported.
		/// </summary>
		public int AutoNumber
		{
			get
			{
				// -1 is returned whatever was assigned, as the setter discards the value.
				return -1;
			}
			set
			{
			}
		}

		/// <summary/>
		public virtual object Clone()
		{
			return new ViewEmployeeEnrolmentDateIdentifier()
			{
				Reference = Reference,
			};
		}

		/// <summary/>
		public override int GetHashCode()
		{
			int hash = 37;
			Entity.Hash(ref hash, Reference);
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
			ViewEmployeeEnrolmentDateIdentifier entity = obj as ViewEmployeeEnrolmentDateIdentifier;
			if (entity == null)
			{
				return false;
			}

			// Example: two identifiers with Reference 12 are equal here even if their
			// ConcurrencyToken values differ, and their hashes match because both come from
			// Reference alone.
			if (Reference != entity.Reference)
			{
				return false;
			}

			return true;
		}

    }
}
