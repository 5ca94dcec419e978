/*
 * Identifies one year-to-date deduction total by Reference, Instance, DeductionType (column
 * DednReference) and EndOfTaxYear. The first three mirror EmployeeDeductionIdentifier, and the
 * tax-year end adds a fourth part. Clone, Equals and GetHashCode use exactly these four values.
 */
using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class EmployeeDeductionYTDIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("Reference")]
		public int Reference { get; set; }

		[AccessColumnSource("Instance")]
		public short Instance { get; set; }

		[AccessColumnSource("DednReference")]
		public int DeductionType { get; set; }

		[AccessColumnSource("EndOfTaxYear")]
		public DateTime EndOfTaxYear { get; set; }

		/// <summary>
		/// Fixed at -1 with writes ignored, unlike the deduction key, whose AutoNumber maps to
		/// Instance.
		/// </summary>
		public int AutoNumber
		{
			get { return -1; }
			set { }
		}

		public virtual object Clone()
		{
			return new EmployeeDeductionYTDIdentifier { Reference = this.Reference, Instance = this.Instance, DeductionType = this.DeductionType, EndOfTaxYear = this.EndOfTaxYear };
		}

		

		public override int GetHashCode()
		{
			int hash = 37;

			Entity.Hash(ref hash, Reference);
			Entity.Hash(ref hash, Instance);
			Entity.Hash(ref hash, DeductionType);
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
			// Two keys are equal only when all four parts match. The as-cast rejects other
			// identifier types, even one with the same Reference.
			if (obj == null)
			{
				return false;
			}
			EmployeeDeductionYTDIdentifier that = obj as EmployeeDeductionYTDIdentifier;
			if (that == null)
			{
				return false;
			}
			if (this.Reference != that.Reference)
			{
				return false;
			}
			if (this.Instance != that.Instance)
			{
				return false;
			}
			if (this.DeductionType != that.DeductionType)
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
