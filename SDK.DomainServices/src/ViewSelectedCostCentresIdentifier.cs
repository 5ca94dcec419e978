/*
 * Serves as an identifier with no identifying properties. Every instance equals every other
 * instance of the class, GetHashCode always returns 37, and Clone returns a fresh empty instance.
 */
using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewSelectedCostCentresIdentifier : IParentIdentifier
    {
        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }
        #region Identifying properties

        #endregion //Identifying properties

        /// <summary>
        /// Reads give -1 and writes are ignored.
        /// </summary>
        public Int32 AutoNumber { get => -1; set { } }
        public virtual object Clone()
        {
            return new ViewSelectedCostCentresIdentifier
            {
            };
        }

        #region IIdentifier Members
        public override int GetHashCode()
        {
            int hash = 37;

            return hash;
        }

        int Hash(object obj)
        {
            if (obj == null) return 0;
            return obj.GetHashCode();
        }

        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            // Any instance of this class, or of a class derived from it, passes this check and is
            // therefore equal.
            ViewSelectedCostCentresIdentifier id = obj as ViewSelectedCostCentresIdentifier;
            if (id == null) return false;

            return true;
        }

        #endregion //IIdentifier Members
    }
}
