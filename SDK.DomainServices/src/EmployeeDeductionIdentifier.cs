/*
 * Identifies one deduction of an employee by Reference, Instance and DeductionType, the last
 * mapped to the DednReference column. Those three fields alone drive Clone, Equals and
 * GetHashCode, and AutoNumber exposes Instance.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class EmployeeDeductionIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("Reference")]
		public int Reference { get; set; }

		[AccessColumnSource("Instance")]
		public short Instance { get; set; }

		/// <summary>
		/// A write narrows the int to short, unchecked by default, so 40000 is stored as -25536;
		/// values inside the short range round-trip unchanged.
		/// </summary>
		public int AutoNumber
		{
			get { return this.Instance; }
			set { this.Instance = (short)value; }
		}

		[AccessColumnSource("DednReference")]
		public int DeductionType { get; set; }

		public virtual object Clone()
		{
			return new EmployeeDeductionIdentifier { Reference = this.Reference, Instance = this.Instance, DeductionType = this.DeductionType };
		}

		

		public override int GetHashCode()
		{
			// Seeds with 37 and folds in the three key fields in declaration order.
			int hash = 37;

			Entity.Hash(ref hash, Reference);
			Entity.Hash(ref hash, Instance);
			Entity.Hash(ref hash, DeductionType);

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
			EmployeeDeductionIdentifier that = obj as EmployeeDeductionIdentifier;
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
			return true;
		}

	
    }
}
