using SDK.CrossCutting;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// The per-request state every domain service, projection and mapping is given: logging,
    /// cancellation, profiling, parallel loops, the unit of work and the caller's token.
    /// </summary>
    public interface IState
    {
        IProfiler Profiler { get; set; }

        ILog Logger { get; set; }

        ITaskParalleliser TaskParalleliser { get; set; }

        IUnitOfWork UnitOfWork { get; set; }

        IOperation Operation { get; set; }

        IToken Token { get; set; }

        /// <summary>
        /// Opens a profiling scope, closed when the returned helper is disposed.
        /// </summary>
        IProfileStackHelper Profile(string value);
    }
}
