/*
 * Identifies one employees row by its integer Reference column, the only value that Equals,
 * GetHashCode and Clone use. ProjectionType and ConcurrencyToken are carried but not copied or
 * compared, and AutoNumber always reads -1 while its setter discards input.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewEmployeesIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }




        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        public int AutoNumber { get { return -1; } set { } }

        public virtual object Clone()
        {
            return new ViewEmployeesIdentifier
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
            ViewEmployeesIdentifier q = obj as ViewEmployeesIdentifier;
            if (q == null) return false;




            // Identity rests on Reference alone, matching GetHashCode, so equal identifiers always
            // hash alike.
            if (Reference != q.Reference) return false;


            return true;
        }
    }
}
