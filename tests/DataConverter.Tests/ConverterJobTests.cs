using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using FENRETOR.Libero.DataConverter;
using LiberoLogger.Pdf;
using Xunit;

namespace DataConverter.Tests
{
    /// <summary>The converter's jobs, on PDF data files written by the logger stand-in.</summary>
    public class ConverterJobTests : IDisposable
    {
        private readonly List<string> files = new List<string>();

        public void Dispose()
        {
            foreach (string file in files)
                File.Delete(file);
        }

        /// <summary>Two sensors every 5 minutes; value 10 of sensor 1 is not connected, value 11 a sensor error.</summary>
        internal static List<PdfSample> Samples(int count)
        {
            List<PdfSample> samples = new List<PdfSample>();
            DateTime start = new DateTime(2024, 3, 1, 8, 0, 0);
            for (int i = 0; i < count; i++)
            {
                PdfValue first = i == 10 ? new PdfValue { Kind = PdfValueKind.NotConnected }
                    : i == 11 ? new PdfValue { Kind = PdfValueKind.SensorError }
                    : new PdfValue { Value = 4 + (i % 50) * 0.1, Transit = i >= 100, Alarm = i == 120 };
                samples.Add(new PdfSample { Time = start.AddMinutes(5 * i), Values = new[] { first, new PdfValue { Value = 40 + (i % 20) } } });
            }
            return samples;
        }

        private string Write(PdfLoggerSettings settings, IList<PdfSample> samples)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            files.Add(path);
            LoggerPdfWriter.Write(path, settings, samples);
            return path;
        }

        private static Converter Open(string path, string password)
        {
            Converter converter = new Converter();
            converter.LiberoPdfFileName = path;
            converter.LiberoPdfPassword = password;
            return converter;
        }

        private static ConverterStatus Convert(string path, string password, out string xml, out ValuesListStructArray values)
        {
            return Open(path, password).CreateXmlDocument(out xml, out values);
        }

        private static ValueStatus Expected(PdfValue value)
        {
            return value.Kind == PdfValueKind.NotConnected ? ValueStatus.NC : value.Kind == PdfValueKind.SensorError ? ValueStatus.SE : ValueStatus.OK;
        }

        [Fact]
        public void LoggerFileGivesXmlAndEveryValue()
        {
            List<PdfSample> samples = Samples(300);
            string xml;
            ValuesListStructArray values;

            Assert.Equal(ConverterStatus.OKComplete, Convert(Write(new PdfLoggerSettings(), samples), "", out xml, out values));

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            Assert.Equal("1234567", doc.SelectSingleNode("/*/Device/LoggerID").InnerText);
            Assert.Equal("1.21", doc.SelectSingleNode("/*/Device/FirmwareVersion").InnerText);
            Assert.Equal("Logger report", doc.SelectSingleNode("/*/Description/ReportTitle").InnerText);
            Assert.Equal(2, doc.SelectNodes("/*/Configuration/*[Property]").Count);
            Assert.Equal("2024-03-01T08:00:00", doc.SelectSingleNode("/*/LoggingResults/StartTime").InnerText);
            Assert.Equal("300", doc.SelectSingleNode("/*/Values/NumberOfValues").InnerText);
            Assert.Equal(2, values.ChannelCount);
            Assert.Equal(300u, values.DatapointCount);
            for (int i = 0; i < samples.Count; i++)
            {
                for (int s = 0; s < 2; s++)
                {
                    MeasurementValue value = values.Array[s, i];
                    PdfValue given = samples[i].Values[s];
                    Assert.Equal((uint)(i + 1), value.Sequence);
                    Assert.Equal(s + 1, value.Channel);
                    Assert.Equal(samples[i].Time, value.Time);
                    Assert.Equal(Expected(given), value.State);
                    Assert.Equal(given.Transit, value.Transit);
                    Assert.Equal(given.Alarm, value.Alarm);
                    if (given.Kind == PdfValueKind.Ok)
                        Assert.InRange(value.Value, given.Value - 0.05, given.Value + 0.05);
                }
            }
        }

