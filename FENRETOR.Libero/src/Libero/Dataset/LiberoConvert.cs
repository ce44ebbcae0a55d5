using System;
using System.Globalization;
using System.Text;

namespace FENRETOR.Libero.Dataset
{
    /// <summary>
    /// Conversions shared by the data set and SmartStart
    /// </summary>
    public static class LiberoConvert
    {
        // Characters that Windows does not allow in file names; Path.GetInvalidFileNameChars()
        // knows only '/' and '\0' on other systems.
        private const string invalidFilenameCharacters = "\\/:*?\"<>|";

        public static double FahrenheitToCelsius(double fahrenheit)
        {
            return (fahrenheit - 32d) * 5d / 9d;
        }

        public static double CelsiusToFahrenheit(double celsius)
        {
            return celsius * 9d / 5d + 32d;
        }

        /// <summary>
        /// Number part of a version text, e.g. "V9.12 (beta)" gives 9.12; no number gives 0.
        /// </summary>
        public static double ExtractVersionNumber(string version)
        {
            var number = new StringBuilder();
            foreach (char c in version ?? string.Empty)
            {
                if (char.IsDigit(c) || (c == '.' && number.Length > 0 && !number.ToString().Contains("."))) { number.Append(c); }
                else if (number.Length > 0) { break; }
            }
            double result;
            return double.TryParse(number.ToString().TrimEnd('.'), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out result) ? result : 0d;
        }

        /// <summary>
        /// Date (midnight) of a floating rule: occurrence 0..3 = first..fourth, 4 = last weekday
        /// of the month; weekday 0 = Sunday; month 0..11.
        /// </summary>
        public static DateTime OccurToDate(int occur, int wday, int month, int year)
        {
            var first = new DateTime(year, month + 1, 1);
            var date = first.AddDays((wday - (int)first.DayOfWeek + 7) % 7);
            if (occur >= 4)
            {
                while (date.AddDays(7).Month == first.Month) { date = date.AddDays(7); }
                return date;
            }
            return date.AddDays(7 * occur);
        }

        public static byte[] StringToByteArray(string text)
        {
            return Encoding.UTF8.GetBytes(text ?? string.Empty);
        }

        public static double TextToDouble(string text)
        {
            return Convert.ToDouble(text, CultureInfo.CurrentCulture);
        }

        public static int BatterySecondsToDays(int seconds)
        {
            return seconds / 86400;
        }

        /// <summary>
        /// Drops the characters that XML 1.0 does not allow
        /// </summary>
        public static string RemoveInvalidXmlCharacters(string text)
        {
            if (string.IsNullOrEmpty(text)) { return text; }
            var result = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (char.IsHighSurrogate(c) && i + 1 < text.Length && char.IsLowSurrogate(text[i + 1])) { result.Append(c).Append(text[++i]); }
                else if (c == '\t' || c == '\n' || c == '\r' || (c >= 0x20 && c <= 0xD7FF) || (c >= 0xE000 && c <= 0xFFFD)) { result.Append(c); }
            }
            return result.ToString();
        }

        public static string ReplaceInvalidFilenameCharacters(this string text)
        {
            return replaceCharacters(text, invalidFilenameCharacters);
        }

        /// <summary>
        /// As ReplaceInvalidFilenameCharacters, but keeps '\' that separates sub-directories
        /// </summary>
        public static string ReplaceInvalidDirectoryCharacters(this string text)
        {
            return replaceCharacters(text, invalidFilenameCharacters.Replace("\\", string.Empty));
        }

        private static string replaceCharacters(string text, string invalid)
        {
            if (string.IsNullOrEmpty(text)) { return text; }
            var result = new StringBuilder(text.Length);
            foreach (char c in text) { result.Append(c < 0x20 || invalid.IndexOf(c) >= 0 ? '_' : c); }
            return result.ToString();
        }

        /// <summary>
        /// Text as code page 1252 gives it back: characters outside it become '?'
        /// </summary>
        public static string ConvertTo1252(string text)
        {
            var enc = Encoding.GetEncoding(1252);
            return enc.GetString(enc.GetBytes(text ?? string.Empty));
        }

        /// <summary>
        /// True for PDF languages written with a multi-byte code page
        /// </summary>
        public static bool IsUnicodeLanguage(string language)
        {
            return FENRETOR.LiberoCx.DataStruct.Global.GetCodePage(language) != 1252;
        }

        /// <summary>
        /// True if a character lies outside ASCII 32 to 127
        /// </summary>
        public static bool ContainsUnicodeCharacters(string text)
        {
            foreach (char c in text ?? string.Empty)
            {
                if (c < 32 || c > 127) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Deterministic 32-bit hash (FNV-1a over the UTF-16 code units)
        /// </summary>
        public static int HashString(string text)
        {
            unchecked
            {
                uint hash = 2166136261;
                foreach (char c in text ?? string.Empty)
                {
                    hash = (hash ^ (byte)c) * 16777619;
                    hash = (hash ^ (byte)(c >> 8)) * 16777619;
                }
                return (int)hash;
            }
        }
    }
}
