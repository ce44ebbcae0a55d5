using System;
using System.Linq;
using FENRETOR.Viewer.Common;
using Xunit;

namespace ViewerCore.Tests
{
    public class ChangeTests
    {
        [Fact]
        public void ThresholdsSetThroughTheControllerChangeTheModel()
        {
            using (Viewer v = new Viewer())
            {
                IAlarmHandlingSensorUserSpecified temperature = v.Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.MinMax);

                v.Controller.SetThresholdMode(ThresholdModeEnum.Manual);
                v.Controller.SetThresholdSettingsTemperature(temperature);

                Assert.Equal(ThresholdModeEnum.Manual, v.Model.ThresholdMode);
                Assert.Same(temperature, v.Model.UserSpecifiedTempThreshold);
                Assert.Equal(2, v.Changes.Count(c => c == DataProjectEventArgs.DataProjectChangeType.AlarmAndThresholdSetting));
            }
        }

        [Fact]
        public void TimeZoneSetThroughTheControllerChangesTheModel()
        {
            using (Viewer v = new Viewer())
            {
                v.Controller.SetTimeZoneManual(true);
                v.Controller.SetTimeZone(TimeZoneEnum.Minus3_30);

                Assert.Equal(TimeZoneEnum.Minus3_30, v.Model.TimeZone);
                Assert.Equal(TimeSpan.FromMinutes(-210), v.Model.TimeZoneOffset);
                Assert.Contains(DataProjectEventArgs.DataProjectChangeType.TimeZone, v.Changes);
            }
        }

        [Fact]
        public void MemoBelongsToTheCurrentView()
        {
            using (Viewer v = new Viewer())
            {
                DateTime start = new DateTime(2026, 1, 1);
                Assert.Equal(SaveZoomResult.Ok, v.Controller.SaveCurrentZoom("Week 1", start, start.AddDays(7), 0, 30, 0, 100, false));
                v.Controller.SetCurrentZoomName("Week 1");

                v.Controller.AddMemoEntryForCurrentView("door opened");

                IMemoEntry memo = v.Model.AllViewMemoEntries.Single();
                Assert.Equal("door opened", memo.Text);
                Assert.Equal("Week 1", memo.ViewName);
                Assert.Contains(DataProjectEventArgs.DataProjectChangeType.ViewMemoChanged, v.Changes);

                v.Controller.RemoveMemoEntry(memo.ID);
                Assert.Empty(v.Model.AllViewMemoEntries);
            }
        }

        [Fact]
        public void MarkersAreAddedCommentedAndRemoved()
        {
            using (Viewer v = new Viewer())
            {
                Assert.True(v.Controller.AddMarker(new DateTime(2026, 1, 2, 12, 0, 0), null, null, null, null));
                IDataMarker marker = v.Model.GetDataMarkerList().Single(m => !m.Empty);
                v.Controller.SetMarkerComment(marker.Label, "checked");

                Assert.Equal("checked", v.Model.GetDataMarkerList().Single(m => !m.Empty).Comment);
                Assert.Contains(DataProjectEventArgs.DataProjectChangeType.MarkerChanged, v.Changes);

                v.Controller.RemoveMarker(marker.Label);
                Assert.DoesNotContain(v.Model.GetDataMarkerList(), m => !m.Empty);
            }
        }
    }
}
