using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// The identifier for CompanyBankAccountEntity
    /// </summary>
    public class CompanyBankAccountIdentifier : SDK.CrossCutting.IParentIdentifier, SDK.CrossCutting.IIdentifier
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
            // Only ID is copied.
            return new CompanyBankAccountIdentifier
            {
						ID = this.ID,
            };
        }

        /// <summary>
        /// The hash and Equals both depend on ID alone.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, ID);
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
            // Other identifier types never compare equal.
            CompanyBankAccountIdentifier other = obj as CompanyBankAccountIdentifier;
            if (other == null)
                return false;
            if (ID != other.ID)
                return false;
            return true;
        }
    }
}
