/*
 * Finds the default web browser's executable through the registry and reports its product name and
 * version as a NameVersion. The per-user http association is tried first, then the class-wide HTTP
 * open command. The command line is cut back to the executable path, and the version resource of
 * that file is read once and shared by the name and version lookups. Most failures are swallowed
 * and become "Unknown" or an empty string, so callers usually get placeholder text instead of an
 * exception.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace CalbeTro.Platform.Support.DataProvider
{
	public class BrowserStatus
	{
		/// <summary>
		/// Placeholder returned for both name and version when no executable was resolved or
		/// reading its version resource threw.
		/// </summary>
		static readonly string UnknownString = "Unknown";
		/// <summary>
		/// versionInfo is null when no existing executable path was found, and both helpers then
		/// return the placeholder.
		/// </summary>
		public static NameVersion GetDefaultBrowserInfo()
		{
			var versionInfo = DefaultBrowserFileVersionInfo();
			return new NameVersion(BrowserProductName(versionInfo), BrowserProductVersion(versionInfo));
		}
		
		static string BrowserProductName(FileVersionInfo versionInfo)
		{
			try
			{
				if (versionInfo == null) return UnknownString;
	
				return versionInfo.ProductName;
			}
			catch (Exception) { }
			
			return UnknownString;
		}
		
		/// <summary>
		/// Two executable-name tests choose special sources. For the first, the version is the
		/// highest version-named folder beside the executable. For iexplore.exe, it is the Internet
		/// Explorer registry key. Any other file reports its own ProductVersion.
		/// </summary>
		static string BrowserProductVersion(FileVersionInfo versionInfo)
		{
			try
			{
				if (versionInfo == null) return UnknownString;
				
				if (versionInfo.FileName.EndsWith("chrome.exe", StringComparison.InvariantCultureIgnoreCase)) 
					return ChomeSpecific(versionInfo.FileName);
				
				if (versionInfo.FileName.EndsWith("iexplore.exe", StringComparison.CurrentCultureIgnoreCase)) 
					return IEProductVersion();
				
				return versionInfo.ProductVersion;
			}
			catch (Exception) { }
			
			return UnknownString;
		}

		/// <summary>
		/// Prefers the SVCVersion value and falls back to Version only when SVCVersion is absent.
		/// </summary>
		public static string IEProductVersion() {
			RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Internet Explorer");
			object version = key.GetValue(@"SVCVersion");
			
			if (version == null) {
				version = key.GetValue("Version");
			}
			return version.ToString();
		}
		
		static string exeExtension = ".exe";		
		/// <summary>
		/// Keeps the command line up to and including the first ".exe", matched case-insensitively,
		/// then strips quotes. Example: "\"C:\\B\\b.EXE\" -- \"%1\"" has ".exe" at index 7, so
		/// Substring(0, 11) gives "\"C:\\B\\b.EXE" and removing quotes leaves "C:\\B\\b.EXE".
		/// Returns empty when there is no ".exe".
		/// </summary>
		static string RemoveSwitches(string path)
		{
            if (String.IsNullOrEmpty(path) || !path.ToLowerInvariant().Contains(exeExtension))
			{
				return string.Empty;
			}
 
            return path.Substring(0, path.ToLowerInvariant().IndexOf(exeExtension) + exeExtension.Length).Replace("\"","");
		}
		
		// http://stackoverflow.com/questions/1000125/how-do-i-find-the-default-browser-and-bring-it-into-focus
		static FileVersionInfo DefaultBrowserFileVersionInfo()
		{
			string path = BrowserPathVistaOnwards();
			if (String.IsNullOrEmpty(path)) path = BrowserPathPreVista();

			path = RemoveSwitches(path);

			// File.Exists is false for an empty path, so a command with no executable yields null
			// version info.
			if (!File.Exists(path)) {
				return null;
			}

			return FileVersionInfo.GetVersionInfo(path);
		}
	
		/// <summary>
		/// Reads the ProgId of the user's http choice, then the default value of that class's
		/// shell\open\command key. Returns empty when there is no ProgId or anything throws, and
		/// finally closes whichever key regKey still holds.
		/// </summary>
		static string BrowserPathVistaOnwards()
		{
			RegistryKey regKey = null;
            const string scheme = "http";
			try
			{
				// get default browser from registry
				regKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\" + scheme + @"\UserChoice", false);
  
				// get name of exe
				string entry = GetStringKeyData(regKey, "Progid");
				// The first key is closed explicitly because regKey is reassigned below, and the
				// finally block only sees the last key assigned.
				regKey.Close();

				if (String.IsNullOrEmpty(entry)) return string.Empty;
  
				// set key path
				regKey = Registry.ClassesRoot.OpenSubKey(entry + @"\shell\open\command\");
  
				// get default value
				string cmdPath = GetStringKeyData(regKey, null);
				regKey.Close();
				
				return cmdPath;
			}
			catch (Exception)
			{}
			finally
			{
				if (regKey != null) regKey.Close();
			}
			
			return string.Empty;
		}

		/// <summary>
		/// Fallback when the per-user association gives nothing: the default value of
		/// HTTP\shell\open\command under the classes root.
		/// </summary>
		static string BrowserPathPreVista()
		{
			RegistryKey regKey = null;
			try
			{			
				regKey = Registry.ClassesRoot.OpenSubKey("HTTP\\shell\\open\\command", false);
				string cmdPath = GetStringKeyData(regKey, null);
				regKey.Close(); 
				return cmdPath;
			}
			catch (Exception)
			{}
			finally
			{
				if (regKey != null)
					regKey.Close();
			}
			
			return string.Empty;
		}
		
		/// <summary>
		/// Only String, ExpandString, MultiString and None pass. Binary, numeric and Unknown kinds
		/// are rejected, so ToString below is only applied to string-like data.
		/// </summary>
		static bool ValidKeyType(RegistryValueKind kind)
		{
			if (kind == RegistryValueKind.Binary ||
			    kind == RegistryValueKind.DWord ||
			    kind == RegistryValueKind.QWord ||
			    kind == RegistryValueKind.Unknown
			    ) return false;
			
			return true;
		}

		/// <summary>
		/// A null elementName reads the key's default value. Any exception, such as a missing
		/// value, gives an empty string.
		/// </summary>
		static string GetStringKeyData(RegistryKey key, string elementName)
		{
			try
			{
				if (!ValidKeyType(key.GetValueKind(elementName)))
				{
					return string.Empty;
				}
	
				object value_ = key.GetValue(elementName);
				
				if (key == null || value_ == null)
				{
	    			return string.Empty;
				}
  	
  				return value_.ToString();
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}
	
		/// <summary>
		/// Folder names that are not dotted version strings make the Version constructor throw, so
		/// they come back as null and are skipped.
		/// </summary>
		static Version GetVersion(string name) {
            try
            {
			    return new Version(name);
            }
            catch (Exception)
            {
                // ignored
            }
		    
			return null; 	
		}

		static string GetHighestNumberedNumericFolder(string folder) {
            DirectoryInfo[] folders = new DirectoryInfo(folder).GetDirectories();
				
			var highestValue = new Version("0.0.0.0");
			
			foreach (var innerFolder in folders) {
				var versionInfo = GetVersion(innerFolder.Name);
				if (versionInfo != null && versionInfo > highestValue) {
					highestValue = versionInfo;
				}
			}
			
			return highestValue.ToString();
		}


		/// <summary>
		/// The version folders are looked for in the executable's parent directory.
		/// </summary>
		static string ChomeSpecific(string browser)
		{
			var newPath = Directory.GetParent(browser).FullName;
			return GetHighestNumberedNumericFolder(newPath);
		}
	}
}
