/*
 * Read-only report title, file name and text arrays under the Lm prefix, plus a HasLmData flag.
 */
namespace FENRETOR.Viewer.Common
{
    public interface ILiberoManagerData
    {
        string LmReportTitle { get; }
        string LmFileName { get; }
        string[] LmInfoFields { get; }
        string[] LmInfoLines { get; }
        string[] LmHiddenInfo { get; }
        string[] LmLines { get; }
        bool HasLmData { get; }
    }
}
