using System;
using System.Collections.Generic;
using CalbeTro.Platform.Common;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;
using CalbeTroPlatformInterfaces;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model
{
    /// <summary>
    /// The software-update behaviour, the products registered for updates, their check
    /// information, the repository folder and the address of the update service.
    /// </summary>
    public class SoftwareUpdateServiceSettings : ISoftwareUpdateServiceSettings
    {
        private string _strRepository = string.Empty;
        private readonly Dictionary<string, Attributes> _oRegisteredApplications = new Dictionary<string, Attributes>();
        private readonly Dictionary<string, Attributes> _oApplicationUpdateCheckInformation = new Dictionary<string, Attributes>();

        public event RepositoryChangedHandler RepositoryChanged;

        public bool AutoCheck { get; set; }
        public bool AutoDownload { get; set; }
        public bool AutoInstall { get; set; }
        public bool DisplayConfirmation { get; set; }
        public ApplicationCheckpoint InstallationCheckpoint { get; set; }

        /// <summary>
        /// "minute" makes frequency overrides count in minutes; anything else counts hours.
        /// </summary>
        public string OverrideCheckUpdateFreq { get; set; }

        /// <summary>
        /// The update service's feed: the updates on offer and the product news.
        /// </summary>
        public string ServiceUri { get; set; }

        public Dictionary<string, Attributes> RegisteredApplications
        {
            get { return _oRegisteredApplications; }
        }

        public Dictionary<string, Attributes> ApplicationUpdateCheckInformation
        {
            get { return _oApplicationUpdateCheckInformation; }
        }

        /// <summary>
        /// Setting another folder raises RepositoryChanged.
        /// </summary>
        public string Repository
        {
            get { return _strRepository; }
            set
            {
                if (_strRepository != value)
                {
                    _strRepository = value;
                    RepositoryChangedHandler oHandler = RepositoryChanged;
                    if (oHandler != null)
                    {
                        oHandler(this, new RepositoryChangedEventArgs(value));
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the product's attributes as text, replacing an earlier registration.
        /// </summary>
        public void RegisterApplication(string strProductID, ISBDAttributes2 oISBDAttributes)
        {
            Attributes oAttributes = new Attributes();
            if (oISBDAttributes != null)
            {
                foreach (string strKey in oISBDAttributes.Keys)
                {
                    object oValue = oISBDAttributes[strKey];
                    ((Dictionary<string, string>)oAttributes)[strKey] = oValue == null ? string.Empty : Convert.ToString(oValue);
                }
            }
            _oRegisteredApplications[strProductID] = oAttributes;
        }

        public void UnregisterApplication(string strProductID)
        {
            _oRegisteredApplications.Remove(strProductID);
        }
    }
}
