// Stand-in helper of the PDF export: finds TrueType font files on this machine for PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using PdfSharp.Fonts;

namespace FastReport.Export.Pdf
{
    /// <summary>
    /// Finds the TrueType files of the installed fonts by the family and style names in their name table. A family that
    /// is not installed (e.g. Arial on Linux) falls back to a metric-alike sans serif family.
    /// </summary>
    internal sealed class FontFileResolver : IFontResolver
    {
        private static readonly string[] Fallbacks = { "Arial", "Liberation Sans", "DejaVu Sans", "FreeSans" };

        // family (lower case) -> style (lower case) -> file
        private readonly Dictionary<string, Dictionary<string, string>> families = new Dictionary<string, Dictionary<string, string>>();

        internal FontFileResolver()
        {
            var folders = new List<string>
            {
                Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
                "/usr/share/fonts",
                "/usr/local/share/fonts",
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts"),
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local/share/fonts"),
            };

            foreach (string folder in folders)
            {
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                {
                    continue;
                }

                foreach (string file in Directory.GetFiles(folder, "*.ttf", SearchOption.AllDirectories))
                {
                    this.Index(file);
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            var candidates = new List<string> { familyName };
            candidates.AddRange(Fallbacks);
            foreach (string candidate in candidates)
            {
                Dictionary<string, string> styles;
                if (candidate == null || !this.families.TryGetValue(candidate.ToLowerInvariant(), out styles))
                {
                    continue;
                }

                string wanted = bold && italic ? "bold italic" : bold ? "bold" : italic ? "italic" : "regular";
                string file;
                if (styles.TryGetValue(wanted, out file))
                {
                    return new FontResolverInfo(file);
                }

                // The regular face drawn with simulated bold or slant.
                if (styles.TryGetValue("regular", out file))
                {
                    return new FontResolverInfo(file, bold, italic);
                }
            }

            return null;
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }

        /// <summary>Reads family and style from the font's name table; fonts without TrueType outlines are skipped.</summary>
        private void Index(string file)
        {
            try
            {
                using (var reader = new BinaryReader(File.OpenRead(file)))
                {
                    reader.BaseStream.Position = 4;
                    int tableCount = ReadUInt16(reader);
                    long nameOffset = -1;
                    bool hasGlyphs = false;
                    for (int i = 0; i < tableCount; i++)
                    {
                        reader.BaseStream.Position = 12 + (16 * i);
                        string tag = Encoding.ASCII.GetString(reader.ReadBytes(4));
                        reader.ReadBytes(4);
                        long offset = ReadUInt32(reader);
                        if (tag == "name")
                        {
                            nameOffset = offset;
                        }
                        else if (tag == "glyf")
                        {
                            hasGlyphs = true;
                        }
                    }

                    if (nameOffset < 0 || !hasGlyphs)
                    {
                        return;
                    }

                    reader.BaseStream.Position = nameOffset + 2;
                    int count = ReadUInt16(reader);
                    int stringOffset = ReadUInt16(reader);
                    string family = null;
                    string style = null;
                    for (int i = 0; i < count; i++)
                    {
                        reader.BaseStream.Position = nameOffset + 6 + (12 * i);
                        int platform = ReadUInt16(reader);
                        ReadUInt16(reader);
                        int language = ReadUInt16(reader);
                        int nameId = ReadUInt16(reader);
                        int length = ReadUInt16(reader);
                        int offset = ReadUInt16(reader);
                        if ((nameId != 1 && nameId != 2) || !(platform == 3 && language == 0x409))
                        {
                            continue;
                        }

                        reader.BaseStream.Position = nameOffset + stringOffset + offset;
                        string value = Encoding.BigEndianUnicode.GetString(reader.ReadBytes(length));
                        if (nameId == 1)
                        {
                            family = value;
                        }
                        else
                        {
                            style = value;
                        }
                    }

                    if (family == null)
                    {
                        return;
                    }

                    style = (style ?? "Regular").ToLowerInvariant().Replace("oblique", "italic");
                    if (style == "book" || style == "normal" || style == "roman")
                    {
                        style = "regular";
                    }

                    Dictionary<string, string> styles;
                    if (!this.families.TryGetValue(family.ToLowerInvariant(), out styles))
                    {
                        styles = new Dictionary<string, string>();
                        this.families[family.ToLowerInvariant()] = styles;
                    }

                    if (!styles.ContainsKey(style))
                    {
                        styles[style] = file;
                    }
                }
            }
            catch (IOException)
            {
                // An unreadable font file is left out.
            }
            catch (ArgumentException)
            {
                // A broken font file is left out.
            }
            catch (IndexOutOfRangeException)
            {
                // A truncated font file is left out.
            }
        }

        private static int ReadUInt16(BinaryReader reader)
        {
            byte[] b = reader.ReadBytes(2);
            return (b[0] << 8) | b[1];
        }

        private static long ReadUInt32(BinaryReader reader)
        {
            byte[] b = reader.ReadBytes(4);
            return ((long)b[0] << 24) | ((long)b[1] << 16) | ((long)b[2] << 8) | b[3];
        }
    }
}
