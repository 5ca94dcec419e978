/*
 * Byte operation that transforms each byte of a buffer range by bit shifting, with the shift count
 * set at construction.
 */
namespace SDK.Launcher
{
    using System;
    
    internal class RotateOperation : IByteOperation
    {
        readonly int rotateValue;

        public RotateOperation(int rotateValue)
        {
            this.rotateValue = rotateValue;
        }

        static readonly Byte[] ROLValue = new Byte[8] { 0x00, 0x80, 0xC0, 0xE0, 0xF0, 0xF8, 0xFC, 0xFE };

        /// <summary>
        /// Masks b with the table entry for n, shifts that part right by 8 − n and the rest left by
        /// n, and truncates to a byte; n must be 0 to 7 or the table index throws.
        /// </summary>
        static byte ROL(byte b, int n)
        {
            var x = (int)b;
            return (byte)(((x & ROLValue[n]) >> (8 - n)) | ((x & ~ROLValue[n]) << (n)));
        }

        public void Run(ref Byte[] buffer, int offset, int size)
        { 
            for (var i = offset; i < size + offset; i++)
            {
                buffer[i] = ROL(buffer[i], rotateValue);
            }
        }
    }
}
