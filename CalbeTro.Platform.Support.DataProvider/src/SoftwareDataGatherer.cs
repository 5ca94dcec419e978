using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using System.Management;
using System.Security.Cryptography;

namespace CalbeTro.Platform.Support.DataProvider
{
  internal static class SoftwareDataGatherer
  {
    /// <summary>
    /// Puts joiner only between items. An empty sequence gives an empty string.
    /// </summary>
    static private string Join(string joiner, IEnumerable<string> strings)
    {
      string separator = string.Empty;
      StringBuilder sb = new StringBuilder();
      foreach (string s in strings)
      {
        sb.AppendFormat("{0}{1}", separator, s);
        separator = joiner;
      }
      return sb.ToString();
    }

    static internal string GetAntiVirus()
    {
      // A WMI error other than a missing namespace escapes from here.
      return Join(", ", avProducts());
    }

    static private IEnumerable<string> avProducts(string path)
    {
      ManagementObjectCollection collection = null;

      try
      {
        ManagementObjectSearcher searcher = new ManagementObjectSearcher(path, "SELECT displayName FROM AntivirusProduct");
        collection = searcher.Get();
      }
      catch (ManagementException e)
      {
        // A namespace absent on this Windows version yields nothing. Any other WMI error is
        // rethrown.
        if (e.ErrorCode == ManagementStatus.InvalidNamespace)
        {
          collection = null;
        }
        else
        {
          throw;
        }
      }

      if (collection != null)
      {
        foreach (ManagementObject w in collection)
        {
          string name = w["displayName"].ToString();
          if (!string.IsNullOrEmpty(name))
          {
            yield return name;
          }
        }
      }
    }

    /// <summary>
    /// Both namespaces are always queried and results are not merged, so a product registered in
    /// both is listed twice.
    /// </summary>
    static private IEnumerable<string> avProducts()
    {
      // Windows XP support
      string xpPath = string.Format(@"\\{0}\root\SecurityCenter{1}", System.Environment.MachineName, string.Empty);
      // Windows Vista and above
      string vistaPath = string.Format(@"\\{0}\root\SecurityCenter{1}", System.Environment.MachineName, 2);

      foreach (string s in avProducts(xpPath))
      {
        yield return s;
      }

      foreach (string s in avProducts(vistaPath))
      {
        yield return s;
      }
    }

    static public string GetIEProductVersion()
    {
      return BrowserStatus.IEProductVersion();
    }

    static public string GetFlashVersion()
    {
      try
      {
        using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Macromedia\\FlashPlayer"))
        {
          if (key != null)
          {
            return key.GetValue("CurrentVersion").ToString().Replace(",", ".");
          }
        }
      }
      catch { }

      try
      {
        using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Macromedia\\FlashPlayer"))
        {
          if (key != null)
          {
            return key.GetValue("FlashPlayerVersion").ToString().Replace(",", ".");
          }
        }
      }
      catch { }

      return string.Empty;
    }

    // SR_291833 - MS Office 2013 version 32 bit - Stage Table still says Microsoft Office 14
    //    There was NO difference in the reg keys between Microsoft Office v14 32 Bit and v15 32 Bit.  
    //    The originally written code would find the first valid office installed, which in the case of the customer was v14 (incorrectly) 
    //    The version number for 32bit v15 is 15.0.4569.1512.  - hence why it was not picked up in the check
    //
    // huge changes: we now loog at all registry entries under SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\
    //                iterate for sub key names that have length 38, i.e. GUID values in string representation
    //                Check the key values DisplayName and DisplayVersion, concatenate values if necessary
    static public string GetMSOfficeVersion()
    {
      //we use a dictionary to prevent double entries for multiple keys with same display name and display version
      Dictionary<string, OfficeRegObject> dict = new Dictionary<string, OfficeRegObject>();

      //we need to check 32 bit key area AND 64 bit area!
      GetInstalledOfficeVersions(RegSAM.WOW64_32Key, ref dict);
      // The 32-bit view is read first. On equal EstimatedSize the stored entry is kept, because
      // the comparison is strict.
      GetInstalledOfficeVersions(RegSAM.WOW64_64Key, ref dict);

      //if no keys found, return N/A
      if (0 == dict.Count) return "N/A";

      //concatenate DisplayName and DisplayVersion and return result
      StringBuilder sb = new StringBuilder();
      foreach (OfficeRegObject objct in dict.Values)
      {
        if (string.IsNullOrEmpty(sb.ToString()))
          sb.Append(objct.ToString());
        else
          sb.Append(", " + objct.ToString());
      }
      return sb.ToString();
    }

