using System;
using System.Collections.Generic;
using System.IO;
using FENRETOR.Libero.DataConverter;
using FENRETOR.LiberoC.DataStruct;
using LiberoLogger.Pdf;
using Xunit;

namespace DataConverter.Tests
{
    /// <summary>The rules the conversion rests on: scaling per sensor and the LiberoC record layouts.</summary>
    public class RuleTests
    {
        [Fact]
        public void EachSensorIsScaledWithItsOwnRange()
        {
            PdfLoggerSettings settings = new PdfLoggerSettings();
            // Steps of 0.125 and 0.390625, so these values come back exactly.
            settings.Sensors[0] = new PdfSensor { Base = -40, Range = 128, Resolution = 10, NCLimit = 5, SELimit = 1000 };
            settings.Sensors[1] = new PdfSensor { Base = 0, Range = 100, Resolution = 8, NCLimit = 0, SELimit = 255 };
            double[,] given = { { -40 + 0.125 * 6, 0 }, { 0, 50 }, { 23.5, 98.4375 }, { 84.875, 0.390625 } };
            List<PdfSample> samples = new List<PdfSample>();
            for (int i = 0; i < given.GetLength(0); i++)
                samples.Add(new PdfSample { Time = new DateTime(2024, 1, 1).AddHours(i), Values = new[] { new PdfValue { Value = given[i, 0] }, new PdfValue { Value = given[i, 1], Kind = i == 0 ? PdfValueKind.NotConnected : PdfValueKind.Ok } } });
            string path = Path.GetTempFileName();
            try
            {
                LoggerPdfWriter.Write(path, settings, samples);
                Converter converter = new Converter { LiberoPdfFileName = path, LiberoPdfPassword = "" };
                string xml;
                ValuesListStructArray values;
                Assert.Equal(ConverterStatus.OKComplete, converter.CreateXmlDocument(out xml, out values));

                for (int i = 0; i < given.GetLength(0); i++)
                {
                    Assert.Equal((float)given[i, 0], values.Array[0, i].Value);
                    Assert.Equal(ValueStatus.OK, values.Array[0, i].State);
                }
                Assert.Equal(50f, values.Array[1, 1].Value);
                Assert.Equal(98.4375f, values.Array[1, 2].Value);
                Assert.Equal(0.390625f, values.Array[1, 3].Value);
                // The humidity sensor's NC limit is reading 0, which counts as not connected.
                Assert.Equal(ValueStatus.NC, values.Array[1, 0].State);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void MeasurementPageLayout()
        {
            byte[] page = new byte[MeasurmentData.SIZE];
            BitConverter.GetBytes(1709280000u).CopyTo(page, 8);        // start 2024-03-01 08:00 UTC
            BitConverter.GetBytes(300).CopyTo(page, 12);               // 5 minutes
            BitConverter.GetBytes((ushort)(2982 | 0x1000)).CopyTo(page, 16);
            BitConverter.GetBytes((ushort)(2732 | 0x2000 | 0x4000)).CopyTo(page, 18);
            BitConverter.GetBytes((ushort)2).CopyTo(page, 236);

            MeasurmentData.MeasurmentStruct s = MeasurmentData.FromArray(page, 0);

            Assert.Equal(new DateTime(2024, 3, 1, 8, 0, 0), s.timeStart.DateTime);
            Assert.Equal(TimeSpan.FromMinutes(5), s.timeInterval.TimeSpan);
            Assert.Equal(2, s.u16Len);
            Assert.Equal(2982, s.aData[0].u16TempInK);
            Assert.True(s.aData[0].bAlarmFlag);
            Assert.False(s.aData[0].bTransitFlag || s.aData[0].bOutOfRangeFlag);
            Assert.Equal(2732, s.aData[1].u16TempInK);
            Assert.True(s.aData[1].bTransitFlag && s.aData[1].bOutOfRangeFlag);

            MeasurmentData.MeasurmentStruct[] pages = new MeasurmentData.MeasurmentStruct[0];
            Assert.Equal(2, MeasurmentData.AppendMeasurments(new[] { s, s }, ref pages));
        }

        [Fact]
        public void TestRecordLayout()
        {
            byte[] record = new byte[TestData.SIZE];
            System.Text.Encoding.ASCII.GetBytes("SN-42").CopyTo(record, 64);
            BitConverter.GetBytes(1u).CopyTo(record, 84);              // status passed
            BitConverter.GetBytes(7u).CopyTo(record, 88);              // result flags
            BitConverter.GetBytes(32768u).CopyTo(record, 4 * 27);      // 32 kHz crystal
            BitConverter.GetBytes(99u).CopyTo(record, 4 * 36);         // NTC plausibility
            BitConverter.GetBytes(0xABCDu).CopyTo(record, 252);

            TestData.TestStruct s = TestData.FromArray(record, 0);

            Assert.Equal("SN-42", s.szSerialNumber);
            Assert.Equal(TestData.eTST_STATUS_t.eTST_PASSED, s.eStatus);
            Assert.Equal(7u, s.u32TestResult);
            Assert.Equal(32768u, s.u32Frequency32kHz);
            Assert.Equal(99u, s.u32PlausibilityNTC);
            Assert.Equal(0xABCDu, s.u32Crc);
        }

        [Fact]
        public void RecordWithItsOwnCrcChecksOut()
        {
            ConfigData.ConfigStruct config = ConfigData.NewStruct();
            config.u32Crc = ConfigData.CalcCRC(ref config);
            Assert.True(ConfigData.CheckCRC(config));

            byte[] image = ConfigData.ToArray(config);
            image[100] ^= 0x10;
            Assert.False(ConfigData.CheckCRC(ConfigData.FromArray(image, 0)));
        }
    }
}
