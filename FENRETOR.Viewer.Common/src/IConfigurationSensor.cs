/*
 * Per-sensor configuration: the measured property, a zoom mode, and optional upper and lower zoom
 * limits.
 */
namespace FENRETOR.Viewer.Common
{
    public interface IConfigurationSensor
    {
        uint ID { get; }
        PropertyEnum Property { get; }
        ZoomModeEnum ZoomMode { get; }
        double? ZoomUpperLimit { get; }
        double? ZoomLowerLimit { get; }
    }
}
