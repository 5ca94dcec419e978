/*
 * Window code-behind that only loads its XAML layout, and is marked for exclusion from code
 * coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Druid.MVVM.WPF.View;

namespace ED.UI
{
    /// <summary>
    /// Interaction logic for PrintP60View.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class PrintP60View : BaseWindow
    {
        public PrintP60View()
        {
            InitializeComponent();
        }
    }
}
