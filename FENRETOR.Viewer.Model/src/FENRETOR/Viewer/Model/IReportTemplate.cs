using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// A stored report template that records its format version and report kind.
    /// </summary>
    interface IReportTemplate
    {
        string ReportTemplateXMLVersion { get; set; }

        ReportType XMLReportType { get; set; }

        void SetDataToApplication(IModelWritable modelWritable);
    }
}
