/*
 * Looks up the bank accounts for a creditor identifier by passing it unchanged to the data proxy
 * given at construction. That proxy is the service's only state.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Payments.DomainServices.Interfaces.DataProxy;
using System.Linq.Expressions;
using Payments.DomainServices.Projections;
using System.Collections.Generic;

namespace Payments.DomainServices
{
    public class BankAccountService : BaseDomainService, IPayeeBankAccountService
    {
        private IPaymentsServicesDataProxy _dataProxy;

        public BankAccountService(IPaymentsServicesDataProxy dataProxy)
        {
            _dataProxy = dataProxy;
        }





        public ICollection<PayeeBankAccount> GetPayeeBankAccounts(PaymentsCreditorIdentifier id)
        {
            return _dataProxy.GetPayeeBankAccounts(id);
        }
    }
}
