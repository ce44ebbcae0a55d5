// Stand-in for the data logger device (a Cx or Wx logger seen as a drive folder): written from this project's callers.
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LiberoLogger
{
    /// <summary>
    /// A logger that lives in a folder, as its USB drive: edx.if is the command mailbox (it reads
    /// back as the device's "UID:" line), libero.dat holds the reply to the last read command.
    /// The logger keeps its state in the folder (logger.ini, config.bin, strings.bin), answers
    /// each command block from it, stores what is written and stamps a written configuration with
    /// its own clock, as the firmware does.
    /// </summary>
    public class Logger
    {
        public const string CommandFile = "edx.if";
        public const string ReplyFile = "libero.dat";
        const string StateFile = "logger.ini";
        const string ConfigFile = "config.bin";
        const string StringsFile = "strings.bin";

        public string Folder { get; private set; }
        /// <summary>"Cx" or "Wx".</summary>
        public string Model = "Cx";
        public int LoggerType = 57105;
        public string Firmware = "9.12";
        public long LoggerId = 12345678;
        public int BatteryDays = 400;
        /// <summary>Seconds the logger's clock runs ahead of this PC's (set by TIME).</summary>
        public long ClockOffset;
        public uint ConfigurationTime;
        public uint ProgrammingCounter;
        public uint CalibrationDate;
        public int TimeZoneMinutes;

        public bool IsWx { get { return Model == "Wx"; } }
        BlockLayout Layout { get { return IsWx ? (BlockLayout)new WxLayout() : new CxLayout(); } }

        Logger(string folder) { Folder = folder; }

        /// <summary>
        /// Makes a logger in the folder (its drive), factory fresh: empty configuration and texts,
        /// the given configuration password (none if empty).
        /// </summary>
        public static Logger Plug(string folder, string model, int loggerType, string firmware, long loggerId, int batteryDays, string configPassword)
        {
            Directory.CreateDirectory(folder);
            var logger = new Logger(folder) { Model = model, LoggerType = loggerType, Firmware = firmware, LoggerId = loggerId, BatteryDays = batteryDays };
            var layout = logger.Layout;
            byte[] config = layout.FactoryConfiguration();
            if (!string.IsNullOrEmpty(configPassword))
            {
                using (var sha = SHA1.Create())
                {
                    sha.ComputeHash(Encoding.UTF8.GetBytes(configPassword)).CopyTo(config, layout.ConfigPasswordOffset);
                }
            }
            File.WriteAllBytes(Path.Combine(folder, ConfigFile), Stm32Crc.Seal(config));
            File.WriteAllBytes(Path.Combine(folder, StringsFile), Stm32Crc.Seal(new byte[layout.StringsSize]));
            File.WriteAllBytes(Path.Combine(folder, ReplyFile), new byte[512]);
            logger.Save();
            logger.RestoreMailbox();
            return logger;
        }

        /// <summary>
        /// Unplugs the logger: its drive goes away.
        /// </summary>
        public static void Unplug(string folder)
        {
            Directory.Delete(folder, true);
        }

        public static Logger Load(string folder)
        {
            var logger = new Logger(folder);
            foreach (string line in File.ReadAllLines(Path.Combine(folder, StateFile)))
            {
                int eq = line.IndexOf('=');
                if (eq < 0) { continue; }
                string key = line.Substring(0, eq), value = line.Substring(eq + 1);
                switch (key)
                {
                    case "Model": logger.Model = value; break;
                    case "LoggerType": logger.LoggerType = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "Firmware": logger.Firmware = value; break;
                    case "LoggerId": logger.LoggerId = long.Parse(value, CultureInfo.InvariantCulture); break;
                    case "BatteryDays": logger.BatteryDays = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "ClockOffset": logger.ClockOffset = long.Parse(value, CultureInfo.InvariantCulture); break;
                    case "ConfigurationTime": logger.ConfigurationTime = uint.Parse(value, CultureInfo.InvariantCulture); break;
                    case "ProgrammingCounter": logger.ProgrammingCounter = uint.Parse(value, CultureInfo.InvariantCulture); break;
                    case "CalibrationDate": logger.CalibrationDate = uint.Parse(value, CultureInfo.InvariantCulture); break;
                    case "TimeZoneMinutes": logger.TimeZoneMinutes = int.Parse(value, CultureInfo.InvariantCulture); break;
                }
            }
            return logger;
        }

        void Save()
        {
            // Written aside and then put in place, so that a reader never sees half a state.
            string state = Path.Combine(Folder, StateFile), next = state + ".new";
            File.WriteAllLines(next, new[]
            {
                "Model=" + Model, "LoggerType=" + LoggerType, "Firmware=" + Firmware, "LoggerId=" + LoggerId,
                "BatteryDays=" + BatteryDays, "ClockOffset=" + ClockOffset, "ConfigurationTime=" + ConfigurationTime,
                "ProgrammingCounter=" + ProgrammingCounter, "CalibrationDate=" + CalibrationDate,
                "TimeZoneMinutes=" + TimeZoneMinutes
            });
            if (File.Exists(state)) { File.Replace(next, state, null); } else { File.Move(next, state); }
        }

        /// <summary>The 24 characters of the device id that follow "UID: " in edx.if.</summary>
        public string UniqueId { get { return LoggerId.ToString("X24", CultureInfo.InvariantCulture); } }

        /// <summary>The configuration block as last written (or as from the factory).</summary>
        public byte[] Configuration { get { return File.ReadAllBytes(Path.Combine(Folder, ConfigFile)); } }

        /// <summary>The texts block as last written (or as from the factory).</summary>
        public byte[] Strings { get { return File.ReadAllBytes(Path.Combine(Folder, StringsFile)); } }

        /// <summary>The logger's clock, in seconds since 1970 (UTC).</summary>
        uint Now { get { return (uint)((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds + ClockOffset); } }

        /// <summary>
        /// The mailbox reads back as the device id line after each command, as on the device.
        /// </summary>
        void RestoreMailbox()
        {
            byte[] box = new byte[512];
            Encoding.ASCII.GetBytes("UID: " + UniqueId + "\r\n").CopyTo(box, 0);
            File.WriteAllBytes(Path.Combine(Folder, CommandFile), box);
        }

        /// <summary>
        /// Answers the command block just written to a logger's edx.if (the path given); a file
        /// that is no logger's mailbox is left alone.
        /// </summary>
        public static void Answer(string commandFile)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(commandFile));
            if (Path.GetFileName(commandFile) != CommandFile || !File.Exists(Path.Combine(folder, StateFile))) { return; }
            Logger logger = Load(folder);
            logger.Execute(File.ReadAllBytes(commandFile));
            logger.Save();
            logger.RestoreMailbox();
        }

        /// <summary>
        /// Runs one command block: USER/PASS/STRT, then commands up to STOP. A block whose PASS
        /// does not name this device is refused as a whole.
        /// </summary>
        void Execute(byte[] block)
        {
            var layout = Layout;
            int pos = 0;
            string target = null;
            byte[] payload = null;
            bool payloadValid = false;
            bool loggedIn = false;
            while (pos + 5 <= block.Length && block[pos] != 0)
            {
                string cmd = Encoding.ASCII.GetString(block, pos, 4);
                pos += 5;
                switch (cmd)
                {
                    case "USER":
                        pos = SkipLine(block, pos);
                        break;
                    case "PASS":
                        loggedIn = Encoding.ASCII.GetString(block, pos, 20) == UniqueId.Substring(4, 20);
                        pos = SkipLine(block, pos);
                        if (!loggedIn) { return; }
                        break;
                    case "DATA":
                        int length = BitConverter.ToInt16(block, pos);
                        payload = new byte[length];
                        Array.Copy(block, pos + 3, payload, 0, length);
                        pos += 3 + length + 2;
                        break;
                    case "CRCD":
                        payloadValid = payload != null && BitConverter.ToUInt32(block, pos) == Stm32Crc.Compute(payload, payload.Length);
                        pos += 6;
                        break;
                    case "TIME":
                        ClockOffset = (long)BitConverter.ToUInt32(block, pos) - (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
                        pos += 6;
                        break;
                    case "SSCD":
                        CalibrationDate = BitConverter.ToUInt32(block, pos);
                        pos += 6;
                        break;
                    case "STZI":
                        TimeZoneMinutes = BitConverter.ToInt32(block, pos);
                        pos += 6;
                        break;
                    case "SCFG":
                    case "SCSZ":
                    case "SINF":
                    case "STST":
                        target = cmd;
                        pos = SkipLine(block, pos);
                        break;
                    case "STOR":
                        if (loggedIn && payloadValid) { Store(target, payload, layout); }
                        target = null; payload = null; payloadValid = false;
                        pos = SkipLine(block, pos);
                        break;
                    case "STOP":
                        return;
                    default:
                        if (loggedIn) { Command(cmd, layout); }
                        pos = SkipLine(block, pos);
                        break;
                }
            }
        }

        static int SkipLine(byte[] block, int pos)
        {
            while (pos + 1 < block.Length && !(block[pos] == '\r' && block[pos + 1] == '\n')) { pos++; }
            return pos + 2;
        }

        void Store(string target, byte[] payload, BlockLayout layout)
        {
            switch (target)
            {
                case "SCFG":
                    if (payload.Length != layout.ConfigSize) { return; }
                    File.WriteAllBytes(Path.Combine(Folder, ConfigFile), payload);
                    // The firmware stamps a new configuration with its clock and counts it.
                    ConfigurationTime = Now;
                    ProgrammingCounter++;
                    break;
                case "SCSZ":
                    if (payload.Length != layout.StringsSize) { return; }
                    File.WriteAllBytes(Path.Combine(Folder, StringsFile), payload);
                    break;
            }
        }

        void Command(string cmd, BlockLayout layout)
        {
            byte[] reply;
            switch (cmd)
            {
                case "GINF": reply = layout.Information(this, Now); break;
                case "GCFG": reply = Configuration; break;
                case "GCSZ": reply = Strings; break;
                case "GSTA": reply = layout.Status(this, Now); break;
                case "GERR": reply = Stm32Crc.Seal(new byte[256]); break;
                default: return;
            }
            File.WriteAllBytes(Path.Combine(Folder, ReplyFile), reply);
        }
    }

    /// <summary>
    /// Where the logger's blocks hold what it reports, as the program reads them.
    /// </summary>
    abstract class BlockLayout
    {
        public abstract int ConfigSize { get; }
        public abstract int StringsSize { get; }
        public abstract int ConfigPasswordOffset { get; }
        public virtual byte[] FactoryConfiguration() { return new byte[ConfigSize]; }
        public abstract byte[] Information(Logger logger, uint now);
        public abstract byte[] Status(Logger logger, uint now);

        protected static void PutText(byte[] block, int offset, string text)
        {
            Encoding.ASCII.GetBytes(text).CopyTo(block, offset);
        }

        protected static void PutWord(byte[] block, int offset, uint value)
        {
            BitConverter.GetBytes(value).CopyTo(block, offset);
        }
    }
}
