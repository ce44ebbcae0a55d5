// Stand-in for the vendor's template reader: reads this project's plain .frx report templates.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace FastReport.Engine
{
    /// <summary>
    /// Reads a template: &lt;Report&gt; holding &lt;ReportPage&gt; elements, which hold ReportTitleBand, PageHeaderBand,
    /// DataBand (with DataHeaderBand and nested DataBand) and PageFooterBand; bands hold TextObject and PictureObject.
    /// </summary>
    internal static class TemplateReader
    {
        internal static List<ReportPage> Read(Stream stream, Report report)
        {
            XDocument document = XDocument.Load(stream);
            XElement root = document.Root;

            if (root == null || root.Name.LocalName != "Report")
            {
                throw new InvalidDataException("The report template has no <Report> root element.");
            }

            var pages = new List<ReportPage>();

            foreach (XElement pageElement in root.Elements("ReportPage"))
            {
                var page = new ReportPage();
                page.Report = report;
                page.Name = Text(pageElement, "Name", null);
                page.Landscape = Bool(pageElement, "Landscape", false);
                page.PaperWidth = Number(pageElement, "PaperWidth", page.Landscape ? 297f : 210f);
                page.PaperHeight = Number(pageElement, "PaperHeight", page.Landscape ? 210f : 297f);
                page.LeftMargin = Number(pageElement, "LeftMargin", 10f);
                page.TopMargin = Number(pageElement, "TopMargin", 10f);
                page.RightMargin = Number(pageElement, "RightMargin", 10f);
                page.BottomMargin = Number(pageElement, "BottomMargin", 10f);
                page.RawPaperSize = (int)Number(pageElement, "RawPaperSize", 0f);

                foreach (XElement bandElement in pageElement.Elements())
                {
                    switch (bandElement.Name.LocalName)
                    {
                        case "ReportTitleBand":
                            page.ReportTitle = ReadBand(new ReportTitleBand(), bandElement, report);
                            break;
                        case "PageHeaderBand":
                            page.PageHeader = ReadBand(new PageHeaderBand(), bandElement, report);
                            break;
                        case "PageFooterBand":
                            page.PageFooter = ReadBand(new PageFooterBand(), bandElement, report);
                            break;
                        case "DataBand":
                            page.Bands.Add(ReadDataBand(bandElement, report));
                            break;
                        default:
                            throw new InvalidDataException("Unknown element <" + bandElement.Name.LocalName + "> in a report page.");
                    }
                }

                pages.Add(page);
            }

            return pages;
        }

        private static DataBand ReadDataBand(XElement element, Report report)
        {
            DataBand band = ReadBand(new DataBand(), element, report);
            band.DataSource = Text(element, "DataSource", null);
            band.Filter = Text(element, "Filter", null);
            band.Sort = Text(element, "Sort", null);
            band.StartNewPage = Bool(element, "StartNewPage", false);

            foreach (XElement child in element.Elements())
            {
                if (child.Name.LocalName == "DataHeaderBand")
                {
                    band.Header = ReadBand(new DataHeaderBand(), child, report);
                }
                else if (child.Name.LocalName == "DataBand")
                {
                    band.Bands.Add(ReadDataBand(child, report));
                }
            }

            return band;
        }

        private static T ReadBand<T>(T band, XElement element, Report report) where T : BandBase
        {
            band.Report = report;
            band.Name = Text(element, "Name", null);
            band.Height = Number(element, "Height", 0f);
            band.VisibleExpression = Text(element, "VisibleExpression", null);

            foreach (XElement child in element.Elements())
            {
                switch (child.Name.LocalName)
                {
                    case "TextObject":
                        band.Objects.Add(ReadText(child, report));
                        break;
                    case "PictureObject":
                        var picture = new PictureObject();
                        ReadComponent(picture, child, report);
                        picture.DataColumn = Text(child, "DataColumn", null);
                        picture.Parameter = Text(child, "Parameter", null);
                        band.Objects.Add(picture);
                        break;
                    case "DataHeaderBand":
                    case "DataBand":
                        // Read by ReadDataBand.
                        break;
                    default:
                        throw new InvalidDataException("Unknown element <" + child.Name.LocalName + "> in band " + band.Name + ".");
                }
            }

            return band;
        }

        private static TextObject ReadText(XElement element, Report report)
        {
            var text = new TextObject();
            ReadComponent(text, element, report);
            text.Text = Text(element, "Text", string.Empty);
            text.FontName = Text(element, "FontName", "Arial");
            text.FontSize = Number(element, "FontSize", 9f);
            text.FontStyle = (FontStyle)Enum.Parse(typeof(FontStyle), Text(element, "FontStyle", "Regular"), true);
            text.TextColor = Colour(element, "TextColor", Color.Black);
            text.HorzAlign = (HorzAlign)Enum.Parse(typeof(HorzAlign), Text(element, "HorzAlign", "Left"), true);
            text.VertAlign = (VertAlign)Enum.Parse(typeof(VertAlign), Text(element, "VertAlign", "Top"), true);
            text.CanGrow = Bool(element, "CanGrow", false);
            text.WordWrap = Bool(element, "WordWrap", true);
            return text;
        }

        private static void ReadComponent(ReportComponentBase component, XElement element, Report report)
        {
            component.Report = report;
            component.Name = Text(element, "Name", null);
            component.Left = Number(element, "Left", 0f);
            component.Top = Number(element, "Top", 0f);
            component.Width = Number(element, "Width", 0f);
            component.Height = Number(element, "Height", 0f);
            component.Border = (BorderLines)Enum.Parse(typeof(BorderLines), Text(element, "Border", "None"), true);
            component.FillColor = Colour(element, "FillColor", Color.Empty);
        }

        private static string Text(XElement element, string name, string defaultValue)
        {
            XAttribute attribute = element.Attribute(name);
            return attribute == null ? defaultValue : attribute.Value;
        }

        private static float Number(XElement element, string name, float defaultValue)
        {
            XAttribute attribute = element.Attribute(name);
            return attribute == null ? defaultValue : float.Parse(attribute.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static bool Bool(XElement element, string name, bool defaultValue)
        {
            XAttribute attribute = element.Attribute(name);
            return attribute == null ? defaultValue : bool.Parse(attribute.Value);
        }

        private static Color Colour(XElement element, string name, Color defaultValue)
        {
            XAttribute attribute = element.Attribute(name);
            return attribute == null ? defaultValue : ColorTranslator.FromHtml(attribute.Value);
        }
    }
}
