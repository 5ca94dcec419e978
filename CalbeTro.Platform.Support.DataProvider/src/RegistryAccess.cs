using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace CalbeTro.Platform.Support.DataProvider
{
  // Enum values are copied from Windows header file WinNT.h
  // Enum values starting with KEY_ 
//KEY_QUERY_VALUE (0x0001)
//KEY_SET_VALUE (0x0002)
//KEY_CREATE_SUB_KEY (0x0004)
//KEY_ENUMERATE_SUB_KEYS (0x0008)
//KEY_NOTIFY (0x0010)
//KEY_CREATE_LINK (0x0020)
//KEY_WOW64_32KEY needed to access the 32bit registry area of a x64 bit OS
//KEY_WOW64_64KEY needed to access the 64bit registry area of a x64 bit OS
//KEY_WOW64_RES != 0 implies either KEY_WOW64_64KEY or KEY_WOW64_32KEY are defined
//KEY_READ             ((STANDARD_RIGHTS_READ | KEY_QUERY_VALUE | KEY_ENUMERATE_SUB_KEYS | KEY_NOTIFY) & ~SYNCHRONIZE)
//KEY_WRITE            ((STANDARD_RIGHTS_WRITE | KEY_SET_VALUE | KEY_CREATE_SUB_KEY) & ~SYNCHRONIZE)
//KEY_EXECUTE          ((KEY_READ) & ~SYNCHRONIZE)
//KEY_ALL_ACCESS       ((STANDARD_RIGHTS_ALL | KEY_QUERY_VALUE | KEY_SET_VALUE |KEY_CREATE_SUB_KEY | KEY_ENUMERATE_SUB_KEYS |KEY_NOTIFY | KEY_CREATE_LINK) & ~SYNCHRONIZE)
  public enum RegSAM : int
  {
    QueryValue = 0x0001,
    SetValue = 0x0002,
    CreateSubKey = 0x0004,
    EnumerateSubKeys = 0x0008,
    Notify = 0x0010,
    CreateLink = 0x0020,
    /// <summary>
    /// On a 64-bit OS these pick the 32-bit or 64-bit registry view, whatever the bitness of this
    /// process. Callers OR one of them into the access mask.
    /// </summary>
    WOW64_32Key = 0x0200,
    WOW64_64Key = 0x0100,
    /// <summary>
    /// Both view bits together (0x0100 | 0x0200). It is a mask for testing whether a view was
    /// chosen, not a view to request.
    /// </summary>
    WOW64_Res = 0x0300,
    /// <summary>
    /// STANDARD_RIGHTS_READ 0x00020000 plus QueryValue, EnumerateSubKeys and Notify (0x1 + 0x8 +
    /// 0x10 = 0x19). Execute has the same value.
    /// </summary>
    Read = 0x00020019,
    Write = 0x00020006,
    Execute = 0x00020019,
    AllAccess = 0x000f003f,
  }

  /// <summary>
  /// Thin wrapper over the advapi32 registry calls so a caller can pass a WOW64 view flag. Each
  /// method closes its handle in a finally block and reports failure as null, empty or 0 instead of
  /// throwing.
  /// </summary>
  class RegistryAccess
  {
#region Imports

    /// <summary>
    /// Dllimport declaration for RegOpenKeyEx from advapi32.dll
    /// --> openes the registry key for access
    /// </summary>
    [DllImport("Advapi32.dll", EntryPoint = "RegOpenKeyEx")]
    static extern uint RegOpenKeyEx(UIntPtr hKey,
                                    string lpSubKey,
                                    uint ulOptions,
                                    int samDesired,
                                    out IntPtr phkResult);

    /// <summary>
    /// Dllimport declaration for RegCloseKey from advapi32.dll
    /// --> closes a registry key opened with RegOpenKeyEx(..)
    /// </summary>
    /// <param name="hKey"></param>
    /// <returns></returns>
    [DllImport("Advapi32.dll", EntryPoint = "RegCloseKey")]
    private static extern uint RegCloseKey (IntPtr hKey);

    /// <summary>
    /// Dllimport declaration for RegQueryValueEx from advapi32.dll
    /// --> reads the value of a given Property in a registry key
    /// --> call this function twice, first time with lpData == null to retrieve the buffer length and the a second time with filled in buffer.
    /// --> don't forget to allocate the buffer with suffiecient length
    /// </summary>
    [DllImport("advapi32.dll", EntryPoint = "RegQueryValueEx")]
    public static extern uint RegQueryValueEx(IntPtr hKey,
                                              string lpValueName,
                                              int lpReserved,
                                              ref uint lpType,
                                              [Out] byte[] lpData,
                                              ref uint lpcbData);

    /// <summary>
    /// Dllimport declaration for RegEnumKeyEx from advapi32.dll
    /// </summary>
    /// <param name="hkey"></param>
    /// <param name="index"></param>
    /// <param name="lpName"></param>
    /// <param name="lpcName"></param>
    /// <param name="reserved"></param>
    /// <param name="lpClass"></param>
    /// <param name="lpcClass"></param>
    /// <param name="LastWriteTime"></param>
    [DllImport("advapi32.dll", EntryPoint = "RegEnumKeyEx")]
    static extern uint RegEnumKeyEx (IntPtr hkey, 
                                    uint index, 
                                    StringBuilder lpName, 
                                    ref uint lpcbName, 
                                    IntPtr reserved, 
                                    IntPtr lpClass, 
                                    IntPtr lpcbClass, 
                                    out long lpftLastWriteTime);

  #endregion

#region Public methods

    /// <summary>
    /// enumerate all keys below inKeyName
    /// depending on the OS type (32bit or 64bit) hive and in32or64key param need special handling
    /// </summary>
    /// <param name="inHive"></param>
    /// <param name="inKeyName"></param>
    /// <param name="in32or64key"></param>
    /// <returns></returns>
    public IEnumerable<string> EnumRegKeys (
                                    UIntPtr inHive, 
                                    string inKeyName, 
                                    RegSAM in32or64key)
    {
      // Stays 0 when the open fails, so the finally block never closes a handle that was not
      // opened.
      IntPtr hKey = IntPtr.Zero;
      try
      {
        // open registry key
        uint result = RegOpenKeyEx (inHive,
                                        inKeyName,
                                        0,
                                        (int)(RegSAM.EnumerateSubKeys | in32or64key),
                                        out hKey);

        // Any open error, such as a missing key or denied access, gives an empty sequence.
        if (result != 0) yield break;
        
        uint cbName = 256;
        long lpftLastWriteTime;

        // iterate over subkeys
        uint index = 0;

        // cbName is in/out: the buffer size in characters going in, the name length coming out.
        // 256 covers the 255-character key name limit.
        cbName = 256;
        StringBuilder key = new System.Text.StringBuilder(256);
        while (RegEnumKeyEx(hKey, 
                            index++, 
                            key, 
                            ref cbName, 
                            IntPtr.Zero, 
                            IntPtr.Zero, 
                            IntPtr.Zero, 
                            out lpftLastWriteTime) == 0)// specs say if return value == 0 then write buffer is large enough, if != 0 buffer is too small
        {
          // Lazy: the key stays open between items and is closed only when enumeration ends or the
          // enumerator is disposed, which foreach does.
          yield return key.ToString();
          // Must be reset, or the next call takes the previous name's length as capacity, fails on
          // any longer name and ends the loop early.
          cbName = 256;
          key = new System.Text.StringBuilder(256);
        }
      }
      finally
      {
        if (hKey != IntPtr.Zero) RegCloseKey(hKey);
      }
    }

    /// <summary>
    /// read the Property with name inPropertyName below Key inKeyName
    /// Return value is a byte array which has to be checked of the correct vale type by the caller
    /// Usually it'l be REG_SZ -> passed to function GetRegKeyREG_SZ(...)
    ///            or REG_DWORD -> passed to function GetRegKeyREG_DWORD(...)
    /// </summary>
    /// <param name="inHive"></param>
    /// <param name="inKeyName"></param>
    /// <param name="inPropertyName"></param>
    /// <returns></returns>
    public byte[] GetRegValueByteArray(UIntPtr inHive, string inKeyName, RegSAM in32or64key, string inPropertyName)
    {
      IntPtr hKey = IntPtr.Zero;
      try
      {
        // open registry key
        uint result = RegOpenKeyEx(inHive,
                                        inKeyName,
                                        0,
                                        (int)(RegSAM.QueryValue | in32or64key),
                                        out hKey);

        if (result != 0) return null;

        // get buffer length and value type
        // look at Microsoft's MSDN doc for RegQueryValueEx()
        // --> its bahaviour can be quite a surprise
        uint type = 0;
        // With a null buffer the call writes the needed byte count into sz, so 2048 is not a
        // limit.
        uint sz   = 2048;

        result = RegQueryValueEx(hKey,
                                 inPropertyName,
                                 0,
                                 ref type,
                                 null,
                                 ref sz);

        // error
        if (result != 0) return null;

        // alloc buffer and get access
        byte[] buf = new byte[ (int)sz ];
        // If the value grew since the size query, this returns a nonzero status and the method
        // returns null.
        result = RegQueryValueEx(hKey,
                                 inPropertyName,
                                 0,
                                 ref type,
                                 buf,
                                 ref sz);
        // error
        if (result != 0) return null;

        Array.Resize(ref buf, (int)sz);
        return buf;

      }
      finally
      {
        // close key for registry access
        if (hKey != IntPtr.Zero) RegCloseKey(hKey);

      }
    }

    /// <summary>
    /// Read the value of key inPropertyName (type REG_SZ) below Key inKeyName
    /// </summary>
    /// <param name="inHive"></param>
    /// <param name="inKeyName"></param>
    /// <param name="inPropertyName"></param>
    /// <returns></returns>
    public string GetRegKeyREG_SZ(UIntPtr inHive, string inKeyName, RegSAM in32or64key, string inPropertyName)
    {
      string sRet = string.Empty;
      byte[] buff = GetRegValueByteArray(inHive, inKeyName, in32or64key, inPropertyName);

      // A missing value, an unopenable key or a zero-length value gives an empty string.
      if (null != buff && buff.Length > 0)
      {
        
        // see excellent blog on this conversion issue:
        // http://blogs.msdn.com/junfeng/archive/2004/04/22/118327.aspx

        Encoding sE = Encoding.GetEncoding(1252);

        // Convert bytes into strings, omitting trailing null terminator. If there
        // is no terminator, BytesToString will not remove last character
        try
        {
          // The import resolves to the ANSI RegQueryValueEx, so the bytes are single-byte
          // characters, decoded here as code page 1252. The last byte is always dropped as the
          // terminator, so "16.0" arrives as 5 bytes and yields 4 characters.
          sRet = sE.GetString(buff, 0, buff.Length - 1);
        }
        catch (ArgumentException)
        {
          //presumably ref'ing a non registry key
        }

      }

      return sRet;

    }

    /// <summary>
    /// read the value (type REG_DWORD) of key inPropertyName below Key inKeyName
    /// </summary>
    /// <param name="inHive"></param>
    /// <param name="inKeyName"></param>
    /// <param name="inPropertyName"></param>
    /// <returns></returns>
    public uint GetRegKey64REG_DWORD(UIntPtr inHive, string inKeyName, RegSAM in32or64key, string inPropertyName)
    {
      // A REG_DWORD is exactly 4 bytes. A missing value or any other length (a REG_QWORD has 8)
      // returns 0, the same as a stored 0.
      byte[] buff = GetRegValueByteArray(inHive, inKeyName, in32or64key, inPropertyName);

      // byte array must have correct length
      if (buff == null || buff.Length != 4) return 0;

      // Little-endian: bytes 10 27 00 00 (hex) give 0x2710 = 10000.
      return (uint)buff[0] + ((uint)buff[1] << 8) + ((uint)buff[2] << 16) + ((uint)buff[3] << 24);

    }
#endregion
  }
}
