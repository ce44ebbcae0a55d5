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
    ///     Returns the data ranges a report can evaluate: the current chart first, then the range
    ///     between the cursors.
    /// </summary>
    /// <param name="setting">The multi graph setting.</param>
    /// <param name="reportType">The report type.</param>
    /// <exception cref="T:System.InvalidOperationException">Unknown report type.</exception>
    internal static List<ReportDataRangeType> GetReportDataRanges(MultiGraphSettingEnum setting, ReportType reportType)
    {
        // Order matters to callers that walk the list: the first entry is the default range.
        List<ReportDataRangeType> ranges = new List<ReportDataRangeType>();
        switch (reportType)
        {
            case ReportType.Standard:
            case ReportType.Assessment:
            case ReportType.Mapping:
                ranges.AddRange(new List<ReportDataRangeType>
                {
                    ReportDataRangeType.CurrentChart,
                    ReportDataRangeType.Cursors
                });
                break;
            default:
                throw new InvalidOperationException(@"Unknown report type.");
        }
        return ranges;
    }
}
