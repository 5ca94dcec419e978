/*
 * Checks whether a URL answers by trying an HttpWebRequest first and then a general WebRequest.
 * The host counts as available on an OK reply or a file response; the HTTP path also counts 403
 * Forbidden. Every failure is caught and reported as false. Each response, including one carried
 * by a WebException, is closed in a finally block.
 */
using System;
using System.Net;

namespace lanbeLix.Model.Server.Connection
{
    public static class ConnectionTester
    {
        public static bool IsHostAvailable(string host)
        {
            // The second probe runs only when the first returns false. This covers URIs that
            // CreateHttp rejects, such as file paths, which WebRequest.Create can still open.
            return HttpIsHostAvailable(host) || WebIsHostAvailable(host);
        }

        private static bool HttpIsHostAvailable(string host)
        {
            WebResponse response = null;
            try
            {
                var request = WebRequest.CreateHttp(host);
                request.Accept = "text/http";
                request.UserAgent = "LaunchpadConnectionTest";

                response = request.GetResponse();

                // A FileWebResponse counts as success because it carries no status code.
                if (response is FileWebResponse || (response as HttpWebResponse)?.StatusCode == HttpStatusCode.OK)
                {
                    return true;
                }
            }
            catch (WebException ex)
            {
                // Keeping the error response lets the finally block close it.
                response = ex.Response;
                // A 403 still shows that a server answered, so it counts as available. Other error
                // codes, such as 404, fall through to false.
                if ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.Forbidden)
                    return true;
            }
            catch (Exception)
            {
            }
            finally
            {
                response?.Close();
            }

            return false;
        }

        private static bool WebIsHostAvailable(string host)
        {
            WebResponse response = null;
            try
            {
                // Uses the scheme-specific request type chosen by WebRequest.Create, with no extra
                // headers.
                response = WebRequest.Create(host).GetResponse();

                if (response is FileWebResponse || (response as HttpWebResponse)?.StatusCode == HttpStatusCode.OK)
                {
                    return true;
                }
            }
            catch (WebException ex)
            {
                response = ex.Response;
            }
            catch (Exception)
            {
            }
            finally
            {
                response?.Close();
            }

            return false;
        }
    }
}
