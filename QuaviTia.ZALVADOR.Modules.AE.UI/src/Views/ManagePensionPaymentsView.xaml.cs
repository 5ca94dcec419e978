/*
 * Code-behind for the pension payments management view; it only loads its XAML layout and is
 * excluded from code coverage.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using AE.UI.ViewModels;
using Telerik.Windows.Controls.GridView;

namespace AE.UI.Views
{
    [ExcludeFromCodeCoverage]
    public partial class ManagePensionPaymentsView
	{
        public ManagePensionPaymentsView()
        {
            this.InitializeComponent();
        }
    }
}
