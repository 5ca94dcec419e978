using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Payments.DomainServices.Interfaces.DataProxy;
using System.Linq.Expressions;
using Payments.DomainServices.Projections;

namespace Payments.DomainServices
{
    public class BatchService : BaseDomainService, IBatchService
    {
        private IPaymentsServicesDataProxy _dataProxy;

        public BatchService(IPaymentsServicesDataProxy dataProxy)
        {
            _dataProxy = dataProxy;
        }


        /// <summary>
        /// Only registers the batch with the current unit of work; the proxy is not used here.
        /// </summary>
        public Batch CreateBatch(Batch batch)
        {
            // The unit of work gives the added projection its stored key in place.
            State.UnitOfWork.Add(batch);
            return batch;
        }
    }
}
