namespace SDK.DomainServices.Projections
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// A projected domain entity representing the detail of ViewEmployeeBankAccounts.
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed.")]
    public class ViewEmployeeBankAccountsProjection : BaseProjectedDomainEntity<ViewEmployeeBankAccountsIdentifier>
    {
         /// <summary>
        /// Initializes a new instance of the <see cref="ViewEmployeeBankAccountsProjection" /> class.
        /// </summary>
        /// <param name="state">The <see cref="IState" />.</param>
        public ViewEmployeeBankAccountsProjection(
            IState state)
            : base(state: state)
        {
        }

        /// <summary>
        /// Gets the <see cref="Type"/> of the parent <see cref="IDomainEntity"/>.
        /// </summary>
        public override Type EntityType
        {
            get
            {
                // This returns the type of the entity this projection is drawn from, not the
                // projection's own type. Callers that map a projection back to its entity rely on
                // this being ViewEmployeeBankAccountsEntity.
                return typeof(ViewEmployeeBankAccountsEntity);
            }
        }

        #region Clone and Equality
        /// <summary>
        /// Deep copy the <see cref="ViewEmployeeBankAccountsProjection" /> data within the projection.
        /// </summary>
        /// <remarks>
        /// The clone shares the same <see cref="IState"/>.
        /// </remarks>
        /// <returns>The cloned <see cref="ViewEmployeeBankAccountsProjection" />.</returns>
        public override object Clone()
        {
            // The clone gets the same State reference, not a copy, so anything read or changed
            // through State is seen by both instances. The properties are strings and a nullable
            // double. Copying them by assignment gives an independent copy, because strings are
            // immutable and double? is a value type. Any new property must be added here and in
            // GetHashCode, or the clone and the hash will silently ignore it.
            return new ViewEmployeeBankAccountsProjection(this.State)
            {
                SortCode = this.SortCode,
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
                IBAN = this.IBAN,
                BIC = this.BIC,
                SecondAcctIBAN = this.SecondAcctIBAN,
                SecondAcctBIC = this.SecondAcctBIC
            };
        }

        /// <summary>
        /// Generate a hash code for the <see cref="ViewEmployeeBankAccountsProjection"/> from its data.
        /// </summary>
        /// <returns>A hash code for the current <see cref="object" />.</returns>
        public override int GetHashCode()
        {
            // The hash starts from 37 and folds in every data property in turn through
            // Entity.Hash, passing the running value by reference. The result depends only on
            // property values and not on the shared State, so two projections with equal data give
            // equal hashes even over different states. The seed and the sequence of calls are part
            // of the value, so reordering, adding or removing a call changes every hash.
            var runningResult = 37;
            // The main account fields come first, in the order they are declared below. Keep this
            // list in line with the initializer in Clone, so a copied instance always hashes the
            // same as its source.
            Entity.Hash(ref runningResult, this.SortCode);
            Entity.Hash(ref runningResult, this.BankAcctNumber);
            Entity.Hash(ref runningResult, this.BankAcctName);
            Entity.Hash(ref runningResult, this.BankAcctType);
            Entity.Hash(ref runningResult, this.BldSocNumber);
            Entity.Hash(ref runningResult, this.BACSReference);
            Entity.Hash(ref runningResult, this.BankName);
            Entity.Hash(ref runningResult, this.BankAddress1);
            Entity.Hash(ref runningResult, this.BankAddress2);
            Entity.Hash(ref runningResult, this.BankAddress3);
            Entity.Hash(ref runningResult, this.BankAddress4);
            Entity.Hash(ref runningResult, this.BankAddress5);
            Entity.Hash(ref runningResult, this.BankPostcode);
            Entity.Hash(ref runningResult, this.BankTelephone);
            Entity.Hash(ref runningResult, this.BankFax);
            // The second account fields mirror the main account fields one for one. A missing
            // second account still contributes here, through whatever Entity.Hash yields for null
            // values.
            Entity.Hash(ref runningResult, this.SecondSortCode);
            Entity.Hash(ref runningResult, this.SecondBankAcctNumber);
            Entity.Hash(ref runningResult, this.SecondBankAcctName);
            Entity.Hash(ref runningResult, this.SecondBankAcctType);
            Entity.Hash(ref runningResult, this.SecondBldSocNumber);
            Entity.Hash(ref runningResult, this.SecondBACSReference);
            Entity.Hash(ref runningResult, this.SecondBankName);
            Entity.Hash(ref runningResult, this.SecondBankAddress1);
            Entity.Hash(ref runningResult, this.SecondBankAddress2);
            Entity.Hash(ref runningResult, this.SecondBankAddress3);
            Entity.Hash(ref runningResult, this.SecondBankAddress4);
            Entity.Hash(ref runningResult, this.SecondBankAddress5);
            Entity.Hash(ref runningResult, this.SecondBankPostcode);
            Entity.Hash(ref runningResult, this.SecondBankTelephone);
            Entity.Hash(ref runningResult, this.SecondBankFax);
            // The split settings for the second account are hashed as a pair. The flag is a string
            // and the amount a nullable double, so a null amount and an amount of 0 are separate
            // values for hashing.
            Entity.Hash(ref runningResult, this.SecondAcctPercFixFlag);
            Entity.Hash(ref runningResult, this.SecondAcctPercFix);
            // The international codes are hashed last, main account before second account, as in
            // Clone.
            Entity.Hash(ref runningResult, this.IBAN);
            Entity.Hash(ref runningResult, this.BIC);
            Entity.Hash(ref runningResult, this.SecondAcctIBAN);
            Entity.Hash(ref runningResult, this.SecondAcctBIC);
            // There is no final mixing step. The value returned is exactly what the last
            // Entity.Hash call left in runningResult.
            return runningResult;
        }

        #endregion Clone and Equality

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SortCode"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SortCode
        {
            // All data properties are virtual auto-properties with no validation. Any string,
            // including null or empty, is stored as given, and formatting rules for sort codes or
            // account numbers are not enforced here.
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.BankAcctNumber"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string BankAcctNumber
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.BankAcctName"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string BankAcctName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.BankAcctType"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string BankAcctType
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.BldSocNumber"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string BldSocNumber
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.BACSReference"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string BACSReference
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.BankName"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string BankName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.BankAddress1"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string BankAddress1
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.BankAddress2"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string BankAddress2
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.BankAddress3"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string BankAddress3
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.BankAddress4"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string BankAddress4
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.BankAddress5"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string BankAddress5
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.BankPostcode"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string BankPostcode
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.BankTelephone"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string BankTelephone
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.BankFax"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string BankFax
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondSortCode"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondSortCode
        {
            // The second account properties may all be null when only one account is held. Clone
            // copies the nulls and GetHashCode still includes them.
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondBankAcctNumber"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondBankAcctNumber
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondBankAcctName"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondBankAcctName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondBankAcctType"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondBankAcctType
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondBldSocNumber"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondBldSocNumber
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondBACSReference"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondBACSReference
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondBankName"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondBankName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondBankAddress1"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondBankAddress1
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondBankAddress2"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondBankAddress2
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondBankAddress3"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondBankAddress3
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondBankAddress4"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondBankAddress4
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondBankAddress5"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondBankAddress5
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondBankPostcode"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondBankPostcode
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondBankTelephone"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondBankTelephone
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondBankFax"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondBankFax
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondAcctPercFixFlag"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondAcctPercFixFlag
        {
            // This is held as a string, not a bool or enum, so its value is carried through as
            // given. Clone and GetHashCode treat it like any other string.
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondAcctPercFix"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual double? SecondAcctPercFix
        {
            // Null means no amount is held, which is separate from 0. How the amount is read, as a
            // percentage or a fixed sum, goes with SecondAcctPercFixFlag, and the two are copied
            // and hashed together.
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.IBAN"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string IBAN
        {
            // IBAN and BIC sit beside the sort code and account number, and nothing here keeps the
            // two sets of codes consistent with each other.
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.BIC"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string BIC
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondAcctIBAN"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondAcctIBAN
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets <see cref="ViewEmployeeBankAccountsEntity.SecondAcctBIC"/> of the <see cref="ViewEmployeeBankAccountsEntity"/>.
        /// </summary>
        public virtual string SecondAcctBIC
        {
            get; set;
        }
    }
}
