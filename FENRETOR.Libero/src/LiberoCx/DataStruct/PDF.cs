/*
 * Extracts a name from raw PDF bytes by finding the text-show command placed with font F1 at size
 * 8 at a fixed page position and taking the hex string it draws. The hex digits between the
 * encoded opening and closing parentheses are turned into bytes and decoded with the caller's code
 * page.
 */
using System;
using System.Text;

namespace FENRETOR.LiberoCx.DataStruct
{
    public static class PDF
    {
        /// <summary>
        /// Retrieves the name (1st Table field)
        /// </summary>
        public static string GetPdfName(int codepage, byte[] pdf_file)
        {
            string pdf = Encoding.ASCII.GetString(pdf_file);
            string target = "BT /F1 8 Tf 55.0 804.0 Td <";
            string begin = "28"; //Text begins after "("
            string end = "29>Tj ET";

            int startIndex = pdf.IndexOf(target) + target.Length;
            startIndex = pdf.IndexOf(begin, startIndex) + 2;
            int stopIndex = pdf.IndexOf(end, startIndex);
            string hexstring = pdf.Substring(startIndex, stopIndex - startIndex);

            int len = hexstring.Length;
            byte[] byteArray = new byte[len / 2];
            // Each pair of hex digits gives one byte: "4142" becomes 0x41, 0x42, which code page
            // 1252 decodes as "AB".
            for (int i = 0; i < len; i += 2)
            {
                byteArray[i / 2] = Convert.ToByte(hexstring.Substring(i, 2), 16);
            }
            string str = Encoding.GetEncoding(codepage).GetString(byteArray);
            return str;
        }
    }
}
