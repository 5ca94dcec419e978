/*
 * Gives the update pages their texts by looking each one up in the embedded resources under its
 * own name. The ResourceManager is created on first use and kept in a static field; every property
 * asks it for its string under Culture, and GetString falls back to the current UI culture when
 * Culture is null. Some texts are composite format strings whose placeholders PageBuilder fills in
 * a set order, so a translated text must keep the same placeholder numbers.
 */
namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model.Properties
{
    /// <summary>
    /// The texts of the update pages, from the updater's resource file that this assembly embeds.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the embedded resource's name; otherwise every
                    // lookup throws a MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("CalbeTro.Platform.Installation.SoftwareUpdates.Model.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, which means the current UI culture; setting it changes every text read
        /// afterwards.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        /// Label of the checkbox that turns automatic checking back on.
        /// </summary>
        internal static string AutomaticallyCheckForUpdates
        {
            get { return ResourceManager.GetString("AutomaticallyCheckForUpdates", Culture); }
        }

        internal static string AutomaticUpdates
        {
            get { return ResourceManager.GetString("AutomaticUpdates", Culture); }
        }

        internal static string CancelConfirmed
        {
            get { return ResourceManager.GetString("CancelConfirmed", Culture); }
        }

        internal static string CancellingDownload
        {
            get { return ResourceManager.GetString("CancellingDownload", Culture); }
        }

        internal static string CannotContactService
        {
            get { return ResourceManager.GetString("CannotContactService", Culture); }
        }

        internal static string CheckAndInstall
        {
            get { return ResourceManager.GetString("CheckAndInstall", Culture); }
        }

        internal static string CheckConnection
        {
            // Advice for failed downloads and connection errors.
            get { return ResourceManager.GetString("CheckConnection", Culture); }
        }

        internal static string CheckingForNewUpdates
        {
            get { return ResourceManager.GetString("CheckingForNewUpdates", Culture); }
        }

        internal static string ContactCustomerServices
        {
            // Advice for a failed validation, a missing update and service errors without their
            // own branch.
            get { return ResourceManager.GetString("ContactCustomerServices", Culture); }
        }

        internal static string Description
        {
            get { return ResourceManager.GetString("Description", Culture); }
        }

        internal static string DetailedErrorCode
        {
            get { return ResourceManager.GetString("DetailedErrorCode", Culture); }
        }

        internal static string DetailedErrorDescription
        {
            get { return ResourceManager.GetString("DetailedErrorDescription", Culture); }
        }

        internal static string DiskFull
        {
            get { return ResourceManager.GetString("DiskFull", Culture); }
        }

        internal static string DownloadCancelled
        {
            get { return ResourceManager.GetString("DownloadCancelled", Culture); }
        }

        internal static string DownloadFailed
        {
            get { return ResourceManager.GetString("DownloadFailed", Culture); }
        }

        /// <summary>
        /// Followed by a space and the update's name.
        /// </summary>
        internal static string DownloadingSoftwareUpdate
        {
            get { return ResourceManager.GetString("DownloadingSoftwareUpdate", Culture); }
        }

        internal static string DownloadingUpdates
        {
            get { return ResourceManager.GetString("DownloadingUpdates", Culture); }
        }

        internal static string ErrorCode
        {
            get { return ResourceManager.GetString("ErrorCode", Culture); }
        }

        internal static string ErrorOccurred
        {
            get { return ResourceManager.GetString("ErrorOccurred", Culture); }
        }

        internal static string FileSize
        {
            get { return ResourceManager.GetString("FileSize", Culture); }
        }

        /// <summary>
        /// Followed by a space and the update's name.
        /// </summary>
        internal static string InstallingSoftwareUpdate
        {
            get { return ResourceManager.GetString("InstallingSoftwareUpdate", Culture); }
        }

        internal static string InstallingUpdates
        {
            get { return ResourceManager.GetString("InstallingUpdates", Culture); }
        }

        internal static string NoNewUpdates
        {
            get { return ResourceManager.GetString("NoNewUpdates", Culture); }
        }

        internal static string NoUpdatesInstalled
        {
            get { return ResourceManager.GetString("NoUpdatesInstalled", Culture); }
        }

        internal static string PercentageComplete
        {
            get { return ResourceManager.GetString("PercentageComplete", Culture); }
        }

        internal static string RestartRequired
        {
            get { return ResourceManager.GetString("RestartRequired", Culture); }
        }

        /// <summary>
        /// Shown in the error style when a selection page is built with its error flag.
        /// </summary>
        internal static string SelectUpdates
        {
            get { return ResourceManager.GetString("SelectUpdates", Culture); }
        }

        internal static string SelectUpdatesToInstall
        {
            get { return ResourceManager.GetString("SelectUpdatesToInstall", Culture); }
        }

        internal static string Signature
        {
            get { return ResourceManager.GetString("Signature", Culture); }
        }

        /// <summary>
        /// {0} is the size in kilobytes as a double, such as 1.5 for 1536 bytes.
        /// </summary>
        internal static string SizeKBytes
        {
            get { return ResourceManager.GetString("SizeKBytes", Culture); }
        }

        internal static string SoftwareUpdates
        {
            get { return ResourceManager.GetString("SoftwareUpdates", Culture); }
        }

        internal static string StartingDownload
        {
            get { return ResourceManager.GetString("StartingDownload", Culture); }
        }

        /// <summary>
        /// {0} is the minutes as a two-digit string, {1} the hours and {2} the days, for two days
        /// and more.
        /// </summary>
        internal static string TimeDays
        {
            get { return ResourceManager.GetString("TimeDays", Culture); }
        }

        /// <summary>
        /// {0} is the minutes and {1} the hours, for two hours up to one day.
        /// </summary>
        internal static string TimeHours
        {
            get { return ResourceManager.GetString("TimeHours", Culture); }
        }

        /// <summary>
        /// Used for a time that is not a number, is infinite or lies beyond the TimeSpan range.
        /// </summary>
        internal static string TimeLonger
        {
            get { return ResourceManager.GetString("TimeLonger", Culture); }
        }

        /// <summary>
        /// {0} is the minutes, for 10 minutes up to an hour.
        /// </summary>
        internal static string TimeMinutes
        {
            get { return ResourceManager.GetString("TimeMinutes", Culture); }
        }

        /// <summary>
        /// {0} is the seconds and {1} the minutes, for two up to ten minutes.
        /// </summary>
        internal static string TimeMinutesAndSeconds
        {
            get { return ResourceManager.GetString("TimeMinutesAndSeconds", Culture); }
        }

        /// <summary>
        /// {0} is the minutes as a two-digit string and {1} the hours, from one day up to two.
        /// </summary>
        internal static string TimeOneDay
        {
            get { return ResourceManager.GetString("TimeOneDay", Culture); }
        }

        /// <summary>
        /// Used for one hour with zero minutes, whatever the seconds: 3659 seconds reads as one
        /// hour.
        /// </summary>
        internal static string TimeOneHour
        {
            get { return ResourceManager.GetString("TimeOneHour", Culture); }
        }

        /// <summary>
        /// {0} is the minutes past one hour.
        /// </summary>
        internal static string TimeOneHourAndMinutes
        {
            get { return ResourceManager.GetString("TimeOneHourAndMinutes", Culture); }
        }

        /// <summary>
        /// Used for one minute with zero seconds, such as 60 seconds.
        /// </summary>
        internal static string TimeOneMinute
        {
            get { return ResourceManager.GetString("TimeOneMinute", Culture); }
        }

        /// <summary>
        /// {0} is the seconds past one minute.
        /// </summary>
        internal static string TimeOneMinuteAndSeconds
        {
            get { return ResourceManager.GetString("TimeOneMinuteAndSeconds", Culture); }
        }

        /// <summary>
        /// {0} is the seconds, 0 to 59.
        /// </summary>
        internal static string TimeSeconds
        {
            get { return ResourceManager.GetString("TimeSeconds", Culture); }
        }

        /// <summary>
        /// Heading of the error page when no ticket is given.
        /// </summary>
        internal static string UnknownError
        {
            get { return ResourceManager.GetString("UnknownError", Culture); }
        }

        internal static string Update
        {
            get { return ResourceManager.GetString("Update", Culture); }
        }

        internal static string UpdateDetails
        {
            get { return ResourceManager.GetString("UpdateDetails", Culture); }
        }

        /// <summary>
        /// {0} is the transfer index, {1} the transfer total and {2} the time in words.
        /// </summary>
        internal static string UpdateDownloadProgressFormat
        {
            get { return ResourceManager.GetString("UpdateDownloadProgressFormat", Culture); }
        }

        /// <summary>
        /// {0} is the current install number and {1} the install count.
        /// </summary>
        internal static string UpdateInstallProgressFormat
        {
            get { return ResourceManager.GetString("UpdateInstallProgressFormat", Culture); }
        }

        internal static string UpdateNotFound
        {
            get { return ResourceManager.GetString("UpdateNotFound", Culture); }
        }

        /// <summary>
        /// {0} is the number of tickets awaiting download.
        /// </summary>
        internal static string UpdatesAvailableDownload
        {
            get { return ResourceManager.GetString("UpdatesAvailableDownload", Culture); }
        }

        /// <summary>
        /// {0} is the number of validated tickets.
        /// </summary>
        internal static string UpdatesAvailableInstall
        {
            get { return ResourceManager.GetString("UpdatesAvailableInstall", Culture); }
        }

        internal static string UpdatesInstalled
        {
            get { return ResourceManager.GetString("UpdatesInstalled", Culture); }
        }

        /// <summary>
        /// {0} is the number of failed tickets.
        /// </summary>
        internal static string UpdatesNotInstalledFormat
        {
            get { return ResourceManager.GetString("UpdatesNotInstalledFormat", Culture); }
        }

        internal static string URI
        {
            get { return ResourceManager.GetString("URI", Culture); }
        }

        internal static string ValidatingUpdates
        {
            get { return ResourceManager.GetString("ValidatingUpdates", Culture); }
        }
    }
}
