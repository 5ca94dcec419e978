/*
 * Holds the numeric F1 help topic identifier for the landing page.
 */
namespace AE.UI.Helpers
{
    public class HelpIds
    {
        #region Auto Pensions

        #region Landing Page

        public const int F1HelpLandingPage = 1003;

        #endregion //Landing Page

        #endregion //Auto Pensions
    }
}
