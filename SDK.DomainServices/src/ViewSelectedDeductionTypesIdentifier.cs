/*
 * Acts as an identifier with no identifying properties. Equals accepts any instance of the class,
 * GetHashCode returns the fixed seed 37, and Clone returns a new empty instance.
 */
using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewSelectedDeductionTypesIdentifier : IParentIdentifier
    {
        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }
        #region Identifying properties

        #endregion //Identifying properties

        /// <summary>
        /// Always reads as -1; values assigned to it are dropped.
        /// </summary>
        public Int32 AutoNumber { get => -1; set { } }
        public virtual object Clone()
        {
            return new ViewSelectedDeductionTypesIdentifier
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
            ViewSelectedDeductionTypesIdentifier id = obj as ViewSelectedDeductionTypesIdentifier;
            // Only null or an object of an unrelated type reaches false, so every instance of this
            // class compares equal.
            if (id == null) return false;

            return true;
        }

        #endregion //IIdentifier Members
    }
}
