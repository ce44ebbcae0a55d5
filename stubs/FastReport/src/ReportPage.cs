// Stand-in for the vendor's report page (paper, margins, bands): written from this project's callers.
using System.Collections.Generic;

namespace FastReport
{
    /// <summary>One page template of a report. Sizes are millimetres.</summary>
    public class ReportPage : Base
    {
        public float PaperWidth { get; set; } = 210f;

        public float PaperHeight { get; set; } = 297f;

        public float LeftMargin { get; set; } = 10f;

        internal float TopMargin { get; set; } = 10f;

        internal float RightMargin { get; set; } = 10f;

        internal float BottomMargin { get; set; } = 10f;

        /// <summary>Set in the template; the paper is then wider than high.</summary>
        public bool Landscape { get; internal set; }

        /// <summary>Printer paper kind (PaperKind raw value); 0 prints on a custom size of PaperWidth x PaperHeight.</summary>
        public int RawPaperSize { get; set; }

        /// <summary>Printer paper source (PaperSourceKind raw value) of the first page; 0 keeps the printer's default.</summary>
        public int FirstPageSource { get; set; }

        /// <summary>Printer paper source of the following pages; 0 keeps the printer's default.</summary>
        public int OtherPagesSource { get; set; }

        internal ReportTitleBand ReportTitle { get; set; }

        internal PageHeaderBand PageHeader { get; set; }

        internal PageFooterBand PageFooter { get; set; }

        internal List<DataBand> Bands { get; } = new List<DataBand>();
    }
}
