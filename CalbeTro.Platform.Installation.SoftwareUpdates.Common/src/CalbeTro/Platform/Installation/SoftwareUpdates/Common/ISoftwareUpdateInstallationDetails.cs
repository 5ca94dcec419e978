/*
 * Interface describing one installation: a Guid identifier, a file name, a display name and an
 * installation state, all readable and writable.
 */
using System;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
	public interface ISoftwareUpdateInstallationDetails
	{
        System.Guid ID
        {
            get;
            set;
        }

        string Filename
        {
            get;
            set;
        }

        string FriendlyName
        {
            get;
            set;
        }

        SoftwareUpdateInstallationState State
        {
            get;
            set;
        }

	}
}
