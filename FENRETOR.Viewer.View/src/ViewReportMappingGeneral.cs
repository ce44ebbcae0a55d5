/*
 * Editable report-mapping panel that shows values from the model's ReportSettingsMappingReadonly
 * dictionary and hands user edits back to the controller. The constructor builds the controls,
 * fills the combo boxes with resource strings, sets up a key/value grid backed by a DataSet, and
 * then loads current values through UpdateComboBoxs. The controller's UpdateView event repeats
 * that load when the view is loaded or the visible data range changes, unless
 * BeginSaveAllViewReportData has switched saveMode on. SaveDataToModel goes the other way: it maps
 * the selected display strings back to enum values by comparing strings and passes one dictionary
 * to controller.SetReportSettingMapping. The key/value grid is kept ending in an empty row, and
 * both the save loop and the add/remove button logic depend on that row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.View
{
  /// <summary>
  /// Visual UserControl
  /// </summary>
  public class ViewReportMappingGeneral : UserControl
  {
    /// <summary>
    /// Holds the single table "UserKeyValuesTable" with columns colUserKeys and colUserValues,
    /// which backs ultraGridUserKeyValues. It is created in initUltraGridUserKeyValues, so it is
    /// null until the constructor has called initComboboxes.
    /// </summary>
    private DataSet userKeyValueDataSet;
    /// <summary>
    /// Set by BeginSaveAllViewReportData and cleared by EndSaveAllViewReportData. While it is true,
    /// OnUpdateViewEventHandler ignores every update from the controller.
    /// </summary>
    private bool saveMode;

    /// <summary>
    /// The model
    /// </summary>
    private IModel model;

    /// <summary>
    /// The comboBox on witch the measuring point name will be mapped
    /// </summary>
    private System.Windows.Forms.ComboBox comboBoxMeasuringPointName;

    /// <summary>
    /// The label for the measuring point mapping comboBox
    /// </summary>
    private System.Windows.Forms.Label labelGenerateMeasurePoint;

    /// <summary>
    /// The textBox on witch the author will be mapped
    /// </summary>
    private System.Windows.Forms.TextBox textBoxAuthor;

    /// <summary>
    /// The label for the author mapping textBox
    /// </summary>
    private System.Windows.Forms.Label labelAuthor;
    private System.Windows.Forms.Label labelMapingReportSubTitle;
    private System.Windows.Forms.Label labelMappingReportTitle;
    private System.Windows.Forms.TextBox textBoxReportTitle;
    private System.Windows.Forms.ComboBox comboBoxSortPDFBy;
    private System.Windows.Forms.Label labelSortPDFFile;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private UltraGrid ultraGridUserKeyValues;
    private System.Windows.Forms.Label labelUserKeyValueText;
    private System.Windows.Forms.Label mappingReportSubtitleKey;
    private System.Windows.Forms.Label mappingReportSubtitleValue;
    private System.Windows.Forms.TextBox textBoxSubTitleValue;
    /// <summary>
    /// Its Checked state is saved under the key "PrintLiberoConfiguration" and read back as a boxed
    /// bool in UpdateComboBoxs.
    /// </summary>
    private System.Windows.Forms.CheckBox checkBoxPrintLiberoConfigurations;
    private System.Windows.Forms.TextBox textBoxSubTitleKey;
    private Label label1;
    private ComboBox comboBoxReportDataRangeType;
    private Label labelReportDataRange;
    private Label label2;
    private Label label3;
    private Label label4;
    /// <summary>
    /// The constructor clears its text. It is added directly to this control next to
    /// tableLayoutPanel4 rather than inside a layout panel.
    /// </summary>
    private Label labelDummyForScrollBar;

    /// <summary>
    /// Source of the UpdateView event and the target of SetDataRangeType and
    /// SetReportSettingMapping when saving.
    /// </summary>
    private IController controller;

    #region constructors

    /// <summary>
    /// Initializes a new instance of the ViewReportMapping UserControl
    /// </summary>
    public ViewReportMappingGeneral(IModel model, IController controller)
    {
      //store arguments
      this.model = model;
      this.controller = controller;
      // The view starts outside save mode, so the first UpdateView events are applied.
      this.saveMode = false;


      //register update delegate
      this.controller.UpdateView += OnUpdateViewEventHandler;
      // InitializeComponent must run before initComboboxes, because it creates the combo boxes,
      // grid and text boxes that initComboboxes fills.
      InitializeComponent();
      labelDummyForScrollBar.Text = string.Empty;

      // This also loads the current model values into the controls, so the model must already hold
      // the mapping keys that UpdateComboBoxs reads.
      initComboboxes();
    }
    #endregion

    // -----------------------------------------------------------------

    #region public methods

    /// <summary>
    /// Save all settings the user can change to the model.
    /// </summary>
    /// <returns>true if the settings are saved, otherwise false</returns>
    public bool SaveDataToModel()
    {
      // The selection is compared as a display string. A null SelectedItem converts to an empty
      // string and matches neither resource text, so the controller's data range type is then left
      // unchanged.
      if (Convert.ToString(comboBoxReportDataRangeType.SelectedItem, CultureInfo.CurrentCulture) == ResourceMenu.ComboBoxToolDataRangeCurrentChart)
      {
        controller.SetDataRangeType(ReportDataRangeType.CurrentChart);
      }
      else if (Convert.ToString(comboBoxReportDataRangeType.SelectedItem, CultureInfo.CurrentCulture) == ResourceMenu.ComboBoxToolDataRangeCursors)
      {
        controller.SetDataRangeType(ReportDataRangeType.Cursors);
      }

      // The keys added here must match the keys UpdateComboBoxs and UpdateUserKeyValuesGrid read
      // back from the model, or a reload would lose or fail on them.
      Dictionary<string, object> list = new Dictionary<string, object>();

      // The loop below stops at Count - 1 to skip the empty trailing row. For example, three rows
      // (two entries plus the blank row) give i = 0 and 1, so two pairs are saved.
      List<KeyValuePair<string, string>> userKeyValueList = new List<KeyValuePair<string, string>>();

      //-1 filter to new row item
      for (int i = 0; i < userKeyValueDataSet.Tables["UserKeyValuesTable"].Rows.Count - 1; i++)
      {
        DataRow row = userKeyValueDataSet.Tables["UserKeyValuesTable"].Rows[i];
        // A cell left as DBNull turns into an empty string here, so every saved pair holds
        // non-null strings.
        string key = row["colUserKeys"].ToString();
        string value = row["colUserValues"].ToString();

        userKeyValueList.Add(new KeyValuePair<string,string>(key, value));
      }

      list.Add("UserKeyValues", userKeyValueList);
      list.Add("author", textBoxAuthor.Text);
      list.Add("ReportTitle", textBoxReportTitle.Text);
      list.Add("ReportSubTitleKey", textBoxSubTitleKey.Text);
      list.Add("ReportSubTitleValue", textBoxSubTitleValue.Text);
      // This getter throws InvalidOperationException when the selected text matches no known item.
      // The exception leaves SaveDataToModel before the controller receives anything.
      list.Add("MeasuringPointName", this.MeasuringPointName);
      list.Add("SortPDFBy", this.SortPDFBy);
      list.Add("PrintLiberoConfiguration", this.checkBoxPrintLiberoConfigurations.Checked);
      // The result is whatever the controller reports for accepting the dictionary. The data range
      // type has already been sent by this point, whatever this call returns.
      return controller.SetReportSettingMapping(list);
    }

    #endregion //public methods

    // -----------------------------------------------------------------

    #region public properties

    /// <summary>
    /// Gets the measuring point of the measuring point name comboBox
    /// </summary>
    private ReportMappingMeasuringPointName MeasuringPointName
    {
      // Maps the selected display text back to the enum by comparing it in turn with each resource
      // string that initComboboxes added. For example, choosing the entry
      // AnalyseMappingViewComment1 returns Comment1. If two resource strings had the same text,
      // the earlier comparison would win.
      get
      {
        if (this.comboBoxMeasuringPointName.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewReportTitle)
        {
          return ReportMappingMeasuringPointName.ReportTitle;
        }
        else if (this.comboBoxMeasuringPointName.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewPDFFileName)
        {
          return ReportMappingMeasuringPointName.PDFFileName;
        }
        else if (this.comboBoxMeasuringPointName.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewSystemFileName)
        {
          return ReportMappingMeasuringPointName.SystemFileName;
        }
        else if (this.comboBoxMeasuringPointName.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment1)
        {
          return ReportMappingMeasuringPointName.Comment1;
        }
        else if (this.comboBoxMeasuringPointName.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment2)
        {
          return ReportMappingMeasuringPointName.Comment2;
        }
        else if (this.comboBoxMeasuringPointName.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment3)
        {
          return ReportMappingMeasuringPointName.Comment3;
        }
        else if (this.comboBoxMeasuringPointName.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment4)
        {
          return ReportMappingMeasuringPointName.Comment4;
        }
        else if (this.comboBoxMeasuringPointName.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment5)
        {
          return ReportMappingMeasuringPointName.Comment5;
        }
        else if (this.comboBoxMeasuringPointName.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment6)
        {
          return ReportMappingMeasuringPointName.Comment6;
        }
        else if (this.comboBoxMeasuringPointName.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment7)
        {
          return ReportMappingMeasuringPointName.Comment7;
        }
        else if (this.comboBoxMeasuringPointName.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment8)
        {
          return ReportMappingMeasuringPointName.Comment8;
        }
        else
        {
          // Reached when the selected text equals none of the resource strings, for example if the
          // combo box list and this chain fall out of step.
          throw new InvalidOperationException(
            string.Format(CultureInfo.CurrentCulture, "ComboBox item {0} not handled for ViewReportMapping.comboBoxMeasuringPointName", this.comboBoxMeasuringPointName.SelectedItem.ToString()));
        }
      }
    }


    /// <summary>
    /// Gets the measuring point of the Sort PDF By name comboBox
    /// </summary>
    private ReportMappingSortPDFBy SortPDFBy
    {
      get
      {
        // Built with the same format, culture and Application.ProductName as the first entry in
        // initComboboxes and the LiberoDefault case in UpdateSortPDFBy. All three must produce the
        // same text, or this comparison stops matching.
        string LiberoDefaultString = string.Format(CultureInfo.CurrentCulture, ResourceApplication.FenretorViewerFileIndex,
                                        Application.ProductName); ;
        if (this.comboBoxSortPDFBy.SelectedItem.ToString() == LiberoDefaultString)
        {
          return ReportMappingSortPDFBy.LiberoDefault;
        }
        else if (this.comboBoxSortPDFBy.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewReportTitle)
        {
          return ReportMappingSortPDFBy.ReportTitle;
        }
        else if (this.comboBoxSortPDFBy.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewPDFFileName)
        {
          return ReportMappingSortPDFBy.PDFFileName;
        }
        else if (this.comboBoxSortPDFBy.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewSystemFileName)
        {
          return ReportMappingSortPDFBy.SystemFileName;
        }
        else if (this.comboBoxSortPDFBy.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment1)
        {
          return ReportMappingSortPDFBy.Comment1;
        }
        else if (this.comboBoxSortPDFBy.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment2)
        {
          return ReportMappingSortPDFBy.Comment2;
        }
        else if (this.comboBoxSortPDFBy.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment3)
        {
          return ReportMappingSortPDFBy.Comment3;
        }
        else if (this.comboBoxSortPDFBy.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment4)
        {
          return ReportMappingSortPDFBy.Comment4;
        }
        else if (this.comboBoxSortPDFBy.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment5)
        {
          return ReportMappingSortPDFBy.Comment5;
        }
        else if (this.comboBoxSortPDFBy.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment6)
        {
          return ReportMappingSortPDFBy.Comment6;
        }
        else if (this.comboBoxSortPDFBy.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment7)
        {
          return ReportMappingSortPDFBy.Comment7;
        }
        else if (this.comboBoxSortPDFBy.SelectedItem.ToString() == ResourceApplication.AnalyseMappingViewComment8)
        {
          return ReportMappingSortPDFBy.Comment8;
        }
        else
        {
          throw new InvalidOperationException(
            string.Format(CultureInfo.CurrentCulture, "ComboBox item {0} not handled for ViewReportMapping.comboBoxSortPDFBy", this.comboBoxSortPDFBy.SelectedItem.ToString()));
        }
      }
    }

    #endregion //public properties

    // -----------------------------------------------------------------

    /// <summary>
    /// Handles the update event of the controller
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e">New data</param>
    private void OnUpdateViewEventHandler(object sender, DataProjectEventArgs e)
    {
      //if a Thread try to update the view
      if (this.InvokeRequired)
      {
        // Invoke runs the handler again on the UI thread and waits for it. On that second call
        // InvokeRequired is false, so execution continues to the checks below.
        EventHandler<DataProjectEventArgs> action = new EventHandler<DataProjectEventArgs>(OnUpdateViewEventHandler);
        this.Invoke(action, sender, e);
        return;
      }

      // while saving no update should be done
      if (saveMode == true)
        return;

      // Only these two change types reload the controls, and all others are ignored. A reload
      // overwrites whatever the user has typed but not yet saved.
      switch (e.ChangeType)
      {
        case DataProjectEventArgs.DataProjectChangeType.VisibleDataRangeChanged:
        case DataProjectEventArgs.DataProjectChangeType.ViewLoaded:
          this.UpdateComboBoxs();
          break;
      }
    }

    // -----------------------------------------------------------------

    #region InitializeComponent

    /// <summary>
    /// Initialize the components
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewReportMappingGeneral));
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.labelSortPDFFile = new System.Windows.Forms.Label();
      this.comboBoxSortPDFBy = new System.Windows.Forms.ComboBox();
      this.comboBoxMeasuringPointName = new System.Windows.Forms.ComboBox();
      this.labelGenerateMeasurePoint = new System.Windows.Forms.Label();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.textBoxSubTitleValue = new System.Windows.Forms.TextBox();
      this.labelMappingReportTitle = new System.Windows.Forms.Label();
      this.textBoxReportTitle = new System.Windows.Forms.TextBox();
      this.ultraGridUserKeyValues = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.labelUserKeyValueText = new System.Windows.Forms.Label();
      this.textBoxAuthor = new System.Windows.Forms.TextBox();
      this.labelAuthor = new System.Windows.Forms.Label();
      this.textBoxSubTitleKey = new System.Windows.Forms.TextBox();
      this.mappingReportSubtitleKey = new System.Windows.Forms.Label();
      this.mappingReportSubtitleValue = new System.Windows.Forms.Label();
      this.labelMapingReportSubTitle = new System.Windows.Forms.Label();
      this.checkBoxPrintLiberoConfigurations = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.labelReportDataRange = new System.Windows.Forms.Label();
      this.comboBoxReportDataRangeType = new System.Windows.Forms.ComboBox();
      this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.labelDummyForScrollBar = new System.Windows.Forms.Label();
      this.tableLayoutPanel3.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGridUserKeyValues)).BeginInit();
      this.tableLayoutPanel1.SuspendLayout();
      this.tableLayoutPanel4.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel3
      // 
      resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
      this.tableLayoutPanel3.Controls.Add(this.labelSortPDFFile, 0, 3);
      this.tableLayoutPanel3.Controls.Add(this.comboBoxSortPDFBy, 0, 4);
      this.tableLayoutPanel3.Controls.Add(this.comboBoxMeasuringPointName, 0, 1);
      this.tableLayoutPanel3.Controls.Add(this.labelGenerateMeasurePoint, 0, 0);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      // 
      // labelSortPDFFile
      // 
      resources.ApplyResources(this.labelSortPDFFile, "labelSortPDFFile");
      this.labelSortPDFFile.Name = "labelSortPDFFile";
      // 
      // comboBoxSortPDFBy
      // 
      this.comboBoxSortPDFBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxSortPDFBy.FormattingEnabled = true;
      resources.ApplyResources(this.comboBoxSortPDFBy, "comboBoxSortPDFBy");
      this.comboBoxSortPDFBy.Name = "comboBoxSortPDFBy";
      // 
      // comboBoxMeasuringPointName
      // 
      this.comboBoxMeasuringPointName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxMeasuringPointName.FormattingEnabled = true;
      resources.ApplyResources(this.comboBoxMeasuringPointName, "comboBoxMeasuringPointName");
      this.comboBoxMeasuringPointName.Name = "comboBoxMeasuringPointName";
      // 
      // labelGenerateMeasurePoint
      // 
      resources.ApplyResources(this.labelGenerateMeasurePoint, "labelGenerateMeasurePoint");
      this.labelGenerateMeasurePoint.Name = "labelGenerateMeasurePoint";
      // 
      // tableLayoutPanel2
      // 
      resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
      this.tableLayoutPanel2.Controls.Add(this.textBoxSubTitleValue, 1, 5);
      this.tableLayoutPanel2.Controls.Add(this.labelMappingReportTitle, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.textBoxReportTitle, 0, 1);
      this.tableLayoutPanel2.Controls.Add(this.ultraGridUserKeyValues, 0, 11);
      this.tableLayoutPanel2.Controls.Add(this.labelUserKeyValueText, 0, 10);
      this.tableLayoutPanel2.Controls.Add(this.textBoxAuthor, 0, 8);
      this.tableLayoutPanel2.Controls.Add(this.labelAuthor, 0, 7);
      this.tableLayoutPanel2.Controls.Add(this.textBoxSubTitleKey, 0, 5);
      this.tableLayoutPanel2.Controls.Add(this.mappingReportSubtitleKey, 0, 4);
      this.tableLayoutPanel2.Controls.Add(this.mappingReportSubtitleValue, 1, 4);
      this.tableLayoutPanel2.Controls.Add(this.labelMapingReportSubTitle, 0, 3);
      this.tableLayoutPanel2.Controls.Add(this.checkBoxPrintLiberoConfigurations, 0, 14);
      this.tableLayoutPanel2.Controls.Add(this.label1, 0, 13);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      // 
      // textBoxSubTitleValue
      // 
      resources.ApplyResources(this.textBoxSubTitleValue, "textBoxSubTitleValue");
      this.textBoxSubTitleValue.Name = "textBoxSubTitleValue";
      // 
      // labelMappingReportTitle
      // 
      resources.ApplyResources(this.labelMappingReportTitle, "labelMappingReportTitle");
      this.labelMappingReportTitle.Name = "labelMappingReportTitle";
      // 
      // textBoxReportTitle
      // 
      resources.ApplyResources(this.textBoxReportTitle, "textBoxReportTitle");
      this.textBoxReportTitle.Name = "textBoxReportTitle";
      // 
      // ultraGridUserKeyValues
      // 
      this.tableLayoutPanel2.SetColumnSpan(this.ultraGridUserKeyValues, 2);
      appearance1.BackColor = System.Drawing.SystemColors.Window;
      appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.ultraGridUserKeyValues.DisplayLayout.Appearance = appearance1;
      this.ultraGridUserKeyValues.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.ultraGridUserKeyValues.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance3.BorderColor = System.Drawing.SystemColors.Window;
      this.ultraGridUserKeyValues.DisplayLayout.GroupByBox.Appearance = appearance3;
      appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
      this.ultraGridUserKeyValues.DisplayLayout.GroupByBox.BandLabelAppearance = appearance11;
      this.ultraGridUserKeyValues.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance4.BackColor2 = System.Drawing.SystemColors.Control;
      appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
      this.ultraGridUserKeyValues.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
      this.ultraGridUserKeyValues.DisplayLayout.MaxColScrollRegions = 1;
      this.ultraGridUserKeyValues.DisplayLayout.MaxRowScrollRegions = 1;
      appearance12.BackColor = System.Drawing.SystemColors.Window;
      appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
      this.ultraGridUserKeyValues.DisplayLayout.Override.ActiveCellAppearance = appearance12;
      appearance18.BackColor = System.Drawing.SystemColors.Highlight;
      appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.ultraGridUserKeyValues.DisplayLayout.Override.ActiveRowAppearance = appearance18;
      this.ultraGridUserKeyValues.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.ultraGridUserKeyValues.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance20.BackColor = System.Drawing.SystemColors.Window;
      this.ultraGridUserKeyValues.DisplayLayout.Override.CardAreaAppearance = appearance20;
      appearance15.BorderColor = System.Drawing.Color.Silver;
      appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.ultraGridUserKeyValues.DisplayLayout.Override.CellAppearance = appearance15;
      this.ultraGridUserKeyValues.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.ultraGridUserKeyValues.DisplayLayout.Override.CellPadding = 0;
      appearance13.BackColor = System.Drawing.SystemColors.Control;
      appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance13.BorderColor = System.Drawing.SystemColors.Window;
      this.ultraGridUserKeyValues.DisplayLayout.Override.GroupByRowAppearance = appearance13;
      resources.ApplyResources(appearance14, "appearance10");
      this.ultraGridUserKeyValues.DisplayLayout.Override.HeaderAppearance = appearance14;
      this.ultraGridUserKeyValues.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.ultraGridUserKeyValues.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance2.BackColor = System.Drawing.SystemColors.Window;
      appearance2.BorderColor = System.Drawing.Color.Silver;
      this.ultraGridUserKeyValues.DisplayLayout.Override.RowAppearance = appearance2;
      this.ultraGridUserKeyValues.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
      this.ultraGridUserKeyValues.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
      this.ultraGridUserKeyValues.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.ultraGridUserKeyValues.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.ultraGridUserKeyValues.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      resources.ApplyResources(this.ultraGridUserKeyValues, "ultraGridUserKeyValues");
      this.ultraGridUserKeyValues.Name = "ultraGridUserKeyValues";
      // 
      // labelUserKeyValueText
      // 
      resources.ApplyResources(this.labelUserKeyValueText, "labelUserKeyValueText");
      this.labelUserKeyValueText.Name = "labelUserKeyValueText";
      // 
      // textBoxAuthor
      // 
      resources.ApplyResources(this.textBoxAuthor, "textBoxAuthor");
      this.textBoxAuthor.Name = "textBoxAuthor";
      // 
      // labelAuthor
      // 
      resources.ApplyResources(this.labelAuthor, "labelAuthor");
      this.labelAuthor.Name = "labelAuthor";
      // 
      // textBoxSubTitleKey
      // 
      resources.ApplyResources(this.textBoxSubTitleKey, "textBoxSubTitleKey");
      this.textBoxSubTitleKey.Name = "textBoxSubTitleKey";
      // 
      // mappingReportSubtitleKey
      // 
      resources.ApplyResources(this.mappingReportSubtitleKey, "mappingReportSubtitleKey");
      this.mappingReportSubtitleKey.Name = "mappingReportSubtitleKey";
      // 
      // mappingReportSubtitleValue
      // 
      resources.ApplyResources(this.mappingReportSubtitleValue, "mappingReportSubtitleValue");
      this.mappingReportSubtitleValue.Name = "mappingReportSubtitleValue";
      // 
      // labelMapingReportSubTitle
      // 
      resources.ApplyResources(this.labelMapingReportSubTitle, "labelMapingReportSubTitle");
      this.labelMapingReportSubTitle.Name = "labelMapingReportSubTitle";
      // 
      // checkBoxPrintLiberoConfigurations
      // 
      resources.ApplyResources(this.checkBoxPrintLiberoConfigurations, "checkBoxPrintLiberoConfigurations");
      this.checkBoxPrintLiberoConfigurations.Name = "checkBoxPrintLiberoConfigurations";
      this.checkBoxPrintLiberoConfigurations.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.labelReportDataRange, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.comboBoxReportDataRangeType, 0, 1);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // labelReportDataRange
      // 
      resources.ApplyResources(this.labelReportDataRange, "labelReportDataRange");
      this.labelReportDataRange.Name = "labelReportDataRange";
      // 
      // comboBoxReportDataRangeType
      // 
      this.comboBoxReportDataRangeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxReportDataRangeType.FormattingEnabled = true;
      resources.ApplyResources(this.comboBoxReportDataRangeType, "comboBoxReportDataRangeType");
      this.comboBoxReportDataRangeType.Name = "comboBoxReportDataRangeType";
      // 
      // tableLayoutPanel4
      // 
      resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
      this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel3, 0, 5);
      this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel2, 0, 3);
      this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel1, 0, 1);
      this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
      this.tableLayoutPanel4.Controls.Add(this.label3, 0, 2);
      this.tableLayoutPanel4.Controls.Add(this.label4, 0, 4);
      this.tableLayoutPanel4.Name = "tableLayoutPanel4";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
      this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
      this.label2.Name = "label2";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
      this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
      this.label3.Name = "label3";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
      this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
      this.label4.Name = "label4";
      // 
      // labelDummyForScrollBar
      // 
      resources.ApplyResources(this.labelDummyForScrollBar, "labelDummyForScrollBar");
      this.labelDummyForScrollBar.Name = "labelDummyForScrollBar";
      // 
      // ViewReportMappingGeneral
      // 
      resources.ApplyResources(this, "$this");
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.labelDummyForScrollBar);
      this.Controls.Add(this.tableLayoutPanel4);
      this.Name = "ViewReportMappingGeneral";
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel3.PerformLayout();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGridUserKeyValues)).EndInit();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.tableLayoutPanel4.ResumeLayout(false);
      this.tableLayoutPanel4.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion //InitializeComponent

    // -----------------------------------------------------------------

    #region initComboboxes
    /// <summary>
    /// initialize the combobox content
    /// </summary>
    private void initComboboxes()
    {
      // The getters and update methods match items by their text, not by index. The order here
      // only sets the order shown in the drop-down.
      this.comboBoxMeasuringPointName.Items.AddRange(new object[] { 
        ResourceApplication.AnalyseMappingViewReportTitle, 
        ResourceApplication.AnalyseMappingViewPDFFileName, 
        ResourceApplication.AnalyseMappingViewSystemFileName, 
        ResourceApplication.AnalyseMappingViewComment1,
        ResourceApplication.AnalyseMappingViewComment2,
        ResourceApplication.AnalyseMappingViewComment3,
        ResourceApplication.AnalyseMappingViewComment4,
        ResourceApplication.AnalyseMappingViewComment5,
        ResourceApplication.AnalyseMappingViewComment6,
        ResourceApplication.AnalyseMappingViewComment7,
        ResourceApplication.AnalyseMappingViewComment8});

      // The first entry is a formatted string rather than a plain resource. SortPDFBy and
      // UpdateSortPDFBy rebuild the same string to recognise it.
      this.comboBoxSortPDFBy.Items.AddRange(new object[] { 
        string.Format(CultureInfo.CurrentCulture, ResourceApplication.FenretorViewerFileIndex, Application.ProductName), 
        ResourceApplication.AnalyseMappingViewReportTitle, 
        ResourceApplication.AnalyseMappingViewPDFFileName, 
        ResourceApplication.AnalyseMappingViewSystemFileName, 
        ResourceApplication.AnalyseMappingViewComment1,
        ResourceApplication.AnalyseMappingViewComment2,
        ResourceApplication.AnalyseMappingViewComment3,
        ResourceApplication.AnalyseMappingViewComment4,
        ResourceApplication.AnalyseMappingViewComment5,
        ResourceApplication.AnalyseMappingViewComment6,
        ResourceApplication.AnalyseMappingViewComment7,
        ResourceApplication.AnalyseMappingViewComment8});

      // The grid and its DataSet must exist before the next call, because UpdateUserKeyValuesGrid
      // writes rows into userKeyValueDataSet.
      initUltraGridUserKeyValues();

      // Selects the model's current values in the lists that were just filled. This has to come
      // after the items are added, because selection is done by matching existing item text.
      this.UpdateComboBoxs();
    }
    #endregion

    #region initUltraGridUserKeyValues and DataTable->Events
    /// <summary>
    /// Adds three grid columns: a button column colAddRemove and the editable string columns
    /// colUserKeys and colUserValues. It then binds a new DataSet whose table columns use the same
    /// two data keys, and hooks the click and cell-update handlers.
    /// </summary>
    private void initUltraGridUserKeyValues()
    {
      //Set default table behavior
      ViewGlobals.SetDefaultTableLayout(this.ultraGridUserKeyValues);
      // The shared defaults from ViewGlobals are applied before the settings below, so the
      // assignments made afterwards in this method take precedence for the same properties.
      ViewGlobals.SetDefaultTableBehavior(this.ultraGridUserKeyValues);

      //autofit ,add button for removing entry and ubntitled columns
      this.ultraGridUserKeyValues.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
      ColumnsCollection UltraGridUserKeyValuesColumns = this.ultraGridUserKeyValues.Rows.Band.Columns;
      UltraGridColumn ultraColumnAdd = UltraGridUserKeyValuesColumns.Add("colAddRemove", ResourceApplication.ReportMappingUserKVAddRemove);
      // The width comes from ViewGlobals.CalcWithFromGivenWithAndString, using a base of 20, the
      // header text and the grid font. The key and value columns below use bases of 220 and 200.
      ultraColumnAdd.Width = ViewGlobals.CalcWithFromGivenWithAndString(20, ResourceApplication.ReportMappingUserKVAddRemove, ultraGridUserKeyValues.Font);
      ultraColumnAdd.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
      ultraColumnAdd.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
      ultraColumnAdd.CellButtonAppearance.ImageHAlign = HAlign.Center;
      ultraColumnAdd.CellButtonAppearance.ImageVAlign = VAlign.Middle;
      // The button cells are not activated. Clicks on them are found by hit-testing in
      // ultraGridUserKeyValues_Click and handled in UKVCellClicked.
      ultraColumnAdd.CellActivation = Activation.Disabled;
      UltraGridColumn ultraColumnKey = UltraGridUserKeyValuesColumns.Add("colUserKeys", ResourceApplication.ReportMappingUserKVKeys);
      ultraColumnKey.Width = ViewGlobals.CalcWithFromGivenWithAndString(220, ResourceApplication.ReportMappingUserKVKeys, ultraGridUserKeyValues.Font);
      ultraColumnKey.DataType = typeof(string);
      ultraColumnKey.CellActivation = Activation.AllowEdit;
      UltraGridColumn ultraColumnValue = UltraGridUserKeyValuesColumns.Add("colUserValues", ResourceApplication.ReportMappingUserKVValues);
      ultraColumnValue.Width = ViewGlobals.CalcWithFromGivenWithAndString(200, ResourceApplication.ReportMappingUserKVValues, ultraGridUserKeyValues.Font);
      ultraColumnValue.DataType = typeof(string);
      ultraColumnValue.CellActivation = Activation.AllowEdit;

      //DataSource
      this.userKeyValueDataSet = new DataSet();
      // The invariant locale keeps the DataSet's string handling independent of the user's
      // culture.
      this.userKeyValueDataSet.Locale = CultureInfo.InvariantCulture;
      this.ultraGridUserKeyValues.DataSource = this.userKeyValueDataSet;
      this.ultraGridUserKeyValues.DataBind();
      DataTable uKVDataTable = new DataTable("UserKeyValuesTable");
      uKVDataTable.Locale = CultureInfo.InvariantCulture;
      DataColumn dataColumnUKVKey = new DataColumn("colUserKeys", typeof(string));
      DataColumn dataColumnUKVValue = new DataColumn("colUserValues", typeof(string));
      // These column names must match the grid column keys above and the names SaveDataToModel
      // reads from each row.
      uKVDataTable.Columns.AddRange(new DataColumn[2] { dataColumnUKVKey, dataColumnUKVValue });
      this.userKeyValueDataSet.Tables.Add(uKVDataTable);
      
      //Add/Remove events
      this.ultraGridUserKeyValues.Click += ultraGridUserKeyValues_Click;
      // The click handler implements the add and remove buttons. The cell-update handler grows the
      // grid when the trailing row is edited.
      this.ultraGridUserKeyValues.AfterCellUpdate += ultraGridUserKeyValues_AfterCellUpdate;
    }

    /// <summary>
    /// When a key or value cell in the last row receives a non-null value, a fresh blank row is
    /// appended. For example, with one entry and a blank row (Count 2), typing a key into row index
    /// 1 matches 2 - 1 and adds a row, giving Count 3.
    /// </summary>
    void ultraGridUserKeyValues_AfterCellUpdate(object sender, CellEventArgs e)
    {
      if ((e.Cell.Column.Key == "colUserKeys" || e.Cell.Column.Key == "colUserValues") && e.Cell.Value != null)
      {
        if (e.Cell.Row.Index == (this.ultraGridUserKeyValues.Rows.Count - 1))
        {
          UKVAddNewRow();
        }
      }
    }

    /// <summary>
    /// Adds one precreated empty row to the MapUserKeyValueView
    /// </summary>
    private void UKVAddNewRow()
    {
      // Both columns start as empty strings. The button images are then refreshed, because the row
      // that was last before this call is no longer last.
      this.userKeyValueDataSet.Tables["UserKeyValuesTable"].Rows.Add(string.Empty, string.Empty);
      this.UpdateOperationColumn();
    }

    /// <summary>
    /// Updates the images to the operation column
    /// </summary>
    private void UpdateOperationColumn()
    {
      // Each row is revisited, so the last row shows the Add image and every other row shows the
      // Delete image. UKVCellClicked uses the same last-row test to choose between adding and
      // deleting.
      foreach (UltraGridRow row in this.ultraGridUserKeyValues.Rows)
      {
        if (row.Index == (this.ultraGridUserKeyValues.Rows.Count - 1))
        { //is last row, Add
          row.Cells["colAddRemove"].ButtonAppearance.ImageBackground = ResourceApplication.Add16;
        }
        else
        { //Remove
          row.Cells["colAddRemove"].ButtonAppearance.ImageBackground = ResourceApplication.Delete16;
        }
      }
    }

    /// <summary>
    /// ultraGridUserKeyValues Click event
    /// </summary>
    /// <param name="sender">The sender</param>
    /// <param name="e">The event arg</param>
    private void ultraGridUserKeyValues_Click(object sender, EventArgs e)
    {
      try
      {
        // The click arguments are cast to MouseEventArgs. If the cast or any later step fails, the
        // catch below logs the error instead of letting it reach the grid.
        int x = ((MouseEventArgs)e).X;
        int y = ((MouseEventArgs)e).Y;
        Point mousePoint = new Point(x, y);
        // Hit-tests the grid's UI element tree at the click position, which is in the grid's
        // client coordinates, to find the innermost element that was clicked.
        UIElement test = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(mousePoint);
        UIElement clickedElement = test;
        if (clickedElement != null)
        {

          //select all if the row header is clicked
          if (((MouseEventArgs)e).Button == MouseButtons.Left)
          {
            // A click on the row-selector header selects every row and ends handling there.
            RowSelectorHeaderUIElement rowSelectorHeaderUIElement = clickedElement.GetAncestor(typeof(RowSelectorHeaderUIElement)) as RowSelectorHeaderUIElement;
            if (rowSelectorHeaderUIElement != null)
            {
              this.ultraGridUserKeyValues.Selected.Rows.AddRange((UltraGridRow[])this.ultraGridUserKeyValues.Rows.All);
              return;
            }

            //test if a rowselector, a rowselector only generates the selection
            //ignore this click
            RowSelectorUIElement rowSelectorUIElement = clickedElement.GetAncestor(typeof(RowSelectorUIElement)) as RowSelectorUIElement;
            // A click on a row selector only changes the selection, so no add or remove action is
            // taken.
            if (rowSelectorUIElement != null)
            {
              return;
            }

            //Test if a usercontent is clicked (not only the padding, border)
            UltraGridCell cell = clickedElement.GetContext(typeof(UltraGridCell)) as UltraGridCell;
            // GetContext yields a cell only when the click landed inside one, so clicks on borders
            // or empty grid area do nothing.
            if (cell != null)
            {
              UKVCellClicked(cell);
            }

            // The selection is cleared after each left click that gets this far, including after a
            // deletion. A multi-row selection therefore lasts only until the next such click.
            this.ultraGridUserKeyValues.Selected.Rows.Clear();
          }
        }
      }
      catch (Exception exception)
      {
        // Errors are logged and swallowed, so a failed click leaves the grid as it was and the UI
        // keeps running.
        ErrorHandler.LogInternalError("Error in ultraGridUserKeyValues_Click",exception);
      }
    }

    /// <summary>
    /// Hhandles cell Clicks
    /// </summary>
    /// <param name="cell">The sender of the event</param>
    private void UKVCellClicked(UltraGridCell cell)
    {
      // Only the button column is handled. Clicks on key or value cells fall through and leave
      // editing to the grid.
      string columnKey = cell.Column.Key;
      switch (columnKey)
      {
        case "colAddRemove":
          // The button in the trailing row adds a new blank row. A button in any other row
          // deletes.
          if (cell.Row.Index == (this.ultraGridUserKeyValues.Rows.Count - 1))
          { //Last row, add
            UKVAddNewRow();
          }
          else
          { //Remove 
            // Rows are collected first and deleted afterwards, so the deletions do not change the
            // Selected collection while it is being enumerated.
            List<UltraGridRow> deleteRows = new List<UltraGridRow>();

            // If the clicked row is part of the selection, every selected row except the trailing
            // blank row is deleted. For example, with rows 0 to 3 (row 3 blank) and rows 0, 2 and
            // 3 selected, clicking the button in row 2 deletes rows 0 and 2.
            if ( this.ultraGridUserKeyValues.Selected.Rows.Count > 0 && this.ultraGridUserKeyValues.Selected.Rows.Contains(cell.Row))
            {
              foreach (UltraGridRow ultraRow in this.ultraGridUserKeyValues.Selected.Rows)
              {
                if (ultraRow.Index != (this.ultraGridUserKeyValues.Rows.Count - 1))
                {
                  deleteRows.Add(ultraRow);
                }
              }
            }
            else
            {
              //clicked row is not selected
              deleteRows.Add(cell.Row);
            }

            //delete
            foreach (UltraGridRow ultraRow in deleteRows)
            {
              // Passing false deletes the row without a confirmation prompt, and the row is
              // removed from the bound DataTable.
              ultraRow.Delete(false);
            }
          }
          break;
      }
    }

    #endregion

    #region UpdateView

    /// <summary>
    /// Update all visual elements produce by DataTable or which are directly mapped
    /// </summary>
    private void UpdateComboBoxs()
    {
      // The data range list, both enum combo boxes and the key/value grid are refreshed before the
      // plain text fields below.
      this.UpdateDataRangeTypeComboBox();
      this.UpdateMeasuringPointName();
      this.UpdateSortPDFBy();
      this.UpdateUserKeyValues();
      // The four text keys and "PrintLiberoConfiguration" are read without a ContainsKey check, so
      // the model must provide them. Each value is converted with ToString.
      this.textBoxAuthor.Text = this.model.ReportSettingsMappingReadonly["author"].ToString();
      this.textBoxReportTitle.Text = this.model.ReportSettingsMappingReadonly["ReportTitle"].ToString();
      this.textBoxSubTitleKey.Text = this.model.ReportSettingsMappingReadonly["ReportSubTitleKey"].ToString();
      this.textBoxSubTitleValue.Text = this.model.ReportSettingsMappingReadonly["ReportSubTitleValue"].ToString();
      // The cast requires the model to store a boxed bool under this key, which is what
      // SaveDataToModel sends.
      this.checkBoxPrintLiberoConfigurations.Checked = (bool)this.model.ReportSettingsMappingReadonly["PrintLiberoConfiguration"];
    }

    /// <summary>
    /// The item list is rebuilt first, because the selection below is made by assigning item text,
    /// which must already be in the list. A data range type that matches no case leaves no
    /// selection made here.
    /// </summary>
    private void UpdateDataRangeTypeComboBox()
    {
      this.UpdateDataRangeComboBox();

      switch (this.model.CurrentReportDataRangeType)
      {
        case ReportDataRangeType.CurrentChart:
          this.comboBoxReportDataRangeType.SelectedItem = ResourceMenu.ComboBoxToolDataRangeCurrentChart;
          break;
        case ReportDataRangeType.Cursors:
          this.comboBoxReportDataRangeType.SelectedItem = ResourceMenu.ComboBoxToolDataRangeCursors;
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Clearing also drops the current selection. Only the CurrentChart and Cursors types produce
    /// items, and any other type in the model's list is skipped.
    /// </summary>
    private void UpdateDataRangeComboBox()
    {
      comboBoxReportDataRangeType.Items.Clear();

      foreach (ReportDataRangeType type in model.CurrentDataRangeTypeList)
      {
        switch (type)
        {
          case ReportDataRangeType.CurrentChart:
            this.comboBoxReportDataRangeType.Items.Add(ResourceMenu.ComboBoxToolDataRangeCurrentChart);
            break;
          case ReportDataRangeType.Cursors:
            this.comboBoxReportDataRangeType.Items.Add(ResourceMenu.ComboBoxToolDataRangeCursors);
            break;
          default:
            break;
        }
      }
    }

    /// <summary>
    /// Refreshes the key/value grid from the model.
    /// </summary>
    private void UpdateUserKeyValues()
    {
      this.UpdateUserKeyValuesGrid();
    }

    /// <summary>
    /// Replaces the table contents with the model's pairs and then appends one blank row. For
    /// example, two stored pairs give three grid rows. The cast requires the model to hold a
    /// List&lt;KeyValuePair&lt;string,string&gt;&gt;, which is what SaveDataToModel sends.
    /// </summary>
    private void UpdateUserKeyValuesGrid()
    {
      //clear the UKV grid
      this.userKeyValueDataSet.Tables["UserKeyValuesTable"].Rows.Clear();

      foreach (KeyValuePair<string, string> entry in (List<KeyValuePair<string,string>>)this.model.ReportSettingsMappingReadonly["UserKeyValues"])
      {
        this.userKeyValueDataSet.Tables["UserKeyValuesTable"].Rows.Add(entry.Key, entry.Value);
      }

      this.UKVAddNewRow();
    }


    /// <summary>
    /// UpdateMeasuringPointName
    /// </summary>
    private void UpdateMeasuringPointName()
    {
      // If the key is missing, the combo box keeps whatever it showed before.
      if (this.model.ReportSettingsMappingReadonly.ContainsKey("MeasuringPointName"))
      {
        // The cast requires an enum value stored under this key. A value that matches none of the
        // cases below throws InvalidOperationException.
        ReportMappingMeasuringPointName comboBoxMPName = (ReportMappingMeasuringPointName)this.model.ReportSettingsMappingReadonly["MeasuringPointName"];
        switch (comboBoxMPName)
        {
          case ReportMappingMeasuringPointName.ReportTitle:
            this.comboBoxMeasuringPointName.SelectedItem = ResourceApplication.AnalyseMappingViewReportTitle;
            break;
          case ReportMappingMeasuringPointName.PDFFileName:
            this.comboBoxMeasuringPointName.SelectedItem = ResourceApplication.AnalyseMappingViewPDFFileName;
            break;
          case ReportMappingMeasuringPointName.SystemFileName:
            this.comboBoxMeasuringPointName.SelectedItem = ResourceApplication.AnalyseMappingViewSystemFileName;
            break;
          case ReportMappingMeasuringPointName.Comment1:
            this.comboBoxMeasuringPointName.SelectedItem = ResourceApplication.AnalyseMappingViewComment1;
            break;
          case ReportMappingMeasuringPointName.Comment2:
            this.comboBoxMeasuringPointName.SelectedItem = ResourceApplication.AnalyseMappingViewComment2;
            break;
          case ReportMappingMeasuringPointName.Comment3:
            this.comboBoxMeasuringPointName.SelectedItem = ResourceApplication.AnalyseMappingViewComment3;
            break;
          case ReportMappingMeasuringPointName.Comment4:
            this.comboBoxMeasuringPointName.SelectedItem = ResourceApplication.AnalyseMappingViewComment4;
            break;
          case ReportMappingMeasuringPointName.Comment5:
            this.comboBoxMeasuringPointName.SelectedItem = ResourceApplication.AnalyseMappingViewComment5;
            break;
          case ReportMappingMeasuringPointName.Comment6:
            this.comboBoxMeasuringPointName.SelectedItem = ResourceApplication.AnalyseMappingViewComment6;
            break;
          case ReportMappingMeasuringPointName.Comment7:
            this.comboBoxMeasuringPointName.SelectedItem = ResourceApplication.AnalyseMappingViewComment7;
            break;
          case ReportMappingMeasuringPointName.Comment8:
            this.comboBoxMeasuringPointName.SelectedItem = ResourceApplication.AnalyseMappingViewComment8;
            break;
          default:
            throw new InvalidOperationException("Unspecified switch case");
        }
      }
    }

    /// <summary>
    /// UpdateSortPDFBy
    /// </summary>
    private void UpdateSortPDFBy()
    {
      // If the key is missing, the sort combo box keeps its previous selection.
      if (this.model.ReportSettingsMappingReadonly.ContainsKey("SortPDFBy"))
      {
        ReportMappingSortPDFBy comboBoxMPName = (ReportMappingSortPDFBy)this.model.ReportSettingsMappingReadonly["SortPDFBy"];
        switch (comboBoxMPName)
        {
          case ReportMappingSortPDFBy.LiberoDefault:
            // Rebuilds the formatted first entry from initComboboxes so that assigning it selects
            // that item by equal text.
            string LiberoDefaultString = string.Format(CultureInfo.CurrentCulture, ResourceApplication.FenretorViewerFileIndex,
                                                       Application.ProductName);
            this.comboBoxSortPDFBy.SelectedItem = LiberoDefaultString;
            break;
          case ReportMappingSortPDFBy.ReportTitle:
            this.comboBoxSortPDFBy.SelectedItem = ResourceApplication.AnalyseMappingViewReportTitle;
            break;
          case ReportMappingSortPDFBy.PDFFileName:
            this.comboBoxSortPDFBy.SelectedItem = ResourceApplication.AnalyseMappingViewPDFFileName;
            break;
          case ReportMappingSortPDFBy.SystemFileName:
            this.comboBoxSortPDFBy.SelectedItem = ResourceApplication.AnalyseMappingViewSystemFileName;
            break;
          case ReportMappingSortPDFBy.Comment1:
            this.comboBoxSortPDFBy.SelectedItem = ResourceApplication.AnalyseMappingViewComment1;
            break;
          case ReportMappingSortPDFBy.Comment2:
            this.comboBoxSortPDFBy.SelectedItem = ResourceApplication.AnalyseMappingViewComment2;
            break;
          case ReportMappingSortPDFBy.Comment3:
            this.comboBoxSortPDFBy.SelectedItem = ResourceApplication.AnalyseMappingViewComment3;
            break;
          case ReportMappingSortPDFBy.Comment4:
            this.comboBoxSortPDFBy.SelectedItem = ResourceApplication.AnalyseMappingViewComment4;
            break;
          case ReportMappingSortPDFBy.Comment5:
            this.comboBoxSortPDFBy.SelectedItem = ResourceApplication.AnalyseMappingViewComment5;
            break;
          case ReportMappingSortPDFBy.Comment6:
            this.comboBoxSortPDFBy.SelectedItem = ResourceApplication.AnalyseMappingViewComment6;
            break;
          case ReportMappingSortPDFBy.Comment7:
            this.comboBoxSortPDFBy.SelectedItem = ResourceApplication.AnalyseMappingViewComment7;
            break;
          case ReportMappingSortPDFBy.Comment8:
            this.comboBoxSortPDFBy.SelectedItem = ResourceApplication.AnalyseMappingViewComment8;
            break;
          default:
            throw new InvalidOperationException("Unspecified switch case");
        }
      }
    }


    #endregion //UpdateView

    // -----------------------------------------------------------------

    #region controller interaction

    /// <summary>
    /// Begins the state where saving all data triggered by save
    /// </summary>
    public void BeginSaveAllViewReportData()
    {
      // While save mode is on, UpdateView events from the controller are dropped, so the controls
      // keep what the user entered. EndSaveAllViewReportData must be called afterwards, or updates
      // stay blocked.
      this.saveMode = true;
    }

    /// <summary>
    /// End the state where saving all data triggered by save.
    /// From now on it is NOT allowed to write back data to model
    /// </summary>
    public void EndSaveAllViewReportData()
    {
      // From here on, controller updates reload the controls again.
      this.saveMode = false;
    }
    #endregion
  }
}
