using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FENRETOR.Libero.Dataset;
using FENRETOR.Libero.SmartStart;
using Xunit;

namespace SmartStart.Tests
{
    /// <summary>Starting SmartStart: the command line and the main window.</summary>
    public class StartTests : SmartStartHarness
    {
        [Theory]
        [InlineData(4)]
        [InlineData(3, "/FOO=1")]
        [InlineData(4, "/NAME=")]
        [InlineData(5, "/NAME=A", "/NAME=B")]
        [InlineData(5, "/COLOR=XYZ")]
        public void Main_EndsWithTheCodeOfTheCommandLineFault(int exitCode, params string[] args)
        {
            Assert.Equal(exitCode, typeof(FormApplication).Assembly.EntryPoint.Invoke(null, new object[] { args }));
        }

        [Fact]
        public void NameArgument_TitlesTheWindowThatAsksForALogger()
        {
            Open("/NAME=Test", "/COLOR=FF0000");

            Assert.Equal("Test", Title);
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), Window.BackColor.ToArgb());
            Assert.StartsWith("Connect Libero", Instruction);
            Assert.Equal("About", Field<ContextMenuStrip>("contextMenuSmartStart").Items.Cast<ToolStripItem>().Last().Text);
        }

        [Theory]
        [InlineData("ConfigurationReport.Enabled")]
        [InlineData("Options.AddFileChecksum")]
        public void SettingsProfile_ChangedInAnOnOffSetting_DiffersFromItsCopy(string setting)
        {
            var settings = new LiberoSmartStartProfile();
            settings.AddItem();
            LiberoSmartStartProfile copy = settings.Clone();
            Assert.True(settings.Compare(copy));

            if (setting == "ConfigurationReport.Enabled") { copy.ConfigurationReport.Enabled = true; }
            if (setting == "Options.AddFileChecksum") { copy.Options.AddFileChecksum = true; }

            Assert.False(settings.Compare(copy));
        }
    }
}
