using System;
using System.Text;

namespace FENRETOR.LiberoW.DataStruct
{
    /// <summary>
    /// Global data and functions
    /// </summary>
    public static class GlobalW
    {
        /// <summary>
        /// Convert string data into byte data at the end, in contrast to *GetString
        /// </summary>
        /// <param name="data">Data, is gonna be cleared at the end with a length of 0 .. n</param>
        /// <param name="text">Text, that needs to be set (ends with "\0")</param>
        public static void SetString(ref byte[] data, string text)
        {
            // Starting value, so that null or empty text leaves the buffer all zero.
            var textResult = string.Empty;
            // The whole buffer is cleared first, so unused bytes and the terminator are always
            // zero.
            Array.Clear(data, 0, data.Length);
            if (!string.IsNullOrEmpty(text))
            {
                var enc = Encoding.GetEncoding(GlobalW.codePage);
                var textBytes = new byte[0];
                // Longer prefixes are encoded one by one until the bytes would exceed data.Length
                // - 1. Truncation therefore falls on a character boundary even in multi-byte code
                // pages such as 65001, and at least one zero byte remains. For example, with a
                // 5-byte buffer, "abcdef" stores "abcd".
                for (int i = 0; i < text.Length; i++)
                {
                    textResult = text.Substring(0, i + 1);
                    textBytes = enc.GetBytes(textResult);
                    if (textBytes.Length > data.Length - 1)
                    {
                        textResult = text.Substring(0, i);
                        break;
                    }
                }
                textBytes = enc.GetBytes(textResult);
                for (int i = 0; i < textBytes.Length; i++)
                {
                    data[i] = textBytes[i];
                }
            }
        }

        /// <summary>
        /// Convert string data into byte data at the end, in contrast to *GetString
        /// </summary>
        /// <param name="data">Data, is gonna be cleared at the end with a length of 0 .. n</param>
        /// <param name="text">Text ANSI, that needs to be set (ends with "\0")</param>
        public static void SetString_ANSI(ref byte[] data, string text)
        {
            Array.Clear(data, 0, data.Length);
            if (!string.IsNullOrEmpty(text))
            {
                // Code page 1252 uses one byte per character, so a plain cut to data.Length - 1
                // bytes keeps one zero terminator.
                var enc = Encoding.GetEncoding(1252); //ANSI
                var textBytes = enc.GetBytes(text);
                for (int i = 0; i < Math.Min(data.Length - 1, textBytes.Length); i++)
                {
                    data[i] = textBytes[i];
                }
            }
        }

        /// <summary>
        /// Convert string data into byte data at the end, in contrast to *GetString
        /// </summary>
        /// <param name="data">Data, is gonna be cleared at the end with a length of 0 .. n</param>
        /// <param name="text">Text UFT16-LE, that needs to be set (ends with "\0")</param>
        public static void SetString_UTF16LE(ref byte[] data, string text)
        {
            Array.Clear(data, 0, data.Length);
            if (!string.IsNullOrEmpty(text))
            {
                //UTF16-LE
                var textBytes = Encoding.Unicode.GetBytes(text);
                // Two bytes are left free at the end for a UTF-16 zero terminator. For example, a
                // 10-byte buffer takes at most 4 characters.
                for (int i = 0; i < Math.Min(data.Length - 2, textBytes.Length); i++)
                {
                    data[i] = textBytes[i];
                }
            }
        }

        /// <summary>
        /// Convert byte data into string
        /// </summary>
        /// <param name="data">Byte data to convert</param>
        /// <returns></returns>
        public static string GetString(byte[] data)
        {
            // Every NUL is removed, not only the trailing padding, so the zero-filled tail of a
            // fixed-size field disappears.
            return Encoding.GetEncoding(GlobalW.codePage).GetString(data).Replace("\0", string.Empty);
        }

        /// <summary>
        /// Convert byte data into string
        /// </summary>
        /// <param name="data">Byte data to convert</param>
        /// <returns></returns>
        public static string GetString_ANSI(byte[] data)
        {
            return Encoding.GetEncoding(1252) //ANSI
                        .GetString(data).Replace("\0", string.Empty);
        }

        /// <summary>
        /// Convert byte data into string
        /// </summary>
        /// <param name="data">Byte data to convert</param>
        /// <returns></returns>
        public static string GetString_UTF16LE(byte[] data)
        {
            // Like the other GetString variants, NUL characters are removed, so zero padding
            // does not remain in the result.
            return Encoding.Unicode.GetString(data).Replace("\0", string.Empty);
        }

        /// <summary>
        /// Read data from file
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static byte[] ReadFile(string filename, int length)
        {
            // Reads go through the shared DeviceIOW instance, the same one EDXW uses.
            var libero = FENRETOR.LiberoW.Device.DeviceIOW.GetInstance();
            return libero.ReadData(filename, length);
        }

