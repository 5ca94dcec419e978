namespace SDK.DomainServices
{
    /// <summary>
    /// UID value
    /// </summary>
    public class EmployeeCarDetailsIdentifier : SDK.CrossCutting.IParentIdentifier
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
        [AccessColumnSource("CarRegn")] 
        public string CarRegn { get; set; }
        /// <summary>
        /// Instance is a short. An AutoNumber above 32767 wraps when cast, for example 32768
        /// becomes -32768.
        /// </summary>
        [AccessColumnSource("Instance")] 
        public short Instance { get; set; }
        /// <summary>
        /// Auto number mapping from the instance
        /// </summary>
        public int AutoNumber { get { return (int)Instance;} set { Instance = (short)value;} }

        /// <summary>
        /// Clones the UID
        /// </summary>
        public virtual object Clone()
        {
            // ProjectionType and ConcurrencyToken are not copied, so a clone starts with a null
            // type and a zero token.
            return new EmployeeCarDetailsIdentifier()
            {
                Reference = this.Reference,
                CarRegn = this.CarRegn,
                Instance = this.Instance
            };
        }

/// <summary>
/// Default hashing method
/// </summary>
        public override int GetHashCode()
        {
            // The hash uses the same three key fields as Equals. A null CarRegn goes to
            // Entity.Hash like any other value.
            int hash = 37;
            Entity.Hash(ref hash, this.Reference);
            Entity.Hash(ref hash, this.CarRegn);
            Entity.Hash(ref hash, this.Instance);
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

            EmployeeCarDetailsIdentifier other = obj as EmployeeCarDetailsIdentifier;

            if (other == null)
                return false;
            if (Reference != other.Reference)
                return false;
            // String != compares by value and is case-sensitive, so "ab1" and "AB1" are different
            // cars. Two null registrations count as equal.
            if (CarRegn != other.CarRegn)
                return false;
            if (Instance != other.Instance)
                return false;

            return true;
        }

    }
}
