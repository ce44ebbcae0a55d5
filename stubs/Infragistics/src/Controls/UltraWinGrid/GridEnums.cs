// Stand-in for the vendor's grid settings, event arguments and delegates: written from this project's callers.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }

    public enum AllowAddNew { Default, No, Yes, FixedAddRowOnTop }

    public enum AllowColMoving { Default, NotAllowed }

    public enum AllowColSizing { Default, None }

    [Flags]
    public enum AllowMultiCellOperation { Default = 0, Copy = 2 }

    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }

    public enum ButtonDisplayStyle { Default, Always }

    public enum CellClickAction { Default, RowSelect, EditAndSelectText }

    public enum ColumnStyle { Default, Button, CheckBox, Color, Image }

    public enum HeaderClickAction { Default, Select, SortMulti }

    public enum LoadStyle { Default, LoadOnDemand }

    public enum MergedCellStyle { Default, Always }

    public enum PosChanged { Moved, Sized }

    public enum RowConnectorStyle { Default, Solid }

    public enum RowSelectorHeaderStyle { Default, SeparateElement }

    public enum RowSizing { Default, Free, AutoFree }

    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }

    public enum ScrollStyle { Default, Immediate }

    public enum SelectType { Default, None, Single }

    public enum SortIndicator { Default, None, Ascending, Descending, Disabled }

    public enum UltraGridAction { Copy, CopyWithHeaders }

    public enum ViewStyle { Default, SingleBand, Standard }

    public enum ViewStyleBand { Default, OutlookGroupBy }

    /// <summary>Decides whether two vertically adjacent cells of a column with merged cells show as one.</summary>
    public interface IMergedCellEvaluator
    {
        bool ShouldCellsBeMerged(UltraGridRow row1, UltraGridRow row2, UltraGridColumn column);
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout)
        {
            this.Layout = layout;
        }

        public UltraGridLayout Layout { get; }
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell)
        {
            this.Cell = cell;
        }

        public UltraGridCell Cell { get; }
    }

    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public class AfterColPosChangedEventArgs : EventArgs
    {
        public AfterColPosChangedEventArgs(PosChanged posChanged)
        {
            this.PosChanged = posChanged;
        }

        public PosChanged PosChanged { get; }
    }

    public delegate void AfterColPosChangedEventHandler(object sender, AfterColPosChangedEventArgs e);

    public class AfterSelectChangeEventArgs : EventArgs
    {
        public AfterSelectChangeEventArgs()
        {
        }
    }

    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
}
