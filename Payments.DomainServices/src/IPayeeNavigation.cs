namespace Payments.DomainServices
{
    using System.Collections.Generic;
    using Payments.DomainServices.Projections;
    using Payments.DomainServices.Interfaces;
    using SDK.DomainServices.Interfaces;

    public interface IPayeeNavigation : INavigation
    {
        /// <summary>
        /// Gives the payee's bank accounts as projections.
        /// </summary>
        ICollection<PayeeBankAccount> BankAccounts();
        /// <summary>
        /// Gives the association for reconciliation, which Payment.GetAssociatedInfo returns
        /// through Payee.
        /// </summary>
        IPayeeAssociation PaymentsAssociation();

        /// <summary>
        /// Returns a collection of payments
        /// </summary>
        /// <returns> A collection of items </returns>
        ICollection<Payment> Payments();
    }
}
