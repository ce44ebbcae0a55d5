/*
 * Main window form that connects an injected model and controller to chart, table, report, file,
 * memo and marker views, plus a ribbon of tools. The constructor builds the controls, writes
 * startup feature flags, refreshes tool states, starts a background thread that polls a shared
 * queue of files to add, and then subscribes to controller, settings, chart and tab events.
 * Controller project-change events are moved onto the UI thread and dispatched by change type to
 * update tools, the title and the zoom tabs in the left tabstrip. Files arrive either by
 * drag-and-drop or through the polling thread, and both paths end in AddDroppedFiles on the UI
 * thread. On closing, unsaved project changes prompt for a save and the window geometry is stored
 * in the settings profile, which OnLoad restores.
 */
namespace FENRETOR.Viewer.View
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;
    using FENRETOR.Viewer.Common;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;

    /// <summary>
    /// Main window of application Libero Viewer.
    /// </summary>
    public partial class FormApplication : Form
    {
        /// <summary>
        /// Container with all components.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Delegate of method that opens dropped files.
        /// </summary>
        private FileDropCallback fileDropHandler;

        /// <summary>
        /// Split container between left tabstrip and right tabcontrol.
        /// </summary>
        private SplitContainer mainSplit;

        private bool newViewTabSelectedByCode;

        #region Child user controls

        #region - Tabs/tabpages in left tabstrip -

        /// <summary>
        /// Tabstrip control at left.
        /// </summary>
        private UltraTabStripControl tabStrip;

        private UltraTabSharedControlsPage sharedControlsPage;

        #endregion

        #region - Tabs/tabpages in right tabcontrol -

        /// <summary>
        /// Tabcontrol of main function tabpages.
        /// </summary>
        private UltraTabControl contentTabs;

        private UltraTabPageControl chartTabPage;

        private UltraTabPageControl tableTabPage;

        private UltraTabPageControl reportTabPage;

        private UltraTabPageControl filesTabPage;

        private UltraTabPageControl memoTabPage;

        private UltraTabPageControl markerTabPage;

        private UltraTab chartTab;

        private UltraTab tableTab;

        private UltraTab reportTab;

        private UltraTab filesTab;

        private UltraTab memoTab;

        private UltraTab markerTab;

        private UltraTab extraTab;

        #endregion

        private LegendTablePanel chartPanel;

        private ChartWorkspace chartView;

        private DataTableView tableView;

        /// <summary>
        /// User control for listing files.
        /// </summary>
        private ViewFiles filesView;

        private ViewReportMain reportMain;

        /// <summary>
        /// User control for Memo tab.
        /// </summary>
        private ViewMemo memoView;

        private MarkerView markerPanel;

        #endregion

        /// <summary>
        /// Shared FeatureFlags instance; the constructor writes startup flags into it, and its
        /// FlagChanged event drives OnViewerRefresh.
        /// </summary>
        private FeatureFlags settings;

        /// <summary>
        /// Injected model; this code reads it for the project name shown in the save prompt and for
        /// the ZoomDictionary that decides which left tabs survive a load.
        /// </summary>
        private readonly IModel model;
        /// <summary>
        /// Injected controller; it raises UpdateView and UpdateViewFromView and answers save and
        /// changed-setting queries during closing.
        /// </summary>
        private readonly IController controller;

        private System.Windows.Forms.Label messageLabel;

        /// <summary>
        /// Thread to wait client to add files.
        /// </summary>
        private System.Threading.Thread checkFilesThread;

        #region Ultra toolbar manager and tools

        /// <summary>
        /// Ultra toolbar manager with ribbon function.
        /// </summary>
        private UltraToolbarsManager toolbarsManager;

        private System.Windows.Forms.Panel contentPanel;

        private UltraToolbarsDockArea dockAreaLeft;

        private UltraToolbarsDockArea dockAreaRight;

        private UltraToolbarsDockArea dockAreaTop;

        private UltraToolbarsDockArea dockAreaBottom;

        private LabelTool recentProjectLabelTool;

        private ButtonTool projectNewTool;

        private ButtonTool projectOpenTool;

        private ButtonTool projectSaveTool;

        private ButtonTool projectSaveAsTool;

        private ButtonTool projectCloseTool;

        private ButtonTool aboutTool;

        private ButtonTool optionsOpenTool;

        private ButtonTool applicationExitTool;

        private ButtonTool helpTool;

        private ButtonTool addPdfFileTool;

        private ButtonTool addPdfFolderTool;

        private ButtonTool addLiberoManagerPackageTool;

        private ButtonTool setTimeZoneTool;

        private ButtonTool setThresholdTool;

        private StateButtonTool addMarkerTool;

        private ButtonTool addMarkerTimeBasedTool;

        private ButtonTool addMemoTool;

        private StateButtonTool zoomTool;

        private StateButtonTool zoomYAxisBothTool;

        private StateButtonTool zoomYAxisLeftTool;

        private StateButtonTool zoomYAxisRightTool;

        private StateButtonTool zoomPanTool;

        private ButtonTool zoomPreviousTool;

        private ButtonTool zoomAllDataTool;

        private ButtonTool zoomSetVerticalTool;

        private ButtonTool zoomSetHorizontalTool;

        private ButtonTool zoomSkipBackwardTool;

        private ButtonTool zoomSkipForwardTool;

        private ButtonTool zoomSaveTool;

        private ButtonTool zoomRenameTool;

        private ButtonTool zoomDeleteTool;

        private ComboBoxTool chartGridComboTool;

        private ValueList chartGridValueList;

        private ValueListItem GridItemAutomatically;

        private ValueListItem GridItemOneDay;

        private ValueListItem GridItemTwelveHour;

        private ValueListItem GridItemSixHour;

        private ValueListItem GridItemThreeHour;

        private ValueListItem GridItemOneHour;

        private ValueListItem GridItemHalfHour;

        private ComboBoxTool timeUnitComboTool;

        private ValueList timeUnitValueList;

        private ValueListItem TimeUnitDayItem;

        private ValueListItem TimeUnitHourItem;

        private ValueListItem TimeUnitMinuteItem;

        private ValueListItem TimeUnitSecondItem;

        private ComboBoxTool reportTypeComboTool;

        private ValueList reportTypeValueList;

        private ValueListItem ReportTypeStandardItem;

        private ValueListItem ReportTypeAssessmentItem;

        private ValueListItem ReportTypeMappingItem;

        private ButtonTool viewPrintReportTool;

        private StateButtonTool multiGraphRealtimeTool;

        private StateButtonTool multiGraphOverlayTool;

        private StateButtonTool multiGraphJoinTool;

        private StateButtonTool cursorHiddenTool;

        private StateButtonTool oneCursorTool;

        private StateButtonTool twoCursorsTool;

        private StateButtonTool alarmZonesHiddenTool;

        private StateButtonTool alarmZonesLinesTool;

        private StateButtonTool alarmZonesFillTool;

        private StateButtonTool thickTransitLineTool;

        private StateButtonTool showLastTransitArrivedTool;

        private LabelTool recentProjectMenuLabelTool;

        private ButtonTool projectNewMenuTool;

        private ButtonTool projectOpenMenuTool;

        private ButtonTool projectSaveMenuTool;

        private ButtonTool projectSaveAsMenuTool;

        private ButtonTool projectCloseMenuTool;

        private ButtonTool aboutMenuTool;

        private ButtonTool optionsOpenMenuTool;

        private ButtonTool applicationExitMenuTool;

        private ButtonTool helpTabItemTool;

        private ButtonTool addPdfFileGroupTool;

        private ButtonTool addLiberoManagerPackageGroupTool;

        private ButtonTool addPdfFolderGroupTool;

        private ButtonTool setTimeZoneGroupTool;

        private ButtonTool setThresholdGroupTool;

        private StateButtonTool zoomGroupTool;

        private StateButtonTool zoomYAxisBothGroupTool;

        private StateButtonTool zoomYAxisLeftGroupTool;

        private StateButtonTool zoomYAxisRightGroupTool;

        private ButtonTool zoomPreviousGroupTool;

        private ButtonTool zoomAllDataGroupTool;

        private StateButtonTool zoomPanGroupTool;

        private ButtonTool zoomSetVerticalGroupTool;

        private ButtonTool zoomSetHorizontalGroupTool;

        private ButtonTool zoomSkipBackwardGroupTool;

        private ButtonTool zoomSkipForwardGroupTool;

        private ButtonTool zoomSaveGroupTool;

        private ButtonTool zoomRenameGroupTool;

        private ButtonTool zoomDeleteGroupTool;

        private LabelTool chartGridLabelTool;

        private ComboBoxTool chartGridGroupComboTool;

        private ComboBoxTool timeUnitGroupComboTool;

        private StateButtonTool addMarkerGroupTool;

        private ButtonTool addMarkerTimeBasedGroupTool;

        private ButtonTool addMemoGroupTool;

        private LabelTool reportLabelTool;

        private ComboBoxTool reportTypeGroupComboTool;

        private ButtonTool viewPrintReportGroupTool;

        private StateButtonTool multiGraphRealtimeGroupTool;

        private StateButtonTool multiGraphOverlayGroupTool;

        private StateButtonTool multiGraphJoinGroupTool;

        private StateButtonTool cursorHiddenGroupTool;

        private StateButtonTool oneCursorGroupTool;

        private StateButtonTool twoCursorsGroupTool;

        private StateButtonTool alarmZonesHiddenGroupTool;

        private StateButtonTool alarmZonesLinesGroupTool;

        private StateButtonTool alarmZonesFillGroupTool;

        private StateButtonTool thickTransitLineGroupTool;

        private StateButtonTool showLastTransitArrivedGroupTool;

        private RibbonTab dataRibbonTab;

        private RibbonGroup dataPermanentRibbonGroup;

        private RibbonGroup pdfFilesRibbonGroup;

        private RibbonGroup setRangeRibbonGroup;

        private RibbonGroup timeZoneRibbonGroup;

        private RibbonTab layoutRibbonTab;

        private RibbonGroup layoutPermanentRibbonGroup;

        private RibbonGroup multiGraphRibbonGroup;

        private RibbonGroup cursorsRibbonGroup;

        private RibbonGroup alarmLimitsRibbonGroup;

        private RibbonGroup gridRibbonGroup;

        private RibbonGroup transitArrivedRibbonGroup;

        private RibbonTab chartRibbonTab;

        private RibbonGroup chartPermanentRibbonGroup;

        private RibbonGroup zoomRibbonGroup;

        private RibbonGroup zoomManuallyRibbonGroup;

        private RibbonGroup zoomSkippingRibbonGroup;

        private RibbonGroup viewsRibbonGroup;

        private RibbonGroup markerRibbonGroup;

        private ToolBase[] recentProjectMenuTools;

        #endregion

        /// <summary>
        /// Created at field initialisation, so they are never null even before InitializeComponent
        /// runs.
        /// </summary>
        private UltraTab allDataTab = new UltraTab();

        private UltraTab newViewTab = new UltraTab();

        #region Presentation Layer - Initialization and Background behaviors

        /// <summary>
        /// Initializes a new instance of the <see cref="FormApplication" /> class.
        /// </summary>
        /// <param name="model">Model for the application.</param>
        /// <param name="controller">Controller for the application.</param>
        public FormApplication(IModel model, IController controller)
        {
            // If any step fails, the catch block stops the polling thread if it was started,
            // detaches handlers, logs the error and rethrows, so the caller still sees the
            // failure.
            try
            {
                this.Name = "Form Application";
                this.model = model;
                this.controller = controller;
                // Later lines call FeatureFlags.GetInstance() directly, which returns this same
                // shared instance.
                this.settings = FeatureFlags.GetInstance();

                // Must run before RefreshToolStates and SubscribeEvents, because both use controls
                // and tools created here.
                this.InitializeComponent();

                #region Collect all client settings and load them to model

                // Two flags are reset to false, and the next two copy the controller's x-axis
                // time-unit and grid settings into the shared flags.
                this.settings.SetFlag(DynamicProxyLoader.LookupString(27186), false);
                this.settings.SetFlag(DynamicProxyLoader.LookupString(27151), false);
                FeatureFlags.GetInstance().SetFlag(DynamicProxyLoader.LookupString(27364), controller.IsXAxisTimeUnitSettingEnabled);
                FeatureFlags.GetInstance().SetFlag(DynamicProxyLoader.LookupString(27390), controller.IsXAxisGridSettingEnabled);
                #endregion

                // Tool states are refreshed after the flags are set, so enabled and checked states
                // reflect those values.
                this.RefreshToolStates();
                // The polling thread starts before the form has a window handle; the loop itself
                // waits for IsHandleCreated before it hands files over, so queued files stay in
                // the queue until then.
                this.checkFilesThread = new System.Threading.Thread(this.PollAddFilesQueue);
                this.checkFilesThread.Start();
                this.SubscribeEvents();
            }
            catch (Exception ex)
            {
                // The field is still null when the failure happened before the thread was created.
                if (this.checkFilesThread != null)
                {
                    this.checkFilesThread.Abort();
                }

                // UnsubscribeEvents null-checks each event source, so it can run on a partly built
                // form; removing a handler that was never added has no effect.
                this.UnsubscribeEvents();
                ErrorHandler.LogInternalError("InternalErrorAppInit", ex);
                throw;
            }
        }

        /// <summary>
        /// Disposes all resources used by this object.
        /// </summary>
        /// <param name="disposing">True to dispose all resources; false otherwise</param>
        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on an explicit Dispose, not during finalisation.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
            // Handlers on the controller and settings are detached after the base disposal, so
            // those longer-lived objects no longer hold references to this form.
            this.UnsubscribeEvents();
        }
        
        /// <summary>
        /// Hook up multiple event handlers.
        /// </summary>
        private void SubscribeEvents()
        {
            // These controller events can be raised off the UI thread; HandleProjectChange
            // marshals itself to the UI thread before touching controls.
            this.controller.UpdateView += new EventHandler<DataProjectEventArgs>(this.HandleProjectChange);
            this.controller.UpdateViewFromView += new EventHandler<DataViewEventArgs>(this.OnDataViewChanged);
            // Any flag change on the shared settings instance triggers OnViewerRefresh.
            this.settings.FlagChanged += new EventHandler(this.OnViewerRefresh);
            this.chartView.InteractionModeChanged += new EventHandler(this.OnInteractionModeChanged);
            this.chartView.OverviewChanged += new EventHandler(this.OnChartPanelChanged);
            this.contentTabs.SelectedTabChanged += new SelectedTabChangedEventHandler(this.OnContentTabChanged);
            this.tabStrip.SelectedTabChanged += new SelectedTabChangedEventHandler(this.OnSelectedTabChanged);
            this.tabStrip.DoubleClick += new EventHandler(this.OnTabStripDoubleClick);
            this.mainSplit.MouseUp += new MouseEventHandler(this.OnMainSplitMouseUp);
        }

        /// <summary>
        /// Unlink multiple event handlers.
        /// </summary>
        private void UnsubscribeEvents()
        {
            if (this.controller != null)
            {
                this.controller.UpdateView -= new EventHandler<DataProjectEventArgs>(this.HandleProjectChange);
                this.controller.UpdateViewFromView -= new EventHandler<DataViewEventArgs>(this.OnDataViewChanged);
            }

            if (this.settings != null)
            {
                this.settings.FlagChanged -= new EventHandler(this.OnViewerRefresh);
            }

            if (this.chartView != null)
            {
                this.chartView.InteractionModeChanged -= new EventHandler(this.OnInteractionModeChanged);
                this.chartView.OverviewChanged -= new EventHandler(this.OnChartPanelChanged);
            }

            if (this.contentTabs != null)
            {
                this.contentTabs.SelectedTabChanged -= new SelectedTabChangedEventHandler(this.OnContentTabChanged);
            }
            
            if (this.tabStrip != null)
            {
                this.tabStrip.SelectedTabChanged -= new SelectedTabChangedEventHandler(this.OnSelectedTabChanged);
            }

            if (this.mainSplit != null)
            {
                this.mainSplit.MouseUp -= new MouseEventHandler(this.OnMainSplitMouseUp);
            }
        }

        /// <summary>
        /// Stop thread to wait client to add files.
        /// </summary>
        public void StopCheckAddFilesThread()
        {
            this.checkFilesThread.Abort();
        }

        /// <summary>
        /// This method is run in a separate thread. It gets information from the memory to see if additional files need to be added.
        /// </summary>
        private void PollAddFilesQueue()
        {
            // The loop has no exit condition; it ends only when the thread is aborted, through
            // StopCheckAddFilesThread or the constructor's failure path.
            while (true)
            {
                // The named client mutex is opened on every pass; OpenExisting throws if no mutex
                // with that name exists.
                Mutex mutex = Mutex.OpenExisting(ApplicationGlobals.MutexNameClient);
                // Waits at most 300 ms for the mutex; if it is not acquired, this pass is skipped
                // and the queue is checked again after the sleep.
                if (mutex.WaitOne(300, false))
                {
                    // FilesToAdd is a shared list guarded by the named mutex, so it is only read
                    // and cleared while the mutex is held.
                    int filesToAddCount = RemoteObject.FilesToAdd.Count;
                    // Queued files are left untouched until the window handle exists, because they
                    // are handed over with BeginInvoke, which needs a handle.
                    if (filesToAddCount > 0 && this.IsHandleCreated)
                    {
                        // A copy is passed on because ActivateAndOpenFiles only posts the work
                        // with BeginInvoke, and the shared list is cleared on the next line before
                        // that posted work runs.
                        List<string> filesToAdd = new List<string>(RemoteObject.FilesToAdd);
                        this.ActivateAndOpenFiles(filesToAdd);
                        RemoteObject.FilesToAdd.Clear();
                    }

                    // Released only in the branch where WaitOne succeeded, so the mutex is never
                    // released without being held.
                    mutex.ReleaseMutex();
                }

                // Together with the 300 ms wait, one pass takes at most about 600 ms, so a newly
                // queued file is picked up within roughly that time.
                Thread.Sleep(300);
            }
        }
        
        /// <summary>
        /// On form closing.
        /// </summary>
        /// <param name="e">Arg the event data.</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close started by the user can prompt or be cancelled; other close reasons
            // skip straight to saving the window geometry.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Defaults to No, so with no unsaved project settings the switch below lets the
                // close proceed without asking.
                DialogResult result = DialogResult.No;
                if (this.controller.IsProjectSettingChanged())
                {
                    ////Ask for saving
                    this.PromptSaveUnsavedZoom();
                    // The question is formatted with the current project name from the model; Yes
                    // saves, No discards and Cancel keeps the window open.
                    result = MessageBox.Show(string.Format(CultureInfo.CurrentCulture, ResourceApplication.QuestionWantSaveCurrentProjectBeforeCont, this.model.ProjectName), string.Empty, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }

                switch (result)
                {
                    case DialogResult.Yes:
                        // Saving can fail or be cancelled by the user, for example in a file
                        // dialog; in both cases the close is cancelled so no work is lost.
                        SaveProjectResult saveProjectResult = this.controller.SaveProject();

                        switch (saveProjectResult)
                        {
                            case SaveProjectResult.OK:
                                break;

                            case SaveProjectResult.Error:
                                ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorSaveProjectFile);
                                e.Cancel = true;
                                break;

                            case SaveProjectResult.Cancel:
                                e.Cancel = true;
                                break;

                            default:
                                // Any result other than OK, Error or Cancel is treated as a logic
                                // error and thrown.
                                throw new InvalidOperationException("Wrong application logic FormApplication.CvFormApplication_FormClosing");
                        }

                        break;

                    case DialogResult.No:
                        break;

                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;

                    default:
                        // MessageBox.Show with YesNoCancel, or the preset No, covers every
                        // expected value, so any other result throws.
                        throw new InvalidOperationException("Wrong application logic FormApplication.CvFormApplication_FormClosing");
                }
            }

            // Geometry is stored even when the close was cancelled above, because this block runs
            // regardless of e.Cancel.
            if (ApplicationSettingsProfile.Instance != null)
            {
                ApplicationSettingsProfile.Instance.WindowState = this.WindowState;
                // When the window is maximised or minimised, RestoreBounds holds its normal-state
                // size and location. For example, a window that is 800x600 and then maximised
                // stores 800x600, so the next start restores a sensible normal window.
                if (this.WindowState == FormWindowState.Normal)
                {
                    ApplicationSettingsProfile.Instance.WindowSize = this.Size;
                    ApplicationSettingsProfile.Instance.WindowLoc = this.Location;
                }
                else
                {
                    ApplicationSettingsProfile.Instance.WindowSize = this.RestoreBounds.Size;
                    ApplicationSettingsProfile.Instance.WindowLoc = this.RestoreBounds.Location;
                }
            }

            // The base call raises the FormClosing event to other subscribers, and they still see
            // e.Cancel as set here.
            base.OnFormClosing(e);
        }

        #endregion

        #region Application's Shortcuts

        /// <summary>
        /// On form loaded
        /// </summary>
        /// <param name="e">The event data</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The drop delegate is created here, so OnDragDrop relies on the form having been
            // loaded before anything is dropped.
            this.fileDropHandler = new FileDropCallback(this.AddDroppedFiles);
            if (ApplicationSettingsProfile.Instance != null)
            {
                // Size and Location are applied before WindowState, so a window restored as
                // maximised still keeps its saved normal bounds for un-maximising.
                this.Size = ApplicationSettingsProfile.Instance.WindowSize;
                this.Location = ApplicationSettingsProfile.Instance.WindowLoc;
                this.WindowState = ApplicationSettingsProfile.Instance.WindowState;
            }
        }

        /// <summary>
        /// Enable drag-and-drop file to the application.
        /// </summary>
        /// <param name="drgevent">DragEventArgs.</param>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent); 

            // Only file drops are accepted and shown with the copy cursor; any other dragged data
            // is refused.
            if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
            {
                drgevent.Effect = DragDropEffects.Copy;
            }
            else
            {
                drgevent.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Enable drag-and-drop file to the application.
        /// </summary>
        /// <param name="drgevent">DragEventArgs.</param>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            try
            {
                // FileDrop data is an array of paths, and each element is converted to a string
                // with ToString.
                Array paths = (Array)drgevent.Data.GetData(DataFormats.FileDrop);

                if (paths != null)
                {
                    String[] pathsCLR = new String[paths.Length];
                    for (int i = 0; i < paths.Length; i++)
                    {
                        pathsCLR[i] = (paths.GetValue(i)).ToString();
                    }

                    // The array is wrapped in an object[] so it reaches AddDroppedFiles as one
                    // argument. BeginInvoke posts the call, so the drop event returns at once and
                    // the drag source is not blocked while files load.
                    this.BeginInvoke(this.fileDropHandler, new object[] { pathsCLR });
                    this.Activate();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so a bad drop does not end the
                // drag-and-drop handling with an exception.
                ErrorHandler.LogInternalError("InternalErrorAppLoadProjectFile", ex);
            }
        }
        #endregion

        #region Main UserInterface Listeners
        /// <summary>
        /// Brings the window to front and opens the given files.
        /// </summary>
        /// <param name="filesPath">List of the files path to add.</param>
        private void ActivateAndOpenFiles(List<string> filesPath)
        {
            // When called from the polling thread, the file list and this form are packed into a
            // FileListContext whose AddFilesToProject is posted to the UI thread. This call then
            // returns without activating the window.
            if (this.InvokeRequired)
            {
                FileListContext context = new FileListContext();
                context.Files = filesPath;
                context.Owner = this;
                this.BeginInvoke(new MethodInvoker(context.AddFilesToProject));
                return;
            }

            if (this.WindowState == FormWindowState.Minimized)
            {
                // A minimised window is maximised so the opened files become visible.
                this.WindowState = FormWindowState.Maximized;
            }

            // Setting TopMost on and off at once brings the window to the front without leaving it
            // permanently on top.
            this.TopMost = true;
            this.TopMost = false;

            // Prevent dummy file
            if (filesPath.Count == 1 && filesPath[0] == ApplicationGlobals.DummyFileName)
            {
                // A single dummy entry only brings the window forward; nothing is opened.
                return;
            }

            this.AddDroppedFiles(filesPath.ToArray());
        }

        /// <summary>
        /// On project setting had been changed.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event data.</param>
        private void HandleProjectChange(object sender, DataProjectEventArgs e)
        {
            // Invoke, not BeginInvoke, is used, so the thread that raised the event waits until
            // the UI has been updated.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<DataProjectEventArgs>(this.HandleProjectChange), new object[] { sender, e });
            }
            else
            {
                switch (e.ChangeType)
                {
                    // At the start of a load, all tools are re-enabled and refreshed, the title is
                    // updated, and every saved-zoom tab is dropped with the new-view tab hidden,
                    // so the left strip holds only the fixed tabs.
                    case DataProjectEventArgs.DataProjectChangeType.LoadStart:
                        this.EnableAllTools();
                        this.RefreshToolStates();
                        this.UpdateTitle(false);
                        this.RemoveUnlistedTabsAndHideNew();
                        break;

                    case DataProjectEventArgs.DataProjectChangeType.Error:
                        // After a load error, view tools are disabled while the rest of the tools
                        // are left as they are.
                        this.DisableViewTools();
                        break;

                    case DataProjectEventArgs.DataProjectChangeType.DataGapFilterCleared:
                        this.UpdateTitle(false);
                        break;

                    // These two load results share the same handling, as do the pairs below.
                    case DataProjectEventArgs.DataProjectChangeType.LoadSuccessfulLbx:
                    case DataProjectEventArgs.DataProjectChangeType.LoadSuccessfulRawLMatrix:
                        this.UpdateViewState();
                        break;

                    case DataProjectEventArgs.DataProjectChangeType.LoadSuccessfulCvlf:
                    case DataProjectEventArgs.DataProjectChangeType.LoadSuccessfulLBD:
                        this.SyncZoomTabs();
                        break;

                    // After this load type, only the saved-zoom tabs that no longer have an entry
                    // in ZoomDictionary are removed.
                    case DataProjectEventArgs.DataProjectChangeType.LoadSuccessfulCvld:
                        this.RemoveUnlistedTabs();
                        break;

                    // Other change types get no specific handling and only receive the common tool
                    // update below.
                    default:
                        break;
                }

                // Runs for every change type after the type-specific work, including Error and
                // unlisted types.
                this.UpdateToolsForProjectChange(e);
            }
        }

        /// <summary>
        /// Remove tabs in the tabstrip that are not listed in the zoom dictionary.
        /// </summary>
        private void RemoveUnlistedTabs()
        {
            // Tabs to remove are collected first and removed in a second loop, so the tab
            // collection is not changed while it is being enumerated.
            List<UltraTab> toRemove = new List<UltraTab>();
            foreach (UltraTab tab in this.tabStrip.Tabs)
            {
                // The new-view and all-data tabs are identified by key and are always kept.
                if (tab.Key != ViewGlobals.TabStripKeyNewView && tab.Key != ViewGlobals.TabStripKeyAllData)
                {
                    // Tabs are matched by their display text against the zoom dictionary keys. For
                    // example, a tab titled "Week 1" stays only if ZoomDictionary contains the key
                    // "Week 1".
                    if (!this.model.ZoomDictionary.ContainsKey(tab.Text))
                    {
                        toRemove.Add(tab);
                    }
                }
            }

            foreach (UltraTab tab in toRemove)
            {
                this.tabStrip.Tabs.Remove(tab);
            }
        }

        /// <summary>
        /// Remove all tabs in the tabstrip except the new view and all data tabs, and hide the new view tab.
        /// </summary>
        private void RemoveUnlistedTabsAndHideNew()
        {
            // Unlike RemoveUnlistedTabs, this removes every tab except the two fixed ones,
            // whatever the zoom dictionary holds.
            List<UltraTab> toRemove = new List<UltraTab>();
            foreach (UltraTab tab in this.tabStrip.Tabs)
            {
                if (tab.Key != ViewGlobals.TabStripKeyNewView
                    && tab.Key != ViewGlobals.TabStripKeyAllData)
                {
                    toRemove.Add(tab);
                }
            }

            foreach (UltraTab tab in toRemove)
            {
                this.tabStrip.Tabs.Remove(tab);
            }

            // Looked up by key; this expects the new-view tab to exist in the strip, as the loop
            // above never removes it.
            this.tabStrip.Tabs[ViewGlobals.TabStripKeyNewView].Visible = false;
        }

        #endregion

    }
}
