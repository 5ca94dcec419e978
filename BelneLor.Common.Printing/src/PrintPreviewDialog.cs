namespace BelneLor.Common.Printing
{
	/// <summary>
	/// Summary description for PrintPreviewDialog.
	/// </summary>
	public class PrintPreviewDialog : System.Windows.Forms.PrintPreviewDialog
	{
		/// <summary>
		/// Subclassed only so that callers can use this namespace's type name.
		/// </summary>
		public PrintPreviewDialog()
		{
		}
	}
}
