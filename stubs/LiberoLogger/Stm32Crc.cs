// Stand-in for the logger firmware's hardware CRC unit: written from this project's callers (CRC32/CRC32W).
namespace LiberoLogger
{
    /// <summary>
    /// CRC of the logger's CRC unit: polynomial 0x04C11DB7, start 0xFFFFFFFF, fed 32-bit
    /// little-endian words, most significant bit first, no reflection, no final XOR. A block that
    /// ends in the CRC of the rest gives 0 over the whole.
    /// </summary>
    public static class Stm32Crc
    {
        public static uint Compute(byte[] data, int length)
        {
            uint crc = 0xFFFFFFFF;
            for (int i = 0; i + 3 < length; i += 4)
            {
                crc ^= (uint)(data[i] | data[i + 1] << 8 | data[i + 2] << 16 | data[i + 3] << 24);
                for (int bit = 0; bit < 32; bit++)
                {
                    crc = (crc & 0x80000000) != 0 ? (crc << 1) ^ 0x04C11DB7 : crc << 1;
                }
            }
            return crc;
        }

        /// <summary>
        /// Writes the CRC of all words but the last into the last word.
        /// </summary>
        public static byte[] Seal(byte[] block)
        {
            System.BitConverter.GetBytes(Compute(block, block.Length - 4)).CopyTo(block, block.Length - 4);
            return block;
        }
    }
}
