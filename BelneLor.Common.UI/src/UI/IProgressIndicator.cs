using System.ComponentModel;
using System.Windows.Forms;

namespace BelneLor.Common.UI
{
	/// <summary>
	/// User control to be inserted on lengthy modal dialogs as progress reporting mechanism
	/// </summary>
	public interface IProgressIndicator
	{
		/// <summary>
		/// Upper bound for Current; both are long so large record counts do not overflow.
		/// </summary>
		long Maximum { get; set; }
		long Current { get; set; }
		string Title { get; set; }
		string Description { get; set; }
		bool Visible { get; set; }
		bool AllowUserAbort { get; set; }
		/// <summary>
		/// Set when the user cancels; long tasks poll it, and it matters only when AllowUserAbort
		/// is true.
		/// </summary>
		bool UserAborted { get; set; }
	}
}
