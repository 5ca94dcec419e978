/*
 * Single-method contract that returns a DeviceDescriptor holding a hardware signature and a name.
 */
namespace QuaviTia.SSDP.SLS.Core
{
    public interface IDeviceService
    {
        DeviceDescriptor GetDeviceDescriptor();
    }
}
