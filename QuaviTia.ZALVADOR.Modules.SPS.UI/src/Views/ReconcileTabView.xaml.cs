namespace SPS.UI.Views
{
    using System.Diagnostics.CodeAnalysis;
    using Druid.MVVM.WPF.View;

    /// <summary>
    /// The reconcile tab: the payees beside the employees they may be matched to.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class ReconcileTabView : BaseUserControl
    {
        public ReconcileTabView()
        {
            InitializeComponent();
        }
    }
}
