/*
 * Lists the health states that IDataManualEntryJoin.GetEntryState returns for one sensor entry.
 */
namespace FENRETOR.Viewer.Common
{
    public enum HealtyEnum
    {
        Ok,
        DeviceError,
        SEValues,
        AllDataNC,
        Unknown
    }
}
