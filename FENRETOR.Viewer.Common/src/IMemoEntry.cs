/*
 * A memo's text, user, time stamp and ID; only ViewName can be reassigned.
 */
namespace FENRETOR.Viewer.Common
{
    public interface IMemoEntry
    {
        uint ID { get; }
        string ViewName { get; set; }
        string TimeStamp { get; }
        string User { get; }
        string Text { get; }
    }
}
