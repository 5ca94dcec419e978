// Stand-in for Ninject.Extensions.Interception's interceptor contracts (the package is not served
// here): an interceptor runs around each call made through a proxied binding.
namespace Ninject.Extensions.Interception
{
    public interface IInterceptor
    {
        void Intercept(IInvocation invocation);
    }

    /// <summary>One intercepted call.</summary>
    public interface IInvocation
    {
        /// <summary>Passes the call on to the next interceptor, or to the target itself.</summary>
        void Proceed();

        object ReturnValue { get; set; }
    }
}
