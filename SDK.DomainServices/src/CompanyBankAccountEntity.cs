/*
 * Stores a company's bank account settings as an entity keyed by a CompanyBankAccountIdentifier
 * and owned by a CompanyIdentifier. The account details live in a nested BankAccountEntity that
 * the constructor creates with a default sort code. Only EBankComponent and UseBankAcctForEPS are
 * set through the initializer in Clone, and the nested details are copied separately by
 * Entity.NestedClone. GetHashCode folds in the same two flat values. Validate checks for an
 * identifier and then defers to EntityValidator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices
{
    /// <summary>
    /// MetadataType class.
    /// </summary>
    public class CompanyBankAccountEntityMetadata
    {

        public CompanyBankAccountEntityMetadata()
        {
        }

    }
    /// <summary>
    /// CompanyBankAccountEntity.
    /// </summary>
    [AccessTableSource("sgtbl_CompanyBankAccount")]
    [MetadataType(typeof(CompanyBankAccountEntityMetadata))]
    public partial class CompanyBankAccountEntity : SDK.DomainServices.Interfaces.IDomainEntity
    {
        #region Const ctor
        /// <summary>
        /// Ensures AccountDetails is never null on a new instance, which Clone depends on when it
        /// passes the copy's details to NestedClone.
        /// </summary>
        public CompanyBankAccountEntity()
        {
            AccountDetails = new BankAccountEntity();
            // Starts the nested account with the sort code "00-00-00" rather than leaving it
            // unset.
            AccountDetails.SortCode = "00-00-00";
            UseBankAcctForEPS = false;
        }
        #endregion
        /// <summary>
        /// Fresh identifier per instance with ID zero until assigned.
        /// </summary>
        private CompanyBankAccountIdentifier uid = new CompanyBankAccountIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Identity.
        /// </summary>
        public virtual SDK.CrossCutting.IIdentifier UID
        {
            get
            {
                return uid;
            }
            set
            {
                // The cast admits only a CompanyBankAccountIdentifier, or a type derived from it;
                // other identifier types throw InvalidCastException.
                uid = (CompanyBankAccountIdentifier)value;
            }
        }

        /// <summary>
        /// Parent.
        /// </summary>
        public virtual SDK.CrossCutting.IParentIdentifier Parent
        {
            get { return parent; }
            set
            {
                if (uid == null)
                {
                    uid = new CompanyBankAccountIdentifier();
                }
            }
        }

        /// <summary>
        /// HasParent.
        /// </summary>
        public virtual bool HasParent
        {
            get { return true; }
        }

        /// <summary>
        /// IdentityType.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(CompanyBankAccountIdentifier); }
        }

        /// <summary>
        /// ParentIdentityType.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// AccountDetails.
        /// </summary>
        public virtual BankAccountEntity AccountDetails { get; set; }
        /// <summary>
        /// EBankComponent.
        /// </summary>
        [AccessColumnSource("EBankComponent")]
        public virtual System.String EBankComponent { get; set; }
        /// <summary>
        /// UseBankAcctForEPS.
        /// </summary>
        [AccessColumnSource("UseBankAcctForEPS")]
        public virtual bool UseBankAcctForEPS { get; set; }

        #region Clone
        /// <summary>
        /// Builds the copy in two steps: the flat values first, then the nested account details.
        /// </summary>
        public virtual object Clone()
        {
            var copy = new CompanyBankAccountEntity
            {
				          						EBankComponent = this.EBankComponent,
						UseBankAcctForEPS = this.UseBankAcctForEPS,

            };
											// The copy's own constructor-made BankAccountEntity is
											// passed in as the target along with the source's
											// details, and whatever NestedClone returns replaces
											// copy.AccountDetails.
											copy.AccountDetails = Entity.NestedClone<BankAccountEntity>(copy.AccountDetails, this.AccountDetails, true);
            return copy;
        }
        #endregion

        #region Equality Test
        public override int GetHashCode()
        {
            // Only EBankComponent and UseBankAcctForEPS are folded into this seed; AccountDetails
            // is not.
            int hash = 37;
											Entity.Hash(ref hash, EBankComponent);
            Entity.Hash(ref hash, UseBankAcctForEPS);
            return hash;
        }
        #endregion

        /// <summary>
        /// Validate.
        /// </summary>
        /// <param name="validationContext"></param>
        /// <returns></returns>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // Reported lazily like the rest; the shared validation below still runs after a
            // missing-UID result.
            if (this.UID == null)
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);

            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }
    }
}
