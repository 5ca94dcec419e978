/*
 * Answers network questions for the report: domain membership, proxy address, internet
 * reachability, Ethernet link speed and firewall products. It combines the WinINet connected-state
 * call, .NET network and web-request APIs, NetApi join information, the Windows Firewall COM
 * manager and the SecurityCenter WMI namespaces. Every answer is returned as a string:
 * reachability as "true" or "false", and speed in megabits per second.
 */
using System;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using NetFwTypeLib;

namespace CalbeTro.Platform.Support.DataProvider
{
	static class NetworkDataGatherer
    {
		/// <summary>
		/// Bit flags filled in by InternetGetConnectedState. Several can be set at once, so they
		/// are tested with a bitwise AND.
		/// </summary>
		[Flags]
		enum InternetConnectionState_e : int
		{
			INTERNET_CONNECTION_MODEM = 0x1,
			INTERNET_CONNECTION_LAN = 0x2,
			INTERNET_CONNECTION_PROXY = 0x4,
			INTERNET_RAS_INSTALLED = 0x10,
			INTERNET_CONNECTION_OFFLINE = 0x20,
			INTERNET_CONNECTION_CONFIGURED = 0x40
		}

		delegate bool SageWebRequestDelegate(string url);

		/// <summary>
		/// Two P/Invoke signatures of the same export. The methods below call the form that returns
		/// flags by reference.
		/// </summary>
		[DllImport("wininet.dll")]
		static extern bool InternetGetConnectedState(int Description, int ReservedValue);

		[DllImport("wininet.dll", CharSet = CharSet.Auto)]
		static extern bool InternetGetConnectedState(ref InternetConnectionState_e lpdwFlags, int dwReserved);
        
        public static bool IsInDomain()
        {
	        var joinStatus = Win32.NetJoinStatus.NetSetupUnknownStatus;
	        IntPtr buffer = IntPtr.Zero;
	        // The join-information buffer is freed whenever one was returned, before the error
	        // code is checked. A nonzero code throws. Only domain-joined status counts as true, so
	        // a workgroup machine gives false.
	        int err = Win32.NetGetJoinInformation(null, out buffer, out joinStatus);
	        if(buffer != IntPtr.Zero) Win32.NetApiBufferFree(buffer);
	        if (err == 0) {
	            if (joinStatus == Win32.NetJoinStatus.NetSetupDomainName) { return true; }
	        } else throw new Exception("Domain Info Get Failed");

	        return false;
        }
		 
		public static string GetProxyAddress()
		{
			var proxyAddress = "N/A";

			var state = (InternetConnectionState_e)0;
			// The return value is ignored; only the proxy flag in state is used.
			InternetGetConnectedState(ref state, 0);
            
			// The result stays "N/A" unless WinINet reports a proxy connection. Then the system
			// proxy chosen for a fixed public URL is reported. If that URL is bypassed, GetProxy
			// returns the URL itself.
			if ((state & InternetConnectionState_e.INTERNET_CONNECTION_PROXY) == InternetConnectionState_e.INTERNET_CONNECTION_PROXY)
			{
				var proxy = WebRequest.GetSystemWebProxy();
				var uri = new Uri("http://www.google.com");
				proxyAddress = proxy.GetProxy(uri).AbsoluteUri;
			}

			return proxyAddress;
		}
		
