/*
 * Window defined entirely by its XAML; the code-behind only loads the markup.
 */
using System.Windows;
using Common.UI.Helpers;
using Druid.MVVM.WPF.View;


namespace AE.HillValley.Views
{
    public partial class RecordTPRAdviceView : BaseWindow
    {
        public RecordTPRAdviceView()
        {
            InitializeComponent();
        }
    }
}
