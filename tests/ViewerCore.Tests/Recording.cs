using System;
using System.IO;
using FENRETOR.Libero.DataConverter;
using FENRETOR.Viewer.Model;

namespace ViewerCore.Tests
{
    /// <summary>
    /// A logger recording of ten hourly values (temperature and humidity) from 2026-01-01 00:00 UTC,
    /// read by the model's own reading of the converter's output (the XML and the value list), and
    /// added to the model as AddPdfFile adds a file read from disk.
    /// </summary>
    internal static class Recording
    {
        internal static readonly float[] Temperatures = { 4, 5, 6, 9, 10, 7, 5, 1, 3, 5 };

        internal static DataPDF AddTo(Viewer v, int id)
        {
            ValuesListStructArray values = new ValuesListStructArray((uint)Temperatures.Length, 2);
            for (int i = 0; i < Temperatures.Length; i++)
            {
                DateTime time = new DateTime(2026, 1, 1).AddHours(i);
                values.Add(new MeasurementValue { Channel = 1, Sequence = (uint)i + 1, Value = Temperatures[i], Time = time, State = ValueStatus.OK });
                values.Add(new MeasurementValue { Channel = 2, Sequence = (uint)i + 1, Value = 50 + i, Time = time, State = ValueStatus.OK });
            }

            // A file name of blanks leaves the reading to the converter's output given below.
            DataPDF pdf = new DataPDF(v.Model, " ", id, null, 0, 0);
            Viewer.Call(pdf, "InitFromXML", File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Recording).Assembly.Location), "recording.xml")), values);
            Viewer.Set(pdf, "_joinStartTime", Viewer.Call(pdf, "CalcStartTime_Base"));
            Viewer.Set(pdf, "_joinEndTime", Viewer.Call(pdf, "CalcEndTime_Base"));
            Viewer.Set(pdf, "_joinStartTimeMin", Viewer.Call(pdf, "CalcStartTime"));
            Viewer.Set(pdf, "_joinEndTimeMax", Viewer.Call(pdf, "CalcPDFgenTime"));

            ((System.Collections.IDictionary)Viewer.Get(v.Model, "_dataPDFDictionary")).Add(id, pdf);
            Viewer.Call(v.Model, "SetPdfSelected", id, true);
            pdf.DataChanged += (EventHandler<DataChangedEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<DataChangedEventArgs>), v.Model, "DataPDFOrManualEntry_DataChanged");
            Viewer.Call(v.Model, "SetMasterIndex", id);
            Viewer.Call(v.Model, "SyncMultiGraphJoinOrderList");
            return pdf;
        }
    }
}
