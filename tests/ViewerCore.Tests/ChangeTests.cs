using System;
using System.Collections.Generic;
using System.Drawing;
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
        public void JoinEndPastTheLastValueWestOfUtcKeepsEveryValue()
        {
            using (Viewer v = new Viewer())
            {
                IDataPDF pdf = Viewer.AddRecording(v.Model, 1);
                v.Controller.SetTimeZoneManual(true);
                v.Controller.SetTimeZone(TimeZoneEnum.Minus5);
                // The last value, 09:00 UTC, shows as 04:00; the user moves the join end to 06:00.
                DateTime lastShown = new DateTime(2026, 1, 1, 4, 0, 0);

                v.Controller.SetJoinEndTime(1, lastShown.AddHours(2));

                Assert.True(pdf.JoinEndTime >= lastShown, "join end " + pdf.JoinEndTime.ToString("s"));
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

        [Fact]
        public void ViewsAreSavedRenamedAndDeleted()
        {
            using (Viewer v = new Viewer())
            {
                DateTime start = new DateTime(2026, 1, 1);
                Assert.Equal(SaveZoomResult.Ok, v.Controller.SaveCurrentZoom("Week 1", start, start.AddDays(7), 0, 30, 0, 100, false));
                Assert.Equal(SaveZoomResult.NameInUse, v.Controller.SaveCurrentZoom("week 1", start, start.AddDays(2), 0, 30, 0, 100, false));
                Assert.Equal(RenameViewResult.Ok, v.Controller.RenameView("Week 1", "Arrival"));
                Assert.Equal(new[] { "Arrival" }, v.Model.ZoomDictionary.Keys);

                v.Controller.DeleteZoom("Arrival");

                Assert.Empty(v.Model.ZoomDictionary);
                Assert.Equal(new[] { DataProjectEventArgs.DataProjectChangeType.ZoomSaved, DataProjectEventArgs.DataProjectChangeType.ZoomRenamed, DataProjectEventArgs.DataProjectChangeType.ZoomRemoved },
                    v.Changes.Where(c => c == DataProjectEventArgs.DataProjectChangeType.ZoomSaved || c == DataProjectEventArgs.DataProjectChangeType.ZoomRenamed || c == DataProjectEventArgs.DataProjectChangeType.ZoomRemoved).ToArray());
            }
        }

        [Fact]
        public void ChartColourOfASensorIsSet()
        {
            using (Viewer v = new Viewer())
            {
                Viewer.AddRecording(v.Model, 1);

                v.Controller.SetChartColor(1, 2, Color.Teal);

                Assert.Equal(Color.Teal, ((IModel)v.Model).DataPDFDictionary[1].GetChartColor(2));
                Assert.Contains(DataProjectEventArgs.DataProjectChangeType.ChartColor, v.Changes);
            }
        }

        [Fact]
        public void FilesAreRemovedBehindTheProgressDialog()
        {
            using (Viewer v = new Viewer(ErrorKind.Professional))
            using (Dialogs dialogs = new Dialogs())
            {
                Viewer.AddRecording(v.Model, 1);
                Viewer.AddRecording(v.Model, 2);

                Dictionary<int, RemoveFileResult> removed = v.Controller.RemovePDF(new List<int> { 2, 1 });

                Assert.Equal(new[] { 1, 2 }, removed.Keys.OrderBy(k => k));
                Assert.Empty(((IModel)v.Model).DataPDFDictionary);
                Assert.Contains(DataProjectEventArgs.DataProjectChangeType.RemoveFile, v.Changes);
                Assert.Empty(dialogs.Seen);
            }
        }
    }
}
