/*
 * Keys a payslip contact row by a single int Reference, tagged with a column name. Clone,
 * GetHashCode and Equals all use Reference alone, and AutoNumber reads -1 and discards writes.
 */
namespace SDK.DomainServices
{
  using System;
  using SDK.CrossCutting;

	public class ViewCurrentPayslipContactDetailsIdentifier : IParentIdentifier
  {
    public string ProjectionType { get; set; }

    public int ConcurrencyToken { get; set; }

    [AccessColumnSource("Reference")]
    public int Reference { get; set; }

    public int AutoNumber { get { return -1; } set { } }


		#region ICloneable Members

		public virtual object Clone()
		{
			ViewCurrentPayslipContactDetailsIdentifier clone = new ViewCurrentPayslipContactDetailsIdentifier();
			clone.Reference = this.Reference;
			return (clone);
		}

		#endregion

    #region Object Overrides

		public override int GetHashCode()
		{
			int hashCode = 37;
			Entity.Hash(ref hashCode, this.Reference);
			return hashCode;
		}
    
		private int Hash(object obj)
		{
			if (obj == null)
			{
				return 0;
			}
			return obj.GetHashCode();
		}

		/// <summary>
		/// An instance of this type or a subclass with the same Reference is equal whatever its
		/// ProjectionType or ConcurrencyToken: Reference 7 equals Reference 7 and differs from 8.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			ViewCurrentPayslipContactDetailsIdentifier id = obj as ViewCurrentPayslipContactDetailsIdentifier;
			if (id == null)
			{
				return false;
			}

			if (this.Reference != id.Reference)
			{
				return false;
			}

			return true;
		}

		#endregion

	}
}
