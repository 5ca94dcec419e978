/*
 * Keys a job history entry by Instance and Reference; AutoNumber reads and writes Instance, so a
 * value assigned to AutoNumber becomes Instance. Clone, GetHashCode and Equals use both parts and
 * ignore ProjectionType and ConcurrencyToken.
 */
using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class EmployeeJobHistoryIdentifier : IParentIdentifier, ICloneable
    {
        #region IIdentifier Members

        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        #endregion IIdentifier Members
        [AccessColumnSource("Instance")]
        public int Instance { get; set; }

        #region IIdentifier Members

        public int AutoNumber
        {
            // Unlike identifiers that return a fixed -1, this passes through to Instance: setting
            // AutoNumber to 5 makes Instance 5.
            get { return Instance; }
            set { Instance = value; }
        }

        #endregion IIdentifier Members
        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        public virtual object Clone()
        {
            EmployeeJobHistoryIdentifier clone = new EmployeeJobHistoryIdentifier();
            clone.Instance = this.Instance;
            clone.Reference = this.Reference;
            return clone;
        }

        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.Instance);
            Entity.Hash(ref hash, this.Reference);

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

            EmployeeJobHistoryIdentifier cobj = obj as EmployeeJobHistoryIdentifier;
            if(cobj == null)
                return false;

            if(this.Instance != cobj.Instance) return false;
            // Both must match; Instance 1 and Instance 2 under the same Reference are different
            // keys.
            if(this.Reference != cobj.Reference) return false;

            return true;
        }
    }
}
