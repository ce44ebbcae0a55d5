// Stand-in for the vendor's UI texts and styles: written from this project's callers.
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace FastReport.Utils
{
    /// <summary>Colour scheme of the preview.</summary>
    public enum UIStyle
    {
        Office2007Blue,
    }

    /// <summary>
    /// Texts of the preview's own user interface. A locale file is XML: &lt;Locale&gt; with &lt;Text Key="..." Value="..."/&gt;
    /// elements; once loaded it stays in force for the whole program run. Keys it lacks keep the English text.
    /// </summary>
    public static class Res
    {
        private static readonly Dictionary<string, string> English = new Dictionary<string, string>
        {
            { "Print", "Print" },
            { "Save", "Save" },
            { "SavePdf", "PDF file..." },
            { "PdfFilter", "PDF file (*.pdf)|*.pdf" },
            { "ZoomIn", "Zoom in" },
            { "ZoomOut", "Zoom out" },
            { "First", "First page" },
            { "Previous", "Previous page" },
            { "Next", "Next page" },
            { "Last", "Last page" },
            { "PageOf", "Page {0} of {1}" },
        };

        private static readonly Dictionary<string, string> Loaded = new Dictionary<string, string>();

        public static void LoadLocale(Stream stream)
        {
            XDocument document = XDocument.Load(stream);
            lock (Loaded)
            {
                Loaded.Clear();
                foreach (XElement text in document.Root.Elements("Text"))
                {
                    Loaded[(string)text.Attribute("Key")] = (string)text.Attribute("Value");
                }
            }
        }

        internal static string Get(string key)
        {
            lock (Loaded)
            {
                string value;
                return Loaded.TryGetValue(key, out value) ? value : English[key];
            }
        }
    }
}
