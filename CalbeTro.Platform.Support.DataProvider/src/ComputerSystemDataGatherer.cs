/*
 * Collects machine-level facts for the report: fixed drives with size and free space, computer
 * name, Windows user, default printer and processor name. The computer name, user name and
 * processor name throw DataRetrievalException when empty, while the printer falls back to "N/A".
 * Each WMI query reads only the first instance returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Management;

namespace CalbeTro.Platform.Support.DataProvider {

	static class ComputerSystemDataGatherer
	{
		public static IEnumerable<HardDiskStatus> GetHardDiskStatuses()
		{
			var drives = DriveInfo.GetDrives();
			
			foreach (DriveInfo drive in drives) {
				if (drive.DriveType == DriveType.Fixed)	{
					// A drive name such as "C:\\" becomes "C:".
					var driveLetter = drive.Name.Replace("\\", "");
				 	// DriveInfo reports sizes as long values, and the unchecked casts convert them
				 	// to ulong without overflow checking.
				 	yield return new HardDiskStatus(driveLetter, drive.DriveFormat, unchecked((ulong)drive.TotalSize), unchecked((ulong)drive.AvailableFreeSpace));
				}
			}
		}

		public static string GetComputerName()
		{
			ManagementClass mClass = new ManagementClass(@"Win32_ComputerSystem");			    
			
		    String computerName = null;
		    // Only the first Win32_ComputerSystem instance is used.
		    foreach (ManagementObject mObj in mClass.GetInstances()) {
		    	computerName = mObj["Name"].ToString();
		        break;
		    }
		    
		    if (String.IsNullOrEmpty(computerName)) {
		    	throw new DataRetrievalException("Could not retrieve computer name");
		    }
		    
		    return computerName;
		}
		
		public static string GetUserName()
		{
			var userName = Environment.UserDomainName + @"\" + Environment.UserName;
			
			if (String.IsNullOrEmpty(userName)) {
		    	throw new DataRetrievalException("Could not retrieve user name");
		    }
		    
		    return userName;
		}
		
		public static string GetDefaultPrinterName()
		{
			// The WQL filter selects only the default printer. If none matches, "N/A" is kept.
			var managementObjectSearcher = new ManagementObjectSearcher(@"SELECT Name FROM Win32_Printer WHERE Default = True");
            var defaultPrinterName = "N/A";
            foreach (ManagementObject obj in managementObjectSearcher.Get())
            {
                defaultPrinterName = obj["Name"].ToString();
                break;
            }
            
            return defaultPrinterName;
		}
		
		public static string GetProcessorName()
		{
		    // The processor name comes from the first Win32_Processor instance only.
		    var managementObjectSearcher = new ManagementObjectSearcher(@"SELECT Name FROM Win32_Processor");
		    String processorName = null;
		    foreach (ManagementObject obj in managementObjectSearcher.Get()) {
		    	processorName = obj["Name"].ToString();
		        break;
		    }
		    if (String.IsNullOrEmpty(processorName)) {
		    	throw new DataRetrievalException("Could not retrieve processor name");
		    }
		    
		    return processorName;
		}
	}
}
