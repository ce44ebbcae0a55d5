/*
 * One manually entered sensor value: statement, chart color and value can be set; ID, state,
 * entering user and entry date are read-only.
 */
using System.Drawing;
namespace FENRETOR.Viewer.Common
{
    public interface IManualDataSensor
    {
        uint SensorID { get; }
        string Statement { get; set; }
        Color ChartColor { get; set; }
        double Value { get; set; }
        HealtyEnum State { get; }
        string EnteredUser { get; }
        string EnteredDate { get; }
    }
}
