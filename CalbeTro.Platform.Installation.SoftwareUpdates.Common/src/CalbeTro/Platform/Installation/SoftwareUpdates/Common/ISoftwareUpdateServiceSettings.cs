/*
 * Settings contract for automatic checking, downloading and installing, for showing a
 * confirmation, and for the installation checkpoint and repository string, plus two read-only
 * dictionaries of attributes keyed by string. Applications are registered and unregistered by
 * product ID, and the RepositoryChanged event delivers a repository string.
 */
using System.Collections.Generic;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    public interface ISoftwareUpdateServiceSettings
	{
		#region Properties
		bool AutoCheck
		{
			get;
			set;
		}

        bool AutoDownload
		{
			get;
			set;
		}

		bool AutoInstall
		{
			get;
			set;
        }

        bool DisplayConfirmation { get; set; }

        ApplicationCheckpoint InstallationCheckpoint { get; set; }

		Dictionary<string, CalbeTro.Platform.Common.Attributes> ApplicationUpdateCheckInformation { get; }

		Dictionary<string, CalbeTro.Platform.Common.Attributes> RegisteredApplications { get; }

		string Repository { get;set; }

		string OverrideCheckUpdateFreq { get; }

        #endregion

		#region Methods
		void RegisterApplication(string strProductID, CalbeTroPlatformInterfaces.ISBDAttributes2 oISBDAttributes);
        void UnregisterApplication(string strProductID);

		event RepositoryChangedHandler RepositoryChanged;
		#endregion
	}
}
