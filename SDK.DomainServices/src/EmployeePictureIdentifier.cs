/*
 * Single-field key holding the employee Reference, which serves both as the picture row's key and
 * as its parent's key. Equals, GetHashCode and Clone use Reference alone.
 */
namespace SDK.DomainServices
{
    using CrossCutting;
    
    public class EmployeePictureIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }
        
        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        /// <summary>
        /// Fixed at -1 with a setter that discards its value, so the key has no auto-numbered part.
        /// </summary>
        public int AutoNumber
        {
            get { return -1; }
            set { }
        }

        public virtual object Clone()
        {
            var clone = new EmployeePictureIdentifier();
            // ProjectionType and ConcurrencyToken are not copied.
            clone.Reference = this.Reference;
            
            return clone;
        }

        public override int GetHashCode()
        {
            int hash = 37;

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

            // Objects of other types compare unequal rather than throwing.
            var id = obj as EmployeePictureIdentifier;

            if (id == null)
                return false;

            if (this.Reference != id.Reference)
                return false;

            return true;
        }
    }
}
