/*
 * Lets a Batch projection reach its payments. The constructor rejects a null proxy or entity and
 * keeps the entity as a Batch. Payments() hands that batch to the data proxy, which does the
 * lookup.
 */
using System;
using System.Collections.Generic;
using Payments.DomainServices.Interfaces.DataProxy;
using Payments.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Navigation
{
    public class BatchNavigation : IBatchNavigation
    {
        private readonly Batch _domainEntity;

        public BatchNavigation(IPaymentsServicesDataProxy dataProxy, IBaseDomainEntity domainEntity)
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
            _domainEntity = domainEntity as Batch;

            DataProxy = dataProxy;
        }

        protected IPaymentsServicesDataProxy DataProxy { get; set; }

        /// <summary>
        /// Each call goes to the proxy again, because nothing is cached here.
        /// </summary>
        public ICollection<Payment> Payments()
        {
            return DataProxy.GetPayments(_domainEntity);
        }
    }
}
