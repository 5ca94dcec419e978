/*
 * Holds the integer help identifiers used by this module as constants.
 */
namespace GARRADEX.UI.Helpers
{
	public class HelpIds
	{
		public const int F1HelpLandingPage = 9800;
		public const int GARRADEXWelcomePage = 1;
		public const int GARRADEXReviewPage = 2;
		public const int PensionCentre = 9;
	}
}
