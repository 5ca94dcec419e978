/*
 * Turns a link string into an absolute URI and opens it with the shell's default handler. An
 * int-parsable string is treated as a redirect id and appended to a process-wide prefix, so
 * SetRedirectPrefix must run first or GetRedirectUrl throws. StringToUrl and StringToUri apply the
 * same rules and return null when the result isn't absolute. Failures while opening are swallowed.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.UI.Common.Helpers
{
    public class WebNavHelper
    {
        private static string _redirectPrefix;

        public static void SetRedirectPrefix(string redirectPrefix)
        {
            _redirectPrefix = redirectPrefix;
        }

        private static void CheckPrefix()
        {
            if (string.IsNullOrEmpty(_redirectPrefix))
            {
                throw new InvalidOperationException("Redirect Prefix not defined");
            }
        }

        public static void NavigateTo(string urlOrId)
        {
            // For numeric input, a missing prefix still throws here; only strings that don't form
            // an absolute URI are ignored.
            var uri = StringToUri(urlOrId);
            if (uri != null)
            {
                NavigateTo(uri);
            }
        }

        public static string GetRedirectUrl(int redirectId)
        {
            CheckPrefix();
            // This is plain concatenation: prefix "p/" and id 42 give "p/42", which the callers
            // then reject as not absolute.
            return string.Format("{0}{1}", _redirectPrefix, redirectId);
        }

        public static string StringToUrl(string urlOrId)
        {
            int redirectId;
            // Any int-parsable text counts as an id, including "-5", and "007" becomes 7.
            if (int.TryParse(urlOrId, out redirectId))
            {
                urlOrId = GetRedirectUrl(redirectId);
            }
            var isValidUri = Uri.TryCreate(urlOrId, UriKind.Absolute, out _);
            if (isValidUri)
            {
                return urlOrId;
            }

            return null;
        }

        public static Uri StringToUri(string urlOrId)
        {
            int redirectId;
            if (int.TryParse(urlOrId, out redirectId))
            {
                urlOrId = GetRedirectUrl(redirectId);
            }
            var isValidUri = Uri.TryCreate(urlOrId, UriKind.Absolute, out Uri result);
            if (isValidUri)
            {
                return result;
            }

            return null;
        }

        
        private static void NavigateTo(Uri uri)
        {
            if (uri != null)
            {
                try
                {
                    Process.Start(new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
                }
                catch (Exception)
                {
                    //ignore.
                }
            }
        }

    }
}
