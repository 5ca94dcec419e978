/*
 * Identifies a GARRADEX pension record solely by an employee Reference; Clone, GetHashCode and
 * Equals all look at that one property, while ProjectionType and ConcurrencyToken are carried but
 * ignored by them.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class EmployeeGARRADEXPensionInfoIdentifier : IParentIdentifier, ICloneable
    {
        #region IIdentifier Members

        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        #endregion IIdentifier Members
        /// <summary>
        /// The Audit attribute marks Reference as the first descriptor and names EmployeeEntity as
        /// its foreign key entity, with AuditableField set to false.
        /// </summary>
        [Audit(AuditAreas.GARRADEXPensionInfo, IsDescriptor = true, DescriptorOrder = 1, AuditableField = false, ForeignKeyEntity = new Type[] {typeof(EmployeeEntity)})]
        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        #region IIdentifier Members

        public int AutoNumber
        {
            // A fixed -1 is returned whatever was last assigned.
            get { return -1; }
            // do nothing we are not auto-numbering an key of this type.
            set {  }
        }

        #endregion IIdentifier Members

        public virtual object Clone()
        {
            EmployeeGARRADEXPensionInfoIdentifier clone = new EmployeeGARRADEXPensionInfoIdentifier();
            clone.Reference = this.Reference;
            return clone;
        }

        public override int GetHashCode()
        {
            int hash = 37;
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

            EmployeeGARRADEXPensionInfoIdentifier cobj = obj as EmployeeGARRADEXPensionInfoIdentifier;
            if(cobj == null)
                return false;

            // Only Reference decides equality: keys with Reference 42 and ConcurrencyToken 1 and 2
            // compare equal.
            if(this.Reference != cobj.Reference) return false;

            return true;
        }
    }
}
