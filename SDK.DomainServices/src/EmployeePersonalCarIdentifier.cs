/*
 * Key for a personal car row, made of the employee Reference plus an Instance number. Equals,
 * GetHashCode and Clone use only those two fields and leave out ProjectionType and
 * ConcurrencyToken.
 */
namespace SDK.DomainServices
{
    using CrossCutting;
    
    public class EmployeePersonalCarIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }
        
        [AccessColumnSource("Instance")]
        public int Instance { get; set; }

        /// <summary>
        /// Unlike the keys that fix AutoNumber at -1, this property reads and writes Instance.
        /// Setting AutoNumber therefore changes the key, its equality and its hash.
        /// </summary>
        public int AutoNumber
        {
            get { return this.Instance; }
            set { this.Instance = value; }
        }

        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        public virtual object Clone()
        {
            var clone = new EmployeePersonalCarIdentifier();
            clone.Instance = this.Instance;
            clone.Reference = this.Reference;
            
            return clone;
        }

        public override int GetHashCode()
        {
            int hash = 37;

            // Hashes the same two fields that Equals compares, so equal keys give equal hashes.
            Entity.Hash(ref hash, this.Instance);
            Entity.Hash(ref hash, this.Reference);

            return hash;
        }

        private int Hash(object obj)
        {
            if (obj == null)
                return 0;
            else
                return obj.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Objects of any other type compare unequal rather than throwing.
            var id = obj as EmployeePersonalCarIdentifier;

            if (id == null)
                return false;

            if (this.Instance != id.Instance)
                return false;

            if (this.Reference != id.Reference)
                return false;

            return true;
        }
    }
}
