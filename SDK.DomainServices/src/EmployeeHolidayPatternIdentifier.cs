/*
 * Keys a holiday pattern by employee Reference together with PriorityOrder, so two keys with the
 * same Reference differ when PriorityOrder differs. Clone, GetHashCode and Equals all use these
 * two properties and ignore ProjectionType and ConcurrencyToken.
 */
using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class EmployeeHolidayPatternIdentifier : IParentIdentifier, ICloneable
    {
        #region IIdentifier Members

        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        #endregion IIdentifier Members

        [AccessColumnSource("Reference")]
        public int Reference { get; set; }
        [AccessColumnSource("PriorityOrder")]
        public short PriorityOrder { get; set; }

        #region IIdentifier Members

        public int AutoNumber
        {
            // Because this is fixed, no part of this key is filled by auto-numbering.
            get { return -1; }
            // do nothing we are not auto-numbering an key of this type.
            set {  }
        }

        #endregion IIdentifier Members

        public virtual object Clone()
        {
            EmployeeHolidayPatternIdentifier clone = new EmployeeHolidayPatternIdentifier();
            clone.Reference = this.Reference;
            clone.PriorityOrder = this.PriorityOrder;
            return clone;
        }

        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.Reference);
            Entity.Hash(ref hash, this.PriorityOrder);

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

            EmployeeHolidayPatternIdentifier cobj = obj as EmployeeHolidayPatternIdentifier;
            if(cobj == null)
                return false;

            if(this.Reference != cobj.Reference) return false;
            // Both parts must match: Reference 7 with PriorityOrder 1 and Reference 7 with
            // PriorityOrder 2 are different keys.
            if(this.PriorityOrder != cobj.PriorityOrder) return false;

            return true;
        }
    }
}
