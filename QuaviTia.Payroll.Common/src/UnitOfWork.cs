using MediatR;
using System;

namespace QuaviTia.Payroll.Common
{
    /// <summary>
    /// A contract for grouping related steps together.
    /// This helps ensure all commands are run correctly.
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        IMediator Mediator { get; }
    }

    public interface IUnitOfWorkProvider
    {
        /// <summary>
        /// Each call starts a new unit, and the caller disposes it once its commands have run.
        /// </summary>
        IUnitOfWork Start();
    }
}
