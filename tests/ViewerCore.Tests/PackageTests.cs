using System.IO;
using System.Linq;
using System.Text;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.Model;
using FENRETOR.ViewerHelper.VLMPDataChecker;
using Ionic.Zip;
using Xunit;

namespace ViewerCore.Tests
{
    public class PackageTests
    {
        [Fact]
        public void AssessmentPackagePassesTheManagerCheck()
        {
            using (Viewer v = new Viewer(ErrorKind.Professional))
            using (Dialogs dialogs = new Dialogs())
            {
                Viewer.AddRecording(v.Model, 1);
                v.Controller.SetAssessmentReportForPackage(1, "1001", new MemoryStream(Encoding.ASCII.GetBytes("%PDF-1.4 assessment")), "cold chain kept");
                string package = v.File("package." + ApplicationGlobals.LiberoManagerViewerExportPackageFileEnding);

                // The path SaveAssessmentPackage takes once its file dialog returns the name.
                Assert.Equal(SaveAssessmentPackageResult.Ok, (SaveAssessmentPackageResult)Viewer.Call(v.Controller, "SaveAssessmentPackage", package));

                // The manager checks the report and its CSV as two files of one name.
                using (ZipFile zip = ZipFile.Read(package))
                {
                    Assert.Equal(2, zip.Entries.Count);
                    foreach (ZipEntry entry in zip.Entries)
                    {
                        string extension = entry == zip.Entries.First() ? ".csv" : ".pdf";
                        using (Stream file = File.Create(v.File("1001" + extension)))
                            entry.Extract(file);
                    }
                }
                Assert.Equal(DataCheckerStatus.OK, new DataChecker().CheckConsistency(v.File("1001.pdf"), v.File("1001.csv")));
                Assert.Empty(dialogs.Seen);
            }
        }

        [Fact]
        public void AssessmentPackageThatFailedToSaveCanBeSavedAgain()
        {
            using (Viewer v = new Viewer(ErrorKind.Professional))
            using (Dialogs dialogs = new Dialogs())
            {
                Viewer.AddRecording(v.Model, 1);
                v.Controller.SetAssessmentReportForPackage(1, "1001", new MemoryStream(Encoding.ASCII.GetBytes("%PDF-1.4 assessment")), "cold chain kept");
                string package = v.File("package." + ApplicationGlobals.LiberoManagerViewerExportPackageFileEnding);

                // A target whose folder is gone fails and says so.
                Assert.Equal(SaveAssessmentPackageResult.Failed, v.Model.SaveAssessmentPackage(v.File(Path.Combine("gone", "package." + ApplicationGlobals.LiberoManagerViewerExportPackageFileEnding))));
                Assert.Single(dialogs.Seen);

                Assert.Equal(SaveAssessmentPackageResult.Ok, v.Model.SaveAssessmentPackage(package));
                using (ZipFile zip = ZipFile.Read(package))
                    Assert.Equal(2, zip.Entries.Count);
            }
        }

        [Fact]
        public void ManagerPackageWithoutReportsAddsNothingAndShowsNoError()
        {
            using (Viewer v = new Viewer(ErrorKind.Professional))
            using (Dialogs dialogs = new Dialogs())
            {
                string package = v.File("manager." + ApplicationGlobals.LiberoManagerPackageFileEnding);
                using (ZipFile zip = new ZipFile(package))
                {
                    zip.AddEntry("1001.csv", "1001;cold chain kept");
                    zip.Save();
                }

                // The path the tool button and a dropped package take; its worker shows what fails.
                v.Controller.AddLiberoManagerPackage(package);

                Assert.Empty(((IModel)v.Model).DataPDFDictionary);
                Assert.Empty(dialogs.Seen);
                Assert.Contains(DataProjectEventArgs.DataProjectChangeType.AddFile, v.Changes);
            }
        }
    }
}
