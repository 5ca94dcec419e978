using System.Windows;
using Common.UI.Helpers;
using Druid.MVVM.WPF.View;
using Autoenrolment.AppServices.Interfaces.Enumerations;


namespace AE.HillValley.Views
{
    public partial class RecordTPRAdviceView : BaseWindow
    {
        /// <summary>
        /// Window defined by its markup; the code-behind only loads the component.
        /// </summary>
        public RecordTPRAdviceView()
        {
            InitializeComponent();
        }
    }
}
