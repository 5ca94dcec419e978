/*
 * Identifier whose only key is the integer Reference. Clone copies Reference, Equals compares it,
 * and GetHashCode folds it into the seed 37 through Entity.Hash, so identifiers that compare equal
 * also hash alike. AutoNumber always reads -1 and ignores writes. ProjectionType and
 * ConcurrencyToken play no part in equality or hashing.
 */
using SDK.CrossCutting;
using System;

namespace SDK.DomainServices
{
    public class ViewStudentLoanRatesIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }
        public int AutoNumber { get { return -1; } set { } }
        /// <summary>
        /// Gets or sets the Reference.
        /// </summary>
        [AccessColumnSource("Reference")]
        public int Reference { get; set; }
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>ViewStudentLoanRatesIdentifier</returns>
        public virtual object Clone()
        {
            return new ViewStudentLoanRatesIdentifier()
            {
                Reference = this.Reference,
            };
        }

        public override int GetHashCode()
        {
            int hash = 37;
            // Only Reference is folded in, which matches what Equals compares.
            Entity.Hash(ref hash, Reference);

            return hash;
        }

        private int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ViewStudentLoanRatesIdentifier identifier = obj as ViewStudentLoanRatesIdentifier;
            if (identifier == null)
            {
                return false;
            }

            // Example: References 5 and 5 compare equal even when their ConcurrencyToken values
            // differ, while 5 and 6 do not. Null and other types were already rejected above.
            if (!this.Reference.Equals(identifier.Reference))
            {
                return false;
            }

            return true;
        }
    }
}
