using System.Diagnostics.CodeAnalysis;

namespace GDPR.UI.Commands
{
	/// <summary>
	/// Identifiers used as the screen descriptor on the base WinForm container
	/// </summary>
	[ExcludeFromCodeCoverage]
	public class GDPRCommandIdentifiers
	{
		/// <summary>
		/// Public and not readonly, so any code can reassign this descriptor at run time.
		/// </summary>
		public static string GDPR_SAR_COMMAND = "GDPR - Subject Access Request";
	}
}
