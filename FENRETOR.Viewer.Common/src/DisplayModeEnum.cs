/*
 * Lists the display mode values that IConfiguration.DisplayMode can hold.
 */
namespace FENRETOR.Viewer.Common
{
    public enum DisplayModeEnum
    {
        ShowValue,
        DontShowValue,
        DontShowValueInArrived,
        Unknown
    }
}
