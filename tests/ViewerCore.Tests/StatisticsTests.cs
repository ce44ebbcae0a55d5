using System;
using System.Collections.Generic;
using System.Linq;
using FENRETOR.Libero.DataConverter;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.Model;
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

        [Fact]
        public void ExcursionOpenAtTheEndCountsItsLastValueBeyondEachThreshold()
        {
            using (Viewer v = new Viewer())
            {
                Viewer.AddRecording(v.Model, 1);
                DateTime begin = new DateTime(2026, 1, 1);
                // Zones set by the user: the last two values (3, then 5) go from beyond 2.5 to beyond 4.
                IAlarmHandlingSensorUserSpecified temperature = v.Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Zones);
                temperature.MergeToInitiatedAlarmHandlingSensorZoneList(new List<IAlarmHandlingSensorZoneUserSpecified>
                {
                    new AlarmHandlingSensorZoneUserSpecified(ZoneNumber.ZoneZero, ZoneEnabledEnum.Enabled, 4, TimeSpan.Zero, true, 0, ZoneModeEnum.Cumulative),
                    new AlarmHandlingSensorZoneUserSpecified(ZoneNumber.ZoneOne, ZoneEnabledEnum.Enabled, 3.5, TimeSpan.Zero, true, 0, ZoneModeEnum.Cumulative),
                    new AlarmHandlingSensorZoneUserSpecified(ZoneNumber.ZoneTwo, ZoneEnabledEnum.Enabled, 2.5, TimeSpan.Zero, true, 0, ZoneModeEnum.Cumulative),
                    new AlarmHandlingSensorZoneUserSpecified(ZoneNumber.ZoneThree, ZoneEnabledEnum.Enabled, 1.5, TimeSpan.Zero, true, 0, ZoneModeEnum.Cumulative),
                    new AlarmHandlingSensorZoneUserSpecified(ZoneNumber.ZoneFive, ZoneEnabledEnum.Enabled, 0, TimeSpan.Zero, true, 0, ZoneModeEnum.Cumulative),
                });
                v.Controller.SetThresholdMode(ThresholdModeEnum.UserSpecified);
                v.Controller.SetThresholdSettingsTemperature(temperature);

                IDataReportStatistics statistics = v.Model.GetDataReportStatisticsNewInstance(begin, begin.AddHours(9),
                    new Dictionary<int, List<uint>> { { 1, new List<uint> { 1 } } });

                IDataReportStatisticSensor sensor = statistics.StatisticSensors.Single(s => s.SensorID == 1);
                Assert.Equal(TimeSpan.FromHours(1), sensor.LastSegmentZ0TimeExcursion);
                Assert.Equal(TimeSpan.FromHours(1), sensor.LastSegmentZ1TimeExcursion);
                Assert.Equal(TimeSpan.FromHours(2), sensor.LastSegmentZ2TimeExcursion);
                Assert.Equal(TimeSpan.FromHours(2), sensor.LastSegmentZ3TimeExcursion);
            }
        }

        [Fact]
        public void JoinedAssessmentWithoutTemperatureAlarmHandlingChecksTheZones()
        {
            using (Viewer v = new Viewer(ErrorKind.Professional))
            {
                Viewer.AddRecording(v.Model, 1);
                DataPDF master = Viewer.AddRecording(v.Model, 2, startHour: 12);
                // The master recording's alarm section holds no temperature sensor.
                master.AlarmHandling.AlarmHandlingSensorList.RemoveAll(s => s.ID == 1);
                v.Controller.SetCurrentReport(ReportType.Assessment);
                v.Controller.ChangeMultiGraphSetting(MultiGraphSettingEnum.JoinNow);
                // The gap between the recordings gets a manual entry with a temperature.
                v.Model.DataManualEntryListJoin[Assert.Single(v.Model.MultiGraphManualEntryList)].SetEntryValue(1, 5);

                IDataReportStatistics statistics = v.Model.GetDataReportStatisticsNewInstance(new DateTime(2026, 1, 1), new DateTime(2026, 1, 1, 21, 0, 0),
                    new Dictionary<int, List<uint>> { { 1, new List<uint> { 1 } }, { 2, new List<uint> { 1 } } });

                Assert.Equal(2, statistics.StatisticSensors.Count);
                Assert.True(statistics.OverallStatus);
            }
        }

        [Fact]
        public void JoinedMKTOfSensorsWithDifferentActivationEnergiesStaysNotAvailableWithAManualEntry()
        {
            using (Viewer v = new Viewer())
            using (Dialogs dialogs = new Dialogs())
            {
                Viewer.AddRecording(v.Model, 1);
                DataPDF second = Viewer.AddRecording(v.Model, 2, startHour: 12);
                // The second logger reports an activation energy of its own.
                Viewer.Set(second.Configuration, "mktActivationEnergy", (uint?)(ApplicationSettingsProfile.Instance.MKTActivationEnergy + 10));
                v.Controller.ChangeMultiGraphSetting(MultiGraphSettingEnum.JoinNow);
                // The gap between the recordings gets a manual entry with a temperature.
                v.Model.DataManualEntryListJoin[Assert.Single(v.Model.MultiGraphManualEntryList)].SetEntryValue(1, 5);

                IDataReportStatistics statistics = v.Model.GetDataReportStatisticsNewInstance(new DateTime(2026, 1, 1), new DateTime(2026, 1, 1, 21, 0, 0),
                    new Dictionary<int, List<uint>> { { 1, new List<uint> { 1 } }, { 2, new List<uint> { 1 } } });

                Assert.True(statistics.JoinOverallMKTNotAvailable);
                Assert.Null(statistics.JoinOverallMKT);
            }
        }

        [Fact]
        public void JoinedHumidityExcursionContinuesOnlyFromAFileEndingInIt()
        {
            using (Viewer v = new Viewer(ErrorKind.Professional))
            {
                // Each file starts with one hour and ends with two hours above 60 %.
                float[] humidity = { 70, 50, 50, 50, 50, 50, 50, 50, 70, 70 };
                for (int id = 1; id <= 3; id++)
                    SetHumidity(Viewer.AddRecording(v.Model, id, startHour: 10 * (id - 1)), humidity);
                IAlarmHandlingSensorUserSpecified limits = v.Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.MinMax);
                limits.MergeToInitiatedAlarmHandlingSensorZoneList(new List<IAlarmHandlingSensorZoneUserSpecified>
                {
                    new AlarmHandlingSensorZoneUserSpecified(ZoneNumber.ZoneThree, ZoneEnabledEnum.Enabled, 60, TimeSpan.FromHours(4), true, 0, ZoneModeEnum.Single),
                    new AlarmHandlingSensorZoneUserSpecified(ZoneNumber.ZoneFive, ZoneEnabledEnum.Enabled, 40, TimeSpan.FromDays(1), true, 0, ZoneModeEnum.Single),
                });
                v.Controller.SetThresholdMode(ThresholdModeEnum.UserSpecified);
                v.Controller.SetThresholdSettingsHumidity(limits);
                v.Controller.SetCurrentReport(ReportType.Assessment);
                v.Controller.ChangeMultiGraphSetting(MultiGraphSettingEnum.JoinNow);

                IDataReportStatistics statistics = v.Model.GetDataReportStatisticsNewInstance(new DateTime(2026, 1, 1), new DateTime(2026, 1, 2, 6, 0, 0),
                    new Dictionary<int, List<uint>> { { 1, new List<uint> { 2 } }, { 2, new List<uint> { 2 } }, { 3, new List<uint> { 2 } } });

                // The longest excursion is the two hours at the end of one file and the hour at the
                // start of the next, shorter than the four hours allowed.
                Assert.True(statistics.JoinTimeGreaterMaxRelHumidityStatus);
            }
        }

        [Fact]
        public void JoinedAssessmentCountsTheManualEntryOfAFileOnce()
        {
            using (Viewer v = new Viewer(ErrorKind.Professional))
            {
                Viewer.AddRecording(v.Model, 1);
                Viewer.AddRecording(v.Model, 2, startHour: 12);
                v.Controller.SetCurrentReport(ReportType.Assessment);
                v.Controller.ChangeMultiGraphSetting(MultiGraphSettingEnum.JoinNow);
                // The two hours between the recordings are entered above the upper threshold 8.
                v.Model.DataManualEntryListJoin[Assert.Single(v.Model.MultiGraphManualEntryList)].SetEntryValue(1, 9);

                IDataReportStatistics statistics = v.Model.GetDataReportStatisticsNewInstance(new DateTime(2026, 1, 1), new DateTime(2026, 1, 1, 21, 0, 0),
                    new Dictionary<int, List<uint>> { { 1, new List<uint> { 1, 2 } }, { 2, new List<uint> { 1, 2 } } });

                // Two hours above in each recording and the two hours of the manual entry, once.
                Assert.Equal(TimeSpan.FromHours(6), statistics.Z3Time);
            }
        }

        [Fact]
        public void JoinedHumidityCountsAManualEntryWhileTheTemperatureAlarmIsOff()
        {
            using (Viewer v = new Viewer(ErrorKind.Professional))
            {
                Viewer.AddRecording(v.Model, 1);
                Viewer.AddRecording(v.Model, 2, startHour: 12);
                IAlarmHandlingSensorUserSpecified limits = v.Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.MinMax);
                limits.MergeToInitiatedAlarmHandlingSensorZoneList(new List<IAlarmHandlingSensorZoneUserSpecified>
                {
                    new AlarmHandlingSensorZoneUserSpecified(ZoneNumber.ZoneThree, ZoneEnabledEnum.Enabled, 60, TimeSpan.FromHours(1), true, 0, ZoneModeEnum.Cumulative),
                    new AlarmHandlingSensorZoneUserSpecified(ZoneNumber.ZoneFive, ZoneEnabledEnum.Enabled, 40, TimeSpan.FromHours(1), true, 0, ZoneModeEnum.Cumulative),
                });
                v.Controller.SetThresholdMode(ThresholdModeEnum.UserSpecified);
                v.Controller.SetThresholdSettingsTemperature(v.Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Off));
                v.Controller.SetThresholdSettingsHumidity(limits);
                v.Controller.SetCurrentReport(ReportType.Assessment);
                v.Controller.ChangeMultiGraphSetting(MultiGraphSettingEnum.JoinNow);
                // The recordings stay below 60 %; the two hours between them are entered above.
                v.Model.DataManualEntryListJoin[Assert.Single(v.Model.MultiGraphManualEntryList)].SetEntryValue(2, 70);

                IDataReportStatistics statistics = v.Model.GetDataReportStatisticsNewInstance(new DateTime(2026, 1, 1), new DateTime(2026, 1, 1, 21, 0, 0),
                    new Dictionary<int, List<uint>> { { 1, new List<uint> { 2 } }, { 2, new List<uint> { 2 } } });

                // The two hours above exceed the one hour allowed.
                Assert.False(statistics.JoinTimeGreaterMaxRelHumidityStatus);
            }
        }

        private static void SetHumidity(DataPDF pdf, float[] values)
        {
            List<MeasurementValue> points = pdf.Values.GetSensorByID(2).DataPointListUTC;
            for (int i = 0; i < points.Count; i++)
            {
                MeasurementValue point = points[i];
                point.Value = values[i];
                points[i] = point;
            }
        }
    }
}
