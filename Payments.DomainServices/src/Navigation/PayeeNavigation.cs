/*
 * Gives a Payee projection its bank accounts, its association record and its payments by asking
 * the payments data proxy. The constructor rejects null arguments and keeps the entity as a Payee.
 * BankAccounts and the employee association lookup pass its UID as a PaymentsCreditorIdentifier,
 * and Payments passes the payee itself.
 */
using System;
using System.Collections.Generic;
using Payments.DomainServices.Interfaces;
using Payments.DomainServices.Interfaces.DataProxy;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Navigation
{
    public class PayeeNavigation : IPayeeNavigation
    {
        private readonly Payee _domainEntity;

        public PayeeNavigation(IPaymentsServicesDataProxy dataProxy, IBaseDomainEntity domainEntity)
        {
            if (dataProxy == null)
            {
                throw new ArgumentNullException("dataProxy");
            }

            if (domainEntity == null)
            {
                throw new ArgumentNullException("domainEntity");
            }

            _domainEntity = domainEntity as Payee;

            DataProxy = dataProxy;
        }

        protected IPaymentsServicesDataProxy DataProxy { get; set; }

        public ICollection<PayeeBankAccount> BankAccounts()
        {
            return DataProxy.GetPayeeBankAccounts(_domainEntity.UID as PaymentsCreditorIdentifier);
        }

        /// <summary>
        /// The creditor type picks where the association comes from. A collector of taxes gets the
        /// company association, which needs no identifier. An employee gets the association found
        /// by the payee's UID. Types with no case in the switch return null.
        /// </summary>
        public IPayeeAssociation PaymentsAssociation()
        {
            switch (_domainEntity.CreditorType)
            {
                case CreditorType.CollectorOfTaxes:
                    return DataProxy.GetCompanyPayeeAssociation();
                case CreditorType.Employee:
                    return DataProxy.GetEmployeePayeeAssociation(_domainEntity.UID as PaymentsCreditorIdentifier);
                case CreditorType.PensionProvider:
                    throw new NotImplementedException();
            }

            return null;
        }

        public ICollection<Payment> Payments()
        {
            return DataProxy.GetPayments(_domainEntity);
        }
    }
}
