/*
 * Registers the employee updates view with the Prism container under its landing view key, with no
 * dependent modules and no initialisation work.
 */
using Prism.Ioc;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Update.Views;

namespace QuaviTia.Payroll.UI.Update
{
    /// <summary>
    /// The employee updates screen, which the landing screen navigates to.
    /// </summary>
    public class UpdateModule : ISageModule
    {
        public ISageModule[] DependentModules { get; set; } = new ISageModule[] { };

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // The landing screen navigates to this key to show UpdateView.
            containerRegistry.RegisterForNavigation<UpdateView>(ViewKeys.View_Landing_UpdateView);
        }
    }
}
