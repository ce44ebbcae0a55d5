namespace FENRETOR.Libero.SmartStart
{
    using System.Collections;
    using System.Drawing;

    /// <summary>
    /// Klasse zum Verkürzen eines Pfades bzw. Dateipfades
    /// </summary>
    /// <example>
    /// <code>
    /// label1.Text = ShortPath.GetShortPath(@"D:\Programs\MSOffice\Office10\EXCEL.EXE", 40, this.CreateGraphics(), this.Font);
    /// </code>
    /// </example>
    public class ShortPath
    {
        /// <summary>
        /// Verkürzt einen Pfad 
        /// </summary>
        /// <param name="path">Komplette Pfadangabe</param>
        /// <param name="width">Länge des Labels zur Anzeige</param>
        /// <param name="g">Graphischer Handler</param>
        /// <param name="font">Font des Textes</param>
        /// <returns>Der verkürzte Pfad</returns>
        public static string GetShortPath(string path, int width, Graphics g, Font font)
        {
            // If the full path already fits the width, it is returned unchanged.
            SizeF size = g.MeasureString(path, font);
            if (size.Width <= width)
            {
                return path;
            }

            ArrayList pathParts = new ArrayList();
            pathParts.AddRange(path.Split('\\'));
            bool start = true;

            // This fallback is only the first character plus "...". It is returned when not even
            // the first segment fits, for example "D..." for "D:\...".
            string result = path[0].ToString() + "...";
            string start_path = string.Empty;
            string end_path = string.Empty;

            // Segments are taken alternately from the front and the back, so both the drive and
            // the file name stay visible for as long as possible.
            while (pathParts.Count > 0)
            {
                if (start)
                {
                    start_path += pathParts[0].ToString() + "\\";
                    pathParts.RemoveAt(0);
                }
                else
                {
                    // Back segments are added in front of the earlier ones, so end_path keeps its
                    // original order, for example "\Office10\EXCEL.EXE".
                    end_path   = "\\" + pathParts[pathParts.Count - 1] + end_path;
                    pathParts.RemoveAt(pathParts.Count - 1);
                }

                size = g.MeasureString(start_path + "..." + end_path, font);

                // As soon as a candidate is too wide, the last candidate that fit is returned.
                if (size.Width > width)
                {
                    return result;
                }
                else
                {
                    result = start_path + "..." + end_path;
                    start = !start;
                }
            }

            // This point is reached only if every segment was used and still fit.
            return result;
        }
    }
}
