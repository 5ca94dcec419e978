/*
 * Identifies an employee history record by the string HistoryRef; Clone, GetHashCode and Equals
 * each use only that property, ignoring ProjectionType and ConcurrencyToken.
 */
using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class EmployeeHistoryIdentifier : IParentIdentifier, ICloneable
    {
        #region IIdentifier Members

        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        #endregion IIdentifier Members
        /// <summary>
        /// As a string, HistoryRef may be null; a new identifier starts with null.
        /// </summary>
        [AccessColumnSource("HistoryRef")]
        public string HistoryRef { get; set; }

        #region IIdentifier Members

        public int AutoNumber
        {
            get { return -1; }
            // do nothing we are not auto-numbering an key of this type.
            set {  }
        }

        #endregion IIdentifier Members

        public virtual object Clone()
        {
            EmployeeHistoryIdentifier clone = new EmployeeHistoryIdentifier();
            // Strings are immutable, so sharing the reference gives an independent copy in effect.
            clone.HistoryRef = this.HistoryRef;
            return clone;
        }

        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.HistoryRef);

            return hash;
        }
        private int Hash(object obj)
        {
            if(obj == null)
                return 0;

            return obj.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            if(obj == null)
                return false;

            EmployeeHistoryIdentifier cobj = obj as EmployeeHistoryIdentifier;
            if(cobj == null)
                return false;

            // String != compares by value, so two identifiers with the same text are equal, and
            // two with a null HistoryRef are equal as well.
            if(this.HistoryRef != cobj.HistoryRef) return false;

            return true;
        }
    }
}
