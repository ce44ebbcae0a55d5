/*
 * Read-only logger device data: family and type as both text and code, a numeric ID, remaining
 * battery as a TimeSpan, log and transit state, firmware strings, factory initialization time and
 * a nullable HealtyEnum.
 */
using System;

namespace FENRETOR.Viewer.Common
{
    public interface IDevice
    {
        string LoggerFamily { get; }
        uint LoggerFamilyCode { get; }
        string LoggerType { get; }
        uint LoggerTypeCode { get; }
        ulong LoggerID { get; }
        TimeSpan RemainingBattery { get; }
        LogStateEnum LogState { get; }
        TransitStateEnum CurrentTransitState { get; }
        string FirmwareVersionMain { get; }
        string FirmwareVersionSub { get; }
        DateTime FactoryInitialization { get; }
        HealtyEnum? Healthy { get; }
    }
}
