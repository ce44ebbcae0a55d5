// Stand-in for the vendor's report object model (named objects of a report template): written from this project's callers.
using System.Collections.Generic;
using System.Drawing;

namespace FastReport
{
    /// <summary>A named object of a report; FindObject looks objects up by this name.</summary>
    public class Base
    {
        /// <summary>Name given to the object in the template.</summary>
        public string Name { get; set; }

        private FastReport.Report owner;

        /// <summary>The report the object belongs to; a report is its own.</summary>
        public FastReport.Report Report
        {
            get { return this as FastReport.Report ?? this.owner; }
            internal set { this.owner = value; }
        }
    }

    /// <summary>An object placed on a band. Coordinates are millimetres from the band's top left corner.</summary>
    public abstract class ReportComponentBase : Base
    {
        public float Left { get; set; }

        public float Top { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }

        /// <summary>Frame drawn around the object.</summary>
        internal BorderLines Border { get; set; }

        /// <summary>Background colour; empty for none.</summary>
        internal Color FillColor { get; set; }
    }

    /// <summary>Which sides of an object get a frame line.</summary>
    [System.Flags]
    internal enum BorderLines
    {
        None = 0,
        Left = 1,
        Top = 2,
        Right = 4,
        Bottom = 8,
        All = 15,
    }

    /// <summary>Horizontal alignment of a text.</summary>
    internal enum HorzAlign
    {
        Left,
        Center,
        Right,
    }

    /// <summary>Vertical alignment of a text.</summary>
    internal enum VertAlign
    {
        Top,
        Center,
        Bottom,
    }

    /// <summary>A text with [Table.Column] and [Parameter] expressions.</summary>
    public class TextObject : ReportComponentBase
    {
        internal string Text { get; set; }

        internal string FontName { get; set; } = "Arial";

        internal float FontSize { get; set; } = 9f;

        internal FontStyle FontStyle { get; set; }

        internal Color TextColor { get; set; } = Color.Black;

        internal HorzAlign HorzAlign { get; set; }

        internal VertAlign VertAlign { get; set; }

        /// <summary>The object grows downwards (and its band with it) when the wrapped text needs more room.</summary>
        internal bool CanGrow { get; set; }

        internal bool WordWrap { get; set; } = true;
    }

    /// <summary>A picture taken from a byte[] data column or from an image parameter.</summary>
    public class PictureObject : ReportComponentBase
    {
        /// <summary>"Table.Column" holding the image bytes.</summary>
        internal string DataColumn { get; set; }

        /// <summary>Name of a parameter holding an Image or image bytes.</summary>
        internal string Parameter { get; set; }
    }

    /// <summary>A horizontal strip of a page holding objects.</summary>
    public abstract class BandBase : Base
    {
        internal float Height { get; set; }

        /// <summary>Condition for printing the band: "[X]", "![X]", "[X] == text" or "[X] != text".</summary>
        internal string VisibleExpression { get; set; }

        internal List<ReportComponentBase> Objects { get; } = new List<ReportComponentBase>();
    }

    /// <summary>Printed once at the top of the first page of a report page.</summary>
    public class ReportTitleBand : BandBase
    {
    }

    /// <summary>Printed at the top of every prepared page.</summary>
    public class PageHeaderBand : BandBase
    {
    }

    /// <summary>Printed at the bottom of every prepared page.</summary>
    public class PageFooterBand : BandBase
    {
    }

    /// <summary>Printed before the first row of its data band.</summary>
    public class DataHeaderBand : BandBase
    {
    }

    /// <summary>
    /// Printed once per row of its data source (a registered table), or once when it has none.
    /// Nested data bands are printed after each row.
    /// </summary>
    public class DataBand : BandBase
    {
        internal string DataSource { get; set; }

        /// <summary>Row filter in DataTable.Select syntax; [..] expressions are replaced by their values first.</summary>
        internal string Filter { get; set; }

        internal string Sort { get; set; }

        /// <summary>Each row begins on a new page unless the page holds no data yet.</summary>
        internal bool StartNewPage { get; set; }

        internal DataHeaderBand Header { get; set; }

        internal List<DataBand> Bands { get; } = new List<DataBand>();
    }
}
