/*
 * Holds shared state and conversions used by the data-structure classes: a process-wide code page,
 * config version and logger type, helpers that write and read zero-terminated strings in
 * fixed-size byte fields, language-to-encoding lookups, raw file reads through the DeviceIO
 * singleton, and a temperature scale in tenths of a degree offset by 0x0AAC. The static properties
 * wrap plain mutable fields, so a change to CodePage or LoggerType affects every later call.
 * InformationData picks its record layout from LoggerType each time it converts.
 */
using FENRETOR.LiberoCx.Device;
using System;
using System.Text;

namespace FENRETOR.LiberoCx.DataStruct
{
    public static class Global
    {
        /// <summary>
        /// Equals 2732, the raw value that LiberoKtoDegC maps to 0.0 °C; raw units are tenths of a
        /// degree counted up from zero raw.
        /// </summary>
        public const UInt16 TempValue0DegC = 0x0AAC;

        public const int LOGGER_TYPE_CS = 57101;
        public const int LOGGER_TYPE_CB = 57102;
        public const int LOGGER_TYPE_CI = 57103;
        public const int LOGGER_TYPE_CD = 57104;
        public const int LOGGER_TYPE_CE = 57105;
        public const int LOGGER_TYPE_CL = 57106;
        public const int LOGGER_TYPE_CH = 57107;
        public const int CODEPAGE_WINDOWS_1252 = 1252;


        private static int codePage = 1252; //Windows-1252 / Windows Latin 1 (including Western European)
        public static int CodePage { get { return codePage; } set { codePage = value; } }

        private static Int32 configVersion = 0x00000006; 
        public static int ConfigVersion { get { return configVersion; } set { configVersion = value; } }

        /// <summary>
        /// Defaults to CE, which is above CD, so InformationData uses its extended layout until
        /// this is changed.
        /// </summary>
        private static int loggerType = LOGGER_TYPE_CE; 
        public static int LoggerType { get { return loggerType; } set { loggerType = value; } }


        #region Format conversion
        private static void SetStringCodePage(int codePage, ref byte[] data, int index, string text, int fieldSize)
        {
            // The whole field is zeroed first, so null or empty text leaves an all-zero field and
            // shorter text keeps no bytes from an earlier value.
            Array.Clear(data, index, fieldSize);
            if (!string.IsNullOrEmpty(text))
            {
                Encoding currentEncoding = Encoding.GetEncoding(codePage);
                byte[] byteArray = currentEncoding.GetBytes(text);
                // At most fieldSize - 1 bytes are copied so the field's last byte stays zero as a
                // terminator: with fieldSize 16 and a 20-byte encoding, bytes 0 to 14 are filled
                // and byte 15 stays 0.
                for (int i = 0; i < Math.Min(fieldSize - 1, byteArray.Length); i++)
                {
                    data[index + i] = byteArray[i];
                }
            }
        }

        public static void SetString(ref byte[] data, string text)
        {
            SetStringCodePage(CodePage, ref data, 0, text, data.Length);
        }

        public static void SetString(ref byte[] data, int index, string text, int fieldSize)
        {
            SetStringCodePage(CodePage, ref data, index, text, fieldSize);
        }

        public static void SetString_ANSI(ref byte[] data, string text)
        {
            SetStringCodePage(1252, ref data, 0, text, data.Length);
        }

        public static void SetString_ANSI(ref byte[] data, int index, string text, int fieldSize)
        {
            SetStringCodePage(1252, ref data, index, text, fieldSize);
        }

        public static void SetString_UTF16LE(ref byte[] data, string text)
        {
            SetString_UTF16LE(ref data, 0, text, data.Length);
        }

        public static void SetString_UTF16LE(ref byte[] data, int index, string text, int fieldSize)
        {
            Array.Clear(data, index, fieldSize);
            if (!string.IsNullOrEmpty(text))
            {
                byte[] byteArray = Encoding.Unicode.GetBytes(text);
                // Leaves the last two bytes zero so one zero UTF-16 code unit ends the field; a
                // 10-byte field holds at most 8 bytes, that is 4 characters.
                for (int i = 0; i < Math.Min(fieldSize - 2, byteArray.Length); i++)
                {
                    data[index + i] = byteArray[i];
                }
            }
        }

        public static string GetPDFencoding(string language)
        {
            // Any language code other than the four listed, null included, falls back to WIN.
            return (language == "ko") ? "KOR" : (language == "ja") ? "JPN" : (language == "zht") ? "CHT" : (language == "zhs") ? "CHS" : "WIN";
        }

        public static int GetCodePage(string language)
        {
            // Pairs with GetPDFencoding for the same language; the fallback 1252 equals the
            // default CodePage.
            return (language == "ko") ? 949 : (language == "ja") ? 932 : (language == "zht") ? 950 : (language == "zhs") ? 936 : 1252;
        }