		public static string CheckInternetConnection()
		{
			var state = (InternetConnectionState_e)0;
			// When WinINet reports no connection, the method returns "false" without sending any
			// HTTP request.
			var result = InternetGetConnectedState(ref state, 0);
			if (result)
			{
				// Each probe uses a 3-second timeout and the system proxy with the default
				// credentials. Any exception counts as unreachable, and the response is disposed
				// straight away.
				SageWebRequestDelegate sageWebRequest = delegate(string url)
			    {
                    try
                    {
                        var req = (HttpWebRequest)HttpWebRequest.Create(url);
                        req.Timeout = 3000;
                        var proxy = WebRequest.GetSystemWebProxy();
                        proxy.Credentials = CredentialCache.DefaultCredentials;
                        req.Proxy = proxy;
                        req.PreAuthenticate = true;				
                        using (req.GetResponse())
                        {}
                    }
                    catch
                    {
                        return false;
                    }
                    
                    return true;
                };
                
                // || stops at the first success, so there are at most three requests, about 3
                // seconds each in the worst case.
                var httpResponse = sageWebRequest("http://www.vendor.example") ||
					               sageWebRequest("http://www.vendor-uk.example") ||
					               sageWebRequest("http://www.google.com");
				
				if (!httpResponse) {
                    result = false;
                }
			}

			// Converts the bool to lower-case "true" or "false".
			return result.ToString().ToLower();
		}
		
		public static string GetNetworkSpeed()
		{
			double networkSpeedBps = 0;
            
			// Throws when no network is available; the report turns this into a retrieval error.
			if (!NetworkInterface.GetIsNetworkAvailable())
			{
				throw new DataRetrievalException("Could not retrieve network speed, network not available");
			}

			var networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
			for (var i=0;i<networkInterfaces.Length;i++)
			{
				// Only the first Ethernet interface counts. With none, the speed stays 0 and "0"
				// is returned.
				if (networkInterfaces[i].NetworkInterfaceType == NetworkInterfaceType.Ethernet) {
					networkSpeedBps=networkInterfaces[i].Speed;
					break;
                }
            }
			
			// Converts bits per second to megabits per second, e.g. 1000000000 gives "1000".
			return Math.Round(networkSpeedBps / 1000 / 1000, 2).ToString();
		}
		
		public static string GetDomainName()
		{
			// Returns an empty string when the machine is not domain-joined. Exceptions from
			// IsInDomain propagate to the caller.
			return (IsInDomain() ? Environment.UserDomainName : string.Empty).Trim();
		}
		
		public static string GetFirewall()
		{
			// This default text is kept when nothing is found. Each product found later is
			// prepended, so "Windows Firewall" with products A then B gives "B, A, Windows
			// Firewall".
			var firewallProduct = "No Firewall Detected";
			
			try
			{
				var localMachine = "\\\\" + Environment.MachineName + @"\root\SecurityCenter";
				var localMachine2 = "\\\\" + Environment.MachineName + @"\root\SecurityCenter2";
				
				try {
					// throwOnError is false, so a missing ProgId yields null and CreateInstance
					// throws; the inner catch absorbs that.
					var firewallMgr = Type.GetTypeFromProgID("HNetCfg.FwMgr", false);
					var fwMgr = (INetFwMgr)Activator.CreateInstance(firewallMgr);
					
					if (fwMgr.LocalPolicy.CurrentProfile.FirewallEnabled) {
						firewallProduct = "Windows Firewall";
					}
				} catch {}
			
				// A failure here is ignored so the SecurityCenter2 query still runs.
				try {
					var searcher = new ManagementObjectSearcher(localMachine, "SELECT displayName FROM FirewallProduct");
				
					foreach (ManagementObject instance in searcher.Get())
					{
						if (!String.IsNullOrEmpty(Convert.ToString(instance["displayName"])))
						{
							firewallProduct = instance["displayName"].ToString() + ", " + firewallProduct;
						}
					}
				} catch {}
				
				// This query has no try of its own. A failure falls to the outer catch, which
				// keeps whatever the earlier steps found.
				var searcher2 = new ManagementObjectSearcher(localMachine2, "SELECT displayName FROM FirewallProduct");
				
				foreach (ManagementObject instance in searcher2.Get())
				{
					if (!String.IsNullOrEmpty(Convert.ToString(instance["displayName"])))
					{
						firewallProduct = instance["displayName"].ToString() + ", " + firewallProduct;
					}
				}
			}
			catch { }
			
			return firewallProduct;
		}
	}
}
