/*
 * Builds a device descriptor holding the machine name and a hardware signature. The signature is
 * the uppercase hex SHA-256 of "machineName@volumeSerial", where the serial comes from Kernel32
 * GetVolumeInformation on the root of the system directory's drive. If that yields an empty
 * string, the signature falls back to the UUID of the first Win32_ComputerSystemProduct WMI
 * instance. Errors while reading the name, the volume serial or the hash are logged and become a
 * default or empty value instead of being thrown.
 */
using log4net;
using QuaviTia.SSDP.SLS.Core;
using System;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace QuaviTia.SSDP.SLS.Infrastructure
{
    public class DeviceService : IDeviceService
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(DeviceService));
        /// <summary>
        /// Name returned only when reading Environment.MachineName throws.
        /// </summary>
        private const string DEFAULT_DEVICE_NAME = "UNKNOWN";
        /// <summary>
        /// WMI class and property read by GetAlternateHardwareID; they are used only when the
        /// volume-serial signature comes out empty.
        /// </summary>
        private const string WMI_CLASS_PATH = "Win32_ComputerSystemProduct";
        private const string WMI_UUID = "UUID";

        /// <summary>
        /// Name and signature are gathered afresh on every call; nothing is cached, so each call
        /// repeats the native and possibly WMI queries.
        /// </summary>
        public DeviceDescriptor GetDeviceDescriptor()
        {
            string methodName = "GetDeviceDescriptor";
            _log.Debug(string.Format("Entering {0}", methodName));

            DeviceDescriptor descriptor = new DeviceDescriptor();
            descriptor.Name = GetDeviceName();
            descriptor.HardwareSignature = GetHardwareSignature();

            _log.Debug(string.Format("Leaving  {0}", methodName));
            return descriptor;
        }

        private string GetDeviceName()
        {
            string methodName = "GetDeviceName";
            _log.Debug(string.Format("Entering {0}", methodName));

            string deviceName = DEFAULT_DEVICE_NAME;

            try
            {
                deviceName = Environment.MachineName;
            }
            catch (Exception ex)
            {
                _log.Error(string.Format("{0} - Caught exception:", methodName), ex);
            }

            _log.Info(string.Format("{0} - Device name = {1}", methodName, deviceName));

            _log.Debug(string.Format("Leaving  {0}", methodName));
            return deviceName;
        }

        private string GetHardwareSignature()
        {
            string methodName = "GetHardwareSignature";
            _log.Debug(string.Format("Entering {0}", methodName));

            // GetHardwareID returns string.Empty rather than null on each of its failure paths, so
            // ToUpper can be called directly here; an empty result is what selects the WMI
            // fallback below.
            string hardwareSignature = GetHardwareID().ToUpper();

            if (string.IsNullOrEmpty(hardwareSignature) == true)
            {
                _log.Warn(string.Format("{0} - Failed to create signature so using alternative WMI mechanism", methodName));
                // The WMI UUID is uppercased as well, so the signature's letter case is the same
                // whichever source produced it.
                hardwareSignature = GetAlternateHardwareID().ToUpper();
            }

            _log.Info(string.Format("{0} - Hardware signature = {1}", methodName, hardwareSignature));

            _log.Debug(string.Format("Leaving  {0}", methodName));
            return hardwareSignature;
        }

        /// <summary>
        /// Native volume query; only the serial number output is used, but both buffers must be
        /// passed together with their capacities.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool GetVolumeInformation(
          string PathName,
          StringBuilder VolumeNameBuffer,
          UInt32 VolumeNameSize,
          ref UInt32 VolumeSerialNumber,
          ref UInt32 MaximumComponentLength,
          ref UInt32 FileSystemFlags,
          StringBuilder FileSystemNameBuffer,
          UInt32 FileSystemNameSize);

        private string GetHardwareID()
        {
            string methodName = "GetHardwareID";
            _log.Debug(string.Format("Entering {0}", methodName));

            string hardwareID = string.Empty;

            string systemVolumeSerial = GetSystemVolumeSerialNumber();

            if (string.IsNullOrEmpty(systemVolumeSerial) == false)
            {
                try
                {
                    using (SHA256Managed sha256 = new SHA256Managed())
                    {
                        string machineName = Environment.MachineName;

                        // For example, machine "PC01" with serial "439041101" hashes the UTF-8
                        // bytes of "PC01@439041101".
                        string hashableString = machineName + "@" + systemVolumeSerial;
                        byte[] data = sha256.ComputeHash(Encoding.UTF8.GetBytes(hashableString));
                        StringBuilder sBuilder = new StringBuilder();
                        int i;

                        for (i = 0; i < data.Length; i++)
                        {
                            // X2 writes each byte as two uppercase hex digits, so the 32-byte
                            // SHA-256 hash always becomes a 64-character string.
                            sBuilder.Append(data[i].ToString("X2"));
                        }

                        hardwareID = sBuilder.ToString();
                    }
                }
                catch (Exception ex)
                {
                    _log.Error(string.Format("{0} - Caught exception:", methodName), ex);
                    // Any hashing error leaves the ID empty, which makes GetHardwareSignature use
                    // the WMI fallback.
                    hardwareID = string.Empty;
                }
            }
            else
            {
                _log.Error(string.Format("{0} - Failed to get system volume serial number", methodName));
            }

            _log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, hardwareID));
            return hardwareID;
        }

        private string GetSystemVolumeSerialNumber()
        {
            string methodName = "GetSystemVolumeSerialNumber";
            _log.Debug(string.Format("Entering {0}", methodName));

            string serialStr = string.Empty;

            try
            {
                // Reduces the system directory to its drive root, e.g. "C:\Windows\system32"
                // becomes "C:\", which is the form GetVolumeInformation expects.
                string pathRoot = Path.GetPathRoot(Environment.SystemDirectory);

                // Capacity of both StringBuilders; the same value is passed as their size
                // arguments, so the two must stay in step.
                const UInt32 NameSize = 256;
                UInt32 serialNum = 0;
                UInt32 maxCompLen = 0;
                UInt32 fileSysFlags = 0;

                StringBuilder VolNameBuff = new StringBuilder((int)NameSize);
                StringBuilder FileSysBuff = new StringBuilder((int)NameSize);

                bool success;

                success = GetVolumeInformation(pathRoot,
                     VolNameBuff,
                     NameSize,
                     ref serialNum,
                     ref maxCompLen,
                     ref fileSysFlags,
                     FileSysBuff,
                     NameSize);

                if (success == true)
                {
                    // A serial of 0 is treated as missing and leaves the result empty, which
                    // GetHardwareID reports as a failure.
                    if (serialNum > 0)
                    {
                        // Written as an unsigned decimal, e.g. serial 0x1A2B3C4D becomes
                        // "439041101".
                        serialStr = System.Convert.ToString(serialNum);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(string.Format("{0} - Caught exception:", methodName), ex);
                serialStr = string.Empty;
            }

            _log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, serialStr));
            return serialStr;
        }

        private string GetAlternateHardwareID()
        {
            string methodName = "GetAlternateHardwareID";
            _log.Debug(string.Format("Entering {0}", methodName));

            string hardwareID = string.Empty;

            using (ManagementClass managementClass = new ManagementClass(WMI_CLASS_PATH))
            {
                // Only the first instance WMI returns is examined; any others are ignored.
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementClass.GetInstances().GetEnumerator();

                enumerator.MoveNext();

                if (enumerator.Current != null)
                {
                    hardwareID = (string)enumerator.Current[WMI_UUID];
                }
            }

            _log.Debug(string.Format("Leaving  {0}. Return value = {1}", methodName, hardwareID));
            return hardwareID;
        }
    }
}
