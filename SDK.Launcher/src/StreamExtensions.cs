/*
 * Reads a fixed-layout structure from a stream: it takes the marshalled size of T in bytes, runs
 * each byte operation over them in array order, then marshals the bytes into T.
 */
namespace SDK.Launcher
{
    using System.IO;
    using System.Runtime.InteropServices;

    internal static class StreamExtensions
    {
        internal static T ReadStruct<T>(this Stream stream, IByteOperation[] operations) where T : struct
        {
            var size = Marshal.SizeOf(typeof(T));
            var buffer = new byte[size];
            stream.Read(buffer, 0, size);

            if (operations != null)
            {
                foreach (var operation in operations)
                {
                    operation.Run(ref buffer, 0, size);
                }
            }

            // The buffer is pinned so its address stays fixed while PtrToStructure copies from it,
            // and is released straight after.
            var handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            var result = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            handle.Free();

            return result;
        }
    }
}
