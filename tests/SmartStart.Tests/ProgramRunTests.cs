using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using FENRETOR.Libero.Dataset;
using LiberoLogger;
using Xunit;
using Cx = FENRETOR.LiberoCx.DataStruct;

namespace SmartStart.Tests
{
    /// <summary>SmartStart run as a program with a SmartStart settings file (.sms).</summary>
    public class ProgramRunTests : SmartStartHarness
    {
        string WriteSettings()
        {
            var config = new LiberoConfigurationProfile();
            config.Alarm.AlarmMode = ConfigurationAlarm.AlarmModeType.Thresholds;
            config.Alarm.Zone[(int)ZoneData.ZoneType.UCL].Enabled = true;
            config.Alarm.Zone[(int)ZoneData.ZoneType.UCL].Temperature = 8;
            config.Description.ReportTitle.Text = "Vaccine shipment 42";
            config.SaveProfile(Path.Combine(Dir, "cx.xml"));

            var settings = new LiberoSmartStartProfile();
            settings.AddItem();
            settings.AddItem();
            settings.Items[1].StartMode = SmartStartItem.StartModeEnum.ApplyProfile;
            settings.Items[1].ConfigurationProfile = "cx.xml";
            settings.ConfigurationReport.Enabled = true;
            settings.ConfigurationReport.PathMode = SmartStartConfReport.PathModeType.SetPath;
            settings.ConfigurationReport.Path = WinPath("reports") + "\\";
            settings.ConfigurationReport.Subdirectories = string.Empty;
            settings.ConfigurationReport.Filename = "%LoggerID%.csv";
            settings.SaveProfile(Path.Combine(Dir, "two.sms"));
            return WinPath("two.sms");
        }

        [Fact]
        public void SettingsItemTwo_AppliesItsProfileWritesTheReportAndEndsAfterOneLogger()
        {
            string sms = WriteSettings();

            int exitCode = RunProgram(() =>
            {
                // Plugged while the window still starts, a logger goes unseen (as on Windows):
                // the user plugs it in again, unless the program has begun to talk to it.
                for (int attempt = 0; attempt < 5; attempt++)
                {
                    Thread.Sleep(4000);
                    Logger.Plug(Drive("a"), "Cx", 57105, "9.12", 12345678, 400, "");
                    string reply = Path.Combine(Drive("a"), Logger.ReplyFile);
                    for (int i = 0; i < 600 && Logger.Load(Drive("a")).ProgrammingCounter == 0 && (i < 60 || File.ReadAllBytes(reply).Any(b => b != 0)); i++) { Thread.Sleep(100); }
                    if (Logger.Load(Drive("a")).ProgrammingCounter > 0) { return; }
                    Logger.Unplug(Drive("a"));
                }
            }, "/SMSFILE=" + sms, "/SMSINDEX=2");

            Assert.Equal(12345678 & 0xFF, exitCode);
            Logger logger = Logger.Load(Drive("a"));
            Cx.ConfigData.ConfigStruct stored = Cx.ConfigData.FromArray(logger.Configuration, 0);
            Assert.Equal(8, Cx.Global.LiberoKtoDegC((ushort)stored.sParameterAlarmZone[(int)ZoneData.ZoneType.UCL].u32MeasZoneLimit), 1);
            Assert.Equal("Vaccine shipment 42", Cx.StringsData.FromArray(logger.Strings, 0).szPDFreportTitle);
            string report = File.ReadAllText(Path.Combine(Dir, "reports", "12345678.csv"), Encoding.Unicode);
            Assert.StartsWith("\"12345678\";", report);
            Assert.Contains("\"Vaccine shipment 42\"", report);
        }

        [Fact]
        public void SettingsReport_WithAFooterAndNoHeader_EndsWithTheFooter()
        {
            var settings = new LiberoSmartStartProfile();
            settings.AddItem();
            settings.ConfigurationReport.Enabled = true;
            settings.ConfigurationReport.PathMode = SmartStartConfReport.PathModeType.SetPath;
            settings.ConfigurationReport.Path = WinPath("reports") + "\\";
            settings.ConfigurationReport.Subdirectories = string.Empty;
            settings.ConfigurationReport.Filename = "%LoggerID%.csv";
            settings.ConfigurationReport.Footer = "End of report";
            settings.SaveProfile(Path.Combine(Dir, "footer.sms"));
            Open("/RUNMODE=CONTINUOUS", "/SMSFILE=" + WinPath("footer.sms"));
            Logger.Plug(Drive("a"), "Cx", 57105, "9.12", 12345678, 400, "");

            DeviceChange(Done(12345678), Drive("a"));

            string report = File.ReadAllText(Path.Combine(Dir, "reports", "12345678.csv"), Encoding.Unicode);
            Assert.StartsWith("\"12345678\";", report);
            Assert.EndsWith(System.Environment.NewLine + "End of report" + System.Environment.NewLine, report);
        }

        [Theory]
        [InlineData(12, false)]
        [InlineData(14, true)]
        public void SettingsFile_MissingOrChangedByHand_EndsTheProgram(int exitCode, bool exists)
        {
            string sms = WriteSettings();
            if (exists)
            {
                string path = Path.Combine(Dir, "two.sms");
                File.WriteAllText(path, File.ReadAllText(path).Replace("cx.xml", "other.xml"));
            }

            Assert.Equal(exitCode, RunProgram(() => { }, "/SMSFILE=" + (exists ? sms : WinPath("nothere.sms"))));
        }
    }
}
