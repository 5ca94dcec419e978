// Stand-in for Ninject.Extensions.Interception's InterceptionModule (the package is not served
// here): the base of the module that a proxy extension loads into the kernel.
using Ninject.Activation.Strategies;
using Ninject.Extensions.Interception.Activation.Strategies;
using Ninject.Modules;

namespace Ninject.Extensions.Interception
{
    public abstract class InterceptionModule : NinjectModule
    {
        public override void Load()
        {
            Kernel.Components.Add<IActivationStrategy, ProxyActivationStrategy>();
        }
    }
}
