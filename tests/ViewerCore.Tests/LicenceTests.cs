using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.Model;
using Xunit;

namespace ViewerCore.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void WithoutLicenceTheModelShowsTheKeyDialogRefusesAKeyAndIsNotMade()
        {
            string licenceFolder = (string)typeof(LicenseManager).GetField("s_LicenseBasePath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            string[] before = Files(licenceFolder);
            string refusal = null;
            bool keyEntered = false;
            Func<Form, bool> enterKey = form =>
            {
                if (form.GetType().Name != "InstallKeyDialog")
                    return false;
                if (!keyEntered)
                {
                    keyEntered = true;
                    form.Controls.Find("textBoxKey", false)[0].Text = "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY";
                    ((Button)form.Controls.Find("buttonOK", false)[0]).PerformClick();
                    return true;
                }
                refusal = form.Controls.Find("labelResult", false)[0].Text;
                return false;
            };

            using (Dialogs dialogs = new Dialogs(enterKey))
            {
                Assert.Throws<InstantiationException>(() => new DataProject());

                Assert.True(keyEntered);
                Assert.Equal(ResourceApplication.ActivationKeyInvalidOrBlocked, refusal);
                Assert.All(dialogs.Seen, seen => Assert.StartsWith("InstallKeyDialog", seen));
            }
            Assert.Equal(before, Files(licenceFolder));
        }

        private static string[] Files(string folder)
        {
            return Directory.Exists(folder) ? Directory.GetFiles(folder).OrderBy(f => f).ToArray() : new string[0];
        }
    }
}
