/*
 * Composite key for a year-to-date value. It holds the payment line fields Reference, Instance and
 * PaymentType plus EndOfTaxYear, so values for the same payment line are told apart by tax year.
 * Clone, GetHashCode and Equals all use these four fields and skip ProjectionType and
 * ConcurrencyToken. A new identifier has EndOfTaxYear at DateTime.MinValue.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class EmployeePaymentYTDIdentifier : IParentIdentifier, ICloneable
    {
        #region Properties
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        [AccessColumnSource("Instance")]
        public short Instance { get; set; }

        [AccessColumnSource("PaymentReference")]
        public int PaymentType { get; set; }

        /// <summary>
        /// Equality uses DateTime comparison, which looks at ticks and ignores Kind, so a local and
        /// a UTC value with the same ticks match.
        /// </summary>
        [AccessColumnSource("EndOfTaxYear")]
        public DateTime EndOfTaxYear { get; set; }
        #endregion properties

        #region Object Mgt Methodes
        /// <summary>
        /// Enables us to use Dynamic Where clause in our Get query
        /// </summary>
        public int AutoNumber { get { return -1; } set {  } }

        /// <summary>
        /// AutoNumber above always reads -1 and drops any value set, so it has no state to copy.
        /// The copy also leaves ProjectionType null and ConcurrencyToken 0.
        /// </summary>
        public virtual object Clone()
        {
            return new EmployeePaymentYTDIdentifier
            {
                Reference = this.Reference,
                Instance = this.Instance,
                PaymentType = this.PaymentType,
                EndOfTaxYear = this.EndOfTaxYear
            };
        }

        /// <summary>
        /// Folds the four key fields into the seed 37 through Entity.Hash, in the same order that
        /// Equals compares them.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.Reference);
            Entity.Hash(ref hash, this.Instance);
            Entity.Hash(ref hash, this.PaymentType);
            Entity.Hash(ref hash, this.EndOfTaxYear);
            return hash;
        }

        /// <summary>
        /// Returns 0 for null and the object's own hash otherwise.
        /// </summary>
        private int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            return obj.GetHashCode();
        }

        /// <summary>
        /// Null, or any object that is not an EmployeePaymentYTDIdentifier, gives false. Otherwise
        /// each key field must match, and the first difference returns false. Example: two keys
        /// alike except for EndOfTaxYear are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            EmployeePaymentYTDIdentifier otherIdentifier = obj as EmployeePaymentYTDIdentifier;

            if (otherIdentifier == null)
            {
                return false;
            }

            if (this.Reference != otherIdentifier.Reference)
            {
                return false;
            }

            if (this.Instance != otherIdentifier.Instance)
            {
                return false;
            }

            if (this.PaymentType != otherIdentifier.PaymentType)
            {
                return false;
            }

            if (this.EndOfTaxYear != otherIdentifier.EndOfTaxYear)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
