/*
 * Ninject module that binds IModule to ExportDocumentsModule.
 */
using Ninject.Modules;
using Common.UI.Interfaces;

namespace ED.UI;

public class NinjectBinding : NinjectModule
{
    public override void Load()
    {
        Bind<IModule>().To<ExportDocumentsModule>();
    }
}