        /// <summary>
        /// Convert temperature into Libero K
        /// </summary>
        /// <param name="temp">Temperature in degC</param>
        /// <returns>Temperature in Libero K or exception</returns>
        public static UInt16 DegCtoLiberoK(double temp)
        {
            // The device unit is tenths of a kelvin, with 2732 meaning 0 °C, and rounding goes
            // away from zero. For example, 21.5 °C gives 215 + 2732 = 2947. The accepted range is
            // 0..65535, which is -273.2 °C to 6280.3 °C.
            var tempKx10 = (int)Math.Round(temp * 10, MidpointRounding.AwayFromZero) + TempValue0DegC;
            if (tempKx10 >= 0 && tempKx10 <= 65535)
            {
                return (UInt16)tempKx10;
            }
            else
            {
                throw new ArgumentOutOfRangeException("temp", "Temperature must be between -273.2 and 6280.3°C");
            }
        }

        /// <summary>
        /// Convert Libero K into °C
        /// </summary>
        /// <param name="temp">Temperature in Libero K</param>
        /// <returns>tempK to °C</returns>
        public static float LiberoKtoDegC(UInt16 temp)
        {
            // This is the inverse of DegCtoLiberoK, e.g. 2947 gives (2947 - 2732) / 10 = 21.5 °C.
            return ((float)temp - TempValue0DegC) / 10.0f;
        }

        /// <summary>
        /// Convert Libero K into °F
        /// </summary>
        /// <param name="temp">Temperature in Libero K</param>
        /// <returns>tempK to °F</returns>
        public static float LiberoKtoDegF(UInt16 temp)
        {
            // For example, 2947 gives 21.5 °C, and 21.5 * 1.8 + 32 = 70.7 °F.
            return LiberoKtoDegC(temp) * 1.8f + 32;
        }

        /// <summary>
        /// Time struct
        /// POSIX timestamp without date time in UTC
        /// </summary>
        public struct TimeLiberoW
        {
            public UInt32 TimeStamp;

            /// <summary>
            /// Convert timestamps into datetime
            /// </summary>
            public DateTime DateTime
            {
                get
                {
                    // The result has DateTime.Kind Unspecified, although it is meant as UTC.
                    return new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(this.TimeStamp);
                }
                set
                {
                    // Fractional seconds are truncated. Kind is not looked at, so the value must
                    // already be UTC.
                    this.TimeStamp = (UInt32)(value - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
                }
            }
        }

        /// <summary>
        /// POSIX timestamp time difference without date time in UTC
        /// </summary>
        public struct TimeSpanLiberoW
        {
            public Int32 TimeStamp;

            /// <summary>
            /// Convert timestamps into datetime
            /// </summary>
            public TimeSpan TimeSpan
            {
                get
                {
                    // The value is a signed number of seconds, so negative differences are kept.
                    return TimeSpan.FromSeconds(this.TimeStamp);
                }
                set
                {
                    // Fractions of a second are truncated toward zero, e.g. -1.7 s becomes -1.
                    this.TimeStamp = (Int32)value.TotalSeconds;
                }
            }
        }

        /// <summary>
        /// Test value temperature 0 °C, Vaisala Measuring value is 2732 = 0 °C
        /// </summary>
        public const UInt16 TempValue0DegC = 2732;

        /// <summary>
        /// Alarm and warning zones of the status block
        /// </summary>
        public enum eALARM_WARNING_ZONE_tW
        {
            eALARM_WARNING_ZONE_LOW = 0,
            eALARM_WARNING_ZONE_HIGH,
            eALARM_WARNING_ZONE_OVER_TEMP_200C,
            eALARM_WARNING_ZONE_BATTERY,
            eALARM_WARNING_ZONE_BAD_MEASUREMENTS,
            eALARM_WARNING_ZONE_DATA_FLOW_INTERRUPTED,
            eALARM_WARNING_ZONE_LOW_HIGH,
            eALARM_WARNING_ZONE_NO_OF_ZONES
        }

        /// <summary>
        /// Alarm and warning events per day: low and high
        /// </summary>
        public const int MAX_ALARM_WARNING_EVENTS = 2;

        /// <summary>
        /// Length of the sensor part number text
        /// </summary>
        public const int SENSOR_TYPE_PART_NUMBER_LENGTH = 20;

        /// <summary>
        /// Code page e.g. 65001
        /// </summary>
        /// <example>
        ///  Encoding.GetEncoding(65001).GetString(data)
        /// </example>
        public static int CodePage
        {
            get { return codePage; }
            // SetString and GetString read this on every call, so a change applies to all later
            // conversions process-wide. The _ANSI and _UTF16LE variants ignore it.
            set { codePage = value; }
        }
        private static int codePage = 1252; //Code Page 1252 is used by English versions of Microsoft Windows / Latin-1 ANSI (near ISO-8859-1)
        /// <summary>
        /// Config struct version e.g. 1
        /// </summary>
        public static int ConfigVersion
        {
            get { return configVersion; }
            set { configVersion = value; }
        }
        private static int configVersion = 1;
    }
}
