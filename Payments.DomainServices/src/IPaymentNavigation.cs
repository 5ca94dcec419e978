namespace Payments.DomainServices
{
    using System;
    using Payments.DomainServices.Interfaces;
    using Payments.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    public interface IPaymentNavigation : INavigation
    {
        /// <summary>
        /// Gets the associated payee for a specific payment item.
        /// </summary>
        /// <returns></returns>
        Payee Payee();

        /// <summary>
        /// Gets the associated bank account for a specific payment item.
        /// </summary>
        /// <returns></returns>
        PayeeBankAccount PayeeBankAccount(Guid bankAccountId);
    }
}
