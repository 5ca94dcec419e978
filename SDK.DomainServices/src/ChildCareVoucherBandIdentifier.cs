using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// The identifier for ChildCareVoucherBandEntity
    /// </summary>
    public class ChildCareVoucherBandIdentifier : SDK.CrossCutting.IParentIdentifier, SDK.CrossCutting.IIdentifier
    {
        /// <summary>
        /// derived entity type being projected
        /// </summary>
        public string ProjectionType
        {
            get;
            set;
        }
        /// <summary>
        /// this is none too important, it is SOLELY used to allow easy
        /// comparing of two ids if we dont know their type, eg audit
        /// </summary>
        public int ConcurrencyToken
        {
            get;
            set;
        }
        /// <summary>
        /// Reference
        /// </summary>
        [AccessColumnSource("Reference")]
        public System.Int32 Reference { get; set; }

        /// <summary>
        /// not used
        /// </summary>
        public int AutoNumber
        {
            get { return -1; }
            set { }
        }


        /// <summary>
        /// IIdentifier Members
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Only Reference is copied, not ProjectionType or ConcurrencyToken.
            return new ChildCareVoucherBandIdentifier
            {
						Reference = this.Reference,
            };
        }

        /// <summary>
        /// Equality and the hash both use Reference alone.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, Reference);
            return hash;
        }

        /// <summary>
        /// Not called by the shown code.
        /// </summary>
        private int Hash(Object obj)
        {
            if (obj == null) return 0;
            return obj.GetHashCode();
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;
            // Identifiers of other types never match.
            ChildCareVoucherBandIdentifier other = obj as ChildCareVoucherBandIdentifier;
            if (other == null)
                return false;
            if (Reference != other.Reference)
                return false;
            return true;
        }
    }
}
