/*
 * Turns a URL or a numeric redirect id into an absolute URI and opens it through the shell. An
 * integer string becomes the stored redirect prefix followed by that number. SetRedirectPrefix
 * must therefore run before any id is used, or GetRedirectUrl throws InvalidOperationException.
 * Text that does not form an absolute URI yields null and nothing is opened.
 */
using System;
using System.Diagnostics;
using System.Windows;




namespace Common.UI.Helpers
{
    public class WebNavHelper
    {

        static private string _redirectPrefix;

        static public void SetRedirectPrefix(string redirectPrefix)
        {
            _redirectPrefix = redirectPrefix;
        }

        static private void CheckPrefix()
        {
            if (string.IsNullOrEmpty(_redirectPrefix))
                throw new InvalidOperationException("Redirect Prefix not defined");
        }

        static public void NavigateTo(string urlOrId)
        {
            Uri uri = StringToUri(urlOrId);
            if (uri != null)
                NavigateTo(uri);
        }

        static public string GetRedirectUrl(int redirectId)
        {
            CheckPrefix();


            return string.Format("{0}{1}", _redirectPrefix, redirectId);
        }

        static public string StringToUrl(string urlOrId)
        {
            int redirectId;
            // Example: with prefix P, "42" becomes "P42", which is kept only if it parses as an
            // absolute URI.
            if (int.TryParse(urlOrId, out redirectId))
                urlOrId = GetRedirectUrl(redirectId);

            Uri uri;
            return Uri.TryCreate(urlOrId, UriKind.Absolute, out uri) ? urlOrId : null;
        }

        static public Uri StringToUri(string urlOrId)
        {
            Uri uri;
            int redirectId;
            if (int.TryParse(urlOrId, out redirectId))
                urlOrId = GetRedirectUrl(redirectId);

            return Uri.TryCreate(urlOrId, UriKind.Absolute, out uri) ? uri : null;
        }

        static private void NavigateTo(Uri uri)
        {
            if (uri != null)
            {
                try
                {
                    // Starting a process with a URL lets the shell open it with the default
                    // handler; any failure to start is ignored.
                    Process.Start(uri.AbsoluteUri);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
