/*
 * Maps rows of the view_employeebankaccounts source onto an entity holding primary and second bank
 * account details, placed under a company parent and keyed by an identifier whose only key is the
 * integer Reference. Column attributes tie each property to a source column. Validate, Clone and
 * GetHashCode all work over those column properties. The identifier class compares by Reference
 * alone, while the entity's own hash is built from column values and leaves the UID out.
 */
using LinqSpecs;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
#pragma warning disable CS1591

    /// <summary>
    /// The table-source attribute names the view this entity is read from; the metadata type
    /// supplies data-annotation metadata for its properties.
    /// </summary>
    [AccessTableSource("view_employeebankaccounts")]
    [MetadataType(typeof(ViewEmployeeBankAccountsEntityMetadata))]
    public class ViewEmployeeBankAccountsEntity : IDomainEntity
    {

        #region Constructors

        /// <summary>
        /// New instances start with SecondAcctPercFix at 0 rather than null, so a freshly built
        /// entity feeds a boxed 0.0 into its hash for that field.
        /// </summary>
        public ViewEmployeeBankAccountsEntity()
        {
            this.SecondAcctPercFix = 0;
        }


        #endregion


        #region Root entity properties

        /// <summary>
        /// Created eagerly so UID is non-null on a new entity and Validate's UID check passes
        /// unless null is assigned later.
        /// </summary>
        private ViewEmployeeBankAccountsIdentifier uid = new ViewEmployeeBankAccountsIdentifier();

        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }

            set
            {
                // The cast makes any IIdentifier that is not a ViewEmployeeBankAccountsIdentifier
                // throw InvalidCastException; assigning null is accepted and leaves UID null,
                // which Validate then reports.
                this.uid = (ViewEmployeeBankAccountsIdentifier)value;
            }
        }

        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }

            set
            {
                if (this.uid == null)
                {
                    this.uid = new ViewEmployeeBankAccountsIdentifier();
                }
            }
        }

        /// <summary>
        /// Always true: every instance reports a company parent, whose concrete type
        /// ParentIdentityType gives.
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gives callers the concrete identifier type that the UID setter's cast requires.
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewEmployeeBankAccountsIdentifier);
            }
        }

        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }

        #endregion

        #region Component entity properties

        /// <summary>
        /// Each AccessColumnSource attribute names the view column a property is read from; here
        /// every column name matches its property name.
        /// </summary>
        [AccessColumnSource("SortCode")]
        public virtual string SortCode { get; set; }

        [AccessColumnSource("BankAcctNumber")]
        public virtual string BankAcctNumber { get; set; }

        [AccessColumnSource("BankAcctName")]
        public virtual string BankAcctName { get; set; }

        [AccessColumnSource("BankAcctType")]
        public virtual string BankAcctType { get; set; }

        [AccessColumnSource("BldSocNumber")]
        public virtual string BldSocNumber { get; set; }

        [AccessColumnSource("BACSReference")]
        public virtual string BACSReference { get; set; }

        [AccessColumnSource("BankName")]
        public virtual string BankName { get; set; }

        [AccessColumnSource("BankAddress1")]
        public virtual string BankAddress1 { get; set; }

        [AccessColumnSource("BankAddress2")]
        public virtual string BankAddress2 { get; set; }

        [AccessColumnSource("BankAddress3")]
        public virtual string BankAddress3 { get; set; }

        [AccessColumnSource("BankAddress4")]
        public virtual string BankAddress4 { get; set; }

        [AccessColumnSource("BankAddress5")]
        public virtual string BankAddress5 { get; set; }

        [AccessColumnSource("BankPostcode")]
        public virtual string BankPostcode { get; set; }

        [AccessColumnSource("BankTelephone")]
        public virtual string BankTelephone { get; set; }

        [AccessColumnSource("BankFax")]
        public virtual string BankFax { get; set; }

        [AccessColumnSource("SecondSortCode")]
        public virtual string SecondSortCode { get; set; }

        [AccessColumnSource("SecondBankAcctNumber")]
        public virtual string SecondBankAcctNumber { get; set; }

        [AccessColumnSource("SecondBankAcctName")]
        public virtual string SecondBankAcctName { get; set; }

        [AccessColumnSource("SecondBankAcctType")]
        public virtual string SecondBankAcctType { get; set; }

        [AccessColumnSource("SecondBldSocNumber")]
        public virtual string SecondBldSocNumber { get; set; }

        [AccessColumnSource("SecondBACSReference")]
        public virtual string SecondBACSReference { get; set; }

        [AccessColumnSource("SecondBankName")]
        public virtual string SecondBankName { get; set; }

        [AccessColumnSource("SecondBankAddress1")]
        public virtual string SecondBankAddress1 { get; set; }

        [AccessColumnSource("SecondBankAddress2")]
        public virtual string SecondBankAddress2 { get; set; }

        [AccessColumnSource("SecondBankAddress3")]
        public virtual string SecondBankAddress3 { get; set; }

        [AccessColumnSource("SecondBankAddress4")]
        public virtual string SecondBankAddress4 { get; set; }

        [AccessColumnSource("SecondBankAddress5")]
        public virtual string SecondBankAddress5 { get; set; }

        [AccessColumnSource("SecondBankPostcode")]
        public virtual string SecondBankPostcode { get; set; }

        [AccessColumnSource("SecondBankTelephone")]
        public virtual string SecondBankTelephone { get; set; }

        [AccessColumnSource("SecondBankFax")]
        public virtual string SecondBankFax { get; set; }

        [AccessColumnSource("SecondAcctPercFixFlag")]
        public virtual string SecondAcctPercFixFlag { get; set; }

        [AccessColumnSource("SecondAcctPercFix")]
        public virtual double? SecondAcctPercFix { get; set; }

        [AccessColumnSource("IBAN")]
        public virtual string IBAN { get; set; }

        [AccessColumnSource("BIC")]
        public virtual string BIC { get; set; }

        [AccessColumnSource("SecondAcctIBAN")]
        public virtual string SecondAcctIBAN { get; set; }

        [AccessColumnSource("SecondAcctBIC")]
        public virtual string SecondAcctBIC { get; set; }

        #endregion


        #region Functions


        /// <summary>
        /// Runs lazily as an iterator, so nothing, including the UID check, executes until the
        /// result is enumerated. A null UID yields one result naming the UID member before any
        /// results from the shared EntityValidator, so callers see it first.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);

            foreach (var item in EntityValidator.Validate(this, validationContext))
                yield return item;
        }


        /// <summary>
        /// Copies the column properties into a new entity. The UID and parent are not copied: the
        /// copy gets the fresh default identifier from the field initializers, so its Reference is
        /// 0 whatever this one's is. SecondAcctPercFix is copied, overriding the constructor's 0,
        /// so a null value stays null in the copy.
        /// </summary>
        public virtual object Clone()
        {
          return new ViewEmployeeBankAccountsEntity
          { SortCode = this.SortCode,
            BankAcctNumber = this.BankAcctNumber,
            BankAcctName = this.BankAcctName,
            BankAcctType = this.BankAcctType,
            BldSocNumber = this.BldSocNumber,
            BACSReference = this.BACSReference,
            BankName = this.BankName,
            BankAddress1 = this.BankAddress1,
            BankAddress2 = this.BankAddress2,
            BankAddress3 = this.BankAddress3,
            BankAddress4 = this.BankAddress4,
            BankAddress5 = this.BankAddress5,
            BankPostcode = this.BankPostcode,
            BankTelephone = this.BankTelephone,
            BankFax = this.BankFax,
            SecondSortCode = this.SecondSortCode,
            SecondBankAcctNumber = this.SecondBankAcctNumber,
            SecondBankAcctName = this.SecondBankAcctName,
            SecondBankAcctType = this.SecondBankAcctType,
            SecondBldSocNumber = this.SecondBldSocNumber,
            SecondBACSReference = this.SecondBACSReference,
            SecondBankName = this.SecondBankName,
            SecondBankAddress1 = this.SecondBankAddress1,
            SecondBankAddress2 = this.SecondBankAddress2,
            SecondBankAddress3 = this.SecondBankAddress3,
            SecondBankAddress4 = this.SecondBankAddress4,
            SecondBankAddress5 = this.SecondBankAddress5,
            SecondBankPostcode = this.SecondBankPostcode,
            SecondBankTelephone = this.SecondBankTelephone,
            SecondBankFax = this.SecondBankFax,
            SecondAcctPercFixFlag = this.SecondAcctPercFixFlag,
            SecondAcctPercFix = this.SecondAcctPercFix,
            IBAN =this.IBAN,
            BIC = this.BIC,
            SecondAcctIBAN =this.SecondAcctIBAN,
            SecondAcctBIC = this.SecondAcctBIC
            };

        }


        #endregion


        #region Equality and hash code functions


        /// <summary>
        /// Seeds with 37 and folds each column value into the running hash through Entity.Hash by
        /// reference. The UID is left out, so two entities with equal columns but different
        /// Reference values give the same hash. Every input is a mutable property, so changing one
        /// after the entity is placed in a hashed collection can leave it unfindable.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, this.SortCode);
            Entity.Hash(ref hash, this.BankAcctNumber);
            Entity.Hash(ref hash, this.BankAcctName);
            Entity.Hash(ref hash, this.BankAcctType);
            Entity.Hash(ref hash, this.BldSocNumber);
            Entity.Hash(ref hash, this.BACSReference);
            Entity.Hash(ref hash, this.BankName);
            Entity.Hash(ref hash, this.BankAddress1);
            Entity.Hash(ref hash, this.BankAddress2);
            Entity.Hash(ref hash, this.BankAddress3);
            Entity.Hash(ref hash, this.BankAddress4);
            Entity.Hash(ref hash, this.BankAddress5);
            Entity.Hash(ref hash, this.BankPostcode);
            Entity.Hash(ref hash, this.BankTelephone);
            Entity.Hash(ref hash, this.BankFax);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondSortCode);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondBankAcctNumber);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondBankAcctName);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondBankAcctType);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondBldSocNumber);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondBACSReference);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondBankName);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondBankAddress1);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondBankAddress2);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondBankAddress3);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondBankAddress4);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondBankAddress5);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondBankPostcode);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondBankTelephone);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondBankFax);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondAcctPercFixFlag);
            // The cast to object boxes the nullable double, so a null value becomes a null
            // reference and the object overload of Entity.Hash is chosen.
            SDK.DomainServices.Entity.Hash(ref hash, (object)this.SecondAcctPercFix);
            SDK.DomainServices.Entity.Hash(ref hash, this.IBAN);
            SDK.DomainServices.Entity.Hash(ref hash, this.BIC);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondAcctIBAN);
            SDK.DomainServices.Entity.Hash(ref hash, this.SecondAcctBIC);
            return hash;
        }


        #endregion
    }


    /// <summary>
    /// Key for the view entity: identity rests solely on Reference, and Equals and GetHashCode both
    /// read only that property, so the two agree.
    /// </summary>
    public class ViewEmployeeBankAccountsIdentifier : IParentIdentifier
    {

        /// <summary>
        /// Required by LINQ to SQL entity materialisation - not used as we won't update views.
        /// </summary>
        public string ProjectionType { get; set; }

        /// <summary>
        /// Required by LINQ to SQL entity materialisation - not used as we won't update views.
        /// </summary>
        public int ConcurrencyToken { get; set; }

        #region Identifier Properties

		[AccessColumnSource("Reference")]
		public int Reference { get; set; }

        #endregion

        /// <summary>
        /// Always reports -1 and discards any assigned value; the key here is Reference alone.
        /// </summary>
        public int AutoNumber
        {
            get
            {
                return -1;
            }

            set
            {
            }
        }

		#region Clone Function
		
		/// <summary>
		/// Copies only Reference; ProjectionType and ConcurrencyToken take their defaults in the
		/// copy.
		/// </summary>
		public virtual object Clone()
        {
            return new ViewEmployeeBankAccountsIdentifier
            { Reference = Reference };
        }

        #endregion



        #region Equality and hash code functions

        /// <summary>
        /// Seeds with 37 and folds in the boxed Reference. Two identifiers with Reference 42 each
        /// fold the same boxed 42 from the same seed, so equal identifiers hash equally.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

            SDK.DomainServices.Entity.Hash(ref hash, (object)this.Reference);

            return hash;
        }


        private int Hash(object obj)
        {
            if (obj == null)
                return 0;

            return obj.GetHashCode();
        }


        /// <summary>
        /// Uses as rather than an exact type test, so an instance of a derived type with the same
        /// Reference also compares equal; null or any other type returns false. Example: Reference
        /// 7 against Reference 7 returns true, against 8 returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            ViewEmployeeBankAccountsIdentifier id = obj as ViewEmployeeBankAccountsIdentifier;

            if (id == null)
                return false;

            if (this.Reference != id.Reference)
                return false;

            return true;
        }

        #endregion
    }

#pragma warning restore CS1591

}
