/*
 * Queues payment adds, deletes and updates on the state's unit of work, and answers payment and
 * batch queries through the data proxy. The batch add and delete methods walk the given
 * collection, issuing one unit-of-work call per payment.
 */
using System;
using System.Collections.Generic;
using Payments.DomainServices.Interfaces;
using Payments.DomainServices.Interfaces.DataProxy;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices
{
    public class PaymentService : BaseDomainService, IPaymentService
    {
        private readonly IPaymentsServicesDataProxy _dataProxy = null;

        public PaymentService(IPaymentsServicesDataProxy dataProxy)
        {
            _dataProxy = dataProxy;
        }

        /// <summary>
        /// Returns false only for a null collection. An empty collection returns true with nothing
        /// queued.
        /// </summary>
        public bool AddPayments(ICollection<Payment> payments)
        {
            if (payments != null)
            {
                // Math.Round to two digits uses the default midpoint rule, which rounds halves to
                // the even digit: 10.125 becomes 10.12 and 10.375 becomes 10.38. Null amounts stay
                // null and are still added.
                foreach (Payment payment in payments)
                {
                    // round off payment values to 2 dp's
                    if (payment.Amount.HasValue)
                        payment.Amount = Math.Round(payment.Amount.Value, 2);

                    // add each payment
                    State.UnitOfWork.Add<Payment>(payment);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Same contract as AddPayments: null gives false, and an empty collection gives true with
        /// nothing deleted.
        /// </summary>
        public bool DeletePayments(ICollection<Payment> payments)
        {
            if (payments != null)
            {
                foreach (Payment payment in payments)
                {
                    State.UnitOfWork.Delete<Payment>(payment);
                }

                return true;
            }

            return false;
        }

        public ICollection<Payment> GetPayments()
        {
            return _dataProxy.GetPayments();
        }

        public ICollection<Payment> GetPaymentsForPayee(Payee payee)
        {
            return _dataProxy.GetPayments(payee);
        }

        public ICollection<Batch> GetBatches()
        {
            return _dataProxy.GetAllBatches();
        }

        public void UpdatePayment(Payment payment)
        {
            State.UnitOfWork.Update<Payment>(payment);
        }
    }
}
