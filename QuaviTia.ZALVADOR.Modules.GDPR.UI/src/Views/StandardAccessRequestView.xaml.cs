namespace GDPR.UI.Views
{
    using System.Diagnostics.CodeAnalysis;
    using Druid.MVVM.WPF.View;

    /// <summary>
    /// The page of StandardAccessRequestViewModel, shown in the main search window's tab.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class StandardAccessRequestView : BaseUserControl
    {
        public StandardAccessRequestView()
        {
            InitializeComponent();
        }
    }
}
