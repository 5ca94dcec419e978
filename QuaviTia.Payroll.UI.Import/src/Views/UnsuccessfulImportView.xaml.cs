using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Import.Views
{
    /// <summary>
    /// The unsuccessful import view.
    /// </summary>
    public partial class UnsuccessfulImportView : UserControl
    {
        #region Constructors
        /// <summary>
        /// The constructor.
        /// </summary>
        public UnsuccessfulImportView() => InitializeComponent();
        #endregion
    }
 }
