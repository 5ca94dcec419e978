/*
 * Declares a disposable domain service that returns the bank accounts held for one payee, looked
 * up by its creditor identifier.
 */
namespace Payments.DomainServices
{
    using System;
    using System.Collections.Generic;
    using SDK.DomainServices.Interfaces;
    using Payments.DomainServices.Interfaces;
    using SDK.DomainServices;
    using Payments.DomainServices.Projections;

    public interface IPayeeBankAccountService : IDomainService, IDisposable
    {
        ICollection<PayeeBankAccount> GetPayeeBankAccounts(PaymentsCreditorIdentifier id);
    }
}
