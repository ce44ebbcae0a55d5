/*
 * Mutable record that ties a file name to its viewer PDF ID, its report number and its logger ID.
 */
using System;

namespace FENRETOR.Viewer.Common
{
    public interface IDataProjectPDFMetadata
    {
        string File { get; set; }
        Int32 ViewerPdfID { get; set; }
        Int32 ReportNumber { get; set; }
        UInt64 LoggerID { get; set; }
    }
}
