/*
 * Loads and saves the update settings from two stores and merges them.
 * GetSoftwareUpdateServiceSettings starts from built-in defaults and the application's config,
 * lets the XML file override them, then lets shared data override the three automatic switches.
 * SetSoftwareUpdateServiceSettings writes the same split back: every other value goes to the XML
 * file and the switches go only to shared data. ReadApplications and WriteApplications share one
 * element layout, so a saved file reads back into the same product dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Xml;
using CalbeTro.Platform.Common;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;
using CalbeTro.Platform.Persistence;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model
{
    /// <summary>
    /// Reads and writes the software-update settings. The automatic check, download and install
    /// switches are shared data (AUTOCHECK, AUTODOWNLOAD, AUTOINSTALL), so the options dialog and
    /// the updater see the same values; the rest is kept in SoftwareUpdateServiceSettings.xml in the
    /// platform's data folder.
    /// </summary>
    public class SoftwareUpdateServiceSettingsHelper
    {
        public const string SETTINGS_FILENAME = "SoftwareUpdateServiceSettings.xml";
        public const string REPOSITORY_FOLDER = "SoftwareUpdates";
        public const string RESOURCES_FOLDER = "Resources";
        /// <summary>
        /// The application setting that gives the update service's address when the settings
        /// file holds none.
        /// </summary>
        public const string SERVICE_URI_SETTING = "SoftwareUpdateServiceUri";

        /// <summary>
        /// These keys name entries in shared data; the XML file never holds them.
        /// </summary>
        public const string AUTOCHECK = "AUTOCHECK";
        public const string AUTODOWNLOAD = "AUTODOWNLOAD";
        public const string AUTOINSTALL = "AUTOINSTALL";

        /// <summary>
        /// Built again on each access, so a change of data folder is seen by the next call.
        /// </summary>
        private string SettingsPath
        {
            get { return Path.Combine(new DeploymentAttributeBuilder().GetFolderPath(), SETTINGS_FILENAME); }
        }

        /// <summary>
        /// The repository folder the settings name, or SoftwareUpdates in the data folder.
        /// </summary>
        public string GetRepository()
        {
            // This loads the full settings on every call, and only this method applies the
            // SoftwareUpdates fallback; GetSoftwareUpdateServiceSettings returns the stored value
            // as it is.
            string strRepository = GetSoftwareUpdateServiceSettings().Repository;
            if (string.IsNullOrEmpty(strRepository))
            {
                strRepository = Path.Combine(new DeploymentAttributeBuilder().GetFolderPath(), REPOSITORY_FOLDER);
            }
            return strRepository;
        }

        /// <summary>
        /// The Resources folder beside the updater, which holds the pages' images.
        /// </summary>
        public string GetResourcesPath()
        {
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), RESOURCES_FOLDER);
        }

        public SoftwareUpdateServiceSettings GetSoftwareUpdateServiceSettings()
        {
            // These defaults stand when no file exists; AutoDownload and AutoInstall start false,
            // as bool fields do.
            SoftwareUpdateServiceSettings oSettings = new SoftwareUpdateServiceSettings();
            oSettings.AutoCheck = true;
            oSettings.DisplayConfirmation = true;
            oSettings.InstallationCheckpoint = ApplicationCheckpoint.Shutdown;
            // May be null when the config has no such setting; the file can replace it below.
            oSettings.ServiceUri = ConfigurationManager.AppSettings[SERVICE_URI_SETTING];

            if (File.Exists(SettingsPath))
            {
                XmlDocument oDocument = new XmlDocument();
                oDocument.Load(SettingsPath);
                XmlElement oRoot = oDocument.DocumentElement;

                // Expects the attributes in the form SetSoftwareUpdateServiceSettings writes, for
                // example "True" from bool.ToString and an ApplicationCheckpoint name.
                oSettings.DisplayConfirmation = Convert.ToBoolean(oRoot.GetAttribute("DisplayConfirmation"));
                oSettings.InstallationCheckpoint = (ApplicationCheckpoint)Enum.Parse(typeof(ApplicationCheckpoint), oRoot.GetAttribute("InstallationCheckpoint"));
                oSettings.OverrideCheckUpdateFreq = oRoot.GetAttribute("OverrideCheckUpdateFreq");
                // GetAttribute gives an empty string for a missing attribute, which equals the
                // initial value, so no RepositoryChanged is raised; no handler is attached at this
                // point anyway.
                oSettings.Repository = oRoot.GetAttribute("Repository");
                // Checked with HasAttribute so that a file without ServiceUri keeps the config
                // address instead of an empty string.
                if (oRoot.HasAttribute("ServiceUri"))
                {
                    oSettings.ServiceUri = oRoot.GetAttribute("ServiceUri");
                }
                ReadApplications(oRoot, "RegisteredApplication", oSettings.RegisteredApplications);
                ReadApplications(oRoot, "ApplicationUpdateCheckInformation", oSettings.ApplicationUpdateCheckInformation);
            }

            // Applied last, so shared data wins over both the defaults and the file for these
            // three switches.
            SharedDataHelper oSharedData = new SharedDataHelper();
            oSettings.AutoCheck = GetSwitch(oSharedData, AUTOCHECK, oSettings.AutoCheck);
            oSettings.AutoDownload = GetSwitch(oSharedData, AUTODOWNLOAD, oSettings.AutoDownload);
            oSettings.AutoInstall = GetSwitch(oSharedData, AUTOINSTALL, oSettings.AutoInstall);

            return oSettings;
        }

        /// <summary>
        /// Replaces the whole file, so products missing from the dictionaries are dropped from it.
        /// </summary>
        public void SetSoftwareUpdateServiceSettings(ISoftwareUpdateServiceSettings oSettings)
        {
            XmlDocument oDocument = new XmlDocument();
            XmlElement oRoot = oDocument.CreateElement("SoftwareUpdateServiceSettings");
            oDocument.AppendChild(oRoot);
            oRoot.SetAttribute("DisplayConfirmation", oSettings.DisplayConfirmation.ToString());
            oRoot.SetAttribute("InstallationCheckpoint", oSettings.InstallationCheckpoint.ToString());
            oRoot.SetAttribute("OverrideCheckUpdateFreq", oSettings.OverrideCheckUpdateFreq ?? string.Empty);
            oRoot.SetAttribute("Repository", oSettings.Repository ?? string.Empty);
            SoftwareUpdateServiceSettings oServiceSettings = oSettings as SoftwareUpdateServiceSettings;
            // Only the concrete settings type carries ServiceUri; leaving it out when null lets
            // later reads fall back to the config value.
            if (oServiceSettings != null && oServiceSettings.ServiceUri != null)
            {
                oRoot.SetAttribute("ServiceUri", oServiceSettings.ServiceUri);
            }
            WriteApplications(oRoot, "RegisteredApplication", oSettings.RegisteredApplications);
            WriteApplications(oRoot, "ApplicationUpdateCheckInformation", oSettings.ApplicationUpdateCheckInformation);

            // The data folder may not exist on a first save; the file is saved before the shared
            // data.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath));
            oDocument.Save(SettingsPath);

            // Serialise after the three SetValue calls stores the switches together.
            SharedDataHelper oSharedData = new SharedDataHelper();
            oSharedData.SetValue(AUTOCHECK, oSettings.AutoCheck);
            oSharedData.SetValue(AUTODOWNLOAD, oSettings.AutoDownload);
            oSharedData.SetValue(AUTOINSTALL, oSettings.AutoInstall);
            oSharedData.Serialise();
        }

        private static bool GetSwitch(SharedDataHelper oSharedData, string strKey, bool bDefault)
        {
            // A missing key keeps the caller's default, for example AutoCheck stays true when
            // AUTOCHECK was never saved.
            object oValue = oSharedData.GetValue(strKey);
            return oValue == null ? bDefault : Convert.ToBoolean(oValue);
        }

        private static void ReadApplications(XmlElement oRoot, string strElement, Dictionary<string, Attributes> oApplications)
        {
            // SelectNodes with a bare name matches direct children only; a ProductID that appears
            // twice keeps the later element.
            foreach (XmlElement oApplication in oRoot.SelectNodes(strElement))
            {
                Attributes oAttributes = new Attributes();
                foreach (XmlElement oAttribute in oApplication.SelectNodes("Attribute"))
                {
                    oAttributes.Add(oAttribute.GetAttribute("Key"), oAttribute.GetAttribute("Value"));
                }
                oApplications[oApplication.GetAttribute("ProductID")] = oAttributes;
            }
        }

        /// <summary>
        /// Each product becomes an element such as RegisteredApplication with ProductID and one
        /// Attribute child per Key and Value, the layout ReadApplications reads back.
        /// </summary>
        private static void WriteApplications(XmlElement oRoot, string strElement, Dictionary<string, Attributes> oApplications)
        {
            foreach (KeyValuePair<string, Attributes> oApplication in oApplications)
            {
                XmlElement oElement = oRoot.OwnerDocument.CreateElement(strElement);
                oElement.SetAttribute("ProductID", oApplication.Key);
                foreach (KeyValuePair<string, string> oEntry in oApplication.Value)
                {
                    XmlElement oAttribute = oRoot.OwnerDocument.CreateElement("Attribute");
                    oAttribute.SetAttribute("Key", oEntry.Key);
                    oAttribute.SetAttribute("Value", oEntry.Value);
                    oElement.AppendChild(oAttribute);
                }
                oRoot.AppendChild(oElement);
            }
        }
    }
}
