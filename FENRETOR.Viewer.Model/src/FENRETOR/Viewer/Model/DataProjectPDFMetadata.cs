using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// Loaded file Name and ViewerPdfID is needed for load, save and open a project.
    /// Pdf report number is need to know, if a new project with not manipulated X-Axes
    /// is target UTC as X-Axes timezone (UTC, UTC+1, ..., UTC-4 ....
    /// Logger ID is needed for joining data at equal bases.
    /// As far, another metadata is not known.
    /// </summary>
    public class DataProjectPDFMetadata : IDataProjectPDFMetadata
    {
        private string file;
        private int viewerPdfID;
        private int reportNumber;
        private ulong loggerID;

        /// <summary>
        /// Holds the data needed to reopen a PDF from a project; the caller supplies the viewer id,
        /// and it is not checked here.
        /// </summary>
        public DataProjectPDFMetadata(int viewerPdfID,string fileName, int reportNumber, ulong loggerID)
        {
            this.ViewerPdfID = viewerPdfID;
            this.File = fileName;
            this.ReportNumber = reportNumber;
            this.LoggerID = loggerID;
        }

        public string File
        {
            get { return file;}
            set { file = value; }
        }

        public int ViewerPdfID
        {
            get { return viewerPdfID; }
            set { viewerPdfID = value; }
        }

        public int ReportNumber
        {
            get { return reportNumber; }
            set { reportNumber = value; }
        }

        public ulong LoggerID
        {
            get { return loggerID; }
            set { loggerID = value; }
        }
    }
}
