using System;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// The identifier for Model
    /// </summary>
    public class AutoEnrolmentBandIdentifier : SDK.CrossCutting.IParentIdentifier, SDK.CrossCutting.IIdentifier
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
        /// End Of Tax Year
        /// </summary>
        [AccessColumnSource("EndOfTaxYear")]
        public System.DateTime EndOfTaxYear { get; set; }

        /// <summary>
        /// Valid From
        /// </summary>
        [AccessColumnSource("ValidFrom")]
        public System.DateTime ValidFrom { get; set; }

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
            // Clone copies only the key columns. ProjectionType and ConcurrencyToken are left at
            // their defaults, so a clone is equal to its source but does not carry those two
            // values.
            return new AutoEnrolmentBandIdentifier
            {
						EndOfTaxYear = this.EndOfTaxYear,
						ValidFrom = this.ValidFrom,
            };
        }

        /// <summary>
        /// The hash is built from the same two dates that Equals compares, so equal identifiers
        /// always hash alike. ProjectionType and ConcurrencyToken take no part in either.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, EndOfTaxYear);
            Entity.Hash(ref hash, ValidFrom);
            return hash;
        }

        private int Hash(Object obj)
        {
            if (obj == null) return 0;
            return obj.GetHashCode();
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;
            // The as cast rejects any other identifier type, even one holding the same dates.
            AutoEnrolmentBandIdentifier other = obj as AutoEnrolmentBandIdentifier;
            if (other == null)
                return false;
            if (EndOfTaxYear != other.EndOfTaxYear)
                return false;
            if (ValidFrom != other.ValidFrom)
                return false;
            return true;
        }
    }
}
