/*
 * Builds the payment settings window from its markup and adds no logic of its own to BaseWindow.
 */
namespace SPS.UI.Views
{
    using System.Diagnostics.CodeAnalysis;
    using Druid.MVVM.WPF.View;

    /// <summary>
    /// The window of PaymentSettingsBeforeViewModel.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class PaymentSettingsBeforeView : BaseWindow
    {
        public PaymentSettingsBeforeView()
        {
            // Creates the controls declared in the XAML.
            InitializeComponent();
        }
    }
}
