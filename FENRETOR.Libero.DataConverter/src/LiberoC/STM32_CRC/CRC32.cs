using System;

namespace FENRETOR.LiberoC.STM32_CRC
{
    /// <summary>
    /// CRC-32 of the logger's CRC unit: polynomial 0x04C11DB7, start value 0xFFFFFFFF, no
    /// reflection and no final XOR. Data is taken as little-endian 32-bit words, each fed most
    /// significant byte first, so a record that ends with its own CRC gives 0.
    /// </summary>
    public class CRC32
    {
        private const UInt32 Polynom = 0x04C11DB7;
        private const UInt32 Init = 0xFFFFFFFF;

        /// <summary>A size that is not a multiple of 4 leaves the start value unchanged.</summary>
        public UInt32 CalcCRC(byte[] buffer, int size)
        {
            UInt32 register = Init;
            if ((size % 4) != 0)
                return register;
            for (int j = 0; j < size; j += 4)
            {
                for (int k = 3; k >= 0; k--)
                {
                    register ^= (UInt32)buffer[j + k] << 24;
                    for (int i = 0; i < 8; i++)
                        register = (register & 0x80000000) != 0 ? (register << 1) ^ Polynom : register << 1;
                }
            }
            return register;
        }
    }
}
