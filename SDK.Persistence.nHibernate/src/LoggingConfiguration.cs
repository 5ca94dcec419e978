/*
 * Sets up log4net in code so NHibernate output goes to a size-rolled file. Configure clears any
 * earlier setup, maps the enum to a root level and builds a text layout. It then attaches one
 * appender to both the root logger and the SQL logger.
 */
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace SDK.Persistence.nHibernate
{
    internal class LoggingConfiguration
    {
        private static LoggingConfiguration _instance;
        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public static LoggingConfiguration Instance => _instance ?? (_instance = new LoggingConfiguration());

        internal void Configure(LoggingLevel level, bool includeStackTrace = false)
        {
            var hierarchy = (Hierarchy) LogManager.GetRepository();

            // Clearing first means a repeat call replaces the earlier appenders instead of adding
            // more.
            hierarchy.ResetConfiguration();
            hierarchy.Root.RemoveAllAppenders();

            // An enum value with no match, such as a cast 3, leaves the root level null.
            hierarchy.Root.Level = level switch
            {
                LoggingLevel.Debug => log4net.Core.Level.Debug,
                LoggingLevel.Error => log4net.Core.Level.Error,
                LoggingLevel.Info => log4net.Core.Level.Info,
                LoggingLevel.None => log4net.Core.Level.Off,
                _ => null
            };

            var stackTrace = string.Empty;

            if (includeStackTrace)
            {
                stackTrace = "%stacktrace%newline%newline";
            }

            // With includeStackTrace false, each entry is the date, a dashed line, the message and
            // a blank line.
            var patternLayout = string.Format("%date%newline-----------------------%newline%message%newline%newline{0}", stackTrace);

            // The file rolls at 5MB and keeps up to 10 backups. MinimalLock holds the file only
            // while writing.
            var appender = new RollingFileAppender
            {
                Name = "RollingLogFileAppenderNHibernate",
                AppendToFile = true,
                MaximumFileSize = "5MB",
                MaxSizeRollBackups = 10,
                RollingStyle = RollingFileAppender.RollingMode.Size,
                StaticLogFileName = true,
                LockingModel = new FileAppender.MinimalLock(),
                File = "nhibernate.log",
                Layout = new PatternLayout(patternLayout)
            };

            // Must run after the properties are set so they take effect.
            appender.ActivateOptions();

            hierarchy.Root.AddAppender(appender);

            // The SQL logger gets its own Debug level and this appender, so statements reach the
            // file whatever root level was chosen, even None; with additivity off they are not
            // written a second time through the root's appender.
            if (hierarchy.GetLogger("NHibernate.SQL") is Logger logger)
            {
                logger.Level = log4net.Core.Level.Debug;
                logger.Additivity = false;
                logger.AddAppender(appender);
            }

            hierarchy.Configured = true;
        }

        internal enum LoggingLevel
        {
            None,
            Info,
            Debug,
            /// <summary>
            /// Error is pinned to 4, so 3 has no name.
            /// </summary>
            Error = 4,
        }
    }
}
