/*
 * Binds the IModule contract to PaymentsModule so Ninject supplies this payments module.
 */
using Ninject.Modules;
using Common.UI.Interfaces;

namespace SPS.UI
{
    public class NinjectBinding: NinjectModule 
    {
        public override void Load()
        {
            Bind<IModule>().To<PaymentsModule>();
        }
    }
}
