using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// The identifier for AutoEnrolmentSettingEntity
    /// </summary>
    public class AutoEnrolmentSettingIdentifier : SDK.CrossCutting.IParentIdentifier, SDK.CrossCutting.IIdentifier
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
        /// ID
        /// </summary>
        [AccessColumnSource("ID")]
        public System.Int32 ID { get; set; }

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
            // Only ID is copied. ProjectionType and ConcurrencyToken are not.
            return new AutoEnrolmentSettingIdentifier
            {
						ID = this.ID,
            };
        }

        /// <summary>
        /// Equality and the hash both depend on ID alone, which keeps them consistent with each
        /// other.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, ID);
            return hash;
        }

        /// <summary>
        /// This private helper is not called by the shown code. GetHashCode goes through
        /// Entity.Hash instead.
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
            // An identifier of a different class never matches, even when it has the same ID.
            AutoEnrolmentSettingIdentifier other = obj as AutoEnrolmentSettingIdentifier;
            if (other == null)
                return false;
            if (ID != other.ID)
                return false;
            return true;
        }
    }
}
