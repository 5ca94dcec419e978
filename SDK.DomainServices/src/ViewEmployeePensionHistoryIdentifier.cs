/*
 * An identifier with no key values of its own. AutoNumber always reads -1 and ignores writes,
 * Clone returns a new blank instance, GetHashCode is the constant 37, and Equals treats any two
 * instances of this type as equal. ProjectionType and ConcurrencyToken can be set, but Clone does
 * not copy them and equality ignores them.
 */
namespace SDK.DomainServices
{
    using SDK.CrossCutting;

    public class ViewEmployeePensionHistoryIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        public int AutoNumber
        {
            get { return -1; }
            set { }
        }

        public virtual object Clone()
        {
            return new ViewEmployeePensionHistoryIdentifier();
        }

        public override int GetHashCode()
        {
            return 37;
        }

        private int Hash(object obj)
        {
            if (obj == null) return 0;
            return obj.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            if (!(obj is ViewEmployeePensionHistoryIdentifier)) return false;

            return true;
        }
    }
}
