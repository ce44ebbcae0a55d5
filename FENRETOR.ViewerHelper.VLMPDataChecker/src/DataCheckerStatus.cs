namespace FENRETOR.ViewerHelper.VLMPDataChecker
{
    public enum DataCheckerStatus
    {
        NotChecked,
        OK,
        FileNotFound,
        FilePathToLongError,
        FileError,
        FileNameDifferent,
        FilePDFCorrupted,
        FileCSVCorrupted,
        FileFormatError
    }
}
