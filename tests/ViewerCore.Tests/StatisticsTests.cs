using System;
using System.Collections.Generic;
using System.Linq;
using FENRETOR.Viewer.Common;
using Xunit;

namespace ViewerCore.Tests
{
    public class StatisticsTests
    {
        [Fact]
        public void StatisticsOfARecordingCoverAverageExtremesAndZones()
        {
            using (Viewer v = new Viewer())
            {
                Viewer.AddRecording(v.Model, 1);
                DateTime begin = new DateTime(2026, 1, 1);

                IDataReportStatistics statistics = v.Model.GetDataReportStatisticsNewInstance(begin, begin.AddHours(9),
                    new Dictionary<int, List<uint>> { { 1, new List<uint> { 1, 2 } } });

                IDataReportStatisticSensor temperature = statistics.StatisticSensors.Single(s => s.SensorID == 1);
                Assert.Equal(Viewer.Temperatures.Average(), temperature.AverageValue, 3);
                Assert.Equal(1, temperature.MinValue);
                Assert.Equal(10, temperature.MaxValue);
                Assert.Equal(begin.AddHours(4), temperature.MaxValueDateTime);
                Assert.Equal(8, temperature.Z3Threshold);
                Assert.Equal(TimeSpan.FromHours(2), temperature.Z3Time);
                Assert.Equal(TimeSpan.FromHours(1), temperature.Z5Time);
                Assert.False(temperature.Z3Status);
                Assert.Equal(54.5, statistics.StatisticSensors.Single(s => s.SensorID == 2).AverageValue, 3);
            }
        }
    }
}