        public static string GetString(byte[] data)
        {
            int len = Array.FindIndex(data, x => x == 0);
            // Unlike GetString_ANSI, a buffer with no zero byte gives an empty string instead of
            // being decoded whole.
            if (len == -1)
            {
                return string.Empty;
            }
            // Clears from the terminator to the end of the buffer, so anything left
            // after the first zero is dropped.
            Array.Clear(data, len, data.Length - len);
            return Encoding.GetEncoding(codePage).GetString(data).Replace("\0", string.Empty);
        }

        public static string GetString_ANSI(byte[] data)
        {
            int len = Array.FindIndex(data, x => x == 0);
            if (len >= 0)
            {
                // The tail is cleared in the caller's own array; with no zero byte the full buffer
                // is decoded.
                Array.Clear(data, len, data.Length - len);
            }
            return Encoding.GetEncoding(1252).GetString(data).Replace("\0", string.Empty);
        }

        public static string GetString_UTF16LE(byte[] data)
        {
            UInt16[] utf16le = new UInt16[data.Length / 2];
            // The buffer is read as 16-bit units so only a whole zero code unit ends the string;
            // 'A' encoded as 41 00 holds a zero byte but is not a terminator.
            for (int i = 0; i < data.Length / 2; i++)
            {
                utf16le[i] = BitConverter.ToUInt16(data, i * 2);
            }
            int len = Array.FindIndex(utf16le, x => x == 0);
            if (len >= 0)
            {
                // len counts code units, so the byte position to clear from is len × 2.
                Array.Clear(data, len * 2, data.Length - len * 2);
            }
            return Encoding.Unicode.GetString(data).Replace("\0\0", string.Empty);
        }

        public static byte[] ReadFile(string filename, int length)
        {
            DeviceIO Libero = DeviceIO.GetInstance();
            // The callers shown compare the returned length with their SIZE before unpacking.
            return Libero.ReadData(filename, length);
        }

        /// <summary>
        /// Converts °C to LiberoKelvin
        /// </summary>
        /// <param name="temp">Temperature in °C (between -273.2 and 6280.3)</param>
        /// <returns>Temperature in Libero units</returns>
        public static UInt16 DegCtoLiberoK(double temp)
        {
            // Rounds to tenths, away from zero, then adds the offset: 25.0 °C gives 250 + 2732 =
            // 2982, and -273.2 °C gives 0, the lowest raw value.
            int temp_out = (int)Math.Round(temp * 10, MidpointRounding.AwayFromZero) + 0x0AAC;
            // 6280.3 °C gives 62803 + 2732 = 65535, the top of the UInt16 range, which sets the
            // upper limit in the summary.
            if (temp_out >= 0 && temp_out <= UInt16.MaxValue)
            {
                return (UInt16)temp_out;
            }
            else
            {
                throw new ArgumentOutOfRangeException("temp", "Temperature must be between -273.2 and 6280.3°C");
            }
        }

        /// <summary>
        /// Convert LiberoKelvin to °C
        /// </summary>
        /// <param name="temp">Temperature in Libero units</param>
        /// <returns>Temperature in °C</returns>
        public static float LiberoKtoDegC(UInt16 temp)
        {
            // Inverse of DegCtoLiberoK: 2982 gives (2982 - 2732) / 10 = 25.0 °C.
            return ((float)temp - TempValue0DegC) / 10.0f;
        }

        /// <summary>
        /// Convert LiberoKelvin to °F
        /// </summary>
        /// <param name="temp">Temperature in Libero units</param>
        /// <returns>Temperature in °F</returns>
        public static float LiberoKtoDegF(UInt16 temp)
        {
            // 2982 gives 25.0 × 1.8 + 32 = 77.0 °F.
            return LiberoKtoDegC(temp) * 1.8f + 32;
        }

        #endregion

        public struct TimeLiberoC
        {
            public UInt32 TimeStamp;	// time in seconds since 1.1.1970

            public DateTime DateTime
            {
                // A TimeStamp of 86400 gives one day after the base the getter builds; the result
                // carries an unspecified DateTimeKind.
                get { return new DateTime(1970, 1, 1).AddSeconds((double)TimeStamp); }
                // The cast drops fractional seconds, so a value 1.9 s after the base stores 1.
                set { TimeStamp = (UInt32)(value - new DateTime(1970, 1, 1)).TotalSeconds; }
            }
        }
        public struct TimeSpanLiberoC
        {
            public Int32 TimeStamp;	// time in seconds

            public TimeSpan TimeSpan
            {
                get { return TimeSpan.FromSeconds((double)TimeStamp); }
                // The cast truncates toward zero, so 90.7 s stores 90 and -1.5 s stores -1.
                set { TimeStamp = (Int32)value.TotalSeconds; }
            }
        }
    }
}
