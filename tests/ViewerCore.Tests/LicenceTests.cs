using System;
using System.IO;
using System.Linq;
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
            string licenceFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Application.CompanyName, Application.ProductName);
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
            Assert.False(Directory.Exists(licenceFolder) && Directory.EnumerateFiles(licenceFolder, "*", SearchOption.AllDirectories).Any());
        }
    }
}
