using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FENRETOR.Libero.Dataset;
using LiberoLogger;
using Xunit;
using Cx = FENRETOR.LiberoCx.DataStruct;
using Wx = FENRETOR.LiberoW.DataStruct;

namespace SmartStart.Tests
{
    /// <summary>
    /// A logger plugged in while SmartStart waits (RUNMODE=CONTINUOUS, so the window stays):
    /// read, checked, configured, verified; or refused with the message and exit code the code sets.
    /// </summary>
    public class LoggerTests : SmartStartHarness
    {
        static string StoredTitleCx(string drive)
        {
            return Cx.StringsData.FromArray(Logger.Load(drive).Strings, 0).szPDFreportTitle;
        }

        [Fact]
        public void CxLogger_IsConfiguredAndTheNextOneTakenAfterItIsUnplugged()
        {
            Open("/NAME=Test", "/RUNMODE=CONTINUOUS", "/PDFTITLETEXT=Shipment 7");

            Logger.Plug(Drive("a"), "Cx", 57105, "9.12", 12345678, 400, "");
            DeviceChange(Done(12345678), Drive("a"));
            Assert.Equal(12345678, Environment.ExitCode);
            Assert.Equal(1u, Plugged.ProgrammingCounter);

            Logger.Plug(Drive("b"), "Cx", 57105, "9.12", 23456789, 400, "");
            DeviceChange(Done(23456789), Drive("b"));
            Assert.Equal(23456789, Environment.ExitCode);
            Assert.Equal(1u, Plugged.ProgrammingCounter);
            Assert.Equal("Shipment 7", Cx.StringsData.FromArray(PluggedStrings, 0).szPDFreportTitle);
        }

        [Fact]
        public void WxLogger_IsConfiguredWhenItIsNoCx()
        {
            Open("/NAME=Test", "/RUNMODE=CONTINUOUS", "/PDFTITLETEXT=Shipment 8");
            Logger.Plug(Drive("a"), "Wx", 0xDF71, "6.50", 20000042, 400, "");

            DeviceChange(Done(20000042), Drive("a"));

            Assert.Equal(20000042, Environment.ExitCode);
            Assert.Equal(1u, Plugged.ProgrammingCounter);
            Assert.Equal("Shipment 8", Wx.StringsDataW.FromArray(PluggedStrings, 0).szTitleAllData);
        }

        [Fact]
        public void ConfigEntryDialog_AddsTheEntryToAFieldOpenForAdding()
        {
            Open("/NAME=Test", "/RUNMODE=CONTINUOUS", "/PDFFIELD1ACCESS=ADDONLY", "/PDFFIELD1TEXT=Lot");
            Logger.Plug(Drive("a"), "Cx", 57105, "9.12", 12345678, 400, "");
            var user = new Thread(() =>
            {
                Form dialog = WaitFor("FormEnterConfigDataCxWx");
                dialog.BeginInvoke(new Action(() =>
                {
                    ((TextBox)dialog.Controls.Find("textBoxInfoField1", true)[0]).Text = "42";
                    ((Button)dialog.Controls.Find("buttonApply", true)[0]).PerformClick();
                }));
            }) { IsBackground = true };
            user.Start();

            DeviceChange(Done(12345678), Drive("a"));

            Assert.Equal("Lot 42", Cx.StringsData.FromArray(PluggedStrings, 0).szAddInfoLine1Field1);
        }

        [Fact]
        public void WxLogger_GetsTheReportUnitWithAlarmsOff()
        {
            Open("/NAME=Test", "/RUNMODE=CONTINUOUS");
            Logger.Plug(Drive("a"), "Wx", 0xDF71, "6.50", 20000042, 400, "");

            DeviceChange(Done(20000042), Drive("a"));

            Assert.Equal("°C", Wx.StringsDataW.FromArray(PluggedStrings, 0).szAbbrTemperatureUnit);
        }

