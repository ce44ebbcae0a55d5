/*
 * Bundles an assessment ID, a comment and a report stream handed in at construction, and exposes
 * them read-only.
 */
#region Using Directives

using System.IO;
using FENRETOR.Viewer.Common;

#endregion

namespace FENRETOR.Viewer.Model
{
  /// <summary>
  /// Represents a created shipment assessment.
  /// </summary>
  /// <seealso cref="IAssessmentReportData"/>
  public class AssessmentReportData : IAssessmentReportData
  {
    #region Private And Internal Fields

    private string _AssessmentID;
    private string _AssessmentComment;
    /// <summary>
    /// Keeps the caller's stream reference. This class never reads, rewinds or disposes it, so
    /// whoever owns the stream controls its lifetime and position.
    /// </summary>
    private Stream _AssessmentReport;

    #endregion

    #region Construction And Destruction

    /// <summary>
    /// Parameter order differs from field order: the stream comes second and the comment last.
    /// </summary>
    public AssessmentReportData(string assessmentID, Stream assessmentReport, string comment)
    {
      this._AssessmentID = assessmentID;
      this._AssessmentComment = comment;
      this._AssessmentReport = assessmentReport;
    }
    #endregion

    #region Public Properties

    public string AssessmentID
    {
      get
      {
        return _AssessmentID;
      }
    }

    public string AssessmentComment
    {
      get
      {
        return _AssessmentComment;
      }
    }

    public Stream AssessmentReport
    {
      get
      {
        return _AssessmentReport;
      }
    }
    #endregion
  }
}
