/*
 * Holds the services for one operation as settable properties, and creates profiling helpers over
 * the current profiler.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class State : IState
    {
        public IProfiler Profiler { get; set; }

        public ILog Logger { get; set; }

        public ITaskParalleliser TaskParalleliser { get; set; }

        public IUnitOfWork UnitOfWork { get; set; }

        public IOperation Operation { get; set; }

        /// <summary>
        /// Each call builds a new ProfileStackHelper over whatever Profiler is set at that moment.
        /// </summary>
        public IProfileStackHelper Profile(string value)
        {
            return new ProfileStackHelper(Profiler, value);
        }

        public IToken Token { get; set; }
    }
}
