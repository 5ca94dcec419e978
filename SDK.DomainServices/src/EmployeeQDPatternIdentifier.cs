/*
 * Composite key made of the employee Reference and a short PriorityOrder. Equals, GetHashCode and
 * Clone use both fields and ignore ProjectionType and ConcurrencyToken.
 */
namespace SDK.DomainServices
{
    using CrossCutting;

    public class EmployeeQDPatternIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        /// <summary>
        /// Stored as a short. The entity requires a value of at least 1, while a new identifier
        /// starts at 0.
        /// </summary>
        [AccessColumnSource("PriorityOrder")]
        public short PriorityOrder { get; set; }

        /// <summary>
        /// Fixed at -1 with a setter that discards its value, so PriorityOrder is never assigned
        /// through this property.
        /// </summary>
        public int AutoNumber
        {
            get { return -1; }
            set { }
        }

        public virtual object Clone()
        {
            var clone = new EmployeeQDPatternIdentifier();
            clone.Reference = this.Reference;
            clone.PriorityOrder = this.PriorityOrder;
            
            return clone;
        }

        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, this.Reference);
            // Uses the same two fields as Equals, so equal keys hash alike.
            Entity.Hash(ref hash, this.PriorityOrder);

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
            var id = obj as EmployeeQDPatternIdentifier;

            if (id == null)
                return false;

            if (this.Reference != id.Reference)
                return false;

            if (this.PriorityOrder != id.PriorityOrder)
                return false;

            return true;
        }
    }
}
