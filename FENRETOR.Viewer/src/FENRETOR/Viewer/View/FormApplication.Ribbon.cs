/*
 * Builds the main form's ribbon with the Infragistics UltraWinToolbars library: an application
 * menu with project commands, a recent project list and a footer, a help button beside the tabs,
 * and Data, Layout and Chart tabs. Combo boxes are filled from enum values, resource strings and
 * the report types the model returns. The form's own helper methods then select current items, set
 * checked states and record or apply settings, in a fixed order that depends on those tools
 * already existing. Mutually exclusive state buttons are tied into four option sets that name
 * tools by key. Many keys are resource strings, so one string links a root tool, its ribbon
 * instances and its option set.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinToolbars;

namespace FENRETOR.Viewer.View
{
    partial class FormApplication
    {
        /// <summary>
        /// Builds every ribbon tool in two stages. First each root tool is created once and
        /// registered in toolbarsManager.Tools, with its caption, images and checked state. Then
        /// tool instances are created by key only and placed in the application menu, the tab item
        /// toolbar and the ribbon groups. An instance picks up its SharedProps from the root tool
        /// with the same key. Renaming a key therefore has to happen in both places, or the
        /// instance no longer matches its root tool.
        /// </summary>
        private void InitializeRibbon()
        {
            // label tool to display the most recently opened projects
            this.recentProjectLabelTool = new Infragistics.Win.UltraWinToolbars.LabelTool("labelToolRecentProject");
            // SharedProps are shared by every instance of this key. A caption or appearance set
            // here shows up wherever the tool is placed later.
            this.recentProjectLabelTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.LabelToolRecentProject;
            // The root label itself is never placed in a menu or group; it exists only in
            // toolbarsManager.Tools. Its bold font reaches the screen through the
            // recentProjectMenuLabelTool instance that is created later with the same key. Both
            // the large and small appearance are set, so the text is bold at either size the
            // library chooses.
            this.recentProjectLabelTool.SharedProps.AppearancesLarge.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            this.recentProjectLabelTool.SharedProps.AppearancesSmall.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            // button tool for creating a new project
            this.projectNewTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolProjectNew");
            // The constructor key is a fixed literal and the caption comes from the ResourceMenu
            // resources, so changing the caption text leaves the key, and the match with
            // projectNewMenuTool, unchanged.
            this.projectNewTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolProjectNew;
            // None of the five project commands gets an AppearancesSmall image, only a 32x32 one,
            // unlike the data and chart tools further down, which carry both sizes.
            this.projectNewTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Project_New_32x32;

            // button tool for opening an existing project
            this.projectOpenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolProjectOpen");
            this.projectOpenTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolProjectOpen;
            this.projectOpenTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Project_Open_32x32;

            // button tool for saving the current project
            this.projectSaveTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolProjectSave");
            // Save and Save As are separate root tools with their own keys, so each needs its own
            // instance in the left area of the application menu.
            this.projectSaveTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolProjectSave;
            this.projectSaveTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Project_Save_32x32;

            // button tool for saving the current project under a different path
            this.projectSaveAsTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolProjectSaveAs");
            this.projectSaveAsTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolProjectSaveAs;
            this.projectSaveAsTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Project_SaveAs_32x32;

            // button tool for closing the current project
            this.projectCloseTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolProjectClose");
            this.projectCloseTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolProjectClose;
            // Close is the last of the five project tools; the same five keys, in the same order,
            // are repeated by the menu instances added to ToolAreaLeft.
            this.projectCloseTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Project_Close_32x32;

            // button tool displaying information about the application
            this.aboutTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAbout");
            // About takes a 16x16 image instead of the 32x32 images used for the project tools,
            // which fits its later place in the application menu footer rather than the left tool
            // area.
            this.aboutTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolAbout;
            this.aboutTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Project_About_16x16;
            // TextOnlyAlways keeps this entry as text in the application menu footer even though
            // it carries a 16x16 image.
            this.aboutTool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;

            // button tool for opening application settings
            this.optionsOpenTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolOptionsOpen");
            // Options repeats the About pattern of caption, 16x16 image and TextOnlyAlways, so the
            // footer commands are drawn alike.
            this.optionsOpenTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolOptionsOpen;
            this.optionsOpenTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Project_Options_16x16;
            this.optionsOpenTool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;

            // button tool for exiting the application
            this.applicationExitTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolApplicationExit");
            // Exit is the third footer command and is configured exactly like About and Options.
            this.applicationExitTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolApplicationExit;
            this.applicationExitTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Project_Exit_16x16;
            this.applicationExitTool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;

            // The key "ButtonToolHelp" is reused below for the instance placed on the ribbon's tab
            // item toolbar. This tool has no caption of its own.
            this.helpTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolHelp");
            this.helpTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Help_16x16;
            // Both a 16x16 and a 32x32 image are set, so an icon is available whichever appearance
            // set the tab item toolbar draws from.
            this.helpTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Help_32x32;
            // ImageOnlyOnToolbars shows only the icon on the tab item toolbar, which is why the
            // tool is given 16x16 and 32x32 images but no caption.
            this.helpTool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            // 
            // buttonToolDataAddPDFFile
            // 
            this.addPdfFileTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolDataAddPdfFile");
            // From here on, each data and chart button gets a small and a large image, so its
            // instances can be shown at either ribbon size; the groups they are placed in ask for
            // Large.
            this.addPdfFileTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolAddPDFFile;
            this.addPdfFileTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Data_AddPDF_16x16;
            this.addPdfFileTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Data_AddPDF_32x32;
            // 
            // buttonToolDataAddPdfFolder
            // 
            this.addPdfFolderTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolDataAddPdfFolder");
            this.addPdfFolderTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolAddPdfFolder;
            this.addPdfFolderTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Data_AddFolder_16x16;
            this.addPdfFolderTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Data_AddFolder_32x32;
            // 
            // buttonToolDataAddLiberoManagerPackage
            // 
            this.addLiberoManagerPackageTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolAddLiberoManagerPackage");
            // This key lacks the ButtonToolData prefix of the two PDF import keys; the instance in
            // the PDF group uses the same unprefixed string, and the two have to stay identical.
            this.addLiberoManagerPackageTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolAddLiberoManagerPackage;
            this.addLiberoManagerPackageTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Data_AddLiberoManager_16x16;
            this.addLiberoManagerPackageTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Data_AddLiberoManager_32x32;
            // 
            // buttonToolSetTimeZone
            // 
            this.setTimeZoneTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolSetTimeZone");
            // The time zone button ends up as the only tool of its own group on the Data tab.
            this.setTimeZoneTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolSetTimeZone;
            this.setTimeZoneTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Data_SetTimeZone_16x16;
            this.setTimeZoneTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Data_SetTimeZone_32x32;
            // 
            // buttonToolViewPrintReport
            // 
            this.viewPrintReportTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolViewPrintReport");
            // Although built next to the data tools, this button is not placed in a data group;
            // its instance goes into the permanent group of every tab, next to the report type
            // combo.
            this.viewPrintReportTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolViewReport;
            this.viewPrintReportTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Data_ViewPrintReport_16x16;
            this.viewPrintReportTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Data_ViewPrintReport_32x32;
            // 
            // buttonToolSetThreshold
            // 
            this.setThresholdTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolSetThreshold");
            // The key says SetThreshold while the caption resource says EditThreshold; only the
            // key has to match the instance placed in the range group.
            this.setThresholdTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolEditThreshold;
            this.setThresholdTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Data_EditThresholds_16x16;
            this.setThresholdTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Data_EditThresholds_32x32;
            // 
            // stateButtonToolZoom
            // 
            this.zoomTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.ButtonToolZoomString);
            // Here the key is read from a resource string instead of a literal. The zoom group
            // instance is built from the same ButtonToolZoomString value, so a change to that
            // resource changes both keys together and they still match; the visible text comes
            // from the separate ButtonToolZoom resource.
            this.zoomTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolZoom;
            this.zoomTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_Zoom_16x16;
            this.zoomTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_Zoom_32x32;
            // 
            // stateButtonToolChartZoomYAxisBoth
            // 
            this.zoomYAxisBothTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.CheckBoxZoomYAxisBothString);
            // The three y-axis choices get only a 16x16 image. Their group instances later request
            // Normal size and Spring, so they are asked for at a smaller size than the Large one
            // the zoom group prefers and stretch across its width.
            this.zoomYAxisBothTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.CheckBoxZoomYAxisBoth;
            this.zoomYAxisBothTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_ZoomBoth_16x16;
            // 
            // stateButtonToolChartZoomYAxisLeft
            // 
            this.zoomYAxisLeftTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.CheckBoxZoomYAxisLeftString);
            // Key and caption come from two different resources: the ...String entry is the key
            // that the y-axis option set lists, the other is the visible text. Renaming one does
            // not touch the other.
            this.zoomYAxisLeftTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.CheckBoxZoomYAxisLeft;
            this.zoomYAxisLeftTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_ZoomLeftOnly_16x16;
            // 
            // stateButtonToolChartZoomYAxisRight
            // 
            this.zoomYAxisRightTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.CheckBoxZoomYAxisRightString);
            // Right completes the three y-axis tools; all three keys appear again, in the order
            // Both, Left, Right, in the first option set below.
            this.zoomYAxisRightTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.CheckBoxZoomYAxisRight;
            this.zoomYAxisRightTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_ZoomRightOnly_16x16;
            // 
            // buttonToolChartZoomPrevious
            // 
            this.zoomPreviousTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomPrevious");
            // Zoom previous and zoom all data are plain ButtonTools without a checked state,
            // unlike the zoom and pan tools around them, which are StateButtonTools.
            this.zoomPreviousTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolZoomPrevious;
            this.zoomPreviousTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_ZoomPrevious_16x16;
            this.zoomPreviousTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_ZoomPrevious_32x32;
            // 
            // buttonToolChartZoomAllData
            // 
            this.zoomAllDataTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomAllData");
            this.zoomAllDataTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolZoomAllData;
            this.zoomAllDataTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_ZoomAll_16x16;
            this.zoomAllDataTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_ZoomAll_32x32;
            // 
            // stateButtonToolChartZoomPan
            // 
            this.zoomPanTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolChartZoomPan");
            // Pan is a StateButtonTool like zoom, but it belongs to none of the option sets built
            // further down, so any exclusion between pan and zoom is not handled by those option
            // sets.
            this.zoomPanTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolZoomPan;
            this.zoomPanTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_Move_16x16;
            this.zoomPanTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_Move_32x32;
            // 
            // buttonToolChartZoomSetVertical
            // 
            this.zoomSetVerticalTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomSetVertical");
            // Set vertical and set horizontal are not placed in the zoom group; their instances
            // form a separate two-button group on the Chart tab.
            this.zoomSetVerticalTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolZoomSetVertical;
            this.zoomSetVerticalTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_ZoomVertical_16x16;
            this.zoomSetVerticalTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_ZoomVertical_32x32;
            // 
            // buttonToolChartZoomSetHorizontal
            // 
            this.zoomSetHorizontalTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomSetHorizontal");
            this.zoomSetHorizontalTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolZoomSetHorizontal;
            this.zoomSetHorizontalTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_ZoomHorizontal_16x16;
            this.zoomSetHorizontalTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_ZoomHorizontal_32x32;
            // 
            // buttonToolChartZoomSkipBackward
            // 
            this.zoomSkipBackwardTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomSkipBackward");
            // The two skip tools likewise get their own group, placed after the manual zoom group
            // on the Chart tab.
            this.zoomSkipBackwardTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolZoomSkipBackward;
            this.zoomSkipBackwardTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_SkipBack_16x16;
            this.zoomSkipBackwardTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_SkipBack_32x32;
            // 
            // buttonToolChartZoomSkipForward
            // 
            this.zoomSkipForwardTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomSkipForward");
            this.zoomSkipForwardTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolZoomSkipForward;
            this.zoomSkipForwardTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_SkipForward_16x16;
            this.zoomSkipForwardTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_SkipForward_32x32;
            // 
            // buttonToolChartZoomSave
            //
            this.zoomSaveTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomSave");
            // Save, rename and delete are plain buttons with no checked state; all three carry
            // both image sizes for the Large group they end up in.
            this.zoomSaveTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolZoomSave;
            this.zoomSaveTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_CreateView_16x16;
            this.zoomSaveTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_CreateView_32x32;
            // 
            // buttonToolChartZoomRename
            //
            this.zoomRenameTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomRename");
            this.zoomRenameTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolZoomRename;
            this.zoomRenameTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_RenameView_16x16;
            this.zoomRenameTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_RenameView_32x32;
            // 
            // buttonToolChartZoomDelete
            //
            this.zoomDeleteTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomDelete");
            this.zoomDeleteTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolZoomDelete;
            this.zoomDeleteTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_DeleteView_16x16;
            this.zoomDeleteTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_DeleteView_32x32;
            // 
            // comboBoxToolChartGrid
            // 
            this.chartGridComboTool = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxToolChartGrid");
            // Each grid combo item stores a ChartXAxisGridModeEnum value as DataValue and a
            // localized text as DisplayText. Selection and persistence code can then compare
            // against the enum instead of the display text.
            this.chartGridValueList = new Infragistics.Win.ValueList();

            // Each item is kept in a form field rather than a local, so it stays reachable from
            // the form's other methods after this method returns.
            this.GridItemAutomatically = new Infragistics.Win.ValueListItem();
            // DataValue holds the enum member itself, boxed as object. Comparing it with a boxed
            // int of the same number is not equal, because Equals on a boxed enum also checks the
            // type, so readers of the selection have to compare against ChartXAxisGridModeEnum
            // values.
            this.GridItemAutomatically.DataValue = FENRETOR.Viewer.Common.ChartXAxisGridModeEnum.Automatically;
            // DisplayText is the only text the drop-down shows; it comes from the resources, so it
            // can change without affecting DataValue.
            this.GridItemAutomatically.DisplayText = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolChartGridAutomatically;

            this.GridItemOneDay = new Infragistics.Win.ValueListItem();
            this.GridItemOneDay.DataValue = FENRETOR.Viewer.Common.ChartXAxisGridModeEnum.OneDay;
            this.GridItemOneDay.DisplayText = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolChartGridOneDay;

            this.GridItemTwelveHour = new Infragistics.Win.ValueListItem();
            this.GridItemTwelveHour.DataValue = FENRETOR.Viewer.Common.ChartXAxisGridModeEnum.TwelveHour;
            this.GridItemTwelveHour.DisplayText = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolChartGrid12Hour;

            this.GridItemSixHour = new Infragistics.Win.ValueListItem();
            this.GridItemSixHour.DataValue = FENRETOR.Viewer.Common.ChartXAxisGridModeEnum.SixHour;
            this.GridItemSixHour.DisplayText = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolChartGrid6Hour;

            this.GridItemThreeHour = new Infragistics.Win.ValueListItem();
            this.GridItemThreeHour.DataValue = FENRETOR.Viewer.Common.ChartXAxisGridModeEnum.ThreeHour;
            this.GridItemThreeHour.DisplayText = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolChartGridThreeHour;

            this.GridItemOneHour = new Infragistics.Win.ValueListItem();
            this.GridItemOneHour.DataValue = FENRETOR.Viewer.Common.ChartXAxisGridModeEnum.OneHour;
            this.GridItemOneHour.DisplayText = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolChartGridOneHour;

            this.GridItemHalfHour = new Infragistics.Win.ValueListItem();
            this.GridItemHalfHour.DataValue = FENRETOR.Viewer.Common.ChartXAxisGridModeEnum.HalfHour;
            this.GridItemHalfHour.DisplayText = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolChartGridHalfHour;

            // The order of this array is the order shown in the drop-down, from automatic down to
            // half an hour.
            this.chartGridValueList.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            this.GridItemAutomatically,
            this.GridItemOneDay,
            this.GridItemTwelveHour,
            this.GridItemSixHour,
            this.GridItemThreeHour,
            this.GridItemOneHour,
            this.GridItemHalfHour});
            // The value list must be assigned before SelectXAxisGridItem runs, so the current
            // setting can be matched against existing items.
            this.chartGridComboTool.ValueList = this.chartGridValueList;
            this.SelectXAxisGridItem();
            // Runs only after the combo is populated and selected, so the state it records
            // reflects the initial selection.
            this.SaveXAxisGridEnabled();
            //
            // comboBoxToolXAxisTimeUnit
            //
            this.timeUnitComboTool = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxToolXAxisTimeUnit");
            // The time unit combo follows the grid combo pattern: a fresh ValueList whose items
            // carry ChartXAxisTimeUnitEnum values as DataValue and resource text as DisplayText.
            this.timeUnitValueList = new Infragistics.Win.ValueList();

            this.TimeUnitDayItem = new Infragistics.Win.ValueListItem();
            this.TimeUnitDayItem.DataValue = FENRETOR.Viewer.Common.ChartXAxisTimeUnitEnum.Day;
            // The items are created from the largest unit, Day, down to Second, in the same order
            // the array below adds them.
            this.TimeUnitDayItem.DisplayText = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolXAxisTimeUnitDay;

            this.TimeUnitHourItem = new Infragistics.Win.ValueListItem();
            this.TimeUnitHourItem.DataValue = FENRETOR.Viewer.Common.ChartXAxisTimeUnitEnum.Hour;
            this.TimeUnitHourItem.DisplayText = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolXAxisTimeUnitHour;

            this.TimeUnitMinuteItem = new Infragistics.Win.ValueListItem();
            this.TimeUnitMinuteItem.DataValue = FENRETOR.Viewer.Common.ChartXAxisTimeUnitEnum.Minute;
            this.TimeUnitMinuteItem.DisplayText = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolXAxisTimeUnitMinute;

            this.TimeUnitSecondItem = new Infragistics.Win.ValueListItem();
            this.TimeUnitSecondItem.DataValue = FENRETOR.Viewer.Common.ChartXAxisTimeUnitEnum.Second;
            this.TimeUnitSecondItem.DisplayText = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolXAxisTimeUnitSecond;

            // Only the items listed in this array are offered in the time unit drop-down. Its
            // order is the display order.
            this.timeUnitValueList.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            this.TimeUnitDayItem,
            this.TimeUnitHourItem,
            this.TimeUnitMinuteItem,
            this.TimeUnitSecondItem
            });
            // The time unit group combo created later with the same key has no ValueList of its
            // own assigned in this method; only this root combo receives one.
            this.timeUnitComboTool.ValueList = this.timeUnitValueList;
            // Selection happens after ValueList is set, for the same reason as the grid combo.
            this.SelectXAxisTimeUnitItem();
            // As with the grid combo, the save step comes after the selection, so it records the
            // state that SelectXAxisTimeUnitItem left behind.
            this.SaveXAxisTimeUnitEnabled();
           
            // 
            // stateButtonToolChartAddMarker
            // 
            this.addMarkerTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolChartAddMarker");
            // Add marker is a StateButtonTool and so holds a checked state until it is released,
            // while the time-based marker and memo tools built next are plain buttons.
            this.addMarkerTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolAddMarker;
            this.addMarkerTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_AddMarker_16x16;
            this.addMarkerTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_AddMarker_32x32;
            // 
            // buttonToolChartAddMarkerTimeBased
            // 
            this.addMarkerTimeBasedTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartAddMarkerTimeBased");
            this.addMarkerTimeBasedTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolAddMarkerTimeBased;
            this.addMarkerTimeBasedTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_AddMarkerTimeBased_16x16;
            this.addMarkerTimeBasedTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_AddMarkerTimeBased_32x32;
            // 
            // buttonToolChartAddMemo
            // 
            this.addMemoTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartAddMemo");
            this.addMemoTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ButtonToolAddMemo;
            this.addMemoTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_AddMemo_16x16;
            this.addMemoTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Chart_AddMemo_32x32;
            // 
            // comboBoxToolDataReportType
            // 
            this.reportTypeComboTool = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxToolDataReportType");
            // This value list starts empty. Only the loop over the model's report types adds
            // items, so its content is decided by the model and not fixed here.
            this.reportTypeValueList = new Infragistics.Win.ValueList();

            // Unlike the grid and time unit combos, report type items store a resource string as
            // DataValue rather than an enum value. Code reading the selection compares these
            // strings.
            this.ReportTypeStandardItem = new Infragistics.Win.ValueListItem();
            // DataValue is the ReportTypeName resource string, not the ReportType enum that the
            // model returns; within this method, the switch below is the only place that maps one
            // onto the other.
            this.ReportTypeStandardItem.DataValue = FENRETOR.Viewer.Common.ResourceMenu.ReportTypeNameStandard;
            this.ReportTypeStandardItem.DisplayText = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolReportTypeStandard;

            this.ReportTypeAssessmentItem = new Infragistics.Win.ValueListItem();
            this.ReportTypeAssessmentItem.DataValue = FENRETOR.Viewer.Common.ResourceMenu.ReportTypeNameAssessment;
            this.ReportTypeAssessmentItem.DisplayText = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolReportTypeAssessment;

            this.ReportTypeMappingItem = new Infragistics.Win.ValueListItem();
            this.ReportTypeMappingItem.DataValue = FENRETOR.Viewer.Common.ResourceMenu.ReportTypeNameMapping;
            this.ReportTypeMappingItem.DisplayText = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolReportTypeMapping;


            // The model decides which report types this viewer edition offers. Items are added in
            // the order the model returns them, and a type that is not listed never appears. An
            // empty sequence leaves the combo without items.
            foreach (FENRETOR.Viewer.Common.ReportType reportType in this.model.GetReportTypesShownForThisViewerEdition())
            {
                //Fill with Report types depending on ViewerEdition
                switch (reportType)
                {
                    // Each case adds one of the three prebuilt items. For example, if the model
                    // returns Mapping and then Standard, the drop-down lists Mapping first, then
                    // Standard, and Assessment does not appear at all, so SelectReportTypeItem can
                    // only pick one of those two.
                    case FENRETOR.Viewer.Common.ReportType.Standard:
                        this.reportTypeValueList.ValueListItems.Add(this.ReportTypeStandardItem);
                        break;
                    case FENRETOR.Viewer.Common.ReportType.Assessment:
                        this.reportTypeValueList.ValueListItems.Add(this.ReportTypeAssessmentItem);
                        break;
                    case FENRETOR.Viewer.Common.ReportType.Mapping:
                        this.reportTypeValueList.ValueListItems.Add(this.ReportTypeMappingItem);
                        break;
                    default:
                        // Any ReportType value without a matching item ends ribbon construction
                        // with an exception instead of silently dropping it. A new report type
                        // needs both an item and a case here.
                        throw new InvalidOperationException("invalid report type");
                }
            }
            //Set values of ComboBox and current selected Value
            this.reportTypeComboTool.ValueList = this.reportTypeValueList;
            // Runs after the items are filled, so the current report type can only be selected if
            // the edition offers it.
            this.SelectReportTypeItem();
            // 
            // stateButtonToolChartMultigraphRealTime
            // 
            this.multiGraphRealtimeTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolMultiGraphRealtime);
            // For the multigraph tools one resource string is both key and caption. The group
            // instances and the multigraph option set below are also built from this same string,
            // so all of them follow any change to it together.
            this.multiGraphRealtimeTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolMultiGraphRealtime;
            this.multiGraphRealtimeTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_Multigraph_RealTime_16x16;
            this.multiGraphRealtimeTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_Multigraph_RealTime_32x32;
            // 
            // stateButtonToolChartMultigraphOverlay
            // 
            this.multiGraphOverlayTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolMultiGraphOverlay);
            this.multiGraphOverlayTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolMultiGraphOverlay; 
            this.multiGraphOverlayTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_Multigraph_Overlay_16x16;
            this.multiGraphOverlayTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_Multigraph_Overlay_32x32;
            // 
            // stateButtonToolChartMultigraphJoin
            // 
            this.multiGraphJoinTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolMultiGraphJoin);
            this.multiGraphJoinTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolMultiGraphJoin;
            this.multiGraphJoinTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_Multigraph_Join_16x16;
            this.multiGraphJoinTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_Multigraph_Join_32x32;
            // Called only after all three multigraph tools exist, because setting the checked
            // state needs every member of the group.
            this.InitializeMultiGraphChecked();
            // Runs after the report type combo and the multigraph tools are built, since report
            // type settings can affect both.
            this.ApplyReportTypeSettings();
            // 
            // StateButtonToolChartCursorsHide
            // 
            this.cursorHiddenTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolCursorsHide);
            // The cursor tools use the same rule: each key is the caption resource string, and the
            // cursor option set and cursor group instances refer to exactly those strings.
            this.cursorHiddenTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolCursorsHide;
            this.cursorHiddenTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_HideCursor_16x16;
            this.cursorHiddenTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_HideCursor_32x32;
            //            
            // StateButtonToolChartCursorOne
            // 
            this.oneCursorTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolCursorsOne);
            this.oneCursorTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolCursorsOne;
            this.oneCursorTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_OneCursor_16x16;
            this.oneCursorTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_OneCursor_32x32;
            // 
            // stateButtonToolChartCursorsTwo
            // 
            this.twoCursorsTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolCursorsTwo);
            this.twoCursorsTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolCursorsTwo;
            this.twoCursorsTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_TwoCursors_16x16;
            this.twoCursorsTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_TwoCursors_32x32;
            // Initializes the cursor radio group only once all three cursor tools exist.
            this.InitializeCursorSettingChecked();
            // 
            // StateButtonToolChartAlarmLimitsHide
            // 
            this.alarmZonesHiddenTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolAlarmLimitsHide);
            // The alarm limit tools also take their key from the caption resource, so the alarm
            // option set and the group instances list StateButtonToolAlarmLimitsHide, ...Line and
            // ...Area as keys.
            this.alarmZonesHiddenTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolAlarmLimitsHide;
            this.alarmZonesHiddenTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_HideLimits_16x16;
            this.alarmZonesHiddenTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_HideLimits_32x32;
            //
            // StateButtonToolChartAlarmLimitShowLine
            // 
            this.alarmZonesLinesTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolAlarmLimitLine);
            this.alarmZonesLinesTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolAlarmLimitLine;
            this.alarmZonesLinesTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_LimitLines_16x16;
            this.alarmZonesLinesTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_LimitLines_32x32;
            //
            // StateButtonToolChartAlarmLimitShowArea
            // 
            this.alarmZonesFillTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolAlarmLimitArea);
            this.alarmZonesFillTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolAlarmLimitArea;
            this.alarmZonesFillTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_LimitAreas_16x16;
            this.alarmZonesFillTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_LimitAreas_32x32;
            // Like InitializeMultiGraphChecked and InitializeCursorSettingChecked before it, this
            // runs while the tools are not yet in toolbarsManager.Tools and before any option set
            // exists; both are added further down, so these initializers work on the standalone
            // tool objects.
            this.InitializeAlarmZonesChecked();
            // Saves the alarm zone state after the checked state has been initialized, so the
            // saved value matches what the ribbon shows.
            this.SaveAlarmZoneSettings();
            // 
            // stateButtonToolChartTransitArrivedMakeThicker
            // 
            this.thickTransitLineTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolTransitArrivedStrongLine);
            // Thick transit line and show last transit arrived are independent toggles: neither is
            // listed in any of the four option sets built below.
            this.thickTransitLineTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolTransitArrivedStrongLine;
            this.thickTransitLineTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_TransitStrong_16x16;
            this.thickTransitLineTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_TransitStrong_32x32;
            // InitializeChecked sets the starting state from the application settings profile.
            this.thickTransitLineTool.InitializeChecked(FENRETOR.Viewer.Common.ApplicationSettingsProfile.Instance.MakeTransitLineThick);
            // 
            // stateButtonToolChartTransitArrivedHide
            // 
            this.showLastTransitArrivedTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonShowLastTransitArrived);
            this.showLastTransitArrivedTool.SharedProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.StateButtonShowLastTransitArrived;
            this.showLastTransitArrivedTool.SharedProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_HideArrived_16x16;
            this.showLastTransitArrivedTool.SharedProps.AppearancesLarge.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_HideArrived_32x32;
            // The starting state is read from ApplicationSettingsProfile.Instance at the moment
            // InitializeRibbon runs, so it reflects the profile only if its values are set before
            // this point.
            this.showLastTransitArrivedTool.InitializeChecked(FENRETOR.Viewer.Common.ApplicationSettingsProfile.Instance.ShowLastTransitArrived); 
           // 
           // UltraToolbarsManagerMain
           //   
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.recentProjectLabelTool,
            this.projectNewTool,
            this.projectOpenTool,
            this.projectSaveTool,
            this.projectSaveAsTool,
            this.projectCloseTool,
            this.aboutTool,
            this.optionsOpenTool,
            this.applicationExitTool,
            this.helpTool,
            this.addPdfFileTool,
            this.addPdfFolderTool,
            this.addLiberoManagerPackageTool,
            this.setTimeZoneTool,
            this.setThresholdTool,
            this.zoomTool,
            this.zoomYAxisBothTool,
            this.zoomYAxisLeftTool,
            this.zoomYAxisRightTool,
            this.zoomPanTool,
            this.zoomPreviousTool,
            this.zoomAllDataTool,
            this.zoomSetVerticalTool,
            this.zoomSetHorizontalTool,
            this.zoomSkipBackwardTool,
            this.zoomSkipForwardTool,
            this.zoomSaveTool,
            this.zoomRenameTool,
            this.zoomDeleteTool,
            this.chartGridComboTool,
            this.timeUnitComboTool,
            this.addMarkerTool,
            this.addMarkerTimeBasedTool,
            this.addMemoTool,
            this.reportTypeComboTool,
            this.viewPrintReportTool,
            this.multiGraphRealtimeTool,
            this.multiGraphOverlayTool,
            this.multiGraphJoinTool,
            this.cursorHiddenTool,
            this.oneCursorTool,
            this.twoCursorsTool,
            this.alarmZonesHiddenTool,
            this.alarmZonesLinesTool,
            this.alarmZonesFillTool,
            this.thickTransitLineTool, // bold line
            this.showLastTransitArrivedTool})
            ;
            // 
            // option set for zooming the left, the right or both y axes
            // 
            int optionSetIndex = this.toolbarsManager.OptionSets.Add(false, "OptionSetRadioButtonZoomYAxisLeftRightBoth");
            // AddToolRange names tools by key. These are the ...String resources used as keys for
            // the three y-axis tools, not their captions. The false passed to Add is the
            // allow-all-up flag, so one axis choice stays pressed. zoomTool is not in this set,
            // which means the set ties only the axis choice together. optionSetIndex is the
            // position returned by Add and is overwritten by each later Add before it is used
            // again.
            this.toolbarsManager.OptionSets[optionSetIndex].Tools.AddToolRange(new string[] {
            FENRETOR.Viewer.Common.ResourceMenu.CheckBoxZoomYAxisBothString,
            FENRETOR.Viewer.Common.ResourceMenu.CheckBoxZoomYAxisLeftString,
            FENRETOR.Viewer.Common.ResourceMenu.CheckBoxZoomYAxisRightString});
            
            // 
            // option set for the multigraph type
            // 
            optionSetIndex = this.toolbarsManager.OptionSets.Add(false, "OptionSetRadioButtonMultiGraphType");// radio 'button set' for "multigraph type"
            // Makes the three multigraph modes mutually exclusive. Pressing one releases the
            // others.
            this.toolbarsManager.OptionSets[optionSetIndex].Tools.AddToolRange(new string[] {
            FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolMultiGraphRealtime,
            FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolMultiGraphOverlay,
            FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolMultiGraphJoin});
            
            // 
            // option set for the cursors
            // 
            optionSetIndex = this.toolbarsManager.OptionSets.Add(false, "OptionSetRadioButtonChartCursor");//cursor set is *one*  or *two* or *off*
            // The cursor mode is always exactly one of hidden, one cursor or two cursors.
            this.toolbarsManager.OptionSets[optionSetIndex].Tools.AddToolRange(new string[] {
            FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolCursorsHide,
            FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolCursorsOne,
            FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolCursorsTwo});

            // Add again returns the position of the new set, which the next line uses to reach it.
            // The listed keys are the three alarm limit caption strings that were also used as
            // keys for the root tools, so the order here is hidden, line, area.
            optionSetIndex = this.toolbarsManager.OptionSets.Add(false, "OptionSetRadioButtonAlarmLimitsVisualition");// radio 'button set' for "limits visualition style"
            // Alarm limits are hidden, drawn as lines or drawn as areas, one at a time.
            this.toolbarsManager.OptionSets[optionSetIndex].Tools.AddToolRange(new string[] {
            FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolAlarmLimitsHide,
            FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolAlarmLimitLine,
            FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolAlarmLimitArea});
           //
           //  UltraToolbarsManagerMain.Ribbon
            //
            this.toolbarsManager.Ribbon.FileMenuButtonCaption = FENRETOR.Viewer.Common.ResourceMenu.FileMenuButtonCaption;
            // One slot more than the maximum number of recent projects, because index 0 holds the
            // label tool that serves as the list header.
            this.recentProjectMenuTools = new Infragistics.Win.UltraWinToolbars.ToolBase[FENRETOR.Viewer.Common.ApplicationGlobals.RecentProject_MaxItemsToDisplay + 1]; //include label as toolbase
            // This is a second instance of "labelToolRecentProject". It shares its caption and
            // bold font with the root label tool.
            this.recentProjectMenuLabelTool = new Infragistics.Win.UltraWinToolbars.LabelTool("labelToolRecentProject");
            // Each of these is an instance by key, and every string repeats its root key character
            // for character, including the lowercase first letter of labelToolRecentProject and
            // buttonToolAbout.
            this.projectNewMenuTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolProjectNew");
            this.projectOpenMenuTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolProjectOpen");
            this.projectSaveMenuTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolProjectSave");
            this.projectSaveAsMenuTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolProjectSaveAs");
            this.projectCloseMenuTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolProjectClose");
            // The three footer instances are created here, but they are added to FooterToolbar
            // only after the recent project area has been filled.
            this.aboutMenuTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAbout");
            this.optionsOpenMenuTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolOptionsOpen");
            this.applicationExitMenuTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolApplicationExit");
            // These instances by key form the project commands on the left side of the application
            // menu.
            this.toolbarsManager.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.projectNewMenuTool,
            this.projectOpenMenuTool,
            this.projectSaveMenuTool,
            this.projectSaveAsMenuTool,
            this.projectCloseMenuTool});
            // The help button is placed on the tab item toolbar beside the ribbon tabs, not inside
            // a group.
            this.helpTabItemTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolHelp");
            this.toolbarsManager.Ribbon.TabItemToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.helpTabItemTool});
            // The header label must be at index 0 before BuildRecentProjectTools fills the
            // remaining slots.
            this.recentProjectMenuTools[0] = this.recentProjectMenuLabelTool;
            // This fills only the remaining array slots. The array is then added to the menu in
            // one call.
            this.BuildRecentProjectTools(); //fills only the tool array (visible menu labeled "recent projects" will be added later)
            // AddRange takes the array as a whole, and its length is
            // RecentProject_MaxItemsToDisplay plus one. With a maximum of four, for example, the
            // array has five slots: slot 0 is the header label and slots 1 to 4 are for
            // BuildRecentProjectTools.
            this.toolbarsManager.Ribbon.ApplicationMenu.ToolAreaRight.NonInheritedTools.AddRange(this.recentProjectMenuTools);
            // With the Header display style, the label at index 0 is shown as a caption heading
            // above the recent project entries.
            this.toolbarsManager.Ribbon.ApplicationMenu.ToolAreaRight.Settings.LabelDisplayStyle = LabelMenuDisplayStyle.Header;

            // About, options and exit appear in the application menu footer. Their root tools use
            // text-only display.
            this.toolbarsManager.Ribbon.ApplicationMenu.FooterToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.aboutMenuTool,
            this.optionsOpenMenuTool,
            this.applicationExitMenuTool});
            //
            // labelToolReport, comboBoxToolDataReportType and buttonToolViewPrintReport shown on every tab
            //
            this.reportLabelTool = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelToolReport");
            // Caption, size and image are set through InstanceProps rather than SharedProps, so
            // they belong to this instance object only.
            this.reportLabelTool.InstanceProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.LabelToolReportCaption;
            this.reportLabelTool.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            this.reportLabelTool.InstanceProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Tabs_Report;
            // The root reportTypeComboTool is not placed in any group in this method; this
            // instance with the same key is the one added to the ribbon.
            this.reportTypeGroupComboTool = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxToolDataReportType");
            // Normal overrides the Large size that the permanent groups ask for, as does the label
            // above, while the print report button keeps Large.
            this.reportTypeGroupComboTool.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            // The minimum width is computed from the root report type combo, which is already
            // filled with the items for this edition. That way the longest entry fits.
            this.reportTypeGroupComboTool.InstanceProps.MinWidth = this.ComputeDropDownWidth(this.reportTypeComboTool);
            // Spring lets the combo stretch to the width available in the group.
            this.reportTypeGroupComboTool.InstanceProps.Spring = Infragistics.Win.DefaultableBoolean.True;
            // Nothing is set on this instance's InstanceProps, so its caption and images come from
            // the root viewPrintReportTool.
            this.viewPrintReportGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolViewPrintReport");
            // 
            // ribbonTabData
            // 
            this.dataRibbonTab = new Infragistics.Win.UltraWinToolbars.RibbonTab("RibbonTabData");
            // Tab and group keys are literals; only their captions come from resources.
            this.dataRibbonTab.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonTabData;
            //
            // ribbonGroupDataPermanent
            //
            this.dataPermanentRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupDataPermanent");
            this.dataPermanentRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGroupPermanent;
            // The Large preference applies to tools that set no size of their own; in this group
            // that is only the print report button.
            this.dataPermanentRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            this.dataPermanentRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.reportLabelTool,
            this.reportTypeGroupComboTool,
            this.viewPrintReportGroupTool});
            //
            // ribbonGroupDataPDF
            //
            this.pdfFilesRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupDataPDFFiles");
            this.pdfFilesRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGroupPDFFiles;
            this.pdfFilesRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            // These are instances by key of the PDF file, PDF folder and manager package import
            // buttons defined above.
            this.addPdfFileGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolDataAddPdfFile");
            this.addPdfFolderGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolDataAddPdfFolder");
            this.addLiberoManagerPackageGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolAddLiberoManagerPackage");
            this.pdfFilesRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.addPdfFileGroupTool,
            this.addPdfFolderGroupTool,
            this.addLiberoManagerPackageGroupTool});
            //
            // ribbonGroupSetRange
            //
            this.setRangeRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupSetRange");
            this.setRangeRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGroupRange;
            this.setRangeRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            // This instance of "ButtonToolSetThreshold" is the only tool in the range group.
            this.setThresholdGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolSetThreshold");
            // The range group holds a single instance, and the time zone group below is built the
            // same way with one button.
            this.setRangeRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.setThresholdGroupTool});
            //
            // ribbonGroupDataSetTimeZone
            //
            this.timeZoneRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupDataSetTimeZone");
            this.timeZoneRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGoupTimeZone;
            this.timeZoneRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            this.setTimeZoneGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolSetTimeZone");
            this.timeZoneRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.setTimeZoneGroupTool});
            //
            // ribbonTabData
            //
            this.dataRibbonTab.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            this.dataPermanentRibbonGroup,
            this.pdfFilesRibbonGroup,
            this.setRangeRibbonGroup,
            this.timeZoneRibbonGroup});
            // 
            // ribbonTabLayout
            // 
            this.layoutRibbonTab = new Infragistics.Win.UltraWinToolbars.RibbonTab("RibbonTabLayout");
            this.layoutRibbonTab.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonTabLayout;
            this.layoutPermanentRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupLayoutPermanent");
            this.layoutPermanentRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGroupPermanent;
            this.layoutPermanentRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            // The Layout tab gets its own permanent group object, but the tools in it are the same
            // three objects already added to the Data tab's permanent group, not new instances.
            this.layoutPermanentRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.reportLabelTool,
            this.reportTypeGroupComboTool,
            this.viewPrintReportGroupTool});
            //
            // ribbonGroupLayoutMultigraph
            //
            this.multiGraphRealtimeGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolMultiGraphRealtime);
            this.multiGraphOverlayGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolMultiGraphOverlay);
            this.multiGraphJoinGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolMultiGraphJoin);
            this.multiGraphRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupLayoutMultigraph");
            this.multiGraphRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGroupMultiGraph;
            this.multiGraphRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            // The array order sets the order in the group: real time, overlay, then join, the same
            // order as in the multigraph option set.
            this.multiGraphRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.multiGraphRealtimeGroupTool,
            this.multiGraphOverlayGroupTool,
            this.multiGraphJoinGroupTool});
            //
            // ribbonGroupLayoutCursors
            //
            this.cursorHiddenGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolCursorsHide);
            this.oneCursorGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolCursorsOne);
            this.twoCursorsGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolCursorsTwo);
            this.cursorsRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupLayoutCursors");
            this.cursorsRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGroupCursors;
            this.cursorsRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            this.cursorsRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.cursorHiddenGroupTool,
            this.oneCursorGroupTool,
            this.twoCursorsGroupTool});
            //
            // ribbonGroupLayoutAlarmLimits
            //
            this.alarmZonesHiddenGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolAlarmLimitsHide);
            this.alarmZonesLinesGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolAlarmLimitLine);
            this.alarmZonesFillGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolAlarmLimitArea);
            this.alarmLimitsRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupLayoutLimits");
            this.alarmLimitsRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGroupAlarmLimits;
            this.alarmLimitsRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            this.alarmLimitsRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.alarmZonesHiddenGroupTool,
            this.alarmZonesLinesGroupTool,
            this.alarmZonesFillGroupTool});
            //
            // comboBoxToolChartGrid
            //
            this.chartGridLabelTool = new Infragistics.Win.UltraWinToolbars.LabelTool("ToolChartGrid");
            this.chartGridLabelTool.InstanceProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.LabelToolGrid;
            this.chartGridLabelTool.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            this.chartGridLabelTool.InstanceProps.AppearancesSmall.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Layout_GridScale_16x16;
            //
            this.chartGridGroupComboTool = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxToolChartGrid");
            // The caption is set on the instance because the root chartGridComboTool above was
            // given no SharedProps caption, only its ValueList and selection.
            this.chartGridGroupComboTool.InstanceProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolChartGridCaption;
            this.chartGridGroupComboTool.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            //
            // comboBoxToolXAxisTimeUnit
            //
            this.timeUnitGroupComboTool = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxToolXAxisTimeUnit");
            // The time unit instance is handled the same way: its caption comes from
            // InstanceProps, and its root combo has no SharedProps caption.
            this.timeUnitGroupComboTool.InstanceProps.Caption = FENRETOR.Viewer.Common.ResourceMenu.ComboBoxToolXAxisTimeUnitCaption;
            this.timeUnitGroupComboTool.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            //
            // ribbonGroupLayoutGrid
            //
            this.gridRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupLayoutGrid");
            // Inside a group that prefers Large, the label and both combos request Normal size on
            // their instances.
            this.gridRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGroupGrid;
            this.gridRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            this.gridRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.chartGridLabelTool,
            this.chartGridGroupComboTool,
            this.timeUnitGroupComboTool});
            //
            // ribbonGroupLayoutTransitArrived
            //
            this.thickTransitLineGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonToolTransitArrivedStrongLine);
            this.showLastTransitArrivedGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.StateButtonShowLastTransitArrived);
            this.transitArrivedRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupLayoutArrived");
            this.transitArrivedRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGroupTransitArrived;
            this.transitArrivedRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            this.transitArrivedRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.thickTransitLineGroupTool,
            this.showLastTransitArrivedGroupTool});
            //
            // ribbonTabLayout
            //
            this.layoutRibbonTab.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            this.layoutPermanentRibbonGroup,
            this.multiGraphRibbonGroup,
            this.cursorsRibbonGroup,
            this.alarmLimitsRibbonGroup,
            this.gridRibbonGroup,
            this.transitArrivedRibbonGroup});

            // 
            // ribbonTabChart
            // 
            this.chartRibbonTab = new Infragistics.Win.UltraWinToolbars.RibbonTab("RibbonTabChart");
            // The Chart tab is added last to NonInheritedRibbonTabs, after Data and Layout, so it
            // is the third tab in the ribbon.
            this.chartRibbonTab.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonTabChart;
          
            // 
            // ribbonGroupChartPermanent
            //
             this.chartPermanentRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupChartPermanent");
             this.chartPermanentRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGroupPermanent;
             this.chartPermanentRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
             // This third permanent group holds the same three report objects as the Data and
             // Layout permanent groups.
             this.chartPermanentRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
             this.reportLabelTool,
             this.reportTypeGroupComboTool,
             this.viewPrintReportGroupTool});
            
            // 
            // ribbonGroupScaling
            // 
            this.zoomGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.ButtonToolZoomString);
            this.zoomYAxisBothGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.CheckBoxZoomYAxisBothString);
            // Normal size and Spring let the three axis options be requested smaller than the
            // Large zoom buttons and stretch across the available width.
            this.zoomYAxisBothGroupTool.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            this.zoomYAxisBothGroupTool.InstanceProps.Spring = Infragistics.Win.DefaultableBoolean.True;
            this.zoomYAxisLeftGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.CheckBoxZoomYAxisLeftString);
            this.zoomYAxisLeftGroupTool.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            this.zoomYAxisLeftGroupTool.InstanceProps.Spring = Infragistics.Win.DefaultableBoolean.True;
            this.zoomYAxisRightGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(FENRETOR.Viewer.Common.ResourceMenu.CheckBoxZoomYAxisRightString);
            this.zoomYAxisRightGroupTool.InstanceProps.Spring = Infragistics.Win.DefaultableBoolean.True;
            this.zoomYAxisRightGroupTool.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            // Nothing is set on the InstanceProps of the previous and all data instances, so they
            // take their captions and images from the root tools.
            this.zoomPreviousGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomPrevious");
            this.zoomAllDataGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomAllData");
            // The pan tool is a state button, so it stays pressed while pan mode is active.
            this.zoomPanGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolChartZoomPan");
            // The manual zoom and skip instances are created here but are placed in separate
            // groups below, not in the zoom group.
            this.zoomSetVerticalGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomSetVertical");
            this.zoomSetHorizontalGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomSetHorizontal");
            this.zoomSkipBackwardGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomSkipBackward");
            this.zoomSkipForwardGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomSkipForward");
            // The save, rename and delete view buttons are grouped as Views.
            this.zoomSaveGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomSave");
            this.zoomRenameGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomRename");
            this.zoomDeleteGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartZoomDelete");
            // The array order below is the order in the group: zoom, the three y-axis choices,
            // previous, all data and pan.
            this.zoomRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupChartZoom");
            this.zoomRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGroupZoom;
            this.zoomRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            this.zoomRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.zoomGroupTool,
            this.zoomYAxisBothGroupTool,
            this.zoomYAxisLeftGroupTool,
            this.zoomYAxisRightGroupTool,
            this.zoomPreviousGroupTool,
            this.zoomAllDataGroupTool,
            this.zoomPanGroupTool});
            // 
            // ribbonGroupChartZoomManually
            // 
            this.zoomManuallyRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupZoomManually");
            this.zoomManuallyRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGroupZoomManually;
            this.zoomManuallyRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            this.zoomManuallyRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.zoomSetVerticalGroupTool,
            this.zoomSetHorizontalGroupTool});
            // 
            // ribbonGroupChartZoomSkipping
            // 
            this.zoomSkippingRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupZoomSkipping");
            this.zoomSkippingRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGroupZoomSkipping;
            this.zoomSkippingRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            this.zoomSkippingRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.zoomSkipBackwardGroupTool,
            this.zoomSkipForwardGroupTool});
            // 
            // ribbonGroupChartViews
            // 
            this.viewsRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupChartViews");
            this.viewsRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGroupViews;
            this.viewsRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            this.viewsRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.zoomSaveGroupTool,
            this.zoomRenameGroupTool,
            this.zoomDeleteGroupTool});
            // 
            // ribbonGroupAddMarker
            // 
            this.addMarkerGroupTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolChartAddMarker");
            this.addMarkerTimeBasedGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartAddMarkerTimeBased");
            this.addMemoGroupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolChartAddMemo");
            this.markerRibbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("RibbonGroupAddMarker");
            this.markerRibbonGroup.Caption = FENRETOR.Viewer.Common.ResourceMenu.RibbonGroupMarker;
            this.markerRibbonGroup.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            this.markerRibbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            this.addMarkerGroupTool,
            this.addMarkerTimeBasedGroupTool,
            this.addMemoGroupTool});         
            // 
            // ribbonTabChart
            // 
            this.chartRibbonTab.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            this.chartPermanentRibbonGroup,
            this.zoomRibbonGroup,
            this.zoomManuallyRibbonGroup,
            this.zoomSkippingRibbonGroup,
            this.viewsRibbonGroup,
            this.markerRibbonGroup});
            //
            // this.UltraToolbarsManagerMain.Ribbon.NonInheritedRibbonTabs
            //
            this.toolbarsManager.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            this.dataRibbonTab,
            this.layoutRibbonTab,
            this.chartRibbonTab});
            //
            // this.UltraToolbarsManagerMain.Ribbon
            //
            this.toolbarsManager.Ribbon.Visible = true;

        }
    }
}