        [Fact]
        public void ConfigEntryDialog_ShowsDropdownFieldsWithoutEntries()
        {
            var settings = new LiberoSmartStartProfile();
            settings.AddItem();
            settings.Items[0].EditDuringConfig = true;
            settings.Items[0].EditModeReportTitle = SmartStartItem.EditModeType.InsertDropdown;
            settings.Items[0].EditModeInfoField1 = SmartStartItem.EditModeType.InsertDropdown;
            settings.Items[0].DropdownInfoField1 = "Lot 1\nLot 2";
            settings.Items[0].EditModeInfoField2 = SmartStartItem.EditModeType.InsertDropdown;
            settings.SaveProfile(Path.Combine(Dir, "dropdown.sms"));
            Open("/RUNMODE=CONTINUOUS", "/SMSFILE=" + WinPath("dropdown.sms"));
            Logger.Plug(Drive("a"), "Cx", 57105, "9.12", 12345678, 400, "");
            var user = new Thread(() =>
            {
                Form dialog = WaitFor("FormEnterConfigDataCxWx");
                dialog.BeginInvoke(new Action(() => ((Button)dialog.Controls.Find("buttonApply", true)[0]).PerformClick()));
            }) { IsBackground = true };
            user.Start();

            DeviceChange(Done(12345678), Drive("a"));

            Cx.StringsData.StringsStruct stored = Cx.StringsData.FromArray(PluggedStrings, 0);
            Assert.Equal("Lot 1", stored.szAddInfoLine1Field1);
            Assert.Equal("", stored.szAddInfoLine1Field2);
        }

        [Theory]
        [InlineData(18, "Please ensure only one", 57105, "9.12", true)]
        [InlineData(24, "The connected device cannot be configured", 57199, "9.12", false)]
        [InlineData(23, "An unsupported version of the Libero® firmware", 57105, "8.00", false)]
        public void Logger_IsRefused(int exitCode, string message, int loggerType, string firmware, bool second)
        {
            Open("/NAME=Test", "/RUNMODE=CONTINUOUS");
            Logger.Plug(Drive("a"), "Cx", loggerType, firmware, 12345678, 400, "");
            if (second) { Logger.Plug(Drive("b"), "Cx", loggerType, firmware, 23456789, 400, ""); }

            DeviceChange(Shows(message), second ? new[] { Drive("a"), Drive("b") } : new[] { Drive("a") });

            Assert.Equal(exitCode, Environment.ExitCode);
            Assert.StartsWith(message, Instruction);
        }

        [Theory]
        [InlineData("secret", 12345678)]
        [InlineData("wrong", 22)]
        public void DevicePassword_IsAskedForAndAWrongOneRefused(string typed, int exitCode)
        {
            Open("/NAME=Test", "/RUNMODE=CONTINUOUS");
            Logger.Plug(Drive("a"), "Cx", 57105, "9.12", 12345678, 400, "secret");
            var user = new Thread(() => Answer(typed)) { IsBackground = true };
            user.Start();

            DeviceChange(typed == "secret" ? Done(12345678) : Shows("Password incorrect"), Drive("a"));

            Assert.Equal(exitCode, Environment.ExitCode);
            Assert.Equal(typed == "secret" ? 1u : 0u, Plugged.ProgrammingCounter);
        }

        /// <summary>
        /// The user types into the password dialog and answers "try again?" with No.
        /// </summary>
        static void Answer(string typed)
        {
            Form dialog = WaitFor("FormEnterPassword");
            dialog.BeginInvoke(new Action(() =>
            {
                ((TextBox)dialog.Controls.Find("textBoxPassword", true)[0]).Text = typed;
                ((Button)dialog.Controls.Find("buttonOK", true)[0]).PerformClick();
            }));
            if (typed == "secret") { return; }
            Form question = WaitFor("MessageBox");
            question.BeginInvoke(new Action(() => question.DialogResult = DialogResult.No));
        }

        static Form WaitFor(string typeName)
        {
            for (int i = 0; i < 600; i++)
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name.Contains(typeName) && x.Visible);
                if (f != null) { return f; }
                Thread.Sleep(100);
            }
            throw new TimeoutException(typeName);
        }
    }
}
