/*
 * Composite key made of a Reference and a UserID, so rows with the same Reference are told apart
 * by UserID. Equals, GetHashCode and Clone use both fields and ignore ProjectionType and
 * ConcurrencyToken.
 */
namespace SDK.DomainServices
{
    using CrossCutting;
    
    public class EmployeeReportSelectionIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }
        
        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        [AccessColumnSource("UserID")]
        public int UserID { get; set; }

        /// <summary>
        /// Fixed at -1 with a setter that discards its value, so neither key field is auto-numbered
        /// through it.
        /// </summary>
        public int AutoNumber
        {
            get { return -1; }
            set { }
        }

        public virtual object Clone()
        {
            var clone = new EmployeeReportSelectionIdentifier();
            clone.Reference = this.Reference;
            // ProjectionType and ConcurrencyToken are not copied, so the clone holds null and 0
            // for them.
            clone.UserID = this.UserID;
            
            return clone;
        }

        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, this.Reference);
            // Uses the same two fields as Equals, so equal keys hash alike.
            Entity.Hash(ref hash, this.UserID);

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
            var id = obj as EmployeeReportSelectionIdentifier;

            if (id == null)
                return false;

            if (this.Reference != id.Reference)
                return false;

            if (this.UserID != id.UserID)
                return false;

            return true;
        }
    }
}
