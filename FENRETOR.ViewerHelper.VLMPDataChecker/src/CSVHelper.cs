/*
 * Parses delimited text into a list of string arrays, one per line, and writes the first item of
 * each row back out as one masked, separator-joined line in a UTF-8 stream. The separator field is
 * shared by parsing and writing. The one-argument constructor starts an empty list that
 * Add(string) fills with single-item rows for GetCSVStream.
 */
using System.Text.RegularExpressions;
using System.Text;
using System.IO;
using System.Globalization;

namespace FENRETOR.ViewerHelper.VLMPDataChecker
{
    public class CSVHelper : System.Collections.Generic.List<string[]>
    {
        protected string csv = string.Empty;
        protected string separator = " ";

        /// <summary>
        /// Both csv and separator go to Regex.Split, so separator acts as a regex pattern, and
        /// Trim(mask) strips mask characters only from the ends of each item.
        /// </summary>
        public CSVHelper(string csv, string separator, char mask)
        {
            this.csv = csv;
            this.separator = separator;
            // Split into rows.
            foreach (string row in Regex.Split(csv, System.Environment.NewLine))
            {
                // Split into items.
                string[] items = Regex.Split(row, separator);
                // Remove mask from items
                for (int i = 0; i < items.Length; i++)
                    items[i] = items[i].Trim(mask);
                // Add to list within list.
                this.Add(items);
            }
        }

        public CSVHelper(string separator)
        {
            this.separator = separator;
        }

        public void Add(string value)
        {
            Add(new string[] { value });
        }

        /// <summary>
        /// Only index 0 of each row is written, so rows {a},{b} with mask '"' and separator ";"
        /// give "a";"b" with no trailing separator.
        /// </summary>
        public MemoryStream GetCSVStream(char mask)
        {
            MemoryStream s = new MemoryStream();
            StreamWriter sw = new StreamWriter(s, Encoding.UTF8);
            for (int i = 0; i < this.Count; i++)
            {
                if (i < this.Count - 1)
                {
                    sw.Write(string.Format(CultureInfo.CurrentCulture, @"{0}{1}{2}{3}", mask, this[i].GetValue(0), mask, separator));
                }
                else
                {
                    string line = string.Format(CultureInfo.CurrentCulture, @"{0}{1}{2}", mask, this[i].GetValue(0), mask);
                    sw.Write(line);
                }
            }
            // The writer is flushed rather than disposed, because disposing it would close s.
            sw.Flush();
            // Rewinds so a reader or hash starts at the first byte.
            s.Position = 0;
            return s;
        }
    }
}
