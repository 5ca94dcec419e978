using System;
using CalbeTro.SentryException;

namespace CalbeTro.Sentry.Helpers
{
    public static class ManagedExceptionHelper
    {
        /// <summary>
        /// Hands a handled exception to the error-report client.
        /// </summary>
        public static void CaptureException(Exception exception)
        {
            if (exception != null)
            {
                SentryProxy.Instance.Capture(exception);
            }
        }
    }
}
