/*
 * Hosts the search window's tabs. ShowChild puts a child view into the tab whose item is that
 * view's view model. It does nothing when the view is not a BaseUserControl, has no view model, or
 * has no generated tab container. When the window loads, each tab whose data context provides a
 * non-empty header gets that header as its UI Automation id. Activation briefly sets the window
 * topmost to bring it forward.
 */
namespace GDPR.UI.Views
{
    using Druid.MVVM.WPF.ViewModel;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Telerik.Windows.Controls;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using Druid.MVVM.WPF.View;
    

    /// <summary>
    /// This is the Search View
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class MainSearchView : BaseWindow
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref=" MainSearchView "/> class.
        /// </summary>
        public MainSearchView()
        {
            this.InitializeComponent();
            this.Loaded += MainSearchView_Loaded;
        }

        #endregion

        public override void ShowChild(IView view)
        {
            BaseUserControl viewControl = view as BaseUserControl;

            if (viewControl == null)
            {
                return;
            }

            IViewModel child = view.ViewModel;
            if (child == null)
            {
                return;
            }

            // This matches only when a tab container has already been generated for the view
            // model, and otherwise the view is dropped.
            if (TabControl.ItemContainerGenerator.ContainerFromItem(child) is RadTabItem tab)
            {
                tab.Content = view;
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            // Topmost is set around base activation and then cleared, so the window comes to the
            // front without staying above other windows.
            this.Topmost = true;
            base.OnActivated(e);
            this.Topmost = false;
        }
        private void MainSearchView_Loaded(object sender, RoutedEventArgs e)
        {
            SetAutomationIds();
            
        }

        private void SetAutomationIds()
        {
            foreach (var item in TabControl.Items)
            {
                // Items that have no generated RadTabItem, or whose data context is not an
                // IHeaderProvider, are skipped.
                if (!(TabControl.ItemContainerGenerator.ContainerFromItem(item) is RadTabItem tabItem))
                    continue;

                if (!(tabItem.DataContext is GDPR.UI.Interfaces.IHeaderProvider headerProvider))
                    continue;
                var automationIdStr = headerProvider.Header;
                if (string.IsNullOrEmpty(automationIdStr))
                    continue;
                AutomationProperties.SetAutomationId(tabItem, automationIdStr);
            }
        }
    }
}
