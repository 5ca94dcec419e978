/*
 * Extends the service contract with a Count and indexed access to product feed pairs, a manual
 * feed refresh, period and allow-update settings, and a write-only From date.
 */
using System;
using System.Runtime.InteropServices;
using CalbeTroPlatformInterfaces;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
	[Guid("35E3E626-BA7F-445C-B2C5-D7E46F1FD7A1")]
	[ComVisible(true)]
	public interface ISoftwareUpdateService2 : ISoftwareUpdateService
	{
		#region Methods

        IProductFeedPair GetAtIndex(int index);

        void ManualUpdateFeeds();

        #endregion

        #region Properties
        int Count { get; }
		int Period { get; set; }
		bool AllowUpdate { get; set; }
        DateTime From { set; }
        #endregion
	}
}
