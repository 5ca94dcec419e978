using System;
using DryIoc;
using NLog;
using NLog.Config;
using Sentry;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Presentation;

namespace QuaviTia.Payroll.WageVerification.Presentation.Logging
{
    /// <summary>
    /// Adds a Sentry NLog target to the current NLog configuration when PayrollSettings allow it.
    /// </summary>
    internal static class SentryLoggingHelper
    {
        /// <summary>
        /// A Sentry DSN identifies the ingest project and may appear in client code.
        /// </summary>
        private const string SentryDsn = "https://examplePublicKey@o0.ingest.sentry.io/0";

        /// <summary>
        /// Conditionally adds Sentry logging if enabled in PayrollSettings.
        /// </summary>
        internal static void AddSentryLoggingIfRequired(IContainer container)
        {
            // Must be enabled by PayrollSettings
            if (!ShouldEnableSentry())
                return;

            // Without an active NLog configuration there is nothing to attach a target to, so the
            // method returns.
            LoggingConfiguration? config = LogManager.Configuration;
            if (config == null)
                return;

            // ReturnDefault yields null rather than throwing when IAccountInfo is not registered,
            // and events are then sent without a user id.
            IAccountInfo? accountInfo = container.Resolve<IAccountInfo>(IfUnresolved.ReturnDefault);

            // Add the Sentry target and configure it
            config.AddSentry(o =>
            {
                o.Dsn = SentryDsn;

                // What gets attached as breadcrumbs vs sent as events
                o.MinimumBreadcrumbLevel = LogLevel.Info;
                // Info and Warning entries only become breadcrumbs; Error and above become Sentry
                // events.
                o.MinimumEventLevel = LogLevel.Error;

                // Configure Sentry behavior
                o.DisableAppDomainUnhandledExceptionCapture();
                // Host-wide capture is off, so the add-on reports only its own NLog entries and
                // not unhandled exceptions from the payroll process.
                o.AutoSessionTracking = false;
                // Global mode is off, so scope data is not shared process-wide.
                o.IsGlobalModeEnabled = false;
                o.EnableLogs = true;
                o.AttachStacktrace = true;
                // Caps how long pending events are flushed before giving up, so shutdown is not
                // held up indefinitely.
                o.FlushTimeout = TimeSpan.FromSeconds(10);
                o.IncludeEventDataOnBreadcrumbs = true;
                o.ShutdownTimeoutSeconds = 5;

                // Tags every event so this add-on can be filtered from other components.
                o.AddTag("component", "WageVerification");

                // Attach AccountNumber as User.Id
                if (accountInfo != null)
                {
                    o.User = new Sentry.NLog.SentryNLogUser
                    {
                        Id = accountInfo.AccountNumber
                    };
                }
            });

            // Reassign the same config so all targets/rules are re-initialized
            LogManager.Configuration = config;
        }

        /// <summary>
        /// Determines whether Sentry logging should be enabled based on PayrollSettings.
        /// </summary>
        private static bool ShouldEnableSentry()
        {
            // Check if Sentry is enabled in PayrollSettings
            PayrollSettings settings = PayrollSettings.FromFile();
            // A missing SentrySettings section makes this return true, so Sentry is on unless
            // EnableInRelease is set false.
            return settings.SentrySettings?.EnableInRelease ?? true; // Default to enabled for WV
        }
    }
}
