/*
 * Read-only bundle of an assessment's ID, comment and report stream.
 */
using System.IO;

namespace FENRETOR.Viewer.Common
{
    public interface IAssessmentReportData
    {
        string AssessmentComment { get; }
        string AssessmentID { get; }
        Stream AssessmentReport { get; }
    }
}
