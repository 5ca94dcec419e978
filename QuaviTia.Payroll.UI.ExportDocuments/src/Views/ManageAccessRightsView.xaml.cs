using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.ExportDocuments.Views
{
	/// <summary>
	/// The manage users screen (the access rights of the client administrators and the users of
	/// the online portal); its view model is ManageAccessRightsViewModel.
	/// </summary>
	public partial class ManageAccessRightsView : CustomUserControl
	{
		public ManageAccessRightsView()
		{
			InitializeComponent();
		}
	}
}
