/*
 * Shows one of three navigation trees (standard, assessment, mapping) on the left, chosen by the
 * model's current report type, and puts the sub-view held in the selected node's Tag into the
 * right content panel. All sub-views are created once in InitializeComponent and kept in fields,
 * and one threshold view is tagged on a node in every tree. The controller's UpdateView event with
 * a Data change, and every change of this control's visibility, run RefreshTreePanel, which swaps
 * in the right tree and reselects its first node to refill the content panel. The save button
 * pushes the active report type's sub-views into the model inside a StartUpdateData/EndUpdateData
 * bracket before asking the controller to save. The load button hands a chosen file path to the
 * controller.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using FENRETOR.Viewer.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

#endregion

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// Control view for main report (navigation tree and contents)
    /// </summary>
    public class ViewReportMain : UserControl
    {
        #region Fields 

            /// <summary>
            /// Active model
            /// </summary>
            private readonly IModel model = null;
            /// <summary>
            /// Active controller
            /// </summary>
            private readonly IController controller = null;
            /// <summary>
            /// Main form
            /// </summary>
            private FormApplication formApplication = null;


            /// <summary>
            /// SplitContainer between navigation und contentsarea (left side)
            /// </summary>
            private SplitContainer splitContainerView;
            /// <summary>
            /// SplitContainer between navigation und contentsarea (right side)
            /// </summary>
            private SplitContainer splitContainerViewContent;
            /// <summary>
            /// Second panel for the Navigation (left side)
            /// </summary>
            private System.Windows.Forms.Panel panelUltraTree;
            /// <summary>
            /// Two new buttons "save" and "load" and a new template label.
            /// </summary>
            private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
            /// <summary>
            /// Two new buttons "save" and "load"
            /// </summary>
            private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSaveLoadButtons;
            /// <summary>
            /// New template label
            /// </summary>
            private System.Windows.Forms.Label labelTemplate;
            /// <summary>
            /// Button Save
            /// </summary>
            private System.Windows.Forms.Button buttonSaveTemplate;
            /// <summary>
            /// Button Load
            /// </summary>
            private System.Windows.Forms.Button buttonLoadTemplate;

            /// <summary>
            /// Tree for standard tabs
            /// </summary>
            private UltraTree ultraTree;
            /// <summary>
            /// Tree for assessment tabs
            /// </summary>
            private UltraTree ultraTreeAssessment;
            /// <summary>
            /// Tree for mdp tabs
            /// </summary>
            private UltraTree ultraTreeMapping;

            /// <summary>
            /// View report standard general
            /// </summary>
            private ViewReportStandardGeneral viewReportStandardGeneral;
            /// <summary>
            /// View report standard attachment
            /// </summary>
            private ViewReportStandardAttachment viewReportStandardAttachment;
            /// <summary>
            /// View report assessment general
            /// </summary>
            private ViewReportAssessmentGeneral viewReportAssessmentGeneral;
            /// <summary>
            /// View report threshold
            /// </summary>
            private ViewReportThreshold viewReportThreshold;
            /// <summary>
            /// View report mapping general
            /// </summary>
            private ViewReportMappingGeneral viewReportMappingGeneral;
            /// <summary>
            /// View report mapping attachment
            /// </summary>
            private ViewReportMappingAttachment viewReportMappingAttachment;

            /// <summary>
            /// Tree nodes: standard
            /// </summary>
            private UltraTreeNode ultraTreeNodeStandardGeneral;
            /// <summary>
            /// Threshold and attachment nodes of the standard tree; the threshold node points at
            /// the same view instance as the threshold nodes of the other two trees.
            /// </summary>
            private UltraTreeNode ultraTreeNodeStandardThreshold;
            private UltraTreeNode ultraTreeNodeStandardAttachment;

            /// <summary>
            /// Tree nodes: Assessment
            /// </summary>
            private UltraTreeNode ultraTreeNodeAssessmentGeneral;
            /// <summary>
            /// The assessment tree has only a general and a threshold node, no attachment node.
            /// </summary>
            private UltraTreeNode ultraTreeNodeAssessmentThreshold;

            /// <summary>
            /// Tree nodes: Mapping
            /// </summary>
            private UltraTreeNode ultraTreeNodeMappingGeneral;
            /// <summary>
            /// Mapping threshold and attachment nodes; the attachment node carries the mapping
            /// attachment view, not the standard one.
            /// </summary>
            private UltraTreeNode ultraTreeNodeMappingThreshold;
            private UltraTreeNode ultraTreeNodeMappingAttachment;

        #endregion

        #region Constructors 
            
            /// <summary>
            /// Initializes a new instance of the ViewReportMain class
            /// </summary>
            /// <param name="model">Active model</param>
            /// <param name="controller">Active controller</param>
            /// <param name="formApplication">Main form</param>
            public ViewReportMain(IModel model, IController controller, FormApplication formApplication)
            {
                // These fields must be set before InitializeComponent, which passes model and
                // controller to every sub-view constructor and reads the model in
                // UpdateLabelTemplate.
                this.model = model;
                this.controller = controller;
                this.formApplication = formApplication;

                // The trees only exist after this call, so the AfterSelect subscriptions below
                // must follow it or they would fail on null fields.
                this.InitializeComponent();

                // register control to controller update event handler
                this.controller.UpdateView += this.HandleControllerUpdateView;
                // register reaction on tree selection changed
                this.ultraTree.AfterSelect += this.ultraTreeView_AfterSelect;
                // All three trees share one handler, which works off the sender, so it makes no
                // difference which tree raised the event.
                this.ultraTreeAssessment.AfterSelect += this.ultraTreeView_AfterSelect;
                this.ultraTreeMapping.AfterSelect += this.ultraTreeView_AfterSelect;
            }

        #endregion

        #region Handling

            /// <summary>
            /// Event-Handling: Tree Selection changed
            /// </summary>
            private void ultraTreeView_AfterSelect(object sender, SelectEventArgs e)
            {
                // The sender is cast to UltraTree; only the three trees subscribed in the
                // constructor raise this event.
                int numOfSelectedTreeNodes = ((UltraTree)sender).SelectedNodes.Count;

                if (numOfSelectedTreeNodes > 0)
                {
                    // Only the first selected node is used; every node added in
                    // InitializeComponent has a sub-view as its Tag, so the cast to UserControl
                    // below holds for them.
                    if (((UltraTree)sender).SelectedNodes[0] != null)
                    {
                        this.DoSelectedTreeNodeAction((UserControl)((UltraTree)sender).SelectedNodes[0].Tag);
                    }
                }
            }

            /// <summary>
            /// Event-Handling: Selected TreeNode Action (Put the View-Element in the right Panel)
            /// </summary>
            /// <param name="viewElement"></param>
            private void DoSelectedTreeNodeAction(UserControl viewElement)
            {
                UserControl viewElem = viewElement;

                viewElem.Dock = DockStyle.Fill;
                // Clearing only takes the previous view off the panel; the view stays referenced
                // by its field and keeps its state for when its node is selected again.
                this.splitContainerViewContent.Panel2.Controls.Clear();

                viewElem.Left = 0;
                viewElem.Top = 0;

                // AutoScroll with a 5 by 5 margin lets a view whose content is larger than the
                // panel be scrolled.
                viewElem.AutoScroll = true;

                viewElem.AutoScrollMargin = new Size(5,5);

                // The same view instance is re-added on each selection, so it is only ever shown
                // in this one panel at a time.
                this.splitContainerViewContent.Panel2.Controls.Add(viewElem);
            }

            /// <summary>
            /// Set up the navigation tree view
            /// </summary>
            internal void RefreshTreePanel()
            {
                // Both panels are emptied first, so the tree of the previous report type and its
                // view never stay on screen after the type changes.
                if (this.Visible)
                {
                    this.panelUltraTree.Controls.Clear();
                    this.splitContainerViewContent.Panel2.Controls.Clear();

                    // Exactly one tree is placed into the panel for each known report type.
                    switch (this.model.CurrentReportType)
                    {
                        case ReportType.Standard:

                            this.panelUltraTree.Controls.Add(this.ultraTree);
                            break;

                        case ReportType.Assessment:

                            this.panelUltraTree.Controls.Add(this.ultraTreeAssessment);
                            break;

                        case ReportType.Mapping:

                            this.panelUltraTree.Controls.Add(this.ultraTreeMapping);
                            break;

                        default:
                            // An unknown report type throws with an empty message. For known
                            // types, the block below makes the first node active, then deselects
                            // and reselects it, so the selection changes even if it was already
                            // selected and AfterSelect puts that node's view back into the right
                            // panel that was just cleared.
                            throw new InvalidOperationException("");
                    }

                    // restore right panel
                    if (this.panelUltraTree.Controls.Count == 1 &&
                        ((UltraTree)this.panelUltraTree.Controls[0]).Nodes != null &&
                        ((UltraTree)this.panelUltraTree.Controls[0]).Nodes.Count > 0)
                    {
                        ((UltraTree)this.panelUltraTree.Controls[0]).ActiveNode =
                            ((UltraTree)this.panelUltraTree.Controls[0]).Nodes[0];
                        ((UltraTree)this.panelUltraTree.Controls[0]).Nodes[0].Selected = false;
                        ((UltraTree)this.panelUltraTree.Controls[0]).Nodes[0].Selected = true;
                    }
                }
                else
                {
                    // When hidden, both panels are left empty; the tree and content come back on
                    // the next VisibleChanged that makes the control visible.
                    this.panelUltraTree.Controls.Clear();
                    this.splitContainerViewContent.Panel2.Controls.Clear();
                }
            }

            /// <summary>
            /// Dispose old resources
            /// </summary>
            /// <param name="disposing">Flag: Is disposing</param>
            protected override void Dispose(bool disposing)
            {
                // forward call to underlying component
                base.Dispose(disposing);

                // unregister control to controller update event handler
                if (this.controller != null)
                {
                    // Removing the handler runs after base.Dispose and leaves the controller
                    // holding no reference to this control, so later UpdateView events no longer
                    // reach it.
                    this.controller.UpdateView -= this.HandleControllerUpdateView;
                }
            }

        #endregion

        #region Initialize

            /// <summary>
            /// Initialize components for this user control
            /// </summary>
            private void InitializeComponent()
            {
                // create copntrol components
                this.splitContainerViewContent = new System.Windows.Forms.SplitContainer();
                this.splitContainerViewContent.SuspendLayout();
				this.splitContainerView = new System.Windows.Forms.SplitContainer();
                this.panelUltraTree = new System.Windows.Forms.Panel();
                this.panelUltraTree.SuspendLayout();
                this.SuspendLayout();
                this.ResumeLayout(false);

                // create views
                this.viewReportStandardGeneral = new ViewReportStandardGeneral(this.model, this.controller);
                this.viewReportStandardAttachment = new ViewReportStandardAttachment(this.model, this.controller);
                this.viewReportStandardAttachment.Dock = DockStyle.Fill;
                this.viewReportThreshold = new ViewReportThreshold(this.model, this.controller);
                this.viewReportAssessmentGeneral = new ViewReportAssessmentGeneral(this.model, this.controller);
                this.viewReportMappingGeneral = new ViewReportMappingGeneral(this.model, this.controller);
                this.viewReportMappingAttachment = new ViewReportMappingAttachment(this.model, this.controller);

                //
                // labelTemplate
                //
                this.labelTemplate = new System.Windows.Forms.Label();
                this.labelTemplate.Anchor = AnchorStyles.Left;
                this.labelTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.labelTemplate.AutoSize = true;
                this.UpdateLabelTemplate();

                //
                // buttonSaveTemplate
                //
                this.buttonSaveTemplate = new System.Windows.Forms.Button();
                this.buttonSaveTemplate.Anchor = AnchorStyles.Left;
                this.buttonSaveTemplate.BackColor = ViewGlobals.BottomTabHeaderButtonBackColor;
                this.buttonSaveTemplate.MinimumSize = new Size(120, 24);
                this.buttonSaveTemplate.Text = ResourceMenu.ButtonToolReportSaveTemplate;
                this.buttonSaveTemplate.AutoSize = true;
                this.buttonSaveTemplate.Click += this.HandleButtonSaveTemplateClick;

                //
                // buttonLoadTemplate
                //
                this.buttonLoadTemplate = new System.Windows.Forms.Button();
                this.buttonLoadTemplate.Anchor = AnchorStyles.Left;
                this.buttonLoadTemplate.BackColor = ViewGlobals.BottomTabHeaderButtonBackColor;
                this.buttonLoadTemplate.MinimumSize = new Size(120, 24);
                this.buttonLoadTemplate.Text = ResourceMenu.ButtonToolReportLoadTemplate;
                this.buttonLoadTemplate.AutoSize = true;
                this.buttonLoadTemplate.Click += this.HandleButtonLoadTemplateClick;

                //
                // tableLayoutPanelSaveLoadButtons
                //
                this.tableLayoutPanelSaveLoadButtons = new System.Windows.Forms.TableLayoutPanel();
				this.tableLayoutPanelSaveLoadButtons.AutoSize = true;
                this.tableLayoutPanelSaveLoadButtons.Margin = new Padding(0);
                this.tableLayoutPanelSaveLoadButtons.Anchor = AnchorStyles.Right;
                this.tableLayoutPanelSaveLoadButtons.ColumnCount = 2;
                this.tableLayoutPanelSaveLoadButtons.ColumnStyles.Add(new ColumnStyle());
                this.tableLayoutPanelSaveLoadButtons.ColumnStyles.Add(new ColumnStyle());
                this.tableLayoutPanelSaveLoadButtons.Controls.Add(this.buttonSaveTemplate, 0, 0);
                this.tableLayoutPanelSaveLoadButtons.Controls.Add(this.buttonLoadTemplate, 1, 0);

                //
                // tableLayoutPanelButtons
                //
                this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
				this.tableLayoutPanelButtons.AutoSize = true;
                this.tableLayoutPanelButtons.Margin = new Padding(0);
                this.tableLayoutPanelButtons.Dock = DockStyle.Fill;
                this.tableLayoutPanelButtons.Padding = new Padding(5, 0, 5, 0);
                this.tableLayoutPanelButtons.ColumnCount = 2;
                this.tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle());
                this.tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle());
                this.tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle());
                this.tableLayoutPanelButtons.Controls.Add(this.labelTemplate, 0, 0);
                this.tableLayoutPanelButtons.Controls.Add(this.tableLayoutPanelSaveLoadButtons, 1, 0);

                //
                // splitContainerView
                //
                this.splitContainerView.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.splitContainerView.FixedPanel = FixedPanel.Panel1;
                this.splitContainerView.SplitterDistance = 42;
                this.splitContainerView.IsSplitterFixed = true;
                this.splitContainerView.SplitterWidth = 1;
                this.splitContainerView.Dock = DockStyle.Fill;
                this.splitContainerView.Panel1.Controls.Add(this.tableLayoutPanelButtons);
                this.splitContainerView.Panel2.Padding = new Padding(8, 0, 8, 8);

                //
                // UltraTreeStandard
                //
                this.ultraTreeNodeStandardGeneral = new UltraTreeNode("General2", ResourceApplication.ReportSettingsTreeGeneral);
                this.ultraTreeNodeStandardGeneral.Tag = this.viewReportStandardGeneral;
				
				this.ultraTree = new UltraTree();
				this.ultraTree.Dock = System.Windows.Forms.DockStyle.Fill;
				
                this.ultraTreeNodeStandardThreshold = new UltraTreeNode("Threshold", ResourceApplication.ReportSettingsTreeThreshold);
                this.ultraTreeNodeStandardThreshold.Tag = this.viewReportThreshold;

                this.ultraTreeNodeStandardAttachment = new UltraTreeNode("Attachment", ResourceApplication.ReportSettingsTreeAttachment);
                this.ultraTreeNodeStandardAttachment.Tag = this.viewReportStandardAttachment;

                // configure ultra tree
                this.ConfigureUltraTree(this.ultraTree);

                // add ultra tree view to tree configuration control
                this.ultraTree.Nodes.AddRange(
                    new UltraTreeNode[]
                        {
                        this.ultraTreeNodeStandardGeneral,
                        this.ultraTreeNodeStandardThreshold,
                        this.ultraTreeNodeStandardAttachment,
                        });

                //
                // UltraTreeAssessment
                //
                this.ultraTreeNodeAssessmentGeneral = new UltraTreeNode("General3", ResourceApplication.ReportSettingsTreeGeneral);
                this.ultraTreeNodeAssessmentGeneral.Tag = this.viewReportAssessmentGeneral;

                this.ultraTreeNodeAssessmentThreshold = new UltraTreeNode("Threshold", ResourceApplication.ReportSettingsTreeThreshold);
                this.ultraTreeNodeAssessmentThreshold.Tag = this.viewReportThreshold;

                this.ultraTreeAssessment = new UltraTree();
				this.ultraTreeAssessment.Dock = System.Windows.Forms.DockStyle.Fill;

                // configure ultra tree
                this.ConfigureUltraTree(this.ultraTreeAssessment);

                // add ultra tree view to tree configuration control
                this.ultraTreeAssessment.Nodes.AddRange(
                    new UltraTreeNode[]
                        {
                        this.ultraTreeNodeAssessmentGeneral,
                        this.ultraTreeNodeAssessmentThreshold,
                        });

                //
                // UltraTreeMapping
                //
                this.ultraTreeNodeMappingGeneral = new UltraTreeNode("General4", ResourceApplication.ReportSettingsTreeGeneral);
                this.ultraTreeNodeMappingGeneral.Tag = this.viewReportMappingGeneral;

                this.ultraTreeNodeMappingThreshold = new UltraTreeNode("Threshold", ResourceApplication.ReportSettingsTreeThreshold);
                this.ultraTreeNodeMappingThreshold.Tag = this.viewReportThreshold;

                this.ultraTreeNodeMappingAttachment = new UltraTreeNode("Attachment", ResourceApplication.ReportSettingsTreeAttachment);
                this.ultraTreeNodeMappingAttachment.Tag = this.viewReportMappingAttachment;

                this.ultraTreeMapping = new UltraTree();
				this.ultraTreeMapping.Dock = System.Windows.Forms.DockStyle.Fill;

                // configure ultra tree
                this.ConfigureUltraTree(this.ultraTreeMapping);

                // add ultra tree view to tree configuration control
                this.ultraTreeMapping.Nodes.AddRange(
                    new UltraTreeNode[]
                        {
                        this.ultraTreeNodeMappingGeneral,
                        this.ultraTreeNodeMappingThreshold,
                        this.ultraTreeNodeMappingAttachment
                        });

                //
                // panelUltraTree
                //
                this.panelUltraTree.Padding = new Padding(8, 8, 0, 0);
                this.panelUltraTree.BackColor = System.Drawing.SystemColors.Window;
                this.panelUltraTree.Dock = DockStyle.Fill;

                //
                // splitContainerViewContent
                //
                this.splitContainerViewContent.Orientation = System.Windows.Forms.Orientation.Vertical;
                this.splitContainerViewContent.Panel2.BackColor = System.Drawing.SystemColors.Window;
                this.splitContainerViewContent.IsSplitterFixed = true;
                this.splitContainerViewContent.FixedPanel = FixedPanel.Panel1;
                this.splitContainerViewContent.SplitterDistance = ViewGlobals.ViewReportSplitterDistance;
                this.splitContainerViewContent.SplitterWidth = 8;
                this.splitContainerViewContent.Dock = DockStyle.Fill;
                this.splitContainerViewContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.splitContainerViewContent.Panel1.AutoScroll = true;
                this.splitContainerViewContent.Panel2.AutoScroll = true;
                this.splitContainerViewContent.Panel1.Controls.Add(this.panelUltraTree);

                this.splitContainerView.Panel2.Controls.Add(this.splitContainerViewContent);
                this.Controls.Add(this.splitContainerView);

                // resume control layout
                this.VisibleChanged += this.HandleVisibleChanged;
                this.splitContainerViewContent.ResumeLayout(false);
                this.panelUltraTree.ResumeLayout(false);
                this.ResumeLayout(false);
            }

            /// <summary>
            /// Update label which report is active
            /// </summary>
            private void UpdateLabelTemplate()
            {
                // The label text is the resource prefix, then ": ", then the model's
                // CurrentReportTypeString; it is set once during initialization and again after
                // each Data update.
                this.labelTemplate.Text = ResourceMenu.BottomTabViewReportLabelCurrentReportType + ": " + this.model.CurrentReportTypeString;
            }

            /// <summary>
            /// Set up and configure ultra tree
            /// </summary>
            /// <param name="uTree">Tree to configure</param>
            private void ConfigureUltraTree(UltraTree uTree)
            {
                // The same settings go to all three trees so they look alike when swapped.
                // HideSelection false keeps the selected node highlighted even when focus leaves
                // the tree, as it does when SaveAllReportData focuses the label.
                uTree.BorderStyle = UIElementBorderStyle.None;
                uTree.DisplayStyle = UltraTreeDisplayStyle.WindowsVista;
                uTree.ImageTransparentColor = Color.Transparent;
                uTree.HideSelection = false;
                uTree.NodeConnectorColor = SystemColors.ControlDark;
                uTree.NodeConnectorStyle = NodeConnectorStyle.Solid;
                uTree.ShowRootLines = false;
                uTree.ViewStyle = ViewStyle.Standard;
            }

        #endregion

        #region Controller-Handling

            /// <summary>
            /// Event-Handling: Update View (from controller)
            /// </summary>
            /// <param name="sender">Sender of of event</param>
            /// <param name="e">Event argument</param>
            private void HandleControllerUpdateView(object sender, DataProjectEventArgs e)
            {
                // UpdateView may be raised off the UI thread; Invoke re-runs this method on the UI
                // thread, where InvokeRequired is false, and waits until it returns.
                if (this.InvokeRequired)
                {
                    this.Invoke(new EventHandler<DataProjectEventArgs>(this.HandleControllerUpdateView), sender, e);
                }
                else
                {
                    // do not forward event to sub controls
                    switch (e.ChangeType)
                    {
                        // RefreshTreePanel reads CurrentReportType, so a Data change that switches
                        // the report type also swaps the tree; the label is then updated to match.
                        case DataProjectEventArgs.DataProjectChangeType.Data:
                            this.RefreshTreePanel();
                            this.UpdateLabelTemplate();
                            break;

                        // Other change types are ignored here and are not passed on to the
                        // sub-views.
                        default:
                            // do nothing
                            break;
                    }
                }
            }

        #endregion

        #region Button-Handling

            /// <summary>
            /// Handling: Save-Button
            /// </summary>
            /// <param name="sender">Sender of of event</param>
            /// <param name="e">Event argument</param>
            private void HandleButtonSaveTemplateClick(object sender, EventArgs e)
            {
                // The || short-circuits: if collecting view data fails, SaveReportTemplateAs is
                // never called and the error is shown. Otherwise the save runs, and only an Error
                // result shows the message; any other result passes silently.
                if (!this.SaveAllReportData() || this.controller.SaveReportTemplateAs() == SaveReportTemplateResult.Error)
                {
                    ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorSaveReportTemplateFile);
                }
            }

            /// <summary>
            /// Handling: Load-Button
            /// </summary>
            /// <param name="sender">Sender of of event</param>
            /// <param name="e">Event argument</param>
            private void HandleButtonLoadTemplateClick(object sender, EventArgs e)
            {
                try
                {
                    // The filter is built from the format resource filled with the template file
                    // ending, limiting the dialog to template files.
                    OpenFileDialog openFileDialogTemplate = new OpenFileDialog();
                    openFileDialogTemplate.Filter = string.Format(CultureInfo.CurrentCulture, ResourceApplication.ReportEditorFileFilterFormat, 
                        ApplicationGlobals.ViewerReportTemplateFileEnding);

                    // show dialog where the user can select a file
                    if (openFileDialogTemplate.ShowDialog() == DialogResult.OK)
                    {
                        // Loading is left to the controller; any exception from the dialog or from
                        // loading is caught below and shown together with the exception.
                        this.controller.LoadReportTemplate(openFileDialogTemplate.FileName);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorOpenReportTemplateFile, ex);
                }
            }

        #endregion

        #region Form Event-Handling

            /// <summary>
            /// Event-Handling: Visible state changed
            /// </summary>
            /// <param name="sender">Sender of of event</param>
            /// <param name="e">Event argument</param>
            private void HandleVisibleChanged(object sender, EventArgs e)
            {
                // This runs on both show and hide; RefreshTreePanel branches on Visible to either
                // fill or empty the panels.
                this.RefreshTreePanel();
            }

        #endregion

        #region Collect Data

            /// <summary>
            /// Collect view report data before exporting the template
            /// </summary>
            /// <returns>True if all data was saved to the model</returns>
            internal bool SaveAllReportData()
            {
                // save all changed data to controller/model
                IController controller = this.controller;
                // StartUpdateData and EndUpdateData bracket all writes into the model;
                // EndUpdateData still runs when a view reports failure, but not if a sub-view
                // throws.
                controller.StartUpdateData();

                // Moving focus onto the label takes it away from any input inside the sub-views
                // before their data is read.
                this.labelTemplate.Focus();

                bool result = true;
                // specific save for assigned report type
                switch (this.model.CurrentReportType)
                {
                    case ReportType.Standard:
                        result = this.SaveAllDataBeforeSavingStandardTemplate();
                        break;

                    case ReportType.Mapping:
                        result = this.SaveAllDataBeforeSavingMappingTemplate();
                        break;

                    case ReportType.Assessment:
                        result = this.SaveAllDataBeforeSavingAssessmentTemplate();
                        break;

                    // An unknown report type leaves result true, so the save handler goes on to
                    // call SaveReportTemplateAs.
                    default:
                        // do nothing
                        break;
                }

                this.controller.EndUpdateData();

                return result;
            }

            /// <summary>
            /// Collect view report data of active tabs in Standard Template 
            /// </summary>
            /// <returns>True if all data was saved to the model</returns>
            private bool SaveAllDataBeforeSavingStandardTemplate()
            {
                // Every view's Begin call comes before any SaveDataToModel, and every End call
                // after all of them, for the three views the standard tree shows.
                this.viewReportStandardGeneral.BeginSaveAllViewReportData();
                this.viewReportThreshold.BeginSaveAllViewReportData();
                this.viewReportStandardAttachment.BeginSaveAllViewReportData();
                // The non-short-circuit & calls every SaveDataToModel even after one returns
                // false; for example false & true & true gives false with all three views having
                // saved.
                bool result = this.viewReportStandardGeneral.SaveDataToModel()
                    & this.viewReportThreshold.SaveDataToModel()
                    & this.viewReportStandardAttachment.SaveDataToModel();
                this.viewReportStandardGeneral.EndSaveAllViewReportData();
                this.viewReportThreshold.EndSaveAllViewReportData();
                this.viewReportStandardAttachment.EndSaveAllViewReportData();

                return result;
            }

            /// <summary>
            /// Collect view report data of Assessment tabs in Assessment Template
            /// </summary>
            /// <returns>True if all data was saved to the model</returns>
            private bool SaveAllDataBeforeSavingAssessmentTemplate()
            {
                // Only the two views reachable from the assessment tree are collected; the
                // threshold view is the instance shared with the other trees.
                this.viewReportAssessmentGeneral.BeginSaveAllViewReportData();
                this.viewReportThreshold.BeginSaveAllViewReportData();
                // As above, & makes both views save before the results are combined.
                bool result = this.viewReportAssessmentGeneral.SaveDataToModel()
                    & this.viewReportThreshold.SaveDataToModel();
                this.viewReportAssessmentGeneral.EndSaveAllViewReportData();
                this.viewReportThreshold.EndSaveAllViewReportData();

                return result;
            }

            /// <summary>
            /// Collect view report data of Mapping tabs in Mapping Template
            /// </summary>
            /// <returns>True if all data was saved to the model</returns>
            private bool SaveAllDataBeforeSavingMappingTemplate()
            {
                // Here the shared threshold view is handled first, then the two mapping views.
                this.viewReportThreshold.BeginSaveAllViewReportData();
                this.viewReportMappingGeneral.BeginSaveAllViewReportData();
                this.viewReportMappingAttachment.BeginSaveAllViewReportData();
                // Using & means a failure in the threshold view still lets both mapping views
                // write to the model.
                bool result = this.viewReportThreshold.SaveDataToModel()
                                    & this.viewReportMappingGeneral.SaveDataToModel()
                                    & this.viewReportMappingAttachment.SaveDataToModel();
                this.viewReportThreshold.EndSaveAllViewReportData();
                this.viewReportMappingGeneral.EndSaveAllViewReportData();
                this.viewReportMappingAttachment.EndSaveAllViewReportData();

                return result;
            }

        #endregion
    }
}
