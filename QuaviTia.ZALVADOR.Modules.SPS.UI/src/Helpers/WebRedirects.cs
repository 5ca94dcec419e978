namespace SPS.UI.Helpers
{
    using Common.UI.Helpers;
    using UK.Payroll.Common.Theme;

    /// <summary>
    /// The web pages the payments screens link to.
    /// </summary>
    public enum WebRedirectIDEnum
    {
        SignUpForSagePaymentsAccount,
        FindOutMore,
        SagePaymentsAdmin
    }

    /// <summary>
    /// Opens a payments web page: its redirect id or address is the text held under
    /// "Payments.&lt;page&gt;.RedirectId" (WebHelpIds.xaml); a page without one opens nothing.
    /// </summary>
    public static class WebRedirects
    {
        public static void NavigateTo(WebRedirectIDEnum page)
        {
            WebNavHelper.NavigateTo(ResourceHelper.GetString($"Payments.{page}.RedirectId"));
        }
    }
}
