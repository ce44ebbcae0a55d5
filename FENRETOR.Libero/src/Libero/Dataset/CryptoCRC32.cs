using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

namespace FENRETOR.Libero.Dataset
{
    /// <summary>
    /// Class to compute a 32-bit CRC checksum
    /// </summary>
    // Uint32 is 4 bytes or 32 bits wide
    public class CryptoCRC32 : HashAlgorithm
    {
        #region  Fields

        // set to what you want the inital XOR mask to be (this is common with hardware 
        // implementations and supposed to prevent an all 0 byte sequence from returning 
        // 0 as a CRC.
        protected static uint AllOnes = unchecked((uint)-1);

        // Hashtable used for caching CRC32 tables by Polynomial
        protected static Hashtable cachedCRC32Tables = Hashtable.Synchronized(new Hashtable());

        // By putting this here it means that you only need to adjust it in one place
        // to change the default polynomial
        public static uint DefaultPolynomial
        {
            // This is the standard CRC-32 polynomial, used in reflected form. Together with the
            // all-ones start value and final XOR, it gives 0xCBF43926 for the ASCII text
            // "123456789".
            get { return 0x04c11db7; }
        }

        // This class will compute the CRC of a byte[] with a 32-bit code and native output
        //   is an endian swapped byte[] in .NET format

        public static bool AutoCache
        {
            get { return autoCache; }
            set { autoCache = value; }
        }

        protected static bool autoCache = true;

        #endregion

        #region Static Constructor

        // Guarantees correct intialization of Fields
        // <remarks>
        // Tells C# compiler not to mark type as beforefieldinit
        // </remarks>
        static CryptoCRC32()
        { }

        #endregion

        #region Public Class Methods

        /// <summary>
        /// This method is thread safe as its simply calling a synchronized collection and clearing it
        /// </summary>
        public static void ClearCache()
        {
            cachedCRC32Tables.Clear();
        }

        #endregion

        #region Protected Class Methods

        /// <summary>
        /// Reverses the bit order of a 32-bit value.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private static UInt32 Reflect(UInt32 val)
        {
            UInt32 returnval = 0;
            for (int i = 0; i < 32; i++)
            {
                returnval = (returnval << 1) + (val & 1);
                val >>= 1;
            }
            return returnval;
        }

        /// <summary>
        /// Builds the CRC32 Table for a given polynomial
        /// </summary>
        /// <param name="ulPolynomial">polynomial to calculate the table from</param>
        /// <returns>returns an array of UInt32's for the CRC32 table</returns>
        protected static UInt32[] BuildCRC32Table(UInt32 ulPolynomial)
        {
            UInt32 dwCrc;
            UInt32[] table = new UInt32[256];

            // The table is built for the reflected, least-significant-bit-first algorithm, so the
            // polynomial is bit-reversed first.
            ulPolynomial = Reflect(ulPolynomial);

            for (int i = 0; i < 256; i++)
            {
                dwCrc = (UInt32)i;

                for (int j = 8; j > 0; j--)
                {

                    if ((dwCrc & 1) == 1)
                    {
                        dwCrc = (dwCrc >> 1) ^ ulPolynomial;
                    }
                    else
                    {
                        dwCrc >>= 1;
                    }
                }

                table[i] = dwCrc;
            }

            return table;
        }

        #endregion

        #region Private Instance Fields

        protected UInt32[] crc32Table;
        private UInt32 m_crc;

        #endregion

        #region Properties

        public UInt32[] CurrentTable
        {
            get { return crc32Table; }
        }

        #endregion

        #region Constructors

        public CryptoCRC32()
            : this(DefaultPolynomial)
        {
        }

        public CryptoCRC32(UInt32 aPolynomial)
            : this(aPolynomial, AutoCache)
        {
        }

        public CryptoCRC32(UInt32 aPolynomial, Boolean cacheTable)
        {
            this.HashSizeValue = 32;

            // Tables are cached per polynomial and shared by all instances. With caching off, the
            // table is rebuilt for each new instance.
            this.crc32Table = (UInt32[])cachedCRC32Tables[aPolynomial];

            if (this.crc32Table == null)
            {
                this.crc32Table = CryptoCRC32.BuildCRC32Table(aPolynomial);

                if (cacheTable)
                {
                    cachedCRC32Tables.Add(aPolynomial, this.crc32Table);
                }
            }

            this.Initialize();
        }

        #endregion

        #region HashAlgorithm Implementation

        public override void Initialize()
        {
            this.m_crc = CryptoCRC32.AllOnes;
            State = 0;
        }

        protected override void HashCore(byte[] buffer, int offset, int count)
        {
            for (int i = offset; i < (offset + count); i++)
            {
                // The low byte of the running CRC, XORed with the input byte, selects the table
                // entry, as in the reflected algorithm.
                ulong ptr = (this.m_crc & 0x000000FF) ^ buffer[i];
                this.m_crc >>= 8;
                this.m_crc ^= crc32Table[ptr];
            }
            State = 1;
        }

        protected override byte[] HashFinal()
        {
            byte[] finalHash = new byte[4];
            // Inverting at the end, after starting from all ones, means leading zero bytes still
            // change the result.
            ulong finalCRC = this.m_crc ^ CryptoCRC32.AllOnes;

            // The hash bytes are written most significant byte first.
            finalHash[0] = (byte)((finalCRC >> 24) & 0xFF);
            finalHash[1] = (byte)((finalCRC >> 16) & 0xFF);
            finalHash[2] = (byte)((finalCRC >> 8) & 0xFF);
            finalHash[3] = (byte)((finalCRC & 0xFF));

            State = 0;

            return finalHash;
        }
        #endregion

        #region Public static methods

        public static UInt32 GetCRC32(byte[] DataToCalcCRC)
        {
            CryptoCRC32 crc32 = new CryptoCRC32();
            crc32.Initialize();
            byte[] result = crc32.ComputeHash(DataToCalcCRC);
            // The big-endian hash is reversed so that BitConverter on a little-endian machine
            // returns the CRC as a number.
            Array.Reverse(result);
            return BitConverter.ToUInt32(result,0);
        }

        public static UInt32 GetCRC32(string StringToCalcCRC)
        {
            // The string is hashed as UTF-16 little-endian bytes. Its CRC matches another byte
            // conversion only if that conversion yields the same bytes.
            byte[] ByteFileData = System.Text.Encoding.Unicode.GetBytes(StringToCalcCRC); 
            return GetCRC32(ByteFileData);
        }

        #endregion

    }
}
