/*
 * Writable extension of IDataPDF. It re-declares the overlay offset and join times with setters,
 * and adds setting a sensor's chart color and attaching or clearing an assessment report.
 */
using System;
using System.Drawing;
using System.IO;

namespace FENRETOR.Viewer.Common
{
    public interface IDataPDFWritable : IDataPDF
    {
        new TimeSpan OverlayOffset { get; set; }

        new DateTime JoinStartTime { get; set; }
        new DateTime JoinEndTime { get; set; }


        void SetChartColor(uint sensorID, Color chartColor);

        void SetAssessmentReport(string assessmentNumber, Stream singleAssessmentPDF, string comment);
        void SetAssessmentReportToNull();
    }
}