    static private void GetInstalledOfficeVersions(RegSAM in32or64key, ref Dictionary<string, OfficeRegObject> dict)
    {
      try
      {
        RegistryAccess regHelper = new RegistryAccess();

        string subKeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
        
        // Any exception ends this view's scan silently; entries already added stay in dict.
        foreach (string keyName in regHelper.EnumRegKeys(RegHive.HKEY_LOCAL_MACHINE, subKeyName, in32or64key))
        {
          //registry key name has length 38 if it is notated in a valid GUID format
          if (keyName.Length != 38) continue;

          string displayName = regHelper.GetRegKeyREG_SZ(RegHive.HKEY_LOCAL_MACHINE, subKeyName + keyName, in32or64key, @"DisplayName");
          string displayVersion = regHelper.GetRegKeyREG_SZ(RegHive.HKEY_LOCAL_MACHINE, subKeyName + keyName, in32or64key, @"DisplayVersion");

          // Entries without a DisplayVersion are skipped even when the name matches.
          if (string.IsNullOrEmpty(displayVersion)) continue;

          // 0 when EstimatedSize is missing or not 4 bytes.
          UInt32 estimatedSize = regHelper.GetRegKey64REG_DWORD(RegHive.HKEY_LOCAL_MACHINE, subKeyName + keyName, in32or64key, @"EstimatedSize");

          if (!string.IsNullOrEmpty(displayName) && displayName.Contains("Microsoft Office") &&
              !displayName.Contains("Visual") && !displayName.Contains("Shared"))
          {
            // Keyed by version, not name. Two Office products with the same DisplayVersion
            // collapse into one, keeping the larger EstimatedSize.
            if (!dict.ContainsKey(displayVersion) || estimatedSize > dict[displayVersion].Size)
            {
              // The suffix goes only into the stored name. The key stays the bare version, so 32-
              // and 64-bit entries of one version still collide.
              if (in32or64key == RegSAM.WOW64_64Key)
                displayName += " (64bit)";

              dict[displayVersion] = new OfficeRegObject(displayName, estimatedSize);
            }
          }
        }
      }
      catch (Exception) { }
    }

    static public NameVersion GetDefaultBrowserInfo()
    {
      return BrowserStatus.GetDefaultBrowserInfo();
    }

    static public IEnumerable<DotNetVersionInfo> GetDotNetVersions()
    {
      RegistryKey dotNetVersionKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP");

      string[] subkeyNames = dotNetVersionKey.GetSubKeyNames();
      foreach (string keyname in subkeyNames)
      {
        RegistryKey bMajorKey = dotNetVersionKey.OpenSubKey(keyname);
        string major = string.Empty;
        if (bMajorKey != null)
        {
          major = Convert.ToString(bMajorKey.GetValue("Version"));
          // Convert.ToString turns a missing value into an empty string. The first child key with
          // a Version then wins.
          if (major == string.Empty)
          {
            foreach (string subKeyNames in bMajorKey.GetSubKeyNames())
            {
              using (RegistryKey subKey = bMajorKey.OpenSubKey(subKeyNames))
              {
                major = Convert.ToString(subKey.GetValue("Version"));
                if (!string.IsNullOrEmpty(major))
                {
                  break;
                }
              }
            }
          }
          if (string.IsNullOrEmpty(major))
          {
            // With no Version anywhere, only keys named like "v1.1.4322" are kept, giving
            // "1.1.4322".
            if (keyname[0] != 'v')
            {
              continue;
            }
            major = keyname.Remove(0, 1);
          }
          RegistryKey dotNetVersionSubKey = null;
          try
          {
            dotNetVersionSubKey = dotNetVersionKey.OpenSubKey(keyname);
            // An unnamed default value of "deprecated" skips the entry. continue still runs the
            // finally that closes the subkey.
            object deprecated = dotNetVersionSubKey.GetValue("");
            if (deprecated is string && (string)deprecated == "deprecated")
            {
              continue;
            }
            // A missing SP value counts as 0.
            uint patch = Convert.ToUInt32(dotNetVersionSubKey.GetValue("SP", 0));
            yield return new DotNetVersionInfo(major, patch);
          }
          finally
          {
            if (dotNetVersionSubKey != null)
            {
              dotNetVersionSubKey.Close();
            }
          }
        }
      }
    }
  }
}
