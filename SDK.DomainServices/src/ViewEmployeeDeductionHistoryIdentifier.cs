using System;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary/>
    public class ViewEmployeeDeductionHistoryIdentifier : IParentIdentifier, ICloneable
    {
		///<inheritdoc/>
		public string ProjectionType { get; set; }
		///<inheritdoc/>
		public int ConcurrencyToken { get; set; }

		/// <summary>
		/// Gets and sets an auto number value for this instance of the <see cref="ViewEmployeeDeductionHistoryIdentifier"/>, not currently supported.
		/// </summary>
		public int AutoNumber
		{
			// Always reports -1 and ignores any value assigned.
			get
			{
				return -1;
			}
			set
			{
			}
		}

		/// <summary/>
		public virtual object Clone()
		{
			// This key has no columns, so the copy carries nothing but a new instance.
			return new ViewEmployeeDeductionHistoryIdentifier()
			{
			};
		}

		/// <summary/>
		public override int GetHashCode()
		{
			// With no key columns every instance hashes to the same value.
			int hash = 37;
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
			ViewEmployeeDeductionHistoryIdentifier entity = obj as ViewEmployeeDeductionHistoryIdentifier;
			if (entity == null)
			{
				return false;
			}


			// Any two instances of this type compare equal, since there are no key columns to tell
			// them apart.
			return true;
		}

    }
}
