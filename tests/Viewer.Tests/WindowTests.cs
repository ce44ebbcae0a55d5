using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Chart;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.View;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Viewer.Tests
{
    /// <summary>
    /// The jobs of the Viewer's main window, through FormApplication and the controller as Main
    /// joins them.
    /// </summary>
    public class WindowTests
    {
        [Fact]
        public void WindowOpensWithRibbonChartAndSixLowerTabs()
        {
            using (Window w = new Window())
            {
                UltraToolbarsManager manager = (UltraToolbarsManager)Window.Get(w.Form, "toolbarsManager");
                UltraTabControl lower = (UltraTabControl)Window.Get(w.Form, "contentTabs");

                Assert.Equal(3, manager.Ribbon.NonInheritedRibbonTabs.Count);
                Assert.Equal(6, lower.Tabs.Count);
                Assert.NotNull(Window.Get(Window.Get(w.Form, "chartView"), "Chart"));
            }
        }

        [Fact]
        public void AddedRecordingsShowOnFilesTabChartAndTable()
        {
            using (Window w = new Window())
            using (new Dialogs())
            {
                UltraTabControl lower = (UltraTabControl)Window.Get(w.Form, "contentTabs");
                UltraGrid files = (UltraGrid)Window.Get(Window.Get(w.Form, "filesView"), "viewGrid");

                w.AddRecording(1);
                lower.Tabs[1].Selected = true;
                Application.DoEvents();
                UltraDataSource table = (UltraDataSource)Window.Get(Window.Get(w.Form, "tableView"), "theTableDataSource");
                Assert.Equal(Window.Temperatures.Length, table.Rows.Count);
                lower.Tabs[0].Selected = true;

                w.AddRecording(2);

                // Two sensors per recording.
                Assert.Equal(4, files.Rows.Count);
                C1Chart chart = (C1Chart)Window.Get(Window.Get(Window.Get(w.Form, "chartView"), "Chart"), "chart");
                Assert.NotEmpty(chart.ChartGroups.Group0.ChartData.SeriesList.Cast<ChartDataSeries>());
                Assert.NotEmpty(chart.ChartGroups.Group1.ChartData.SeriesList.Cast<ChartDataSeries>());
            }
        }

        [Fact]
        public void ReportTreeShowsThePageOfTheNodeSelectedByClickAndDownKey()
        {
            using (Window w = new Window())
            using (new Dialogs())
            {
                ((UltraTabControl)Window.Get(w.Form, "contentTabs")).Tabs[2].Selected = true;
                Application.DoEvents();
                object reportMain = Window.Get(w.Form, "reportMain");
                UltraTree tree = (UltraTree)Window.Get(reportMain, "ultraTree");
                SplitterPanel pages = ((SplitContainer)Window.Get(reportMain, "splitContainerViewContent")).Panel2;
                Rectangle[] texts = tree.Nodes.Cast<UltraTreeNode>().Select(n => tree.UIElement.GetDescendant(typeof(NodeTextUIElement), n).Rect).ToArray();
                Assert.Equal(3, texts.Length);
                Assert.True(tree.Visible && texts[0].Bottom <= texts[1].Top && texts[1].Bottom <= texts[2].Top);
                Assert.Same(tree.Nodes[0].Tag, pages.Controls[0]);

                Window.Call(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, texts[1].X + 3, texts[1].Y + texts[1].Height / 2, 0));
                Window.Call(tree, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, texts[1].X + 3, texts[1].Y + texts[1].Height / 2, 0));
                Application.DoEvents();
                Assert.Same(tree.Nodes[1], tree.ActiveNode);
                Assert.Same(tree.Nodes[1].Tag, pages.Controls.Cast<Control>().Single());

                Window.Call(tree, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Application.DoEvents();
                Assert.Same(tree.Nodes[2], tree.ActiveNode);
                Assert.Same(tree.Nodes[2].Tag, pages.Controls.Cast<Control>().Single());
            }
        }

        [Fact]
        public void DataTableAsksOnlyForTheCellsItShowsAndOnlyOnce()
        {
            using (Window w = new Window())
            using (new Dialogs())
            {
                w.AddRecording(1);
                // A window low enough that the table shows fewer rows than the recording has.
                w.Form.Height = 500;
                object table = Window.Get(w.Form, "tableView");
                int requests = 0;

                // Showing the tab rebuilds the table; it is drawn from the message loop.
                ((UltraTabControl)Window.Get(w.Form, "contentTabs")).Tabs[1].Selected = true;
                ((UltraDataSource)Window.Get(table, "theTableDataSource")).CellDataRequested += (s, e) => requests++;
                Application.DoEvents();

                UltraGrid grid = (UltraGrid)Window.Get(table, "theTableUltraWinGrid");
                UltraGridUIElement element = grid.DisplayLayout.UIElement;
                element.VerifyChildElements();
                int shown = element.ChildElements.OfType<RowUIElement>().Count();
                Assert.InRange(shown, 1, Window.Temperatures.Length - 1);
                Assert.Equal(shown * grid.DisplayLayout.Bands[0].Columns.Count, requests);
                grid.Refresh();
                Application.DoEvents();
                Assert.Equal(shown * grid.DisplayLayout.Bands[0].Columns.Count, requests);
            }
        }

        [Fact]
        public void DroppedFolderHandsItsPdfFilesToTheModel()
        {
            using (Window w = new Window())
            using (Dialogs dialogs = new Dialogs())
            {
                File.WriteAllText(w.File("coldroom.pdf"), "%PDF-1.4");
                File.WriteAllText(w.File("notes.txt"), "not a data file");

                Window.Call(w.Form, "AddDroppedFiles", (object)new[] { w.Folder });

                // The model reads the PDF file (the logger's data is refused: this is no logger file).
                Assert.Contains(dialogs.Seen, s => s.Contains(string.Format(ResourceApplication.ErrorReadPDFFileNameParamFilename, w.File("coldroom.pdf"))));
                Assert.DoesNotContain(dialogs.Seen, s => s.Contains("notes.txt"));
            }
        }

        /// <summary>
        /// A Viewer started while this one runs hands its files over and ends; this window opens
        /// them (they are no logger files, so each one's read error shows).
        /// </summary>
        [Fact]
        public void SecondViewerHandsItsFilesToTheFirst()
        {
            using (Window w = new Window())
            using (Dialogs dialogs = new Dialogs())
            {
                // What Main does in the first instance.
                Type program = typeof(FormApplication).Assembly.GetType("FENRETOR.Viewer.View.Program");
                Assert.True((bool)program.GetMethod("PublishRemoteObject", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
                try
                {
                    string[] files = { w.File("coldroom1.pdf"), w.File("coldroom2.pdf") };
                    foreach (string file in files)
                        File.WriteAllText(file, "%PDF-1.4");

                    using (Process second = Process.Start(new ProcessStartInfo("mono", "\"" + program.Assembly.Location + "\" \"" + string.Join("\" \"", files) + "\"") { UseShellExecute = false }))
                    {
                        bool ended = second.WaitForExit(30000);
                        if (!ended)
                            second.Kill();
                        Assert.True(ended && second.ExitCode == 0);
                    }

                    Func<string, string> error = file => string.Format(ResourceApplication.ErrorReadPDFFileNameParamFilename, file);
                    for (DateTime end = DateTime.Now.AddSeconds(20); DateTime.Now < end && !files.All(f => dialogs.Seen.Any(s => s.Contains(error(f)))); Thread.Sleep(50))
                        Application.DoEvents();
                    foreach (string file in files)
                        Assert.Contains(dialogs.Seen, s => s.Contains(error(file)));
                }
                finally
                {
                    foreach (IChannel channel in ChannelServices.RegisteredChannels)
                        ChannelServices.UnregisterChannel(channel);
                }
            }
        }

        [Fact]
        public void ViewIsSavedRenamedAndDeletedInTheViewTabs()
        {
            using (Window w = new Window())
            using (Dialogs dialogs = new Dialogs())
            {
                w.AddRecording(1);
                UltraTabStripControl views = (UltraTabStripControl)Window.Get(w.Form, "tabStrip");

                dialogs.Handle = Dialogs.Enter("Week 1");
                w.Click("ButtonToolChartZoomSave");
                Assert.Contains("Week 1", w.Model.ZoomDictionary.Keys);
                Assert.Contains(views.Tabs.Cast<UltraTab>(), t => t.Text == "Week 1");

                w.Controller.OpenZoom("Week 1");
                dialogs.Handle = Dialogs.Enter("Cold days");
                w.Click("ButtonToolChartZoomRename");
                Assert.Equal(new[] { "Cold days" }, w.Model.ZoomDictionary.Keys);
                Assert.Contains(views.Tabs.Cast<UltraTab>(), t => t.Text == "Cold days");

                dialogs.Handle = f => Dialogs.Press(f, "OK");
                w.Click("ButtonToolChartZoomDelete");
                Assert.Empty(w.Model.ZoomDictionary);
                Assert.DoesNotContain(views.Tabs.Cast<UltraTab>(), t => t.Text == "Cold days" || t.Text == "Week 1");
            }
        }

        [Fact]
        public void ViewWithoutNameIsRefused()
        {
            using (Window w = new Window())
            using (Dialogs dialogs = new Dialogs())
            {
                w.AddRecording(1);
                dialogs.Handle = Dialogs.Enter("   ");

                w.Click("ButtonToolChartZoomSave");

                Assert.Contains(dialogs.Seen, s => s.Contains(string.Format(ResourceMenu.DialogSaveRenameMaxChar, ApplicationGlobals.MaxCharViewName)));
                Assert.Empty(w.Model.ZoomDictionary);
            }
        }

        [Fact]
        public void AlarmLimitToolsShowAndHideTheAlarmZones()
        {
            using (Window w = new Window())
            using (new Dialogs())
            {
                w.AddRecording(1);
                C1Chart chart = (C1Chart)Window.Get(Window.Get(Window.Get(w.Form, "chartView"), "Chart"), "chart");

                w.Click(ResourceMenu.StateButtonToolAlarmLimitArea);
                Assert.Equal(ShowAlarmZonesEnum.Fill, ApplicationSettingsProfile.Instance.ShowAlarmZones);
                Assert.NotEmpty(chart.ChartArea.PlotArea.AlarmZones.Cast<AlarmZone>());

                w.Click(ResourceMenu.StateButtonToolAlarmLimitsHide);
                Assert.Equal(ShowAlarmZonesEnum.None, ApplicationSettingsProfile.Instance.ShowAlarmZones);
                Assert.Empty(chart.ChartArea.PlotArea.AlarmZones.Cast<AlarmZone>());
            }
        }

        [Fact]
        public void ThresholdsSetInTheDialogShowAsAlarmZones()
        {
            using (Window w = new Window())
            using (Dialogs dialogs = new Dialogs())
            {
                w.AddRecording(1);
                w.Click(ResourceMenu.StateButtonToolAlarmLimitArea);
                bool entered = false;
                dialogs.Handle = form =>
                {
                    if (form.GetType().Name != "DialogThresholdRange" || entered)
                        return false;
                    entered = true;
                    ((RadioButton)Window.Find(form, "radioButtonThresholdsManual")).Checked = true;
                    // The recording's alarm is multi-level: zone 3 is the upper, zone 5 the lower threshold.
                    Window.Find(form, "textBoxZone3Threshold").Text = "8.5";
                    Window.Find(form, "textBoxZone5Threshold").Text = "1.5";
                    Dialogs.Press((Button)Window.Find(form, "buttonOK"));
                    return true;
                };

                w.Click("ButtonToolSetThreshold");

                C1Chart chart = (C1Chart)Window.Get(Window.Get(Window.Get(w.Form, "chartView"), "Chart"), "chart");
                Assert.True(ThresholdModeEnum.Manual == w.Model.ThresholdMode, string.Join(";", dialogs.Seen));
                Assert.Equal(8.5, ((IModel)w.Model).GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Temperature).GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).Threshold);
                Assert.Contains(chart.ChartArea.PlotArea.AlarmZones.Cast<AlarmZone>(), z => z.LowerExtent == 8.5 || z.UpperExtent == 8.5);
                Assert.Contains(chart.ChartArea.PlotArea.AlarmZones.Cast<AlarmZone>(), z => z.LowerExtent == 1.5 || z.UpperExtent == 1.5);
            }
        }

        [Fact]
        public void MemoAndMarkerShowInTheirTabs()
        {
            using (Window w = new Window())
            using (Dialogs dialogs = new Dialogs())
            {
                w.AddRecording(1);
                dialogs.Handle = Dialogs.Enter("door opened");
                w.Click("ButtonToolChartAddMemo");
                UltraGrid memos = (UltraGrid)Window.Get(Window.Get(w.Form, "memoView"), "tableMemos");
                Assert.Equal("door opened", ((IModel)w.Model).AllViewMemoEntries.Single().Text);
                Assert.Equal(1, memos.Rows.Count);

                // One cursor, placed by a click in the middle of the chart.
                w.Click(ResourceMenu.StateButtonToolCursorsOne);
                object chartView = Window.Get(w.Form, "chartView");
                PictureBox picture = (PictureBox)Window.Get(chartView, "m_PictureBox");
                Window.Call(chartView, "OnPictureBoxMouseDown", picture, new MouseEventArgs(MouseButtons.Left, 1, picture.Width / 2, picture.Height / 2, 0));
                Assert.NotNull(Window.Get(chartView, "LeftCursorTime"));
                dialogs.Handle = null;
                w.Click("ButtonToolChartAddMarkerTimeBased");
                UltraGrid markers = (UltraGrid)Window.Get(Window.Get(w.Form, "markerPanel"), "dataGrid");
                Assert.Single(((IModel)w.Model).GetDataMarkerList(), m => !m.Empty);
                Assert.Equal(1, markers.Rows.Count);
            }
        }

        [Fact]
        public void ProjectSaveToolWritesTheProject()
        {
            using (Window w = new Window())
            using (Dialogs dialogs = new Dialogs())
            {
                w.AddRecording(1);
                string file = w.File("trip." + ApplicationGlobals.ViewerProjectFileEnding);
                // The project file stores the model's keys only.
                Window.RemovePaneSettingKeys(w.Model);
                // The path SaveProjectAs takes once its file dialog returns the name.
                Window.Call(w.Controller, "SaveProject", file);
                w.Controller.AddMemoEntryForCurrentView("door opened");
                Assert.True(w.Controller.IsProjectSettingChanged());

                w.Click("ButtonToolProjectSave");

                Assert.False(w.Controller.IsProjectSettingChanged());
                Assert.Contains("door opened", File.ReadAllText(file));
                Assert.DoesNotContain(dialogs.Seen, s => s.Contains(ResourceApplication.ErrorSaveProjectFile));
                Window.AddPaneSettingKeys(w.Model);
            }
        }

        [Fact]
        public void ClosingTheWindowAsksToSaveTheChangedProject()
        {
            using (Window w = new Window())
            using (Dialogs dialogs = new Dialogs(f => Dialogs.Press(f, "Cancel")))
            {
                w.AddRecording(1);
                // The project's hash is taken over the model's own keys.
                Window.RemovePaneSettingKeys(w.Model);

                w.Form.Close();

                Assert.Contains(dialogs.Seen, s => s.Contains(string.Format(ResourceApplication.QuestionWantSaveCurrentProjectBeforeCont, w.Model.ProjectName)));
                Assert.True(w.Form.Visible);
                Window.AddPaneSettingKeys(w.Model);
            }
        }

        /// <summary>
        /// The project, report template and assessment package file dialogs open; a name given in
        /// the Save as dialog is written.
        /// </summary>
        [Fact]
        public void FileDialogsOpenAndSaveAsWritesTheProject()
        {
            using (Window w = new Window())
            using (Dialogs dialogs = new Dialogs())
            {
                w.AddRecording(1);
                string file = w.File("trip." + ApplicationGlobals.ViewerProjectFileEnding);
                dialogs.Handle = form =>
                {
                    ComboBox name = form.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text == w.Model.ProjectName);
                    if (name == null)
                        return false;
                    name.Text = file;
                    return Dialogs.Press(form, "Save");
                };
                Window.RemovePaneSettingKeys(w.Model);
                w.Click("ButtonToolProjectSaveAs");
                Assert.Contains("coldroom1.pdf", File.ReadAllText(file));
                dialogs.Handle = null;
                dialogs.Seen.Clear();

                w.Click("ButtonToolProjectOpen");
                Window.AddPaneSettingKeys(w.Model);
                ((UltraTabControl)Window.Get(w.Form, "contentTabs")).Tabs[2].Selected = true;
                Application.DoEvents();
                object reportMain = Window.Get(w.Form, "reportMain");
                ((Button)Window.Get(reportMain, "buttonSaveTemplate")).PerformClick();
                ((Button)Window.Get(reportMain, "buttonLoadTemplate")).PerformClick();
                w.Controller.SaveAssessmentPackage();

                // Mono's file dialogs: open project, save template, load template, save package.
                string[] opened = dialogs.Seen.Where(s => s.StartsWith("DialogForm: ")).Select(s => s.Substring(12).Split('|')[0].Trim()).ToArray();
                Assert.Equal(new[] { "Open", "Save As", "Open", "Save As" }, opened);
            }
        }

        [Fact]
        public void LayoutToolsSetMultigraphCursorsAndYAxis()
        {
            using (Window w = new Window())
            using (new Dialogs())
            {
                w.AddRecording(1);
                w.AddRecording(2);
                object chartView = Window.Get(w.Form, "chartView");

                w.Click(ResourceMenu.StateButtonToolCursorsTwo);
                Assert.Equal(ShowCursorSettingEnum.Two, w.Model.ShowCursorSetting);

                w.Click(ResourceMenu.CheckBoxZoomYAxisRightString);
                Assert.Equal("Second", Window.Get(chartView, "ActiveSeries").ToString());

                w.Click(ResourceMenu.StateButtonToolMultiGraphJoin);
                Assert.Equal(MultiGraphSettingEnum.JoinNow, w.Model.MultiGraphSetting);

                w.Click(ResourceMenu.StateButtonToolMultiGraphRealtime);
                Assert.Equal(MultiGraphSettingEnum.Realtime, w.Model.MultiGraphSetting);
            }
        }

        [Fact]
        public void ChartModeToolsExcludeEachOther()
        {
            using (Window w = new Window())
            using (new Dialogs())
            {
                w.AddRecording(1);
                object chartView = Window.Get(w.Form, "chartView");
                UltraToolbarsManager manager = (UltraToolbarsManager)Window.Get(w.Form, "toolbarsManager");

                w.Click(ResourceMenu.ButtonToolZoomString);
                Assert.Equal("Zoom", Window.Get(chartView, "InteractionMode").ToString());

                w.Click("StateButtonToolChartZoomPan");
                Assert.Equal("Pan", Window.Get(chartView, "InteractionMode").ToString());
                Assert.False(((StateButtonTool)manager.Tools[ResourceMenu.ButtonToolZoomString]).Checked);

                // Changing the lower tab ends the chart mode.
                ((UltraTabControl)Window.Get(w.Form, "contentTabs")).Tabs[1].Selected = true;
                Application.DoEvents();
                Assert.Equal("None", Window.Get(chartView, "InteractionMode").ToString());
                Assert.False(((StateButtonTool)manager.Tools["StateButtonToolChartZoomPan"]).Checked);
            }
        }
    }
}
