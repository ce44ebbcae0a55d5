/*
 * Read-only report description data: a profile checksum and ID, a title, arrays of info lines,
 * info fields and hidden lines, a file name and a report number.
 */
namespace FENRETOR.Viewer.Common
{
    public interface IDescription 
    {
        #region profile
        string ProfileChecksum { get; }
        string ProfileID { get; }
        #endregion profile

        #region description
        string ReportTitle { get; }
        string[] InfoLines { get; }
        string[] InfoFields { get; }
        string[] HiddenLines { get; }
        string FileName { get; }
        int ReportNumber { get; }
        #endregion description
    }
}
