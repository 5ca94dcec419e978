/*
 * Identifies one employee statutory row by its integer Reference column, the only value that
 * Equals, GetHashCode and Clone use. ProjectionType and ConcurrencyToken are carried but not
 * copied or compared, and AutoNumber always reads -1 while its setter discards input.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewEmployeeStatutoryIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }




        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        public int AutoNumber { get { return -1; } set { } }

        public virtual object Clone()
        {
            return new ViewEmployeeStatutoryIdentifier
            {
                Reference = Reference
            };
        }

        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, Reference);
            return hash;
        }

        private int Hash(object obj)
        {
            if (obj == null) return 0;
            return obj.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            ViewEmployeeStatutoryIdentifier q = obj as ViewEmployeeStatutoryIdentifier;
            if (q == null) return false;





            // For example, two identifiers with Reference 5 are equal even when their
            // ProjectionType or ConcurrencyToken differ.
            if (Reference != q.Reference) return false;


            return true;
        }
    }
}
