using System;
using System.Collections.Generic;
using System.IO;
using FENRETOR.Libero.DataConverter;
using FENRETOR.LiberoC.DataStruct;
using LiberoLogger.Pdf;
using Xunit;

namespace DataConverter.Tests
{
    /// <summary>The rules the conversion rests on: scaling per sensor and the CRC of the LiberoC records.</summary>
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
        public void RecordWithItsOwnCrcChecksOut()
        {
            ConfigData.ConfigStruct config = ConfigData.NewStruct();
            config.u32Crc = ConfigData.CalcCRC(ref config);
            Assert.True(ConfigData.CheckCRC(config));

            byte[] image = ConfigData.ToArray(config);
            image[100] ^= 0x10;
            Assert.False(ConfigData.CheckCRC(ConfigData.FromArray(image, 0)));
        }

        [Fact]
        public void StatisticsSensorNamesItsSchemaTypeAsXsiType()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlElement element = doc.CreateElement("Sensor");
            new FENRETOR.Libero.DataConverter.LoggerData.SensorType3(element).SetXsiType();
            Assert.Equal("SensorType3", element.GetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance"));
        }
    }
}
