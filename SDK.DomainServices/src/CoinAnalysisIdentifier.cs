using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// The identifier for CoinAnalysisEntity
    /// </summary>
    public class CoinAnalysisIdentifier : SDK.CrossCutting.IParentIdentifier, SDK.CrossCutting.IIdentifier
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
        /// CoinReference
        /// </summary>
        [AccessColumnSource("CoinReference")]
        public System.Int16 CoinReference { get; set; }

        /// <summary>
        /// From <see cref="SDK.CrossCutting.IIdentifier"/>, corresponds to <see cref="CoinReference"/>.
        /// </summary>
        public int AutoNumber
        {
            // Unlike the other identifiers here, AutoNumber is backed by the real key, so a
            // generated number fills CoinReference.
            get
            {
                return CoinReference;
            }
            set
            {
                // The cast is unchecked by default, so a value outside the Int16 range wraps. For
                // example, 32768 becomes -32768.
                CoinReference = (Int16)value;
            }
        }

        /// <summary>
        /// IIdentifier Members
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Copies the key only.
            return new CoinAnalysisIdentifier
            {
						CoinReference = this.CoinReference,
            };
        }

        /// <summary>
        /// The hash and Equals both rest on CoinReference alone.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, CoinReference);
            return hash;
        }

        /// <summary>
        /// Not used by the shown methods.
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
            CoinAnalysisIdentifier other = obj as CoinAnalysisIdentifier;
            if (other == null)
                return false;
            if (CoinReference != other.CoinReference)
                return false;
            return true;
        }
    }
}
