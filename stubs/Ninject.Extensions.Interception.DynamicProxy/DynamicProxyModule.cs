// Stand-in for Ninject.Extensions.Interception.DynamicProxy (the package is not served here): the
// module that kernel.Load(assembly) finds in this assembly; it makes intercepted bindings build
// Castle DynamicProxy proxies.
using Ninject.Extensions.Interception.ProxyFactory;

namespace Ninject.Extensions.Interception
{
    public class DynamicProxyModule : InterceptionModule
    {
        public override void Load()
        {
            base.Load();
            Kernel.Components.Add<IProxyFactory, DynamicProxyFactory>();
        }
    }
}
