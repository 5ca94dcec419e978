/*
 * Opens a URL or file through Process.Start and swallows any exception, so failures stay silent.
 */
using System;
using System.Diagnostics;

namespace QuaviTia.Payroll.UI.Common.Helpers
{
    public static class UriHelper
    {
        public static void BrowseTo(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (System.Exception)
            {

            }
        }
    }
}
