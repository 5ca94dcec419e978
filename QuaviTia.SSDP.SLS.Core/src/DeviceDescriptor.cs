using System;

namespace QuaviTia.SSDP.SLS.Core
{
    /// <summary>
    /// Device descriptor produced from querying the device hardware signature mechanism.
    /// </summary>
    public class DeviceDescriptor
    {
        /// <summary>
        /// The field names, not the values, are kept as constants. DeviceName's value is
        /// "ComputerName" rather than its own name.
        /// </summary>
        internal const String DeviceIdentifier = "DeviceIdentifier";
        internal const String DeviceName = "ComputerName";

        /// <summary>
        /// The string representing the hardware signature mechanism.
        /// </summary>
        public string HardwareSignature { get; set; }

        /// <summary>
        /// The device name. For hardware signature mechanisms that don't support a name
        /// as a distinct field, this is typically the value of the hardware signature.
        /// </summary>
        public string Name { get; set; }
    }
}
