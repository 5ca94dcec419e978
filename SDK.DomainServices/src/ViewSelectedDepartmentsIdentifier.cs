/*
 * Stands as an identifier without identifying properties. All instances of the class are equal to
 * one another, the hash is always 37, and Clone yields a new blank instance.
 */
using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewSelectedDepartmentsIdentifier : IParentIdentifier
    {
        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }
        #region Identifying properties

        #endregion //Identifying properties

        /// <summary>
        /// The getter is fixed at -1 and the setter discards its value.
        /// </summary>
        public Int32 AutoNumber { get => -1; set { } }
        public virtual object Clone()
        {
            return new ViewSelectedDepartmentsIdentifier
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
            ViewSelectedDepartmentsIdentifier id = obj as ViewSelectedDepartmentsIdentifier;
            // Passing this type check is the whole test, so any two instances compare equal.
            if (id == null) return false;

            return true;
        }

        #endregion //IIdentifier Members
    }
}
