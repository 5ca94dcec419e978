namespace Common.UI.Helpers
{
    /// <summary>
    /// The web navigation of WebNavHelper (redirect ids or addresses) under the name the modules
    /// call, with the launch of a page that has its own title.
    /// </summary>
    public class AEWebRedirectHelper : WebNavHelper
    {
        /// <summary>
        /// Opens the page in the default browser, which shows its own title for it.
        /// </summary>
        public static void Launch(string urlOrId, string title)
        {
            NavigateTo(urlOrId);
        }

        /// <summary>
        /// Opens the page by its redirect id (the page's number).
        /// </summary>
        public static void Launch(lanbeLix.WebPage page, string title)
        {
            Launch(((int)page).ToString(), title);
        }
    }
}
