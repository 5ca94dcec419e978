/*
 * Keeps one shared, lazily built list of companies read from the payroll.usr company list, along
 * with the demo-data path, the data folder and the write times of the three files it was loaded
 * from. Each read of Instance compares those stored times with the files' current ones. When any
 * file is newer, CompanySettingsDeserialiser refills the object and TimeStampChanged is raised.
 * Callers get the list as reloaded at the moment of the call, or the exception from that reload.
 */
namespace SDK.Launcher
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using SDK.AppServices;

    internal class CompanySettings
    {
        /// <summary>
        /// File name of the company list, resolved against the data folder by
        /// DataPath.DetermineFilePath both here and in the deserialiser.
        /// </summary>
        internal static readonly string PayrollUsr = "payroll.usr";

        /// <summary>
        /// The single instance, created on first refresh; the shown deserialiser refills it in
        /// place rather than swapping in a new object.
        /// </summary>
        private static CompanySettings _settings;

        private List<InternalCompany> _companies = new List<InternalCompany>();
        private string _demoData = string.Empty;
        private string _path = string.Empty;
        private DateTime _lastWriteTime = DateTime.MinValue;
        private DateTime _lastDataPathWriteTime = DateTime.MinValue;
        private DateTime _lastPayUsrWriteTime = DateTime.MinValue;

        private CompanySettings()
        {
        }

        public static CompanySettings Instance
        {
            get
            {
                RefreshInstanceIfChanged();
                return _settings;
            }
        }

        public List<InternalCompany> Companies
        {
            get
            {
                return _companies;
            }

            set
            {
                _companies = value;
            }
        }

        public string DemoData
        {
            get
            {
                return _demoData;
            }

            set
            {
                _demoData = value;
            }
        }

        public string Path
        {
            get
            {
                return _path;
            }

            set
            {
                _path = value;
            }
        }

        public DateTime LastWriteTime
        {
            get
            {
                return _lastWriteTime;
            }

            set
            {
                _lastWriteTime = value;
            }
        }

        public DateTime LastDataPathWriteTime
        {
            get
            {
                return _lastDataPathWriteTime;
            }

            set
            {
                _lastDataPathWriteTime = value;
            }
        }

        public DateTime LastPayUSRWriteTime
        {
            get
            {
                return _lastPayUsrWriteTime;
            }

            set
            {
                _lastPayUsrWriteTime = value;
            }
        }

        /// <summary>
        /// Throws InvalidDataException when the file is missing, so a refresh fails instead of
        /// treating the list as unchanged.
        /// </summary>
        internal static DateTime ConfigLastWriteTime
        {
            get
            {
                var filePath = DataPath.DetermineFilePath(PayrollUsr);
                if (!File.Exists(filePath))
                {
                    throw new InvalidDataException(@"Invalid company list file");
                }

                FileInfo file = new FileInfo(filePath);

                return file.LastWriteTime;
            }
        }

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check when nobody has
        /// subscribed.
        /// </summary>
        public static event EventHandler TimeStampChanged = delegate { };

        /// <summary>
        /// Leaves the data-path and PAY.USR times alone; the deserialiser sets all three only after
        /// a whole file is read, so a failed read keeps LastWriteTime at DateTime.MinValue and the
        /// next Instance access retries.
        /// </summary>
        public void Reset()
        {
            _companies = new List<InternalCompany>();
            _demoData = string.Empty;
            _path = string.Empty;
            _lastWriteTime = DateTime.MinValue;
        }

        internal static void RefreshInstanceIfChanged()
        {
            if (_settings == null)
            {
                _settings = new CompanySettings();
            }

            // Reload when any file is newer than the time stored at the last load. A file missing
            // at load is stored as DateTime.MinValue, so if PayData.txt appears later its write
            // time exceeds that and triggers a reload.
            if (ConfigLastWriteTime <= _settings.LastWriteTime 
                && DataPath.DataPathLastModifiedTime <= _settings.LastDataPathWriteTime 
                && DataPath.PayUSRLastModifiedTime <= _settings.LastPayUSRWriteTime)
            {
                return;
            }

            CompanySettingsDeserialiser.Deserialise(ref _settings);

            // Raised after each successful reload, with the instance as sender.
            TimeStampChanged(_settings, EventArgs.Empty);
        }
    }
}
