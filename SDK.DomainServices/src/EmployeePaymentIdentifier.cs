/*
 * Composite key for a payment line, made of Reference, Instance and PaymentType. Clone,
 * GetHashCode and Equals all use exactly these three fields, so identifiers that compare equal
 * also hash alike. ProjectionType and ConcurrencyToken are left out of all three. AutoNumber reads
 * and writes Instance as an int. Its setter casts to short in the default unchecked context, so
 * 40000 wraps to -25536.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class EmployeePaymentIdentifier : IParentIdentifier, ICloneable
    {
        #region Properties
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

        [AccessColumnSource("Instance")]
        public short Instance { get; set; }

        /// <summary>
        /// Enables us to use Dynamic Where clause in our Get query
        /// </summary>
        public int AutoNumber { get { return Instance; } set { Instance = (short) value; } }

        [AccessColumnSource("PaymentReference")]
        public int PaymentType { get; set; }
        #endregion properties

        #region Object Mgt Methodes

        /// <summary>
        /// The copy leaves ProjectionType null and ConcurrencyToken 0.
        /// </summary>
        public virtual object Clone()
        {
            return new EmployeePaymentIdentifier
            {
                Reference = this.Reference,
                Instance = this.Instance,
                PaymentType = this.PaymentType
            };
        }
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.Reference);
            Entity.Hash(ref hash, this.Instance);
            Entity.Hash(ref hash, this.PaymentType);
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
        /// Null, or any object that is not an EmployeePaymentIdentifier, gives false. A subclass
        /// instance passes the as-cast and is compared on the same three fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            EmployeePaymentIdentifier otherIdentifier = obj as EmployeePaymentIdentifier;

            if (otherIdentifier == null)
            {
                return false;
            }

            // Fields are compared in key order, and the first mismatch returns false.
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

            return true;
        }
        #endregion
    }
}
