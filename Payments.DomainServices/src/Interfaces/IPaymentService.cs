/*
 * Declares a disposable domain-service contract for payments: adding and deleting them as
 * collections, reading all of them or one payee's, updating a single payment, and listing batches.
 */
namespace Payments.DomainServices.Interfaces
{
    using SDK.DomainServices.Interfaces;
    using Payments.DomainServices;
    using SDK.DomainServices;
    using System;
    using Payments.DomainServices.Interfaces.DataProxy;
    using Payments.DomainServices.Projections;
    using ICollection = System.Collections.Generic.ICollection<Payments.DomainServices.Projections.PayeeBankAccount>;

    /// <summary>
    /// Extends IDisposable, so whoever obtains an instance should dispose it when finished.
    /// </summary>
    public interface IPaymentService : IDomainService, IDisposable
    {
        /// <summary>
        /// The bool result reports the outcome of the whole collection rather than of each item.
        /// </summary>
        bool AddPayments(System.Collections.Generic.ICollection<Payment> payments);
        bool DeletePayments(System.Collections.Generic.ICollection<Payment> payments);
        System.Collections.Generic.ICollection<Payment> GetPayments();
        System.Collections.Generic.ICollection<Batch> GetBatches();
        /// <summary>
        /// The data proxy offers a matching GetPayments(Payee) overload for the same lookup.
        /// </summary>
        System.Collections.Generic.ICollection<Payment> GetPaymentsForPayee(Payee payee);
        void UpdatePayment(Payment payment);
    }
}
