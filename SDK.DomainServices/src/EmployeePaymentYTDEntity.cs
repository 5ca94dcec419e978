/*
 * Holds a single year-to-date value for one payment line, keyed by an
 * EmployeePaymentYTDIdentifier. Its parent is the payment line's EmployeePaymentIdentifier. Each
 * read of Parent builds the payment key from the UID's Reference, Instance and PaymentType, so the
 * YTD key is where those values live. A new entity has ValueTD 0 and an empty identifier, and
 * Clone and GetHashCode cover ValueTD only. The empty metadata class at the end is the one the
 * MetadataType attribute names.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using LinqSpecs;
using System.Xml.XPath;

namespace SDK.DomainServices
{
    [AccessTableSource("sgtbl_EmployeePaymentYTDs")]
    [MetadataType(typeof(EmployeePaymentYTDEntityMetadata))]
    public class EmployeePaymentYTDEntity : IDomainEntity, ICloneable
    {
        #region properties

        /// <summary>
        /// Stays non-null unless the UID setter is given null. That setter casts directly and
        /// throws InvalidCastException for other identifier types.
        /// </summary>
        private EmployeePaymentYTDIdentifier uid = new EmployeePaymentYTDIdentifier();
        public virtual IIdentifier UID
        {
            set { uid = (EmployeePaymentYTDIdentifier)value; }
            get { return uid; }
        }

        /// <summary>
        /// Every read of Parent returns this same instance and overwrites it, so a reference kept
        /// by a caller changes along with the UID.
        /// </summary>
        private EmployeePaymentIdentifier parent = new EmployeePaymentIdentifier();
        /// <summary>
        /// Parent is the payment line key. Reading fills Instance, Reference and PaymentType from
        /// the UID; setting copies only Instance.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get
            {
                if (uid != null)
                {
                    parent.Instance = uid.Instance;
                    parent.Reference = uid.Reference;
                    parent.PaymentType = uid.PaymentType;
                }
                return parent;
            }
            set
            {
                if (uid == null)
                    uid = new EmployeePaymentYTDIdentifier();

                // Null stores Instance 0. A value that is not an EmployeePaymentIdentifier makes
                // the as-cast null and throws NullReferenceException. The UID's Reference,
                // PaymentType and EndOfTaxYear are left as they were.
                uid.Instance = value != null ? (value as EmployeePaymentIdentifier).Instance : (short) 0;
            }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        [AccessColumnSource("ValueTD")]
        public virtual Nullable<double> ValueTD { get; set; }

        #endregion properties

        #region Methods
        public virtual Type IdentityType
        {
            get { return typeof(EmployeePaymentYTDIdentifier); }
        }
        public virtual Type ParentIdentityType
        {
            get { return typeof(EmployeePaymentIdentifier); }
        }

        /// <summary>
        /// Lazy like any iterator. A null UID yields its result before the EntityValidator results,
        /// which still follow.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return
                    new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            foreach (var result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        #endregion

        #region Constructors

        public EmployeePaymentYTDEntity()
        {
            ValueTD = 0;
        }
        #endregion

        #region Object Mgt Methods
        /// <summary>
        /// The copy's UID is a fresh empty identifier, not a copy of this one.
        /// </summary>
        public virtual object Clone()
        {
            return new EmployeePaymentYTDEntity
            {
                ValueTD = this.ValueTD
            };
        }

        /// <summary>
        /// Only ValueTD is hashed, so entities with equal values for different payments or years
        /// hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.ValueTD);
            return hash;
        }

        #endregion
    }

    /// <summary>
    /// Named by the MetadataType attribute above; it declares no members.
    /// </summary>
    public class EmployeePaymentYTDEntityMetadata
    {
    }
}
