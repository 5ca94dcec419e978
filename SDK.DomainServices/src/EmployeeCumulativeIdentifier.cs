/*
 * Identifies a cumulative record by the pair Reference and EndOfTaxYear, both mapped to columns of
 * the same names. Clone, Equals and GetHashCode use exactly that pair, while ProjectionType and
 * ConcurrencyToken are neither compared, hashed nor copied.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class EmployeeCumulativeIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("Reference")]
		public int Reference { get; set; }

		[AccessColumnSource("EndOfTaxYear")]
		public DateTime EndOfTaxYear { get; set; }

		/// <summary>
		/// Always reads -1 and discards writes, so this key has no auto-numbered part.
		/// </summary>
		public int AutoNumber
		{
			get { return -1; }
			set { }
		}

		public virtual object Clone()
		{
			return new EmployeeCumulativeIdentifier { Reference = this.Reference, EndOfTaxYear = this.EndOfTaxYear };
		}

		

		public override int GetHashCode()
		{
			// Seeds with 37, then folds Reference and EndOfTaxYear into it, in that order, through
			// Entity.Hash.
			int hash = 37;

			Entity.Hash(ref hash, Reference);
			Entity.Hash(ref hash, EndOfTaxYear);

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
			EmployeeCumulativeIdentifier that = obj as EmployeeCumulativeIdentifier;
			if (that == null)
			{
				return false;
			}
			if (this.Reference != that.Reference)
			{
				return false;
			}
			if (this.EndOfTaxYear != that.EndOfTaxYear)
			{
				return false;
			}
			return true;
		}

	
    }
}
