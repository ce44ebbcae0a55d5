using System.IO;
using FENRETOR.ViewerHelper.VLMPDataChecker;
using Xunit;

// The data checker's verdicts on an assessment package entry (the PDF and its CSV), made as the model
// writes them: id, logger id, report number, comment, hash of the PDF, then the hash of that CSV.
public class DataCheckerTests : System.IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "vlmp-" + Path.GetRandomFileName());

    private string pdf;
    private string csv;

    public DataCheckerTests()
    {
        Directory.CreateDirectory(dir);
        pdf = Path.Combine(dir, "1234.pdf");
        csv = Path.Combine(dir, "1234.csv");
        File.WriteAllBytes(pdf, new byte[] { 0x25, 0x50, 0x44, 0x46, 1, 2, 3 });
        WriteCsv(csv, "1234", "Checked by QA");
    }

    private void WriteCsv(string path, string assessmentId, string comment)
    {
        DataChecker checker = new DataChecker();
        CSVHelper csvHelper = new CSVHelper(";");
        csvHelper.Add(assessmentId);
        csvHelper.Add("987654");
        csvHelper.Add("12");
        csvHelper.Add(comment);
        using (Stream pdfStream = File.OpenRead(pdf))
        {
            csvHelper.Add(checker.GetMd5Hash(pdfStream, true));
        }
        csvHelper.Add(checker.GetMd5Hash(csvHelper.GetCSVStream('"'), true));
        using (FileStream file = File.Create(path))
        {
            csvHelper.GetCSVStream('"').CopyTo(file);
        }
    }

    public void Dispose()
    {
        Directory.Delete(dir, true);
    }

    [Fact]
    public void UntouchedPackageEntryIsOk()
    {
        Assert.Equal(DataCheckerStatus.OK, new DataChecker().CheckConsistency(pdf, csv));
    }

    [Fact]
    public void PdfOpenForReadingElsewhereIsChecked()
    {
        using (File.OpenRead(pdf))
        {
            Assert.Equal(DataCheckerStatus.OK, new DataChecker().CheckConsistency(pdf, csv));
        }
    }

    [Fact]
    public void ChangedPdfIsReportedAsCorrupted()
    {
        File.AppendAllText(pdf, "x");
        Assert.Equal(DataCheckerStatus.FilePDFCorrupted, new DataChecker().CheckConsistency(pdf, csv));
    }

    [Fact]
    public void ChangedCsvFieldIsReportedAsCorrupted()
    {
        File.WriteAllText(csv, File.ReadAllText(csv).Replace("Checked by QA", "Checked by me"));
        Assert.Equal(DataCheckerStatus.FileCSVCorrupted, new DataChecker().CheckConsistency(pdf, csv));
    }

    [Fact]
    public void FilesOfDifferentNamesDoNotBelongTogether()
    {
        string other = Path.Combine(dir, "9999.csv");
        File.Copy(csv, other);
        Assert.Equal(DataCheckerStatus.FileNameDifferent, new DataChecker().CheckConsistency(pdf, other));
    }

    [Fact]
    public void MissingFileIsReported()
    {
        File.Delete(pdf);
        Assert.Equal(DataCheckerStatus.FileNotFound, new DataChecker().CheckConsistency(pdf, csv));
    }

    [Fact]
    public void EmptyCsvIsAFormatError()
    {
        File.WriteAllText(csv, string.Empty);
        Assert.Equal(DataCheckerStatus.FileFormatError, new DataChecker().CheckConsistency(pdf, csv));
    }
}
