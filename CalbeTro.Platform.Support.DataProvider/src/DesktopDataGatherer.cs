/*
 * Reports the versions of this product's own components and lists related installed applications.
 * Application names come from DisplayName values under both the native and the Wow6432Node
 * Uninstall registry roots, filtered by keywords. Versions come from this assembly's file version
 * attribute and from the version resources of known files, with "N/A" when none is found.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

using CalbeTro.Platform.DotNet;
namespace CalbeTro.Platform.Support.DataProvider
{
	static class DesktopDataGatherer
	{		
		/// <summary>
		/// Each Uninstall root is read inside its own try, so a failure in one view still leaves
		/// the names gathered from the other.
		/// </summary>
		public static IEnumerable<string> GetRegisteredApplications() {
			var keysToCheck = new[] 
			    {
			        @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\",
			        @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\"
			    };
			
            var results = new List<string>();
			for (var i=0;i<keysToCheck.Length;i++)
			{
                try 
                {
                    using (var uninstallKey = Registry.LocalMachine.OpenSubKey(keysToCheck[i]))
                	{
                        foreach (var appName in uninstallKey.GetSubKeyNames())
    					{
                            using (var appKey = Registry.LocalMachine.OpenSubKey(keysToCheck[i] + appName))
                            {
                                // Subkeys without a DisplayName are skipped.
                                var displayName = appKey.GetValue("DisplayName")?.ToString();
                                if (displayName == null) continue;
                                
                                // "Client" is removed before the duplicate check, so a client
                                // entry and a plain entry of the same product give one name.
                                if (displayName.Contains("Client")) displayName = displayName.Replace("Client", string.Empty).Trim();
                                // Because && binds tighter than ||, the duplicate check and the
                                // exclusion words apply only to the first branch. The second
                                // branch accepts names containing either of two other product
                                // words, as long as they lack "Server".
                                if (!results.Contains(displayName) &&
                                    displayName.Contains("Sage") &&
                                    displayName.Trim() != "Sage" &&
                                    !displayName.Contains("ODBC")&&
                                    !displayName.Contains("Install") &&
                                    !displayName.Contains("Setup")&&
                                    !displayName.Contains("Components") &&
                                    !displayName.Contains("MySQL")&&
                                    !displayName.Contains("Server")
                                    ||
                                    (displayName.Contains("Micropay") && !displayName.Contains("Server")
                                         || displayName.Contains("Quickpay") && !displayName.Contains("Server")
                                    )
                                   
                                ) results.Add(displayName);
                            }
    					}
                	}
                }
                catch
                {
                }
            }
            return results;
        }
		public static string GetDALRONODesktopVersion()
		{
			// Takes the AssemblyFileVersion of the executing assembly, which is this library. It
			// throws when the attribute is missing.
			var fileVersionAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
			if (fileVersionAttributes == null || fileVersionAttributes.Length == 0)
				throw new DataRetrievalException("Could not retrieve file version information from current assembly");
			
			return (fileVersionAttributes[0] as AssemblyFileVersionAttribute).Version;
        }
		
		/// <summary>
		/// Looks for the designer executable in the current directory first, then in the common
		/// program files (x86) folder. Exceptions are logged, and "N/A" is returned when neither
		/// file exists.
		/// </summary>
		public static string GetReportDesignerVersion()
		{
			try 
			{
				var reportDesignerExe = @"SageReportDesigner.exe";
				
				// If the Report Designer is running, use the currently executing assembly folder.
				var fullPath = Path.Combine(Environment.CurrentDirectory, reportDesignerExe);
				
				if (File.Exists(fullPath))
				{
				    var fileInfo = FileVersionInfo.GetVersionInfo(fullPath);
				    return fileInfo.FileVersion;
				}
				
				// Otherwise, target the installed program location, which used to be the default behaviour
				// prior to 17A (and where RD is installed by default pre 17A)
				var progFiles = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86);
				var oldRdDesignerLocation = Path.Combine(progFiles, @"Sage Report Designer", reportDesignerExe);
				
				if (File.Exists(oldRdDesignerLocation))
				{
				    var fileInfo = FileVersionInfo.GetVersionInfo(oldRdDesignerLocation);
				    return fileInfo.FileVersion;
				}
			} 
			catch (Exception e) { 
				// Logs the inner exception's message when there is one, otherwise the outer
				// message.
				ExceptionLogger.LogError((e?.InnerException?.Message ?? e?.Message) ?? string.Empty);
			}

			return "N/A";
		}
			
		/// <summary>
		/// A case-insensitive check on activeApp can skip the lookup entirely. Otherwise the two
		/// DLLs are tried in order, and the file version of the first one that can be read is
		/// returned. A null activeApp throws here.
		/// </summary>
		public static string GetInternetSubmissionsVersion(string activeApp)
		{
			var ieVersion = "N/A";
			
			// Sage 50 HR does not install Internet Submissions components
			if (!activeApp.ToLower().Contains("sage 50 hr"))
			{
				var files = new [] { @"SgEData.dll" , @"SgESubmitter.dll"} ;
				
				foreach (var file in files)
				{
					try 
					{
						var commonProgs = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86);
						ieVersion = FileVersionInfo.GetVersionInfo(String.Format(@"{0}\Sage\Internet Submissions\v5\{1}", commonProgs, file)).FileVersion;
					} 
					catch { continue; }
					
					// Reached only after a successful read, so the first readable file wins.
					break;
				}
			}
			
			return ieVersion;
		}
	}
}
