using System;
using System.Runtime.InteropServices;

namespace CalbeTro.Platform.Support.DataProvider
{
	/// <summary>
	/// Network management calls (netapi32) that tell whether this computer is joined to a domain.
	/// </summary>
	static class Win32
	{
		public enum NetJoinStatus
		{
			NetSetupUnknownStatus = 0,
			NetSetupUnjoined,
			NetSetupWorkgroupName,
			NetSetupDomainName
		}

		/// <summary>
		/// Returns 0 on success; the name buffer must be freed with NetApiBufferFree.
		/// </summary>
		[DllImport("Netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int NetGetJoinInformation(string server, out IntPtr domain, out NetJoinStatus status);

		[DllImport("Netapi32.dll")]
		public static extern int NetApiBufferFree(IntPtr buffer);
	}
}
