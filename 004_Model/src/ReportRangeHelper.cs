using System;
using System.Collections.Generic;
using FENRETOR.Viewer.Common;

/// <summary>
/// Maps a report type and graph setting to the data ranges the report evaluates; the returned list
/// is new on every call.
/// </summary>
internal static class ReportRangeHelper
{
    /// <summary>
    ///     Gibt die Datenbereichs-Liste für das QA- und Histogramm-Reporting zurück.
    /// </summary>
    /// <param name="setting">Einstellung Markerauswertung.</param>
    /// <param name="reportType">Art des Reports</param>
    /// <returns>
    ///     Datenbereichs-Liste für QA- und Histogramm-Reporting abhängig nach <see cref="MultiGraphSettingEnum" />.
    /// </returns>
    /// <exception cref="T:System.InvalidOperationException">Report-Typ ist nicht Histogram oder Quality Assurance!</exception>
    internal static List<ReportDataRangeType> GetReportDataRanges(MultiGraphSettingEnum setting, ReportType reportType)
    {
        // Order matters to callers that walk the list: AllValues always comes first when present.
        List<ReportDataRangeType> ranges = new List<ReportDataRangeType>();
        switch (reportType)
        {
            // An empty report still evaluates all values, so it never returns an empty list.
            case ReportType.Empty:
                ranges.AddRange(new List<ReportDataRangeType> {ReportDataRangeType.AllValues});
                break;
            case ReportType.QualityAssurance:
                switch (setting)
                {
                    // In multi-graph mode the QA report omits marker differences and uses all
                    // values only.
                    case MultiGraphSettingEnum.MultiGraph:
                        ranges.AddRange(new List<ReportDataRangeType> {ReportDataRangeType.AllValues});
                        break;
                    default:
                        ranges.AddRange(new List<ReportDataRangeType>
                        {
                            ReportDataRangeType.AllValues,
                            ReportDataRangeType.AllMarkerDifferences
                        });
                        break;
                }
                break;
            case ReportType.Histogram:
                ranges.AddRange(new List<ReportDataRangeType>
                {
                    ReportDataRangeType.AllValues,
                    ReportDataRangeType.AllMarkerDifferences
                });
                break;
            // Any other report type is rejected rather than returning an empty list; the message
            // names only two types although Empty is accepted too.
            default:
                throw new InvalidOperationException(@"Report-Typ ist nicht Histogram oder Quality Assurance!");
        }
        return ranges;
    }
}
