namespace GDPR.UI.Views
{
    using System.Diagnostics.CodeAnalysis;
    using Druid.MVVM.WPF.View;

    /// <summary>
    /// The page of AdHocAccessRequestViewModel, shown in the main search window's tab.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class AdHocAccessRequestView : BaseUserControl
    {
        public AdHocAccessRequestView()
        {
            InitializeComponent();
        }
    }
}
