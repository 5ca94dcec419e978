// Stand-in for Ninject's activation strategy contract (the Ninject package is not served here):
// the hook through which the interception extension wraps new instances in proxies.
namespace Ninject.Activation.Strategies
{
    public interface IActivationStrategy
    {
        void Activate(IContext context, InstanceReference reference);
    }
}
