/*
 * Profiling hooks for the pension provider services. ProviderProfiler and ProviderNullProfiler
 * give the shared Profiler and NullProfiler a provider-specific interface.
 * ProviderProfilerInterceptor wraps each intercepted call, switching profiling on before the call
 * runs and saving the results after it returns.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Ninject.Extensions.Interception;
using Newtonsoft.Json;
using SDK.CrossCutting;

// Starting with PensionProviders to follow on from the syntax of ZALVADORModules in the namespace declarations
namespace PensionProviders.AppServices
{
    public class ProviderProfiler : Profiler, IProviderProfiler
    {
    }

    public class ProviderNullProfiler : NullProfiler, IProviderProfiler
    {
    }

    public class ProviderProfilerInterceptor : IInterceptor
    {
        private readonly IProviderProfiler _profiler;

        public ProviderProfilerInterceptor(IProviderProfiler profiler)
        {
            _profiler = profiler;
        }

        /// <summary>
        /// Save is reached only when Proceed returns normally; an exception from the intercepted
        /// call skips it.
        /// </summary>
        public void Intercept(IInvocation invocation)
        {
            BeforeInvoke(invocation);

            invocation.Proceed();

            AfterInvoke(invocation);
        }

        protected void BeforeInvoke(IInvocation invocation)
        {
            _profiler.EnableProfiling(true);
        }

        protected void AfterInvoke(IInvocation invocation)
        {
            _profiler.Save();
        }
    }
}
