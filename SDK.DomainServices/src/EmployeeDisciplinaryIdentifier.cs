/*
 * Identifies a disciplinary record by an int Instance plus the employee Reference. AutoNumber
 * reads and writes Instance directly, and Clone, Equals and GetHashCode use just those two fields,
 * Instance first.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class EmployeeDisciplinaryIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("Instance")]
        public int Instance { get; set; }

        /// <summary>
        /// Instance is an int here, so no narrowing occurs, unlike the short Instance of the
        /// deduction keys.
        /// </summary>
        public int AutoNumber
		{
			get { return Instance; }
			set { Instance = value; }
		}

		[AccessColumnSource("Reference")]
		public int Reference { get; set; }

        public virtual object Clone()
		{
			return new EmployeeDisciplinaryIdentifier { Instance = this.Instance, Reference = this.Reference };
		}

		public override int GetHashCode()
		{
			// The hash order, Instance then Reference, matches the comparison order in Equals.
			int hash = 37;

			Entity.Hash(ref hash, Instance);
			Entity.Hash(ref hash, Reference);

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
			EmployeeDisciplinaryIdentifier that = obj as EmployeeDisciplinaryIdentifier;
			if (that == null)
			{
				return false;
			}
			if (this.Instance != that.Instance)
			{
				return false;
			}
			if (this.Reference != that.Reference)
			{
				return false;
			}
			return true;
		}

   }
}
