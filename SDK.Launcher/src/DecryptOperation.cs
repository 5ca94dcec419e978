/*
 * Byte operation that XORs buffer bytes with a key value given at construction; only the key's low
 * eight bits affect the result, since each result is cast back to a byte.
 */
namespace SDK.Launcher
{
    using System;

    internal class DecryptOperation : IByteOperation
    {
        readonly Int32 xor;

        internal DecryptOperation(Int32 xor)
        {
            this.xor = xor;
        }

        public void Run(ref Byte[] buffer, int offset, int size)
        {
            for (Int32 i = 0; i < size; i++)
            {
                buffer[i] = (Byte)(buffer[i] ^ xor);
            }
        }
    }
}
