/*
 * Contract for an in-place transformation of a buffer range, applied by ReadStruct.
 */
namespace SDK.Launcher
{
    internal interface IByteOperation
    {
        void Run(ref byte[] buffer, int offset, int size);
    }
}
