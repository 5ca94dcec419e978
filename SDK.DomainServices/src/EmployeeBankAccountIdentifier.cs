namespace SDK.DomainServices
{
    /// <summary>
    /// UID value
    /// </summary>
    public class EmployeeBankAccountIdentifier : SDK.CrossCutting.IParentIdentifier
    {
        /// <summary>
        /// Concrete projection type string matching signature of IDomainEntity.ProjectionType
        /// </summary>
        public string ProjectionType { get; set; }
        /// <summary>
        /// Integer for version tracking making multithreaded access possible
        /// </summary>
        public int ConcurrencyToken { get; set; }
        [AccessColumnSource("Reference")] 
        public int Reference { get; set; }
        /// <summary>
        /// Auto number elements not used on this identifier
        /// </summary>
        public int AutoNumber { get { return -1;} set { } }

        /// <summary>
        /// Clones the UID
        /// </summary>
        public virtual object Clone()
        {
            // ProjectionType and ConcurrencyToken are left at their defaults in the clone.
            return new EmployeeBankAccountIdentifier()
            {
                Reference = this.Reference
            };
        }

/// <summary>
/// Default hashing method
/// </summary>
        public override int GetHashCode()
        {
            // The hash uses only Reference, matching Equals, so identifiers for the same employee
            // collide by design.
            int hash = 37;
            Entity.Hash(ref hash, this.Reference);
            return hash;  
        }

        /// <summary>
        /// Hashing method to mirror old implementation
        /// </summary>
        private int Hash(object obj)
        {
            if (obj == null)
                return 0;
            else
                return obj.GetHashCode();
        }

        /// <summary>
        /// Override equals
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // The record has one row per employee, so Reference alone decides identity and the
            // projection type and token are ignored.
            EmployeeBankAccountIdentifier other = obj as EmployeeBankAccountIdentifier;

            if (other == null)
                return false;
            if (Reference != other.Reference)
                return false;

            return true;
        }

    }
}
