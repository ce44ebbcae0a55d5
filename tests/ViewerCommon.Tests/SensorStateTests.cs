using System.Globalization;
using System.Threading;
using FENRETOR.Libero.DataConverter;
using FENRETOR.Viewer.Common;
using Xunit;

// How a measured value is shown in the value table and the report: the value, or the sensor's state.
public class SensorStateTests
{
    [Theory]
    [InlineData(ValueStatus.OK, true, "21.3")]
    [InlineData(ValueStatus.NC, false, "n.c.")]
    [InlineData(ValueStatus.SE, false, "s.e.")]
    public void ValueOrSensorState(ValueStatus state, bool isValue, string text)
    {
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        MeasurementValue value = new MeasurementValue { Value = 21.34f, State = state };

        string shown;
        Assert.Equal(isValue, StaticHelperMethods.GetValueOrSensorState(value, out shown));
        Assert.Equal(text, shown);
    }
}
