/*
 * COM-visible service contract, extending ISBDService, that shows an update check for an
 * application, checks a version against a data path, registers application attributes, closes a
 * desktop and exposes the update facade.
 */
using System;
using System.Runtime.InteropServices;
using CalbeTroPlatformInterfaces;
using CalbeTro.Platform.Common;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
	[Guid("BBCD2F19-23BE-448A-BD24-3CCE30C0F06E")]
	[ComVisible(true)]
	public interface ISoftwareUpdateService : ISBDService
	{
		#region Methods
		void ShowCheckForUpdates(ISBDApplication oApplication);

		bool IsVersionValid(string strDataPath, string strCurrentVersion);

		void RegisterAttributes(ISBDApplication oApplication, ISBDAttributes2 oAttributes);

        void CloseDesktop(ISBDApplication oApplication);

        #endregion

        #region Properties
        ISoftwareUpdateFacade Facade
        { 
			get;
			set;
		}
		#endregion
	}
}
