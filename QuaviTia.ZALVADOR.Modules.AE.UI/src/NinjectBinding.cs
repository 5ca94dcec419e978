using Ninject.Modules;
using Common.UI.Interfaces;

namespace AE.UI
{
    /// <summary>
    /// Ninject module that binds IModule to AutoenrolmentModule, so resolving IModule yields this
    /// module.
    /// </summary>
    public class NinjectBinding : NinjectModule
    {
        /// <summary>
        /// Called by Ninject to load the required bindings into the given kernel. This is used to resolve dependencies at runtime.
        /// </summary>
        public override void Load()
        {
            Bind<IModule>().To<AutoenrolmentModule>();
        }
    }
}
