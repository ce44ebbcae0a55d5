/*
 * Computes a 32-bit CRC with polynomial 0x04C11DB7, start value 0xFFFFFFFF and no final XOR, most
 * significant bit first. CalcCRC resets the register and feeds the buffer through Cm_nxt byte by
 * byte.
 */
using System;

namespace FENRETOR.LiberoW.STM32_CRC
{
    public class CRC32W
    {
        private const int Width = 32;
        private const uint Polynom = 0x04C11DB7;
        private const uint Init = 0xFFFFFFFF;
        private const Boolean ReflectIn = false;
        private const Boolean ReflectOut = false;
        private const uint XorOut = 0x00000000;

        private uint register;


        public uint CalcCRC(byte[] buffer, int size)
        {
            Cm_ini();

            // Only whole 4-byte words are processed. A size not divisible by 4 processes nothing
            // and returns 0xFFFFFFFF, and size must not exceed buffer.Length.
            if (size % 4 == 0)
            {

                for (uint u = 0; u < size; u += 4)
                {
                    // The order 3, 2, 1, 0 reads each group as a little-endian 32-bit word and
                    // feeds its most significant byte first.
                    for (short i = 3; i >= 0; i--)
                    {
                        Cm_nxt(buffer[u + i]);
                    }
                }

            }


            return Cm_crc();
        }




        private uint Reflect(uint v, uint b)
        {
            uint t = v;
            for (uint i = 0; i < b; i++)
            {
                if ((t & 0x01) != 0)
                {
                    v |= (uint)(1 << (int)(b - 1 - i));
                }
                else
                {
                    v &= (uint)~(1 << (int)(b - 1 - i));
                }
                t >>= 1;
            }
            return v;
        }

        private uint Widmask()
        {
            // For Width 32, (1<<31)-1 is 0x7FFFFFFF, shifting it left gives 0xFFFFFFFE, and OR 1
            // gives 0xFFFFFFFF.
            return (uint)((((((1L << (int)(Width - 1)) - 1L) << 1) | 1) & 0xFFFFFFFF));
        }

        private void Cm_ini()
        {
            register = Init;
        }

        private void Cm_nxt(uint ch)
        {
            uint i;

            uint topbit = 1u << (Width - 1);

            // The byte is XORed into the top 8 bits of the register. Each of the 8 steps then
            // shifts left and XORs in the polynomial when the bit shifted out was set.
            register ^= ch << (Width - 8);
            for (i = 0; i < 8; i++)
            {
                if ((register & topbit) != 0)
                    register = (register << 1) ^ Polynom;
                else
                    register = register << 1;
                register &= Widmask();
            }
        }
        private uint Cm_crc()
        {
            return (register);
        }
    }
}
