using MediatR;

namespace QuaviTia.Payroll.Common
{
    /// <summary>
    /// Starts units of work on the API's mediator, through which a controller sends the requests of
    /// one call.
    /// </summary>
    public class UnitOfWorkProvider : IUnitOfWorkProvider
    {
        private readonly IMediator _mediator;

        public UnitOfWorkProvider(IMediator mediator)
        {
            _mediator = mediator;
        }

        public IUnitOfWork Start()
        {
            return new UnitOfWork(_mediator);
        }

        /// <summary>
        /// The services a unit's requests use belong to the API's container and are released with
        /// it, so ending the unit releases nothing of its own.
        /// </summary>
        private sealed class UnitOfWork : IUnitOfWork
        {
            public UnitOfWork(IMediator mediator)
            {
                Mediator = mediator;
            }

            public IMediator Mediator { get; }

            public void Dispose()
            {
            }
        }
    }
}
