/*
 * Stores settings, progress values and messages in plain fields that the form can set and read
 * back. Configuration is loaded on first read, and AttachResultsToXMLDoc writes the collected
 * failure messages into a results document.
 */
namespace CompareReports
{
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using CompareReports.Configuration;

    /// <summary>
    /// Details holder for the GUI. It stores what the silent runner discards, such as title and
    /// elapsed time, so the form can read them back.
    /// </summary>
    public class VerificationDetailsProvider : IVerificationDetailsProvider
    {
        private string _rootPath = string.Empty;
        private string _benchmarkPath = string.Empty;
        private string _dataPath = string.Empty;
        private string _dataSource = string.Empty;
        /// <summary>
        /// Username and Password have no setters and nothing in this class assigns these fields, so
        /// they keep MANAGER and an empty password.
        /// </summary>
        private string _user = "MANAGER";
        private string _password = string.Empty;
        private string _currentReport = string.Empty;
        private string _titleText = string.Empty;
        private string _timeElapsed = string.Empty;
        private bool _cancelled;
        private readonly List<string> _successStrings = new();
        private readonly List<string> _failureStrings = new();
        private int _progressCurrent;
        private int _progressMax;
        private Config _config;

        public VerificationDetailsProvider()
        {
        }

        public string RootPath
        {
            get => _rootPath;
            set => _rootPath = value;
        }

        public string BenchmarkPath
        {
            get => _benchmarkPath;
            set => _benchmarkPath = value;
        }

        public string DataSource
        {
            get => _dataSource;
            set => _dataSource = value;
        }

        public string DataPath
        {
            get => _dataPath;
            set => _dataPath = value;
        }

        public string Username => _user;

        public string Password => _password;

        public Config Configuration
        {
            get
            {
                // Configuration is loaded on first access and the copy folder is created then, so
                // reading this property can touch the disk.
                if (_config == null)
                {
                    _config = new Config();
                    _config.Load();

                    if (_config.CopyResults && !Directory.Exists(_config.CopyPath))
                    {
                        Directory.CreateDirectory(_config.CopyPath);
                    }
                }

                return _config;
            }
        }

        public string CurrentReport
        {
            set => _currentReport = value;
        }

        public bool Cancelled
        {
            get => _cancelled;
            set => _cancelled = value;
        }

        public string TitleText
        {
            get => _titleText;
            set => _titleText = value;
        }

        public string TimeElapsed
        {
            get => _timeElapsed;
            set => _timeElapsed = value;
        }

        public int ProgressMax
        {
            get => _progressMax;
            set => _progressMax = value;
        }

        public int ProgressCurrent
        {
            get => _progressCurrent;
            set => _progressCurrent = value;
        }

        /// <summary>
        /// Unlike SilentRunner, adding a message neither prints it nor counts it. The list sizes
        /// are the only tallies.
        /// </summary>
        public void AddSuccessString(string strValue) => _successStrings.Add(strValue);

        /// <summary>
        /// Returns the live list rather than a copy, so a caller can add to it or clear it
        /// directly.
        /// </summary>
        public List<string> FailureStrings => _failureStrings;

        public List<string> SuccessStrings => _successStrings;

        public void AddFailureString(string strValue) => _failureStrings.Add(strValue);

        /// <summary>
        /// Produces the same layout as SilentRunner: one VerificationFailures element, created on
        /// the first failure, holding one VerificationFailure per message. Nothing is added when
        /// the list is empty or either argument is null.
        /// </summary>
        public void AttachResultsToXMLDoc(ref XmlDocument doc, ref XmlElement elem)
        {
            if (doc != null && elem != null)
            {
                XmlElement failure = null;
                XmlElement failureText = null;
                for (int i = 0; i < FailureStrings.Count; i++)
                {
                    if (failure == null)
                    {
                        failure = doc.CreateElement(string.Empty, "VerificationFailures", string.Empty);
                        elem.AppendChild(failure);
                    }

                    failureText = doc.CreateElement(string.Empty, "VerificationFailure", string.Empty);
                    failureText.AppendChild(doc.CreateTextNode(_failureStrings[i]));
                    failure.AppendChild(failureText);
                }
            }
        }
    }
}
