namespace Payments.DomainServices.Projections
{
    using System;
    using SDK.CrossCutting;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using Payments.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;
    using Payments.DomainServices;

    /// <summary>
    /// Projection representing a Payment.
    /// </summary>
    public class Payment : BaseProjectedDomainEntity<PaymentsTransactionIdentifier>
    {
        private SerializableTag _tagsObject;

        /// <summary>
        /// Each call mints a new identifier: a random GUID in 32-digit "N" form with no hyphens,
        /// which is the form the UUID getter parses back.
        /// </summary>
        public Payment(IState state, IParentIdentifier parent = null, string bankAccountId = "", int? reference = null) :
            this(state, new PaymentsTransactionIdentifier { UUID = Guid.NewGuid().ToString("N") }, parent, bankAccountId)
        {
            BatchReferenceID = reference;
        }

        /// <summary>
        /// Use this overload to rebuild a payment whose identifier is already known, for example
        /// when loading a stored transaction.
        /// </summary>
        public Payment(IState state, IIdentifier paymentId, IParentIdentifier parent = null, string bankAccountId = "") :
            base(state)
        {
            UID = paymentId;
            Parent = parent;
            CreditorBankAccountID = bankAccountId;
        }

        /// <summary>
        /// This is null when the base navigation does not implement IPaymentNavigation, and then
        /// Payee and GetPayeeBankAccount throw.
        /// </summary>
        public new IPaymentNavigation Navigation => base.Navigation as IPaymentNavigation;

        /// <summary>
        /// This property exists for database serialization purposes only.
        /// </summary>
        public override Type EntityType => typeof(PaymentsTransactionEntity);

        /// <summary>
        /// Required to support DSL.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // This goes through the constructor that generates an identifier, so the clone gets a
            // fresh UID rather than this payment's UID.
            var clone = new Payment(State, Parent, CreditorBankAccountID)
                        {
                            Amount = Amount,
                            Currency = Currency,
                            DateToBePaid = DateToBePaid,
                            SubmittedDate = SubmittedDate,
                            AuthorisedDate = AuthorisedDate,
                            CompletedDate = CompletedDate,
                            Status = Status,
                            Message = Message,
                            Tags = Tags
                        };

            return clone;
        }

        /// <summary>
        /// Override to ensure that the follow 'long-lived' properties are _always_ part of the hashcode, such that we can reliably compare the state
        /// of objects when considering state change scenarios (i.e. changed vs unchanged).
        /// </summary>
        /// <returns>A value that represents the hashcode of the properties of the object.</returns>
        public override int GetHashCode()
        {
            // The hash starts from this seed and folds in each listed property, so two payments
            // with equal values here hash the same.
            const int hashcode = 37; // Prime number.
            var hash = hashcode;

            // Only these long-lived fields feed the hash, so editing Message, Tags or
            // BatchReferenceID does not change it.
            Hash(ref hash, Amount);
            Hash(ref hash, Currency);
            Hash(ref hash, DateToBePaid);
            Hash(ref hash, SubmittedDate);
            Hash(ref hash, AuthorisedDate);
            Hash(ref hash, CompletedDate);
            Hash(ref hash, Status);

            return hash;
        }

        public Guid? UUID
        {
            get
            {
                // An identifier of any other type yields null instead of throwing.
                if (UID is PaymentsTransactionIdentifier == false)
                {
                    return null;
                }

                // ParseExact with "N" accepts only 32 hex digits without hyphens, so any other
                // format throws FormatException.
                return Guid.ParseExact(((PaymentsTransactionIdentifier)UID).UUID, "N");
            }
        }

        public string CreditorID
        {
            get
            {
                if (UID is PaymentsTransactionIdentifier == false)
                {
                    return null;
                }

                return ((PaymentsTransactionIdentifier)UID).CreditorID;
            }
        }

        public Guid? CreditorUUID
        {
            get
            {
                // Null or empty gives null; any other value must be in "N" format or ParseExact
                // throws.
                if (!string.IsNullOrEmpty(CreditorID))
                {
                    return Guid.ParseExact(CreditorID, "N");
                }

                return null;
            }
        }

        /// <summary>
        /// This is set only through the constructors, and an empty string means no account was
        /// specified.
        /// </summary>
        public string CreditorBankAccountID { get; private set; }
        public Guid? CreditorBankAccountUUID
        {
            get
            {
                if (string.IsNullOrEmpty(CreditorBankAccountID))
                {
                    return null;
                }

                return Guid.ParseExact(CreditorBankAccountID, "N");
            }
        }

        public int? BatchReferenceID { get; set; }
        public double? Amount { get; set; }
        public CurrencyCode Currency { get; set; }
        public DateTime? DateToBePaid { get; set; }
        public DateTime? SubmittedDate { get; set; }
        public DateTime? AuthorisedDate { get; set; }
        public DateTime? CompletedDate { get; set; }
        public TransactionStatus Status { get; set; }

        public bool IsMessageSuppressed { get; set; }
        public string Message { get; set; }

        public SerializableTag TagsObject
        {
            get
            {
                // The tag object is created lazily on first access, so Tags never sees a null
                // holder.
                return _tagsObject ?? (_tagsObject = new SerializableTag());
            }
        }

        public string Tags
        {
            get
            {
                return TagsObject.ToString();
            }
            set
            {
                // This parses the string into the existing tag object instead of replacing it.
                TagsObject.FromString(value);
            }
        }

        public Payee Payee()
        {
            return Navigation.Payee();
        }

        /// <summary>
        /// Remember that Payment transactions are not inherently linked to real 'Payee Bank Accounts'.
        /// The CreditorBankAccountID and the GetPayeeBankAccount methods simply provide the identifier with 
        /// which to obtain the bank account that is specified for a transaction.
        /// </summary>
        /// <returns></returns>
        public PayeeBankAccount GetPayeeBankAccount()
        {
            // Without a bank account identifier there is nothing to look up, so this returns null
            // without touching navigation.
            if (!CreditorBankAccountUUID.HasValue)
            {
                return null;
            }

            return Navigation.PayeeBankAccount(CreditorBankAccountUUID.Value);
        }

        /// <summary>
        /// Acquires the Payee Association object for reconcilliation purposes.
        /// </summary>
        /// <returns>An object that contains the information pertaining to the payee association, or null.</returns>
        public IPayeeAssociation GetAssociatedInfo()
        {
            var creditor = Payee();
            // The association is null when no payee is found.
            return creditor?.PaymentsAssociation();
        }
    }
}