        [Fact]
        public void PasswordProtectedFileNeedsItsPassword()
        {
            string path = Write(new PdfLoggerSettings { Password = "geheim" }, Samples(20));
            string xml;
            ValuesListStructArray values;

            Assert.Equal(ConverterStatus.PdfFileProtected, Convert(path, "", out xml, out values));
            Assert.Null(values);
            Assert.Equal(ConverterStatus.PdfFileProtected, Convert(path, "falsch", out xml, out values));
            Assert.Equal(ConverterStatus.OKComplete, Convert(path, "geheim", out xml, out values));
            Assert.Equal(20u, values.DatapointCount);
        }

        [Fact]
        public void AlteredFilesAreRefusedByTheHashCheck()
        {
            byte[] file = File.ReadAllBytes(Write(new PdfLoggerSettings(), Samples(50)));
            int record = IndexOf(file, "7 0 obj");
            record = IndexOf(file, "stream\n", record) + 7;
            string xml;
            ValuesListStructArray values;

            byte[] altered = (byte[])file.Clone();
            altered[record + 2816 + 4 * 7] ^= 1;                    // one value of the record
            string path = Write(new PdfLoggerSettings(), Samples(1));
            File.WriteAllBytes(path, altered);
            Assert.Equal(ConverterStatus.EmbeddedDataCorrupted, Convert(path, "", out xml, out values));

            altered = (byte[])file.Clone();
            altered[IndexOf(altered, "Logger report")] = (byte)'l'; // the visible text only
            File.WriteAllBytes(path, altered);
            Result result = Open(path, "").CreateXmlDocument(true);
            Assert.Equal(ConverterStatus.OKComplete, result.Status);
            Assert.True(result.OriginalDataOK);
            Assert.False(result.FileContentOK);
        }

        [Fact]
        public void FilesWithoutEmbeddedDataAreRefused()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            files.Add(path);
            string xml;
            ValuesListStructArray values;

            File.WriteAllText(path, "%PDF-1.4\n1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n2 0 obj\n<< /Type /Pages /Kids [] /Count 0 >>\nendobj\nxref\n0 3\n0000000000 65535 f \n0000000009 00000 n \n0000000058 00000 n \ntrailer\n<< /Size 3 /Root 1 0 R >>\nstartxref\n107\n%%EOF\n");
            Assert.Equal(ConverterStatus.FileFormatError, Convert(path, "", out xml, out values));
            Assert.Equal(string.Empty, xml);

            string text = File.ReadAllText(path).Replace("%PDF-1.4\n", "Libero_FENRETOR\n");
            File.WriteAllText(path, text.Replace("\n107\n", "\n" + text.IndexOf("xref") + "\n"));
            Assert.Equal(ConverterStatus.NoEmbeddedDataFound, Convert(path, "", out xml, out values));

