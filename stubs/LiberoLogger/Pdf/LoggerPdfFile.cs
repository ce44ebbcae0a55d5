// Stand-in for the data logger's PDF data file writer: written from what this project's converter reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LiberoLogger.Pdf
{
    /// <summary>Measuring range of one sensor (sensor 1 temperature, sensor 2 humidity): value = Base + reading * Range / 2^Resolution.</summary>
    public class PdfSensor
    {
        public short Base = -50;
        public ushort Range = 200;
        public ushort NCLimit = 40;
        public ushort SELimit = 4055;
        public byte Resolution = 12;
        /// <summary>0 TSIC, 1 MCP3221, 2 SHT15 temperature, 3 SHT15 humidity, 4 LTC2402, 5 LiberoC.</summary>
        public byte DataFormat;
        /// <summary>Zone limits in the sensor's unit.</summary>
        public double UpperLimit = 8, LowerLimit = 2;
    }

    /// <summary>What the logger knows from its configuration when it writes the PDF data file.</summary>
    public class PdfLoggerSettings
    {
        public uint LoggerId = 1234567;
        public ushort LoggerFamilyCode = 3;
        public string LoggerFamily = "Libero";
        public ushort LoggerTypeCode = 21;
        public string LoggerType = "CH";
        public byte FirmwareMajor = 1, FirmwareMinor = 21;
        public string ReportTitle = "Logger report";
        public string[] InfoLines = new string[8];
        public string Filename = "LOGGER.PDF";
        public string ConfiguredBy = "";
        public DateTime ConfigurationTime;
        public DateTime FactoryInitialization = new DateTime(2020, 1, 1);
        /// <summary>Local time minus UTC, in minutes.</summary>
        public short TimeZoneMinutes;
        /// <summary>Empty: no password; otherwise the converter asks for it.</summary>
        public string Password = "";
        public byte ActivationEnergy = 83;
        public int ReportNumber = 1;
        public PdfSensor[] Sensors = { new PdfSensor(), new PdfSensor { Base = 0, Range = 100, NCLimit = 0, SELimit = 4095, DataFormat = 3, UpperLimit = 80, LowerLimit = 20 } };
    }

    public enum PdfValueKind
    {
        Ok,
        NotConnected,
        SensorError,
    }

    public class PdfValue
    {
        public double Value;
        public PdfValueKind Kind;
        public bool Transit, Alarm;
    }

    /// <summary>One logged sample: its time (UTC) and one value per sensor.</summary>
    public class PdfSample
    {
        public DateTime Time;
        public PdfValue[] Values;
    }

    /// <summary>
    /// Writes the logger's PDF data file. The file starts with the line "Libero_FENRETOR", then a
    /// one-page PDF showing the report (encrypted with the logger's password when it has one), the dictionary
    /// "&lt;&lt; /Type /LiberoData /FileVersion 3 /EmbedDataVersion 1 /Data 7 0 R &gt;&gt;" and object 7, a
    /// stream that holds the binary record of the two-sensor logger, followed by the keyed SHA-1
    /// (HMAC, key four zero bytes) of the record and the keyed SHA-1 of the file from object 1 up
    /// to object 7.
    /// </summary>
    public static class LoggerPdfWriter
    {
        public const int RecordSize = 2816 + Slots * 4;
        private const int Slots = 8000;
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1);

        /// <summary>
        /// Command line: pdf &lt;values.csv&gt; &lt;out.pdf&gt; [password] [--logger &lt;folder&gt;]. The CSV has one line per sample,
        /// "time;value1;value2", time as yyyy-MM-ddTHH:mm:ss (UTC), a value as a number, NC or SE.
        /// With --logger the file shows what the logger plugged in that folder has stored.
        /// </summary>
        public static int Run(string[] args)
        {
            if (args.Length < 3 || args[0] != "pdf")
            {
                Console.Error.WriteLine("usage: pdf <values.csv> <out.pdf> [password] [--logger <folder>]");
                return 2;
            }
            int logger = Array.IndexOf(args, "--logger");
            PdfLoggerSettings settings = logger > 2 && logger + 1 < args.Length ? FromLogger(args[logger + 1]) : new PdfLoggerSettings();
            settings.Password = args.Length > 3 && logger != 3 ? args[3] : "";
            Write(args[2], settings, ReadCsv(args[1]));
            Console.WriteLine("written " + args[2]);
            return 0;
        }

        /// <summary>
        /// What a logger of the stand-in (its folder) has stored: its ID, firmware and the time of
        /// its configuration; from its configuration and texts the time zone, the user, the report
        /// title and file name, and on a Cx logger the upper and lower limits of sensor 1.
        /// </summary>
        public static PdfLoggerSettings FromLogger(string folder)
        {
            Logger logger = Logger.Load(folder);
            string[] firmware = logger.Firmware.Split('.');
            PdfLoggerSettings settings = new PdfLoggerSettings
            {
                LoggerId = (uint)logger.LoggerId,
                FirmwareMajor = byte.Parse(firmware[0], CultureInfo.InvariantCulture),
                FirmwareMinor = byte.Parse(firmware.Length > 1 ? firmware[1] : "0", CultureInfo.InvariantCulture),
                ConfigurationTime = Epoch.AddSeconds(logger.ConfigurationTime),
            };
            if (logger.IsWx)
            {
                var config = FENRETOR.LiberoW.DataStruct.ConfigDataW.FromArray(logger.Configuration, 0);
                var strings = FENRETOR.LiberoW.DataStruct.StringsDataW.FromArray(logger.Strings, 0);
                settings.TimeZoneMinutes = (short)config.i32TimezoneUTC;
                settings.ConfiguredBy = config.szUserName;
                settings.ReportTitle = strings.szTitleAllData;
                settings.Filename = strings.szFileName;
            }
            else
            {
                var config = FENRETOR.LiberoCx.DataStruct.ConfigData.FromArray(logger.Configuration, 0);
                var strings = FENRETOR.LiberoCx.DataStruct.StringsData.FromArray(logger.Strings, 0);
                settings.TimeZoneMinutes = (short)config.i32TimezoneUTC;
                settings.ConfiguredBy = config.szUserName;
                settings.ReportTitle = strings.szPDFreportTitle;
                settings.Filename = strings.szPDFfileName;
                settings.Sensors[0].UpperLimit = FENRETOR.LiberoCx.DataStruct.Global.LiberoKtoDegC((ushort)config.sParameterAlarmZone[(int)FENRETOR.Libero.Dataset.ZoneData.ZoneType.UCL].u32MeasZoneLimit);
                settings.Sensors[0].LowerLimit = FENRETOR.LiberoCx.DataStruct.Global.LiberoKtoDegC((ushort)config.sParameterAlarmZone[(int)FENRETOR.Libero.Dataset.ZoneData.ZoneType.LCL].u32MeasZoneLimit);
            }
            return settings;
        }

        /// <summary>Reads samples from "time;value1;value2" lines; lines that start with '#' are skipped.</summary>
        public static List<PdfSample> ReadCsv(string path)
        {
            List<PdfSample> samples = new List<PdfSample>();
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                    continue;
                string[] cells = line.Split(';', ',');
                PdfSample sample = new PdfSample { Time = DateTime.ParseExact(cells[0].Trim(), "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), Values = new PdfValue[cells.Length - 1] };
                for (int i = 1; i < cells.Length; i++)
                {
                    string cell = cells[i].Trim();
                    sample.Values[i - 1] = cell == "NC" ? new PdfValue { Kind = PdfValueKind.NotConnected }
                        : cell == "SE" ? new PdfValue { Kind = PdfValueKind.SensorError }
                        : new PdfValue { Value = double.Parse(cell, CultureInfo.InvariantCulture) };
                }
                samples.Add(sample);
            }
            return samples;
        }

        /// <summary>Writes the PDF data file of the given samples, which must be evenly spaced in time.</summary>
        public static void Write(string path, PdfLoggerSettings settings, IList<PdfSample> samples)
        {
            File.WriteAllBytes(path, CreateFile(settings, samples));
        }

        public static byte[] CreateFile(PdfLoggerSettings settings, IList<PdfSample> samples)
        {
            byte[] record = CreateRecord(settings, samples);
            bool encrypted = !string.IsNullOrEmpty(settings.Password);
            byte[] id = MD5.Create().ComputeHash(record);
            PdfSecurity security = encrypted ? new PdfSecurity(settings.Password, id) : null;
            MemoryStream file = new MemoryStream();
            List<long> offsets = new List<long>();
            Action<string> text = s => { byte[] b = Latin1.GetBytes(s); file.Write(b, 0, b.Length); };
            Action<string> obj = s => { offsets.Add(file.Position); text((offsets.Count) + " 0 obj\n" + s + "\nendobj\n"); };

            text("Libero_FENRETOR\n%PDF-1.5\n%\u00e2\u00e3\u00cf\u00d3\n");
            obj("<< /Type /Catalog /Pages 2 0 R /LiberoData 6 0 R >>");
            obj("<< /Type /Pages /Kids [3 0 R] /Count 1 >>");
            obj("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >>");
            byte[] page = Latin1.GetBytes(PageText(settings, samples));
            if (encrypted)
                page = security.Encrypt(4, page);
            obj("<< /Length " + page.Length + " >>\nstream\n" + Latin1.GetString(page) + "\nendstream");
            obj("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            obj("<< /Type /LiberoData /FileVersion 3 /EmbedDataVersion 1 /Data 7 0 R >>");

            byte[] fileHash, recordHash;
            using (HMACSHA1 hmac = new HMACSHA1(new byte[4]))
            {
                fileHash = hmac.ComputeHash(file.GetBuffer(), (int)offsets[0], (int)(file.Position - offsets[0]));
                recordHash = hmac.ComputeHash(record);
            }
            // The record is never encrypted: with a password it passes the identity crypt filter.
            offsets.Add(file.Position);
            text("7 0 obj\n<< /Length " + (record.Length + 40) + (encrypted ? " /Filter [/Crypt] /DecodeParms [<< /Name /Identity >>]" : "") + " >>\nstream\n");
            file.Write(record, 0, record.Length);
            file.Write(recordHash, 0, recordHash.Length);
            file.Write(fileHash, 0, fileHash.Length);
            text("\nendstream\nendobj\n");
            if (encrypted)
                obj(security.Dictionary());

            long xref = file.Position;
            StringBuilder table = new StringBuilder("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
                table.Append(offset.ToString("D10") + " 00000 n \n");
            table.Append("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R /ID [<" + Hex(id) + "> <" + Hex(id) + ">]" + (encrypted ? " /Encrypt " + offsets.Count + " 0 R" : "") + " >>\nstartxref\n" + xref + "\n%%EOF\n");
            text(table.ToString());
            return file.ToArray();
        }

        private static string Hex(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }

        /// <summary>
        /// The standard security handler, revision 4 with 128-bit RC4: the user password opens the
        /// file, and the owner password is the same.
        /// </summary>
        private class PdfSecurity
        {
            private const int Permissions = -4;
            private static readonly byte[] Padding =
            {
                0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08,
                0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A,
            };
            private readonly byte[] key, owner, user;

            public PdfSecurity(string password, byte[] id)
            {
                byte[] padded = Pad(password);
                MD5 md5 = MD5.Create();
                byte[] ownerKey = md5.ComputeHash(padded);
                for (int i = 0; i < 50; i++)
                    ownerKey = md5.ComputeHash(ownerKey);
                owner = RC4Rounds(ownerKey, padded);

                byte[] input = Concat(padded, owner, BitConverter.GetBytes(Permissions), id);
                key = md5.ComputeHash(input);
                for (int i = 0; i < 50; i++)
                    key = md5.ComputeHash(key);

                user = Concat(RC4Rounds(key, md5.ComputeHash(Concat(Padding, id))), new byte[16]);
            }

            public string Dictionary()
            {
                return "<< /Filter /Standard /V 4 /R 4 /Length 128 /CF << /StdCF << /Type /CryptFilter /CFM /V2 /Length 16 /AuthEvent /DocOpen >> >> /StmF /StdCF /StrF /StdCF /O <" + Hex(owner) + "> /U <" + Hex(user) + "> /P " + Permissions + " >>";
            }

            public byte[] Encrypt(int objectNumber, byte[] data)
            {
                byte[] objectKey = MD5.Create().ComputeHash(Concat(key, new[] { (byte)objectNumber, (byte)(objectNumber >> 8), (byte)(objectNumber >> 16), (byte)0, (byte)0 }));
                return RC4(objectKey, data);
            }

            private static byte[] Pad(string password)
            {
                byte[] padded = new byte[32];
                byte[] text = Latin1.GetBytes(password);
                int length = Math.Min(32, text.Length);
                Array.Copy(text, padded, length);
                Array.Copy(Padding, 0, padded, length, 32 - length);
                return padded;
            }

            /// <summary>RC4 with the key, then 19 times with the key XORed with the round number.</summary>
            private static byte[] RC4Rounds(byte[] key, byte[] data)
            {
                byte[] result = RC4(key, data);
                for (int round = 1; round <= 19; round++)
                {
                    byte[] roundKey = new byte[key.Length];
                    for (int i = 0; i < key.Length; i++)
                        roundKey[i] = (byte)(key[i] ^ round);
                    result = RC4(roundKey, result);
                }
                return result;
            }

            private static byte[] RC4(byte[] key, byte[] data)
            {
                byte[] state = new byte[256];
                for (int i = 0; i < 256; i++)
                    state[i] = (byte)i;
                for (int i = 0, j = 0; i < 256; i++)
                {
                    j = (j + state[i] + key[i % key.Length]) & 255;
                    byte swap = state[i]; state[i] = state[j]; state[j] = swap;
                }
                byte[] result = new byte[data.Length];
                for (int n = 0, i = 0, j = 0; n < data.Length; n++)
                {
                    i = (i + 1) & 255;
                    j = (j + state[i]) & 255;
                    byte swap = state[i]; state[i] = state[j]; state[j] = swap;
                    result[n] = (byte)(data[n] ^ state[(state[i] + state[j]) & 255]);
                }
                return result;
            }

            private static byte[] Concat(params byte[][] parts)
            {
                MemoryStream joined = new MemoryStream();
                foreach (byte[] part in parts)
                    joined.Write(part, 0, part.Length);
                return joined.ToArray();
            }
        }

        private static string PageText(PdfLoggerSettings settings, IList<PdfSample> samples)
        {
            List<string> lines = new List<string> { settings.ReportTitle, "Logger " + settings.LoggerFamily + " " + settings.LoggerType + " ID " + settings.LoggerId };
            if (samples.Count > 0)
                lines.Add(samples.Count + " values from " + samples[0].Time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " to " + samples[samples.Count - 1].Time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " UTC");
            StringBuilder content = new StringBuilder("BT /F1 12 Tf 50 800 Td 16 TL\n");
            foreach (string line in lines)
                content.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
            return content.Append("ET").ToString();
        }

        /// <summary>Raw sensor word: reading in the low bits, transit in bit 14, alarm in bit 15.</summary>
        public static ushort RawValue(PdfSensor sensor, PdfValue value)
        {
            int reading = value.Kind == PdfValueKind.NotConnected ? sensor.NCLimit
                : value.Kind == PdfValueKind.SensorError ? sensor.SELimit
                : Reading(sensor, value.Value);
            return (ushort)(reading | (value.Transit ? 0x4000 : 0) | (value.Alarm ? 0x8000 : 0));
        }

        private static int Reading(PdfSensor sensor, double value)
        {
            int max = (1 << sensor.Resolution) - 1;
            int reading = (int)Math.Round((value - sensor.Base) * (1 << sensor.Resolution) / sensor.Range);
            // A valid value stays strictly between the NC and SE limits.
            return Math.Max(sensor.NCLimit + 1, Math.Min(Math.Min(max, sensor.SELimit - 1), reading));
        }

        private static uint Seconds(DateTime time)
        {
            return time <= Epoch ? 0u : (uint)(time - Epoch).TotalSeconds;
        }

        /// <summary>The binary record of the two-sensor logger (file version 3), field by field.</summary>
        public static byte[] CreateRecord(PdfLoggerSettings settings, IList<PdfSample> samples)
        {
            int count = samples.Count;
            uint interval = count > 1 ? (uint)(samples[1].Time - samples[0].Time).TotalSeconds : 60;
            for (int i = 1; i < count; i++)
            {
                if ((samples[i].Time - samples[i - 1].Time).TotalSeconds != interval)
                    throw new ArgumentException("The samples are not evenly spaced at sample " + i + ".");
            }
            DateTime first = count > 0 ? samples[0].Time : DateTime.UtcNow;
            DateTime last = count > 0 ? samples[count - 1].Time : first;

            // Statistics per sensor over the valid values.
            int[] highest = new int[2], lowest = new int[2], highestIndex = new int[2], lowestIndex = new int[2];
            uint[] sum = new uint[2];
            uint invalid = 0;
            double mktSum = 0;
            for (int s = 0; s < 2; s++)
            {
                highest[s] = -1;
                lowest[s] = int.MaxValue;
                for (int i = 0; i < count; i++)
                {
                    PdfValue value = samples[i].Values[s];
                    if (value.Kind != PdfValueKind.Ok)
                    {
                        if (s == 0) invalid++;
                        continue;
                    }
                    int reading = Reading(settings.Sensors[s], value.Value);
                    sum[s] += (uint)reading;
                    if (reading > highest[s]) { highest[s] = reading; highestIndex[s] = i; }
                    if (reading < lowest[s]) { lowest[s] = reading; lowestIndex[s] = i; }
                    if (s == 0)
                        mktSum += Math.Exp(-settings.ActivationEnergy * 1000.0 / 8.314472 / (value.Value + 273.15));
                }
                if (highest[s] < 0) { highest[s] = 0; lowest[s] = 0; }
            }

            MemoryStream ms = new MemoryStream(RecordSize);
            BinaryWriter w = new BinaryWriter(ms);
            Action<int> skip = n => w.Write(new byte[n]);
            Action<string, int> str = (s, n) => { byte[] b = new byte[n]; byte[] t = Latin1.GetBytes(s ?? ""); Array.Copy(t, b, Math.Min(n, t.Length)); w.Write(b); };

            // Status block.
            w.Write((byte)0); w.Write((ushort)0);                      // sector, page
            w.Write(Seconds(last));                                    // current time
            w.Write(0u); w.Write(0u);                                  // transit start, arrived
            w.Write(Seconds(last));                                    // last value time
            w.Write(0);                                                // start delay
            w.Write((uint)count);
            w.Write((byte)0); skip(1);                                 // operation state Run
            int duration = (int)(last - first).TotalSeconds;
            w.Write(duration); w.Write(duration);                      // duration without alarm per sensor
            w.Write((byte)3); w.Write((byte)1); w.Write((byte)0);      // log state Stop, transit Arrived, alarm OK
            for (int s = 0; s < 2; s++)
            {
                w.Write((ushort)highest[s]); w.Write((ushort)lowest[s]); w.Write(sum[s]);
                skip(8 + 8 + 8 + 2 + 8);                               // zones 3 and 5: durations, sums, counters, alarm times
            }
            skip(5);
            w.Write(365 * 24 * 3600);                                  // remaining battery
            w.Write((byte)0); w.Write(0u);                             // ARS
            w.Write((float)mktSum);
            w.Write((byte)0); skip(2); w.Write((ushort)0);             // HRS, HIRS
            w.Write((uint)count);                                      // transit values
            w.Write((byte)0); w.Write(0u);                             // menu
            skip(100);

            // Configuration block (offset 256).
            w.Write(interval); skip(4);
            w.Write((byte)1); w.Write((byte)0); w.Write((byte)0);      // log mode StartStop, start Immediately, no delay
            w.Write((byte)0); w.Write((byte)0); w.Write((byte)0);      // initial transit, button mode, display mode
            w.Write(settings.TimeZoneMinutes);
            w.Write((byte)1);                                          // observation: all data
            w.Write((byte)0); skip(4);                                 // zoom automatic
            skip(5);                                                   // Celsius, point, date and time format, no DST
            skip(20);
            using (SHA1Managed sha1 = new SHA1Managed())
                w.Write(string.IsNullOrEmpty(settings.Password) ? new byte[20] : sha1.ComputeHash(Encoding.UTF8.GetBytes(settings.Password)));
            str("en", 5);
            for (int s = 0; s < 2; s++)
            {
                PdfSensor sensor = settings.Sensors[s];
                w.Write(sensor.Base); w.Write(sensor.Range); w.Write(sensor.NCLimit); w.Write(sensor.SELimit);
                w.Write(sensor.Resolution); w.Write(sensor.DataFormat);
                w.Write((ushort)Reading(sensor, sensor.UpperLimit)); w.Write((ushort)Reading(sensor, sensor.LowerLimit));
                w.Write(0);                                            // zone delay
            }
            skip(24);
            w.Write((byte)2); w.Write((byte)1); w.Write((byte)0);      // alarm mode Off, complete report, zones not coupled
            w.Write(settings.LoggerId);
            w.Write(settings.LoggerFamilyCode); str(settings.LoggerFamily, 20);
            w.Write(settings.LoggerTypeCode); str(settings.LoggerType, 10);
            w.Write((byte)1); w.Write((byte)0);                        // display controller version
            w.Write(settings.FirmwareMajor); w.Write(settings.FirmwareMinor);
            w.Write((byte)1); w.Write((byte)0); w.Write((byte)3);      // hardware 1.0, PDF version 3
            w.Write((byte)1);                                          // profile ID not shown
            w.Write((ushort)3); w.Write((ushort)1);                    // raw data version, configuration counter
            str(settings.ConfiguredBy, 40);
            w.Write(Seconds(settings.ConfigurationTime));
            w.Write(Seconds(first));                                   // start time
            w.Write(Seconds(settings.FactoryInitialization));
            w.Write(settings.ActivationEnergy); skip(2);
            w.Write((byte)0);                                          // no alarm prefix
            w.Write(Seconds(last));                                    // PDF creation
            skip(11);
            skip(2 * (1 + 24 + 8));                                    // no calibration points
            skip(4 + 4 + 1 + 40 + 85);                                 // last calibration
            skip(56 + 180);
            str(settings.ReportTitle, 65);
            skip(51);
            for (int i = 0; i < 8; i++)
            {
                str(settings.InfoLines.Length > i ? settings.InfoLines[i] : "", 85);
                if (i == 1) skip(46);
                if (i == 4 || i == 7) skip(1);
            }
            skip(40 + 216);                                            // error words, reserve
            str(settings.Filename, 25);
            skip(130 + 101);
            w.Write(settings.ReportNumber);
            w.Write(invalid); w.Write(invalid);
            w.Write(Seconds(samples.Count > 0 ? samples[highestIndex[0]].Time : first));
            w.Write(Seconds(samples.Count > 0 ? samples[lowestIndex[0]].Time : first));
            w.Write(0u);                                               // first alarm
            w.Write(Seconds(samples.Count > 0 ? samples[highestIndex[1]].Time : first));
            w.Write(Seconds(samples.Count > 0 ? samples[lowestIndex[1]].Time : first));
            skip(224 + 25);
            str("", 15); str("", 5);                                   // profile checksum and ID
            skip(211);

            // Value ring (offset 2816): slot i % 8000 holds sensor 1 then sensor 2.
            byte[] ring = new byte[Slots * 4];
            for (int i = 0; i < count; i++)
            {
                int slot = i % Slots;
                Array.Copy(BitConverter.GetBytes(RawValue(settings.Sensors[0], samples[i].Values[0])), 0, ring, slot * 4, 2);
                Array.Copy(BitConverter.GetBytes(RawValue(settings.Sensors[1], samples[i].Values[1])), 0, ring, slot * 4 + 2, 2);
            }
            if (ms.Position != 2816)
                throw new InvalidOperationException("record layout: values start at " + ms.Position);
            w.Write(ring);
            return ms.ToArray();
        }
    }
}
