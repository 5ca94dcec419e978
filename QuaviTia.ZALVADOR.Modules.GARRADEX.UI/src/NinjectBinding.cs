using Common.UI.Interfaces;
using Ninject.Modules;

namespace GARRADEX.UI
{
    public class NinjectBinding : NinjectModule
    {
        public override void Load()
        {        
            // Each injected IModule request yields a new GARRADEXModule, as no scope is set.
            Bind<IModule>().To<GARRADEXModule>();
        }
    }
}
