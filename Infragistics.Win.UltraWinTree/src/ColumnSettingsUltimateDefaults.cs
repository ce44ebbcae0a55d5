using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Layout;
using Infragistics.Win;



namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// Fallback values used when a column setting is not set explicitly, kept as constants so they
    /// can be read without an instance.
    /// </summary>
    internal class ColumnSettingsUltimateDefaults
    {
        // Made the UltraTreeColumnSettings atomic.
        //
        // Note: Make sure to make equivalent changes in Infragistics.Win.UltraWinTree.OverrideUltimateDefaults.
        internal const LayoutSizing AllowCellSizing = LayoutSizing.None;
        /// <summary>
        /// These values are cast from integers rather than named members, so a change to the enum's
        /// numbering changes the default.
        /// </summary>
        internal const GridBagLayoutAllowSpanSizing AllowCellSpanSizing = (GridBagLayoutAllowSpanSizing)1;
        internal const GridBagLayoutAllowMoving AllowColMoving = (GridBagLayoutAllowMoving)3;
        internal const LayoutSizing AllowLabelSizing = LayoutSizing.Horizontal;
        internal const GridBagLayoutAllowSpanSizing AllowLabelSpanSizing = (GridBagLayoutAllowSpanSizing)1;
        internal const bool AllowSorting = true;
        internal const bool CellWrapText = false;
        internal const bool ColumnHeaderWrapText = false;
        /// <summary>
        /// The header image size is static readonly rather than const because a Size struct cannot
        /// be a compile-time constant.
        /// </summary>
        internal static readonly System.Drawing.Size ColumnHeaderImageSize = new System.Drawing.Size( 16, 16 );
        internal const NodeLayoutLabelPosition LabelPosition = NodeLayoutLabelPosition.Top;
        internal const NodeLayoutLabelStyle LabelStyle = NodeLayoutLabelStyle.Separate;
        internal const ShowBandNodes ShowBandNodes = Infragistics.Win.UltraWinTree.ShowBandNodes.OnlyForSiblingBands;
        // Added support for displaying sort indicators on column headers.
        //
        internal const bool ShowSortIndicators = true;
        // Added auto size columns feature.
        //
        internal const AutoFitColumns AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.None;
        // Added TipStyleCell, BorderStyleColumnHeader, BorderStyleCell
        // and ColumnAutoSizeMode properties.
        //
        internal const UIElementBorderStyle BorderStyleCell = UIElementBorderStyle.Solid;
        internal const UIElementBorderStyle BorderStyleColumnHeader = UIElementBorderStyle.RaisedSoft;
        /// <summary>
        /// The standard and Vista header styles are separate defaults, presumably chosen by the
        /// active theme.
        /// </summary>
        internal const HeaderStyle HeaderStyleStandard = HeaderStyle.WindowsXPCommand;
        internal const HeaderStyle HeaderStyleWindowsVista = HeaderStyle.WindowsVista;
        internal const ColumnAutoSizeMode ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.VisibleNodes;

        // We have to move all the settings from UltraTreeSettings to UltraTreeColumnSettings
        // because they relate to the cell element and by moving them to col settings we
        // can avoid having to recalc the all the cells in the tree when the settings are
        // changed.
        //
        // ------------------------------------------------------------------------------
        internal const CellClickAction CellClickAction = Infragistics.Win.UltraWinTree.CellClickAction.SelectNodeOnly;
        internal const AllowCellEdit AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.ActivateOnly;
        internal const TipStyleCell TipStyleCell = Infragistics.Win.UltraWinTree.TipStyleCell.Hide;

        public ColumnSettingsUltimateDefaults( ){ }
        // ------------------------------------------------------------------------------
    }
}
