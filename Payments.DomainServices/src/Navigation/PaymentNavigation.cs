/*
 * Lets a Payment projection reach its payee and that payee's bank accounts. The payment's Parent,
 * read as a PaymentsCreditorIdentifier, is the key for both proxy lookups. The constructor rejects
 * null arguments and keeps the entity as a Payment.
 */
using System;
using System.Linq;
using Payments.DomainServices.Interfaces.DataProxy;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Navigation
{
    public class PaymentNavigation : IPaymentNavigation
    {
        private Payment _domainEntity;

        public PaymentNavigation(IPaymentsServicesDataProxy dataProxy, IBaseDomainEntity domainEntity)
        {
            if (dataProxy == null)
            {
                throw new ArgumentNullException("dataProxy");
            }

            if (domainEntity == null)
            {
                throw new ArgumentNullException("domainEntity");
            }

            // Is this the type of entity that we expect it to be?
            _domainEntity = domainEntity as Payment;

            DataProxy = dataProxy;
        }

        protected IPaymentsServicesDataProxy DataProxy { get; set; }

        public Payee Payee()
        {
            return DataProxy.GetPayee(_domainEntity.Parent as PaymentsCreditorIdentifier);
        }

        /// <summary>
        /// Loads every bank account of the payee and picks the one whose UUID equals bankAccountId.
        /// Single throws InvalidOperationException when no account matches or more than one does.
        /// </summary>
        public PayeeBankAccount PayeeBankAccount(Guid bankAccountId)
        {
            return
                DataProxy.GetPayeeBankAccounts(_domainEntity.Parent as PaymentsCreditorIdentifier)
                    .Single(b => b.GetUUID() == bankAccountId);
        }
    }
}
