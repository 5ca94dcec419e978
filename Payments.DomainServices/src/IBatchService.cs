/*
 * Declares a disposable domain service whose one operation takes a batch and returns a Batch.
 */
namespace Payments.DomainServices
{
    using System;
    using SDK.DomainServices.Interfaces;
    using Payments.DomainServices.Interfaces;
    using SDK.DomainServices;
    using Payments.DomainServices.Projections;

    public interface IBatchService : IDomainService, IDisposable
    {
        Batch CreateBatch(Batch batch);
    }
}