            Assert.Equal(ConverterStatus.FileNotFound, Convert(path + ".missing", "", out xml, out values));
        }

        [Fact]
        public void XmlOnlyConversionWritesDataPointsInLocalTime()
        {
            List<PdfSample> samples = Samples(30);
            string xml;

            Assert.Equal(ConverterStatus.OKComplete, Open(Write(new PdfLoggerSettings { TimeZoneMinutes = 120 }, samples), "").CreateXmlDocument(out xml));

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNodeList points = doc.SelectNodes("/*/Values/Sensor[@id='1']/DataPoint");
            Assert.Equal(30, points.Count);
            Assert.Equal("2024-03-01T10:00:00", points[0].Attributes["time"].Value);
            Assert.Equal("2024-03-01T10:50:00", points[10].Attributes["time"].Value);
            Assert.Equal("NC", points[10].Attributes["state"].Value);
            Assert.Equal("SE", points[11].Attributes["state"].Value);
            Assert.Equal("4.2", points[2].InnerText);
            Assert.Equal("PT2H", doc.SelectSingleNode("/*/Configuration/*[.='PT2H']").InnerText);
            Assert.Equal("2024-03-01T10:00:00", doc.SelectSingleNode("/*/LoggingResults/StartTime").InnerText);
            // Unset times (0 in the record) are left out.
            Assert.Null(doc.SelectSingleNode("/*/LoggingResults/TransitStart"));
            Assert.Equal("false", doc.SelectSingleNode("/*/LoggingResults/IsTransitStarted").InnerText);
            Assert.Equal("healthyButNotAllValuesInLastTransitAreValid", doc.SelectSingleNode("/*/Device/Healthy").InnerText);
            Assert.Equal(30, doc.SelectNodes("/*/Values/Sensor[@id='2']/DataPoint[@state='OK']").Count);
        }

        [Fact]
        public void FullValueRingKeepsTheNewestValuesInOrder()
        {
            List<PdfSample> samples = Samples(8005);
            string xml;
            ValuesListStructArray values;

            Assert.Equal(ConverterStatus.OKComplete, Convert(Write(new PdfLoggerSettings(), samples), "", out xml, out values));

            Assert.Equal(8000u, values.DatapointCount);
            Assert.Equal(samples[5].Time, values.Array[0, 0].Time);
            Assert.Equal(samples[8004].Time, values.Array[1, 7999].Time);
            Assert.InRange(values.Array[0, 7999].Value, samples[8004].Values[0].Value - 0.05, samples[8004].Values[0].Value + 0.05);
        }

        [Fact]
        public void ValueRingFilledExactlyTwiceGivesEachValueOnce()
        {
            // 16000 values: the ring of 8000 slots has wrapped and the oldest value sits in slot 0.
            List<PdfSample> samples = Samples(16000);
            string path = Write(new PdfLoggerSettings(), samples);
            string xml;
            ValuesListStructArray values;

            Assert.Equal(ConverterStatus.OKComplete, Convert(path, "", out xml, out values));
            Assert.Equal(8000u, values.DatapointCount);
            Assert.Equal(samples[8000].Time, values.Array[0, 0].Time);
            Assert.Equal(samples[15999].Time, values.Array[1, 7999].Time);

            Assert.Equal(ConverterStatus.OKComplete, Open(path, "").CreateXmlDocument(out xml));
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            Assert.Equal(8000, doc.SelectNodes("/*/Values/Sensor[@id='1']/DataPoint").Count);
        }

        /// <summary>
        /// The data file of a Communication logger (file version 4): the record's blocks (test, information,
        /// error, two status, configuration, texts, page count and 80 value pages), all zero but the status
        /// given, the configuration if given, and one page of the values given (tenths of a kelvin), framed and
        /// hashed as the converter reads it.
        /// </summary>
        private string WriteCommunicationLogger(FENRETOR.LiberoC.DataStruct.StatusData.StatusStruct status, ushort[] rawValues, FENRETOR.LiberoC.DataStruct.ConfigData.ConfigStruct? config = null)
        {
            MemoryStream record = new MemoryStream();
            BinaryWriter w = new BinaryWriter(record);
            w.Write(new byte[0x100 + 0x180 + 0x100]);
            w.Write(FENRETOR.LiberoC.DataStruct.StatusData.ToArray(status));
            w.Write(new byte[0x180]);
            w.Write(config.HasValue ? FENRETOR.LiberoC.DataStruct.ConfigData.ToArray(config.Value) : new byte[0x300]);
            w.Write(new byte[0xA00]);
            w.Write(1u);
            byte[] page = new byte[0x100];
            BitConverter.GetBytes(status.timeStart.TimeStamp).CopyTo(page, 8);
            BitConverter.GetBytes(300).CopyTo(page, 12);
            for (int i = 0; i < rawValues.Length; i++)
                BitConverter.GetBytes(rawValues[i]).CopyTo(page, 16 + 2 * i);
            BitConverter.GetBytes((ushort)rawValues.Length).CopyTo(page, 236);
            w.Write(page);
            w.Write(new byte[79 * 0x100]);

            System.Text.Encoding latin1 = System.Text.Encoding.GetEncoding(28591);
            MemoryStream file = new MemoryStream();
            Action<string> text = t => { byte[] b = latin1.GetBytes(t); file.Write(b, 0, b.Length); };
            text("Libero_FENRETOR\n");
            long obj1 = file.Position;
            text("1 0 obj\n<< /Type /LiberoData /FileVersion 4 /EmbedDataVersion 1 /Data 2 0 R >>\nendobj\n");
            long obj2 = file.Position;
            using (System.Security.Cryptography.HMACSHA1 hmac = new System.Security.Cryptography.HMACSHA1(new byte[4]))
            {
                byte[] fileHash = hmac.ComputeHash(file.GetBuffer(), (int)obj1, (int)(obj2 - obj1));
                text("2 0 obj\n<< /Length " + (record.Length + 40) + " >>\nstream\n");
                file.Write(record.ToArray(), 0, (int)record.Length);
                file.Write(hmac.ComputeHash(record.ToArray()), 0, 20);
                file.Write(fileHash, 0, 20);
            }
            text("\nendstream\nendobj\n");
            long xref = file.Position;
            text("xref\n0 3\n0000000000 65535 f \n" + obj1.ToString("D10") + " 00000 n \n" + obj2.ToString("D10") + " 00000 n \ntrailer\n<< /Size 3 >>\nstartxref\n" + xref + "\n%%EOF\n");

            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            files.Add(path);
            File.WriteAllBytes(path, file.ToArray());
            return path;
        }

        [Fact]
        public void CommunicationLoggerWithoutValidTransitValuesIsRead()
        {
            // Five values at 5 °C were logged, none of them in a transit.
            FENRETOR.LiberoC.DataStruct.StatusData.StatusStruct status = FENRETOR.LiberoC.DataStruct.StatusData.NewStruct();
            status.timeStart.TimeStamp = 1709280000;
            status.u32NumberOfMeasValues = 5;
            status.u32MeasValueMax = 2782;
            status.u32MeasValueMin = 2782;
            string path = WriteCommunicationLogger(status, new ushort[] { 2782, 2782, 2782, 2782, 2782 });
            string xml;
            ValuesListStructArray values;

            Assert.Equal(ConverterStatus.OKComplete, Convert(path, "", out xml, out values));
            Assert.Equal(5u, values.DatapointCount);
            Assert.Equal(5f, values.Array[0, 4].Value);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            Assert.Equal("5.0", doc.SelectSingleNode("/*/LoggingResults/Sensor/HighestValue").InnerText);
            Assert.Null(doc.SelectSingleNode("/*/LoggingResults/Sensor/AverageValue"));
        }

        [Fact]
        public void CommunicationLoggerSetToKelvinGivesValuesInKelvin()
        {
            FENRETOR.LiberoC.DataStruct.StatusData.StatusStruct status = FENRETOR.LiberoC.DataStruct.StatusData.NewStruct();
            status.timeStart.TimeStamp = 1709280000;
            status.u32NumberOfMeasValues = 3;
            status.u32MeasValueMax = 2982;
            status.u32MeasValueMin = 2782;
            FENRETOR.LiberoC.DataStruct.ConfigData.ConfigStruct config = FENRETOR.LiberoC.DataStruct.ConfigData.NewStruct();
            config.eTemperatureUnit = FENRETOR.LiberoC.DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_KELVIN;
            string path = WriteCommunicationLogger(status, new ushort[] { 2782, 2882, 2982 }, config);
            string xml;
            ValuesListStructArray values;

            Assert.Equal(ConverterStatus.OKComplete, Convert(path, "", out xml, out values));
            Assert.Equal(278.2f, values.Array[0, 0].Value);
            Assert.Equal(298.2f, values.Array[0, 2].Value);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            Assert.NotNull(doc.SelectSingleNode("/*/Configuration/*[.='KK']"));
            Assert.Equal("298.2", doc.SelectSingleNode("/*/LoggingResults/Sensor/HighestValue").InnerText);
            Assert.Equal("278.2", doc.SelectSingleNode("/*/LoggingResults/Sensor/LowestValue").InnerText);
        }

        private static int IndexOf(byte[] data, string text, int start = 0)
        {
            byte[] pattern = System.Text.Encoding.ASCII.GetBytes(text);
            for (int i = start; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                    j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }
    }
}
