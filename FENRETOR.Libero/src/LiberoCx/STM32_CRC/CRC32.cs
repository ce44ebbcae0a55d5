/*
 * Computes a CRC-32 with polynomial 0x04C11DB7, register preset to all ones, no bit reflection and
 * no final XOR, shifting most significant bit first. Input is taken as 32-bit words whose bytes
 * are fed from the highest address down. The running value lives in register: Cm_ini sets it,
 * Cm_nxt advances it and Cm_crc reads it, so two calls on one instance at the same time would
 * share it.
 */
using System;

namespace FENRETOR.LiberoCx.STM32_CRC
{
    public class CRC32
    {
        //https://www.autosar.org/fileadmin/user_upload/standards/classic/4-3/AUTOSAR_SWS_CRCLibrary.pdf

        /// <summary>
        /// polynom basis   0x04C11DB7
        /// polynom implem  0xEDB88320
        /// polynom         0x82608EDB
        /// reverse         0xDB710640
        /// result          0x82608EDB
        /// ""(optimized):    82608EDB
        /// </summary>
        private const int Width = 32;
        private const UInt32 Polynom = 0x04C11DB7;
        private const UInt32 Init = 0xFFFFFFFF;
        private const bool ReflectIn = false;
        private const bool ReflectOut = false;
        private const UInt32 XorOut = 0x00000000;

        UInt32 register;

        public UInt32 CalcCRC(byte[] buffer, int size)
        {
            return AccuCRC(buffer, size, Init);
        }

        /// <summary>
        /// size must be a multiple of 4, or no bytes are processed and crc comes back unchanged
        /// (CalcCRC with size 6 returns 0xFFFFFFFF). Since there is no final XOR, passing an
        /// earlier result as crc continues over further words.
        /// </summary>
        public UInt32 AccuCRC(byte[] buffer, int size, UInt32 crc)
        {
            Cm_ini(crc);

            if ((size % 4) == 0)
            {
                for (UInt32 j = 0; j < size; j += 4)
                {
                    for (short k = 3; k >= 0; k--)
                    {
                        Cm_nxt(buffer[j + k]);
                    }
                }
            }

            return Cm_crc();
        }

        /// <summary>
        /// Reverses the lowest b bits of v and keeps higher bits, so v = 0b0001 with b = 4 gives
        /// 0b1000.
        /// </summary>
        private UInt32 Reflect(UInt32 v, UInt32 b)
        {
            UInt32 value = v;

            for (UInt32 i = 0; i < b; ++i)
            {
                if ((value & 1) != 0)
                {
                    v |= ((UInt32)(1L << (int)(((b) - 1) - i)));
                }
                else
                {
                    v &= ((UInt32)~(1L << (int)(((b) - 1) - i)));
                }

                value >>= 1;
            }

            return v;
        }

        /// <summary>
        /// All 32 bits set, so the AND in Cm_nxt leaves the register unchanged.
        /// </summary>
        private UInt32 Widmask()
        {
            return Init;
        }

        private void Cm_ini(UInt32 value)
        {
            register = value;
        }

        /// <summary>
        /// XORs the byte into the top 8 bits, then shifts eight times, XORing the polynomial
        /// whenever the bit shifted out was 1.
        /// </summary>
        private void Cm_nxt(UInt32 ch)
        {
            UInt32 i;
            UInt32 topbit = 1u << (Width - 1);

            register ^= ch << (Width - 8);

            for (i = 0; i < 8; i++)
            {
                if ((register & topbit) != 0)
                {
                    register = (register << 1) ^ Polynom;
                }
                else
                {
                    register <<= 1;
                }

                register &= Widmask();
            }
        }

        private UInt32 Cm_crc()
        {
            return register;
        }
    }
}
