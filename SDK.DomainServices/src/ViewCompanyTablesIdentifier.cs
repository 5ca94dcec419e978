/*
 * Gives every instance the same identity: any two instances are equal, they hash to 37, and they
 * report AutoNumber -1. ProjectionType and ConcurrencyToken can differ, but equality ignores them.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewCompanyTablesIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        public int AutoNumber
        {
            get { return -1; }
            set { }
        }

        /// <summary>
        /// Returns a fresh instance without copying ProjectionType or ConcurrencyToken.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewCompanyTablesIdentifier();
        }
        public override int GetHashCode()
        {
            return 37;
        }
        int Hash(object obj)
        {
            if (obj == null) { return 0; }
            else { return obj.GetHashCode(); }
        }
        public override bool Equals(object obj)
        {
            return (obj is ViewCompanyTablesIdentifier);
        }

    }
}
