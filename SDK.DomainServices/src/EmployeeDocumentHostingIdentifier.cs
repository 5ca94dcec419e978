/*
 * Identifies the document hosting row by the employee Reference alone; Clone, Equals and
 * GetHashCode use only that value.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class EmployeeDocumentHostingIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("Reference")]
		public int Reference { get; set; }

		/// <summary>
		/// Always -1, with writes dropped, as the key has no auto-numbered part.
		/// </summary>
		public int AutoNumber
		{
			get { return -1; }
			set { }
		}

		public virtual object Clone()
		{
			return new EmployeeDocumentHostingIdentifier { Reference = this.Reference };
		}

		

		public override int GetHashCode()
		{
			int hash = 37;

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
			// Returns true for any other EmployeeDocumentHostingIdentifier with the same
			// Reference, whatever its ProjectionType or ConcurrencyToken.
			if (obj == null)
			{
				return false;
			}
			EmployeeDocumentHostingIdentifier that = obj as EmployeeDocumentHostingIdentifier;
			if (that == null)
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
