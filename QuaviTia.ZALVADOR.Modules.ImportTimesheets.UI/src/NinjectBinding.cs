/*
 * Binds the module interface to this module so a Ninject kernel can create it.
 */
using Common.UI.Interfaces;
using Ninject;
using Ninject.Modules;
using System.Windows;

namespace ImportTimesheets.UI
{
    public class NinjectBinding : NinjectModule
    {
        public override void Load()
        {
            Bind<IModule>().To<ImportTimesheetsModule>();
        }
    }
}
