/*
 * A chart marker with a single-character label and a UTC time, optionally bound to a file and a
 * sensor, with label offsets and a comment.
 */
using System;

namespace FENRETOR.Viewer.Common
{
    public interface IDataMarker
    {
        char Label { get; }

        bool Empty { get; }

        DateTime PdfDateTimeUTC { get; }

        int? PdfId { get; }
        uint? SensorId { get; }

        TimeSpan? LabelTimeSpanDeltaX { get; }
        double? LabelDataCoordDeltaY { get; }

        string Comment { get; }

        /// <summary>
        /// Both time-zone conversion and value lookup need the model passed in.
        /// </summary>
        DateTime GetPdfDateTimeCurrentTimeZone(IModel model);

        string GetValueEvaluated(IModel model);
    }
}
