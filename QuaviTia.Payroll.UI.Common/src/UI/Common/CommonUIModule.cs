using Prism.Ioc;
using Prism.Modularity;
using QuaviTia.Payroll.UI.Common.Views;

namespace QuaviTia.Payroll.UI.Common
{
    /// <summary>
    /// The shared dialogs that every screen and the host's dialog calls show by name.
    /// </summary>
    public class CommonUIModule : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterDialog<DialogView>();
            containerRegistry.RegisterDialog<SubscriptionNoticeView>();
            containerRegistry.RegisterDialog<PdfViewerView>();
        }
    }
}
