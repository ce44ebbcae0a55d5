// Stand-in for the vendor's grid layout, band, columns, rows, cells and selection: written from this project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>Display settings of the whole grid and its band.</summary>
    public class UltraGridLayout
    {
        private AppearanceBase appearance;

        internal UltraGridLayout(UltraGrid grid)
        {
            this.Grid = grid;
            this.Bands = new BandsCollection(new UltraGridBand(this));
            this.UIElement = new UltraGridUIElement(grid);
        }

        internal UltraGrid Grid { get; }

        public AppearanceBase Appearance
        {
            get { return this.appearance ?? (this.appearance = new Appearance()); }
            set { this.appearance = value; this.Grid.Invalidate(); }
        }

        internal AppearanceBase AppearanceIfCreated => this.appearance;

        public AutoFitStyle AutoFitStyle { get; set; }

        public BandsCollection Bands { get; }

        public UIElementBorderStyle BorderStyle { get; set; }

        public DefaultableBoolean CaptionVisible { get; set; }

        public GroupByBox GroupByBox { get; } = new GroupByBox();

        public int InterBandSpacing { get; set; }

        public LoadStyle LoadStyle { get; set; }

        public int MaxColScrollRegions { get; set; }

        public int MaxRowScrollRegions { get; set; }

        public UltraGridOverride Override { get; } = new UltraGridOverride();

        public Color RowConnectorColor { get; set; }

        public RowConnectorStyle RowConnectorStyle { get; set; }

        public ScrollBounds ScrollBounds { get; set; }

        public ScrollStyle ScrollStyle { get; set; }

        /// <summary>The element of the whole grid, for finding the element under a point.</summary>
        public UltraGridUIElement UIElement
        {
            get
            {
                this.uiElement.Refresh();
                return this.uiElement;
            }
            private set { this.uiElement = value; }
        }

        private UltraGridUIElement uiElement;

        public ViewStyle ViewStyle { get; set; }

        public ViewStyleBand ViewStyleBand { get; set; }
    }

    public class GroupByBox
    {
        public AppearanceBase Appearance { get; set; }

        public AppearanceBase BandLabelAppearance { get; set; }

        public UIElementBorderStyle BorderStyle { get; set; }

        public bool Hidden { get; set; }

        public AppearanceBase PromptAppearance { get; set; }
    }

    /// <summary>Behaviour and appearance defaults of rows, cells and headers.</summary>
    public class UltraGridOverride
    {
        private AppearanceBase cellAppearance;
        private AppearanceBase rowAppearance;
        private AppearanceBase headerAppearance;
        private AppearanceBase selectedRowAppearance;
        private AppearanceBase rowSelectorAppearance;
        private AppearanceBase activeRowAppearance;
        private AppearanceBase activeCellAppearance;

        public AppearanceBase ActiveCellAppearance
        {
            get { return this.activeCellAppearance ?? (this.activeCellAppearance = new Appearance()); }
            set { this.activeCellAppearance = value; }
        }

        public AppearanceBase ActiveRowAppearance
        {
            get { return this.activeRowAppearance ?? (this.activeRowAppearance = new Appearance()); }
            set { this.activeRowAppearance = value; }
        }

        public AllowAddNew AllowAddNew { get; set; }

        public AllowColMoving AllowColMoving { get; set; }

        public AllowColSizing AllowColSizing { get; set; }

        public DefaultableBoolean AllowDelete { get; set; }

        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }

        public DefaultableBoolean AllowUpdate { get; set; }

        public UIElementBorderStyle BorderStyleCell { get; set; }

        public UIElementBorderStyle BorderStyleHeader { get; set; }

        public UIElementBorderStyle BorderStyleRow { get; set; }

        public AppearanceBase CardAreaAppearance { get; set; }

        public AppearanceBase CellAppearance
        {
            get { return this.cellAppearance ?? (this.cellAppearance = new Appearance()); }
            set { this.cellAppearance = value; }
        }

        public CellClickAction CellClickAction { get; set; }

        public int CellPadding { get; set; }

        public int DefaultRowHeight { get; set; }

        public AppearanceBase GroupByRowAppearance { get; set; }

        public AppearanceBase HeaderAppearance
        {
            get { return this.headerAppearance ?? (this.headerAppearance = new Appearance()); }
            set { this.headerAppearance = value; }
        }

        public HeaderClickAction HeaderClickAction { get; set; }

        public HeaderStyle HeaderStyle { get; set; }

        public AppearanceBase RowAppearance
        {
            get { return this.rowAppearance ?? (this.rowAppearance = new Appearance()); }
            set { this.rowAppearance = value; }
        }

        public AppearanceBase RowSelectorAppearance
        {
            get { return this.rowSelectorAppearance ?? (this.rowSelectorAppearance = new Appearance()); }
            set { this.rowSelectorAppearance = value; }
        }

        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }

        public int RowSelectorWidth { get; set; }

        public DefaultableBoolean RowSelectors { get; set; }

        public RowSizing RowSizing { get; set; }

        public int RowSpacingAfter { get; set; }

        public int RowSpacingBefore { get; set; }

        public SelectType SelectTypeCell { get; set; }

        public SelectType SelectTypeCol { get; set; }

        public SelectType SelectTypeRow { get; set; }

        public AppearanceBase SelectedRowAppearance
        {
            get { return this.selectedRowAppearance ?? (this.selectedRowAppearance = new Appearance()); }
            set { this.selectedRowAppearance = value; }
        }

        public AppearanceBase TemplateAddRowAppearance { get; set; }

        internal AppearanceBase CellAppearanceIfCreated => this.cellAppearance;

        internal AppearanceBase RowAppearanceIfCreated => this.rowAppearance;

        internal AppearanceBase HeaderAppearanceIfCreated => this.headerAppearance;

        internal AppearanceBase SelectedRowAppearanceIfCreated => this.selectedRowAppearance;

        internal AppearanceBase RowSelectorAppearanceIfCreated => this.rowSelectorAppearance;
    }

    public class BandsCollection
    {
        private readonly UltraGridBand band;

        internal BandsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public UltraGridBand this[int index]
        {
            get
            {
                if (index != 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                return this.band;
            }
        }
    }

    /// <summary>The grid's one band: the columns of the bound list.</summary>
    public class UltraGridBand
    {
        internal UltraGridBand(UltraGridLayout layout)
        {
            this.Layout = layout;
            this.Columns = new ColumnsCollection(this);
        }

        internal UltraGridLayout Layout { get; }

        public ColumnsCollection Columns { get; }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();

        internal ColumnsCollection(UltraGridBand band)
        {
            this.Band = band;
        }

        internal UltraGridBand Band { get; }

        public int Count => this.columns.Count;

        public UltraGridColumn this[int index] => this.columns[index];

        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column = this.Find(key);
                if (column == null)
                {
                    throw new KeyNotFoundException("No column with key '" + key + "'.");
                }
                return column;
            }
        }

        /// <summary>Adds a column with the given key; it is bound once the data source has a field of that name.</summary>
        public UltraGridColumn Add(string key)
        {
            return this.Add(key, key);
        }

        public UltraGridColumn Add(string key, string caption)
        {
            UltraGridColumn existing = this.Find(key);
            if (existing != null)
            {
                if (existing.PropertyDescriptor == null)
                {
                    throw new ArgumentException("A column with key '" + key + "' exists.", nameof(key));
                }
                // The field of the bound list already made this column: it takes the caption.
                existing.Header.Caption = caption;
                return existing;
            }
            var column = new UltraGridColumn(this.Band, key);
            column.Header.Caption = caption;
            this.columns.Add(column);
            this.Band.Layout.Grid.OnColumnsChanged();
            return column;
        }

        public bool Exists(string key) => this.Find(key) != null;

        internal int IndexOf(UltraGridColumn column) => this.columns.IndexOf(column);

        internal UltraGridColumn Find(string key)
        {
            return this.columns.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        internal void AddBound(PropertyDescriptor property)
        {
            var column = new UltraGridColumn(this.Band, property.Name);
            column.PropertyDescriptor = property;
            this.columns.Add(column);
        }

        /// <summary>Columns in the order shown: by header visible position, then by index.</summary>
        internal List<UltraGridColumn> VisibleColumns()
        {
            var visible = this.columns.FindAll(c => !c.Hidden);
            visible.Sort((a, b) =>
            {
                int byPosition = a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition);
                return byPosition != 0 ? byPosition : this.columns.IndexOf(a).CompareTo(this.columns.IndexOf(b));
            });
            return visible;
        }

        public IEnumerator<UltraGridColumn> GetEnumerator() => this.columns.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }

    public class ColumnHeader
    {
        private AppearanceBase appearance;
        private int visiblePosition;

        internal ColumnHeader(UltraGridColumn column)
        {
            this.Column = column;
            this.visiblePosition = column.Band.Columns.Count;
        }

        internal UltraGridColumn Column { get; }

        public string Caption { get; set; }

        public AppearanceBase Appearance
        {
            get { return this.appearance ?? (this.appearance = new Appearance()); }
            set { this.appearance = value; }
        }

        internal AppearanceBase AppearanceIfCreated => this.appearance;

        public int VisiblePosition
        {
            get { return this.visiblePosition; }
            set { this.visiblePosition = value; this.Column.Band.Layout.Grid.Invalidate(); }
        }
    }

    public class UltraGridColumn : KeyedSubObjectBase
    {
        private AppearanceBase cellAppearance;
        private AppearanceBase cellButtonAppearance;
        private AppearanceBase mergedCellAppearance;
        private int width = 100;
        private bool hidden;
        private GridCellEditor editor;

        internal UltraGridColumn(UltraGridBand band, string key) : base(key)
        {
            this.Band = band;
            this.Header = new ColumnHeader(this) { Caption = key };
        }

        public UltraGridBand Band { get; }

        public ColumnHeader Header { get; }

        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }

        public Activation CellActivation { get; set; }

        public AppearanceBase CellAppearance
        {
            get { return this.cellAppearance ?? (this.cellAppearance = new Appearance()); }
            set { this.cellAppearance = value; }
        }

        internal AppearanceBase CellAppearanceIfCreated => this.cellAppearance;

        public AppearanceBase CellButtonAppearance
        {
            get { return this.cellButtonAppearance ?? (this.cellButtonAppearance = new Appearance()); }
            set { this.cellButtonAppearance = value; }
        }

        internal AppearanceBase CellButtonAppearanceIfCreated => this.cellButtonAppearance;

        public DefaultableBoolean CellMultiLine { get; set; }

        /// <summary>Type of the values; a bound column takes it from its field.</summary>
        public Type DataType { get; set; }

        /// <summary>The editor of the cells of this column (text, check box or colour list).</summary>
        public GridCellEditor Editor => this.editor ?? (this.editor = new GridCellEditor(this));

        public string Format { get; set; }

        public bool Hidden
        {
            get { return this.hidden; }
            set { this.hidden = value; this.Band.Layout.Grid.Invalidate(); }
        }

        public AppearanceBase MergedCellAppearance
        {
            get { return this.mergedCellAppearance ?? (this.mergedCellAppearance = new Appearance()); }
            set { this.mergedCellAppearance = value; }
        }

        public IMergedCellEvaluator MergedCellEvaluator { get; set; }

        public MergedCellStyle MergedCellStyle { get; set; }

        public SortIndicator SortIndicator { get; set; }

        public ColumnStyle Style { get; set; }

        public bool VertScrollBar { get; set; }

        public int Width
        {
            get { return this.width; }
            set
            {
                if (this.width != value)
                {
                    this.width = Math.Max(0, value);
                    this.Band.Layout.Grid.Invalidate();
                }
            }
        }

        /// <summary>The field of the bound list this column shows; null for an unbound column.</summary>
        internal PropertyDescriptor PropertyDescriptor { get; set; }

        internal Type ValueType => this.DataType ?? this.PropertyDescriptor?.PropertyType ?? typeof(string);
    }

    /// <summary>The rows of the band, made as they are asked for.</summary>
    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;
        private readonly Dictionary<int, UltraGridRow> rows = new Dictionary<int, UltraGridRow>();

        internal RowsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public UltraGridBand Band => this.grid.DisplayLayout.Bands[0];

        public int Count => this.grid.ListCount;

        public UltraGridRow this[int index]
        {
            get
            {
                if (index < 0 || index >= this.Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                if (!this.rows.TryGetValue(index, out UltraGridRow row))
                {
                    row = new UltraGridRow(this.grid, index);
                    this.rows[index] = row;
                }
                return row;
            }
        }

        /// <summary>All rows.</summary>
        public UltraGridRow[] All
        {
            get
            {
                var all = new UltraGridRow[this.Count];
                for (int i = 0; i < all.Length; i++)
                {
                    all[i] = this[i];
                }
                return all;
            }
        }

        /// <summary>The list changed: row objects are made anew.</summary>
        internal void Reset()
        {
            foreach (UltraGridRow row in this.rows.Values)
            {
                row.Detach();
            }
            this.rows.Clear();
        }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            int count = this.Count;
            for (int i = 0; i < count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }

    public class UltraGridRow
    {
        private readonly UltraGrid grid;
        private AppearanceBase appearance;
        private CellsCollection cells;

        internal UltraGridRow(UltraGrid grid, int index)
        {
            this.grid = grid;
            this.Index = index;
        }

        public int Index { get; private set; }

        /// <summary>Position of the row's object in the bound list.</summary>
        public int ListIndex => this.Index;

        internal object ListObject => this.Index >= 0 ? this.grid.GetListObject(this.Index) : null;

        internal UltraGridBand Band => this.grid.DisplayLayout.Bands[0];

        public AppearanceBase Appearance
        {
            get { return this.appearance ?? (this.appearance = new Appearance()); }
            set { this.appearance = value; this.grid.Invalidate(); }
        }

        internal AppearanceBase AppearanceIfCreated => this.appearance;

        public CellsCollection Cells => this.cells ?? (this.cells = new CellsCollection(this));

        internal UltraGrid Grid => this.grid;

        internal bool HasCells => this.cells != null;

        /// <summary>Deletes the row's object from the bound list, after asking the user when displayPrompt is set.</summary>
        public bool Delete(bool displayPrompt)
        {
            if (displayPrompt && MessageBox.Show(this.grid, "Delete the selected row?", "Delete", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return false;
            }
            return this.grid.DeleteListObject(this);
        }

        internal void Detach()
        {
            this.Index = -1;
        }
    }

    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow row)
        {
            this.row = row;
        }

        public UltraGridCell this[int index] => this[this.row.Band.Columns[index]];

        public UltraGridCell this[string key] => this[this.row.Band.Columns[key]];

        public UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                if (!this.cells.TryGetValue(column, out UltraGridCell cell))
                {
                    cell = new UltraGridCell(this.row, column);
                    this.cells[column] = cell;
                }
                return cell;
            }
        }

        public IEnumerator<UltraGridCell> GetEnumerator()
        {
            foreach (UltraGridColumn column in this.row.Band.Columns)
            {
                yield return this[column];
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }

    public class UltraGridCell
    {
        private AppearanceBase appearance;
        private AppearanceBase buttonAppearance;
        private object unboundValue;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            this.Row = row;
            this.Column = column;
        }

        public UltraGridRow Row { get; }

        public UltraGridColumn Column { get; }

        public AppearanceBase Appearance
        {
            get { return this.appearance ?? (this.appearance = new Appearance()); }
            set { this.appearance = value; this.Row.Grid.Invalidate(); }
        }

        internal AppearanceBase AppearanceIfCreated => this.appearance;

        public AppearanceBase ButtonAppearance
        {
            get { return this.buttonAppearance ?? (this.buttonAppearance = new Appearance()); }
            set { this.buttonAppearance = value; }
        }

        internal AppearanceBase ButtonAppearanceIfCreated => this.buttonAppearance;

        /// <summary>The value: read from (and written to) the field of the bound list; unbound columns keep it in the cell.</summary>
        public object Value
        {
            get
            {
                PropertyDescriptor property = this.Column.PropertyDescriptor;
                if (property == null || this.Row.Index < 0)
                {
                    return this.unboundValue;
                }
                return property.GetValue(this.Row.ListObject);
            }
            set
            {
                PropertyDescriptor property = this.Column.PropertyDescriptor;
                if (property == null || this.Row.Index < 0)
                {
                    this.unboundValue = value;
                }
                else
                {
                    object converted = value;
                    Type target = System.Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    if (value != null && value != DBNull.Value && !target.IsInstanceOfType(value) && value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
                    {
                        converted = Convert.ChangeType(value, target, System.Globalization.CultureInfo.CurrentCulture);
                    }
                    property.SetValue(this.Row.ListObject, converted);
                    if (this.Row.ListObject is IEditableObject editable)
                    {
                        editable.EndEdit();
                    }
                }
                this.Row.Grid.Invalidate();
            }
        }

        /// <summary>The value as shown, formatted with the column's format.</summary>
        public string Text
        {
            get
            {
                object value = this.Value;
                if (value == null || value == DBNull.Value)
                {
                    return string.Empty;
                }
                if (!string.IsNullOrEmpty(this.Column.Format) && value is IFormattable formattable)
                {
                    return formattable.ToString(this.Column.Format, System.Globalization.CultureInfo.CurrentCulture);
                }
                if (value is Color color)
                {
                    return color.IsNamedColor ? color.Name : string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}, {1}, {2}", color.R, color.G, color.B);
                }
                if (value is Image)
                {
                    return string.Empty;
                }
                return Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
            }
        }
    }

    /// <summary>The selected rows.</summary>
    public class Selected
    {
        internal Selected(UltraGrid grid)
        {
            this.Rows = new SelectedRowsCollection(grid);
        }

        public SelectedRowsCollection Rows { get; }
    }

    public class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;
        private readonly List<UltraGridRow> rows = new List<UltraGridRow>();

        internal SelectedRowsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public int Count => this.rows.Count;

        public UltraGridRow this[int index] => this.rows[index];

        public void Add(UltraGridRow row)
        {
            if (row != null && !this.rows.Contains(row))
            {
                this.rows.Add(row);
                this.grid.Invalidate();
            }
        }

        public void AddRange(UltraGridRow[] rows)
        {
            foreach (UltraGridRow row in rows)
            {
                if (row != null && !this.rows.Contains(row))
                {
                    this.rows.Add(row);
                }
            }
            this.grid.Invalidate();
        }

        public void Clear()
        {
            if (this.rows.Count > 0)
            {
                this.rows.Clear();
                this.grid.Invalidate();
            }
        }

        public bool Contains(UltraGridRow row) => this.rows.Contains(row);

        internal void Remove(UltraGridRow row)
        {
            this.rows.Remove(row);
        }

        /// <summary>Drops rows whose objects left the list.</summary>
        internal void DropDetached()
        {
            this.rows.RemoveAll(r => r.Index < 0);
        }

        public IEnumerator<UltraGridRow> GetEnumerator() => this.rows.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }
}
