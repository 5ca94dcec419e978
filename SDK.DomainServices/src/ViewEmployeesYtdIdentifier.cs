/*
 * Serves as the key for one row of the employees year-to-date view. Equality, hashing and Clone
 * all read Reference alone, so ProjectionType and ConcurrencyToken never decide whether two
 * identifiers match.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewEmployeesYtdIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

		[AccessColumnSource("Reference")]
		public int Reference { get; set; }

        /// <summary>
        /// Reads always return -1 and writes are thrown away, so assigning AutoNumber never changes
        /// the identifier.
        /// </summary>
        public int AutoNumber { get { return -1; } set {} }

        public virtual object Clone()
        {
            return new ViewEmployeesYtdIdentifier
            {
                Reference = Reference,
            };
        }
	
		public override int GetHashCode()
		{
			int result = 37;
			Entity.Hash(ref result, this.Reference);
			return result;
		}
		
		private int Hash(object obj)
		{
			if (obj == null) return 0;
			return obj.GetHashCode();
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			
			ViewEmployeesYtdIdentifier other = obj as ViewEmployeesYtdIdentifier;
			
			if (other == null) return false;
			// For example, Reference 12 compared with Reference 12 returns true even when the two
			// ConcurrencyToken values differ.
			if (this.Reference != other.Reference) return false;
			
			return true;
		}
	}
}
