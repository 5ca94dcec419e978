/*
 * Reads operating-system facts. The base class fetches the first Win32_OperatingSystem WMI
 * instance once at construction, and each accessor reads properties from it. Accessors throw
 * DataRetrievalException when that instance could not be obtained. Folder paths come from
 * Environment, the locale from the current culture, and the installer directory from the 32-bit
 * registry view through RegistryAccess.
 */
using System;
using System.Management;
using System.Text;
using Microsoft.Win32;
using System.Threading;
using System.Globalization;
using System.Runtime.InteropServices;

namespace CalbeTro.Platform.Support.DataProvider
{	
    abstract class OSGathererBase
    {	
        /// <summary>
        /// Null when the WMI query threw or returned no instance. The constructor swallows the
        /// error, so the failure only shows when OS is first read.
        /// </summary>
        readonly ManagementObject os_;
        
        protected OSGathererBase()
        {
            try
            {
                var mclass = new ManagementClass(@"Win32_OperatingSystem");			    
			    foreach (ManagementObject instance in mclass.GetInstances())
			    {
			    	if (instance != null)
			        {
			            os_ = instance;
			            break;
			        }
			    }
            }
            catch {}		    
        }
                
        protected ManagementObject OS
        {
        	get
    		{
                if (os_ == null) throw new DataRetrievalException("Could not retrieve OS Management Object from WMI");                
                return os_;
			}
        }
    }
    
	class OperatingSystemDataGatherer : OSGathererBase
	{				
        [DllImport("shell32.dll")]
        public static extern bool SHGetSpecialFolderPath(
           IntPtr hwndOwner,
           [Out] StringBuilder lpszPath,
           int nFolder,
           bool fCreate);
        
        public string GetSystemX86Directory()
        {
        	var access = new RegistryAccess();
        	var subKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer";
        	// Reads the InstallerLocation string value from the 32-bit view of HKEY_LOCAL_MACHINE.
        	return access.GetRegKeyREG_SZ(RegHive.HKEY_LOCAL_MACHINE, subKey, RegSAM.WOW64_32Key, "InstallerLocation");
        }
        
        public string GetWindowsVariant()
        {
            // The architecture is appended directly to the caption with no separator. If reading
            // it throws, the caption alone is returned.
            var windowsVariant = OS["Caption"].ToString();
            
            try {
                windowsVariant += OS["OSArchitecture"].ToString();
            }
            catch {}
            
            return windowsVariant;
        }
        
        public string GetWindowsVersion()
        {
            return OS["Version"].ToString();
        }
        
        public string GetWindowsDirectory()
        {
            return OS["WindowsDirectory"].ToString();
        }
               
        public string GetApplicationDataDirectory()
        {
			return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }
        
        public string GetCommonApplicationDataDirectory()
        {
			return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }
        
        public string GetLocalApplicationDataDirectory()
        {
			return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        }
                
        /// <summary>
        /// The WMI memory properties are in kilobytes, so dividing by 1024 gives MB, e.g. 8388608
        /// becomes "8192".
        /// </summary>
        static string formatBytesToMB(UInt64 bytes)
        {
        	return Math.Round(bytes / 1024.0,2).ToString();
        }
        
        public string GetTotalPhysicalMemoryMB()
        {
            return formatBytesToMB((UInt64)OS["TotalVisibleMemorySize"]);
        }
        
        public string GetFreePhysicalMemoryMB()
        {
            return formatBytesToMB((UInt64)OS["FreePhysicalMemory"]);
        }
        
        public string GetLocale()
        {
			// Clears cached culture data so the name reflects the current user settings, not
			// values cached earlier in the process.
			Thread.CurrentThread.CurrentCulture.ClearCachedData();
			return CultureInfo.CurrentCulture.EnglishName;
        }
	}
}
namespace CalbeTro.Platform.Support.DataProvider
{
    /// <summary>
    /// Native handle values of predefined registry hives, passed to RegistryAccess calls such as
    /// the installer lookup above.
    /// </summary>
    public static class RegHive
    {
        public static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
        public static UIntPtr HKEY_CURRENT_USER = new UIntPtr(0x80000001u);
    }
}
