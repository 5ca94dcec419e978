/*
 * Builds the link account window from its markup and adds no logic of its own to BaseWindow.
 */
namespace SPS.UI.Views
{
    using System.Diagnostics.CodeAnalysis;
    using Druid.MVVM.WPF.View;

    /// <summary>
    /// The window of LinkAccountViewModel.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class LinkAccountView : BaseWindow
    {
        public LinkAccountView()
        {
            // Creates the controls declared in the XAML.
            InitializeComponent();
        }
    }
}
