/*
 * One calibration point of a sensor, holding rated and observed values with an allowed tolerance.
 */
namespace FENRETOR.Viewer.Common
{
    public interface ICalibrationPoint
    {
        uint ID { get; }
        double RatedValue { get; }
        double ObservedValue { get; }
        double AllowedTolerance { get; }
    }
}
