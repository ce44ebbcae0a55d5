// Stand-in for the vendor's grid control (binding, painting, scrolling, selection, editing, copy): written from this project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>Common part of the grid controls.</summary>
    public abstract class UltraGridBase : Control
    {
        public abstract UltraGridLayout DisplayLayout { get; }

        /// <summary>Filter asked before drawing; one that filters <see cref="DrawPhase.BeforeDrawFocus"/> suppresses the focus rectangle.</summary>
        public IUIElementDrawFilter DrawFilter { get; set; }
    }

    /// <summary>
    /// A grid of one band bound through standard .NET binding to a DataSet (its first table), a DataTable, a
    /// BindingSource or any list with item properties (a virtual list is asked only for the cells shown).
    /// </summary>
    public class UltraGrid : UltraGridBase, ISupportInitialize
    {
        private const int ResizeMargin = 3;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        private readonly UltraGridLayout layout;
        private readonly VScrollBar verticalScrollBar = new VScrollBar();
        private readonly HScrollBar horizontalScrollBar = new HScrollBar();
        private object dataSource;
        private IList list;
        private DataSet boundDataSet;
        private UltraGridRow activeRow;
        private MouseEventArgs lastMouseUp;
        private UltraGridColumn draggedColumn;
        private UltraGridColumn resizedColumn;
        private int resizeStartX;
        private int resizeStartWidth;
        private int selectionAnchor = -1;
        private CellEditSession editSession;
        private int paintedRowCount;

        public UltraGrid()
        {
            this.layout = new UltraGridLayout(this);
            this.Rows = new RowsCollection(this);
            this.Selected = new Selected(this);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            this.BackColor = SystemColors.Window;
            this.verticalScrollBar.Dock = DockStyle.Right;
            this.horizontalScrollBar.Dock = DockStyle.Bottom;
            this.verticalScrollBar.Visible = false;
            this.horizontalScrollBar.Visible = false;
            this.verticalScrollBar.ValueChanged += (s, e) => { this.EndEdit(true); this.Invalidate(); };
            this.horizontalScrollBar.ValueChanged += (s, e) => { this.EndEdit(true); this.Invalidate(); };
            this.Controls.Add(this.verticalScrollBar);
            this.Controls.Add(this.horizontalScrollBar);
        }

        public event InitializeLayoutEventHandler InitializeLayout;

        public event CellEventHandler AfterCellUpdate;

        public event CellEventHandler AfterCellListCloseUp;

        public event AfterColPosChangedEventHandler AfterColPosChanged;

        public event AfterSelectChangeEventHandler AfterSelectChange;

        public override UltraGridLayout DisplayLayout => this.layout;

        public RowsCollection Rows { get; }

        public Selected Selected { get; }

        public UltraGridRow ActiveRow
        {
            get { return this.activeRow; }
            set { this.activeRow = value; this.Invalidate(); }
        }

        public object DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                this.Bind();
                this.InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(this.layout));
            }
        }

        /// <summary>Binds again to the data source and raises InitializeLayout.</summary>
        public void DataBind()
        {
            this.Bind();
            this.InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(this.layout));
        }

        internal int ListCount => this.list?.Count ?? 0;

        internal object GetListObject(int index) => this.list != null && index < this.list.Count ? this.list[index] : null;

        #region Binding

        private IList ResolveList()
        {
            if (this.dataSource == null)
            {
                return null;
            }
            if (this.dataSource is DataSet dataSet)
            {
                // A data set shows its first table.
                return dataSet.Tables.Count > 0 ? dataSet.Tables[0].DefaultView : null;
            }
            return ListBindingHelper.GetList(this.dataSource) as IList;
        }

        private void Bind()
        {
            this.EndEdit(false);
            if (this.list is IBindingList oldBindingList)
            {
                oldBindingList.ListChanged -= this.OnListChanged;
            }
            if (this.boundDataSet != null)
            {
                this.boundDataSet.Tables.CollectionChanged -= this.OnTablesChanged;
                this.boundDataSet = null;
            }

            this.list = this.ResolveList();
            if (this.dataSource is DataSet dataSet)
            {
                this.boundDataSet = dataSet;
                dataSet.Tables.CollectionChanged += this.OnTablesChanged;
            }

            this.BindColumns();
            if (this.list is IBindingList bindingList)
            {
                bindingList.ListChanged += this.OnListChanged;
            }
            this.Rows.Reset();
            this.Selected.Rows.DropDetached();
            this.activeRow = null;
            this.UpdateScrollBars();
            this.Invalidate();
        }

        private void BindColumns()
        {
            ColumnsCollection columns = this.layout.Bands[0].Columns;
            foreach (UltraGridColumn column in columns)
            {
                column.PropertyDescriptor = null;
            }
            if (this.list == null)
            {
                return;
            }
            PropertyDescriptorCollection properties = this.list is ITypedList typed
                ? typed.GetItemProperties(null)
                : ListBindingHelper.GetListItemProperties(this.list);
            foreach (PropertyDescriptor property in properties)
            {
                if (typeof(IList).IsAssignableFrom(property.PropertyType) || typeof(IListSource).IsAssignableFrom(property.PropertyType))
                {
                    // Child lists would be further bands; this grid shows one band.
                    continue;
                }
                UltraGridColumn column = columns.Find(property.Name);
                if (column != null)
                {
                    column.PropertyDescriptor = property;
                }
                else
                {
                    columns.AddBound(property);
                }
            }
        }

        private void OnTablesChanged(object sender, CollectionChangeEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            this.Bind();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                    break;
                case ListChangedType.ItemAdded when e.NewIndex == this.ListCount - 1:
                    break;
                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorDeleted:
                case ListChangedType.PropertyDescriptorChanged:
                    this.BindColumns();
                    this.Rows.Reset();
                    this.Selected.Rows.DropDetached();
                    break;
                default:
                    this.EndEdit(false);
                    this.Rows.Reset();
                    this.Selected.Rows.DropDetached();
                    if (this.activeRow != null && this.activeRow.Index < 0)
                    {
                        this.activeRow = null;
                    }
                    break;
            }
            this.UpdateScrollBars();
            this.Invalidate();
        }

        internal void OnColumnsChanged()
        {
            if (this.list != null)
            {
                this.BindColumns();
            }
            this.Invalidate();
        }

        internal bool DeleteListObject(UltraGridRow row)
        {
            if (this.list == null || row.Index < 0 || row.Index >= this.list.Count)
            {
                return false;
            }
            object item = this.list[row.Index];
            if (item is DataRowView rowView)
            {
                rowView.Delete();
            }
            else if (!this.list.IsReadOnly && !this.list.IsFixedSize)
            {
                this.list.RemoveAt(row.Index);
            }
            else
            {
                return false;
            }
            this.Selected.Rows.Remove(row);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.list is IBindingList bindingList)
                {
                    bindingList.ListChanged -= this.OnListChanged;
                }
                if (this.boundDataSet != null)
                {
                    this.boundDataSet.Tables.CollectionChanged -= this.OnTablesChanged;
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Geometry

        internal int HeaderHeight => this.Font.Height + 8;

        internal int RowHeight
        {
            get
            {
                UltraGridOverride o = this.layout.Override;
                int height = o.DefaultRowHeight > 0 ? o.DefaultRowHeight : this.Font.Height + 6;
                return height + o.RowSpacingBefore + o.RowSpacingAfter;
            }
        }

        internal int RowSelectorWidth
        {
            get
            {
                UltraGridOverride o = this.layout.Override;
                if (o.RowSelectors == DefaultableBoolean.False)
                {
                    return 0;
                }
                return o.RowSelectorWidth > 0 ? o.RowSelectorWidth : 15;
            }
        }

        /// <summary>The area for headers and rows (without the scroll bars).</summary>
        internal Rectangle DataArea
        {
            get
            {
                Rectangle client = this.ClientRectangle;
                int width = client.Width - (this.verticalScrollBar.Visible ? this.verticalScrollBar.Width : 0);
                int height = client.Height - (this.horizontalScrollBar.Visible ? this.horizontalScrollBar.Height : 0);
                return new Rectangle(0, 0, Math.Max(0, width), Math.Max(0, height));
            }
        }

        internal int FirstVisibleRow => this.verticalScrollBar.Visible ? this.verticalScrollBar.Value : 0;

        internal int VisibleRowCapacity => Math.Max(1, (this.DataArea.Height - this.HeaderHeight) / Math.Max(1, this.RowHeight));

        /// <summary>Visible columns with their left edge and width, in display order.</summary>
        internal List<KeyValuePair<UltraGridColumn, Rectangle>> ColumnSlots()
        {
            var slots = new List<KeyValuePair<UltraGridColumn, Rectangle>>();
            List<UltraGridColumn> columns = this.layout.Bands[0].Columns.VisibleColumns();
            int available = this.DataArea.Width - this.RowSelectorWidth;
            int total = 0;
            foreach (UltraGridColumn column in columns)
            {
                total += column.Width;
            }
            int x = this.RowSelectorWidth - (this.horizontalScrollBar.Visible ? this.horizontalScrollBar.Value : 0);
            for (int i = 0; i < columns.Count; i++)
            {
                UltraGridColumn column = columns[i];
                int width = column.Width;
                if (this.layout.AutoFitStyle == AutoFitStyle.ResizeAllColumns && total > 0)
                {
                    width = (int)((long)column.Width * available / total);
                }
                else if (this.layout.AutoFitStyle == AutoFitStyle.ExtendLastColumn && i == columns.Count - 1 && total < available)
                {
                    width += available - total;
                }
                slots.Add(new KeyValuePair<UltraGridColumn, Rectangle>(column, new Rectangle(x, 0, width, this.HeaderHeight)));
                x += width;
            }
            return slots;
        }

        private void UpdateScrollBars()
        {
            if (this.IsDisposed)
            {
                return;
            }
            int rowCount = this.ListCount;
            int capacity = Math.Max(1, (this.ClientSize.Height - this.HeaderHeight - SystemInformation.HorizontalScrollBarHeight) / Math.Max(1, this.RowHeight));
            bool needVertical = rowCount > capacity;
            this.verticalScrollBar.Visible = needVertical;
            if (needVertical)
            {
                int maxFirst = this.layout.ScrollBounds == ScrollBounds.ScrollToFill ? rowCount - capacity : rowCount - 1;
                this.verticalScrollBar.Minimum = 0;
                this.verticalScrollBar.LargeChange = capacity;
                this.verticalScrollBar.SmallChange = 1;
                this.verticalScrollBar.Maximum = Math.Max(0, maxFirst + capacity - 1);
                if (this.verticalScrollBar.Value > maxFirst)
                {
                    this.verticalScrollBar.Value = Math.Max(0, maxFirst);
                }
            }
            int totalWidth = this.RowSelectorWidth;
            foreach (UltraGridColumn column in this.layout.Bands[0].Columns.VisibleColumns())
            {
                totalWidth += column.Width;
            }
            int viewWidth = this.ClientSize.Width - (needVertical ? this.verticalScrollBar.Width : 0);
            bool needHorizontal = this.layout.AutoFitStyle != AutoFitStyle.ResizeAllColumns && totalWidth > viewWidth;
            this.horizontalScrollBar.Visible = needHorizontal;
            if (needHorizontal)
            {
                this.horizontalScrollBar.Minimum = 0;
                this.horizontalScrollBar.LargeChange = Math.Max(1, viewWidth);
                this.horizontalScrollBar.SmallChange = 20;
                this.horizontalScrollBar.Maximum = totalWidth;
            }
            else
            {
                this.horizontalScrollBar.Value = 0;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.UpdateScrollBars();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            this.UpdateScrollBars();
        }

        /// <summary>
        /// Height of a row: the default height, or with automatic row sizing the height the texts of its
        /// multi-line cells need at their column widths.
        /// </summary>
        internal int HeightOfRow(UltraGridRow row, List<KeyValuePair<UltraGridColumn, Rectangle>> slots)
        {
            int height = this.RowHeight;
            RowSizing sizing = this.layout.Override.RowSizing;
            if (sizing != RowSizing.AutoFree)
            {
                return height;
            }
            foreach (KeyValuePair<UltraGridColumn, Rectangle> slot in slots)
            {
                if (slot.Key.CellMultiLine != DefaultableBoolean.True)
                {
                    continue;
                }
                string text = row.Cells[slot.Key].Text;
                if (text.Length == 0)
                {
                    continue;
                }
                Size needed = TextRenderer.MeasureText(text, this.Font, new Size(Math.Max(1, slot.Value.Width - 4), int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
                height = Math.Max(height, Math.Min(needed.Height + 6, 10 * this.RowHeight));
            }
            return height;
        }

        /// <summary>Whether a cell joins the cell above it (merged cells of equal value, or as the column's evaluator decides).</summary>
        internal bool MergesWithPrevious(UltraGridRow row, UltraGridColumn column)
        {
            if (column.MergedCellStyle != MergedCellStyle.Always || row.Index <= 0)
            {
                return false;
            }
            UltraGridRow previous = this.Rows[row.Index - 1];
            if (column.MergedCellEvaluator != null)
            {
                return column.MergedCellEvaluator.ShouldCellsBeMerged(previous, row, column);
            }
            return object.Equals(previous.Cells[column].Value, row.Cells[column].Value);
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.ListCount != this.paintedRowCount)
            {
                // A virtual list may change its row count without notice.
                this.paintedRowCount = this.ListCount;
                this.UpdateScrollBars();
            }
            Graphics g = e.Graphics;
            Rectangle area = this.DataArea;
            UltraGridOverride o = this.layout.Override;
            Color background = ColorOf(this.layout.AppearanceIfCreated, a => a.BackColor, SystemColors.AppWorkspace);
            using (var brush = new SolidBrush(background))
            {
                g.FillRectangle(brush, area);
            }
            g.SetClip(area);

            List<KeyValuePair<UltraGridColumn, Rectangle>> slots = this.ColumnSlots();
            int headerHeight = this.HeaderHeight;
            Color headerBack = ColorOf(o.HeaderAppearanceIfCreated, a => a.BackColor, SystemColors.Control);
            Color headerFore = ColorOf(o.HeaderAppearanceIfCreated, a => a.ForeColor, SystemColors.ControlText);
            Color lineColor = SystemColors.ControlDark;

            // Row selector header
            if (this.RowSelectorWidth > 0)
            {
                var r = new Rectangle(0, 0, this.RowSelectorWidth, headerHeight);
                using (var brush = new SolidBrush(headerBack))
                {
                    g.FillRectangle(brush, r);
                }
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
            }

            // Column headers
            foreach (KeyValuePair<UltraGridColumn, Rectangle> slot in slots)
            {
                Rectangle r = slot.Value;
                Color back = ColorOf(slot.Key.Header.AppearanceIfCreated, a => a.BackColor, headerBack);
                using (var brush = new SolidBrush(back))
                {
                    g.FillRectangle(brush, r);
                }
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                TextRenderer.DrawText(g, slot.Key.Header.Caption ?? slot.Key.Key, this.Font, Rectangle.Inflate(r, -3, 0), headerFore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }

            // Rows: only the rows shown are made and only their cells are asked for values.
            int first = this.FirstVisibleRow;
            int count = this.ListCount;
            int y = headerHeight;
            for (int index = first; index < count && y < area.Bottom; index++)
            {
                UltraGridRow row = this.Rows[index];
                int rowHeight = this.HeightOfRow(row, slots);
                this.PaintRow(g, row, slots, y, rowHeight, index == first);
                y += rowHeight;
            }
            g.ResetClip();
            if (this.layout.BorderStyle != UIElementBorderStyle.None)
            {
                g.DrawRectangle(SystemPens.ControlDark, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            }
        }

        private void PaintRow(Graphics g, UltraGridRow row, List<KeyValuePair<UltraGridColumn, Rectangle>> slots, int y, int rowHeight, bool firstShown)
        {
            UltraGridOverride o = this.layout.Override;
            bool selected = this.Selected.Rows.Contains(row);
            bool active = row == this.activeRow;
            int selectorWidth = this.RowSelectorWidth;
            if (selectorWidth > 0)
            {
                var r = new Rectangle(0, y, selectorWidth, rowHeight);
                Color back = ColorOf(o.RowSelectorAppearanceIfCreated, a => a.BackColor, SystemColors.Control);
                using (var brush = new SolidBrush(selected ? SystemColors.Highlight : back))
                {
                    g.FillRectangle(brush, r);
                }
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                if (active)
                {
                    int mid = y + (rowHeight / 2);
                    g.FillPolygon(Brushes.Black, new[] { new Point(4, mid - 4), new Point(4, mid + 4), new Point(8, mid) });
                }
            }

            foreach (KeyValuePair<UltraGridColumn, Rectangle> slot in slots)
            {
                UltraGridColumn column = slot.Key;
                var r = new Rectangle(slot.Value.X, y, slot.Value.Width, rowHeight);
                if (r.Right < selectorWidth || r.Left > this.DataArea.Right)
                {
                    continue;
                }
                UltraGridCell cell = row.Cells[column];
                bool merged = !firstShown && this.MergesWithPrevious(row, column);
                object value = cell.Value;
                AppearanceBase cellAppearance = cell.AppearanceIfCreated;
                Color back = ColorOf(cellAppearance, a => a.BackColor,
                    ColorOf(row.AppearanceIfCreated, a => a.BackColor,
                    ColorOf(column.CellAppearanceIfCreated, a => a.BackColor,
                    ColorOf(o.CellAppearanceIfCreated, a => a.BackColor,
                    ColorOf(o.RowAppearanceIfCreated, a => a.BackColor, SystemColors.Window)))));
                Color fore = ColorOf(cellAppearance, a => a.ForeColor,
                    ColorOf(row.AppearanceIfCreated, a => a.ForeColor,
                    ColorOf(column.CellAppearanceIfCreated, a => a.ForeColor,
                    ColorOf(o.CellAppearanceIfCreated, a => a.ForeColor, SystemColors.WindowText))));
                if (selected)
                {
                    back = ColorOf(o.SelectedRowAppearanceIfCreated, a => a.BackColor, SystemColors.Highlight);
                    fore = ColorOf(o.SelectedRowAppearanceIfCreated, a => a.ForeColor, SystemColors.HighlightText);
                }
                using (var brush = new SolidBrush(back))
                {
                    g.FillRectangle(brush, r);
                }
                Image background = cellAppearance?.ImageBackground ?? column.CellAppearanceIfCreated?.ImageBackground;
                if (background != null)
                {
                    g.DrawImage(background, Rectangle.Inflate(r, -2, -2));
                }
                if (!merged)
                {
                    this.PaintCellContent(g, cell, value, r, fore);
                }
                using (var pen = new Pen(SystemColors.ControlLight))
                {
                    g.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                    if (!(row.Index + 1 < this.ListCount && this.MergesWithPrevious(this.Rows[row.Index + 1], column)))
                    {
                        g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                    }
                }
            }

            if (active && this.Focused && !this.FocusFiltered())
            {
                int right = slots.Count > 0 ? slots[slots.Count - 1].Value.Right : this.DataArea.Right;
                ControlPaint.DrawFocusRectangle(g, new Rectangle(selectorWidth, y, Math.Max(0, right - selectorWidth), rowHeight));
            }
        }

        private void PaintCellContent(Graphics g, UltraGridCell cell, object value, Rectangle r, Color fore)
        {
            UltraGridColumn column = cell.Column;
            switch (column.Style)
            {
                case ColumnStyle.CheckBox:
                    {
                        bool isChecked = value is bool b && b;
                        var box = new Rectangle(r.X + ((r.Width - 13) / 2), r.Y + ((r.Height - 13) / 2), 13, 13);
                        ControlPaint.DrawCheckBox(g, box, isChecked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
                        return;
                    }
                case ColumnStyle.Color:
                    {
                        if (value is Color color)
                        {
                            var swatch = new Rectangle(r.X + 3, r.Y + 3, Math.Max(0, r.Width - 6), Math.Max(0, r.Height - 6));
                            using (var brush = new SolidBrush(color))
                            {
                                g.FillRectangle(brush, swatch);
                            }
                            g.DrawRectangle(Pens.Gray, swatch);
                        }
                        return;
                    }
                case ColumnStyle.Button:
                    {
                        AppearanceBase buttonAppearance = cell.ButtonAppearanceIfCreated ?? column.CellButtonAppearanceIfCreated;
                        var face = Rectangle.Inflate(r, -1, -1);
                        Color buttonBack = ColorOf(buttonAppearance, a => a.BackColor, SystemColors.Control);
                        using (var brush = new SolidBrush(buttonBack))
                        {
                            g.FillRectangle(brush, face);
                        }
                        ControlPaint.DrawBorder3D(g, face, Border3DStyle.RaisedInner);
                        Image buttonImage = buttonAppearance?.Image as Image;
                        if (buttonImage == null && buttonAppearance?.ImageBackground != null)
                        {
                            g.DrawImage(buttonAppearance.ImageBackground, Rectangle.Inflate(face, -2, -2));
                        }
                        else if (buttonImage != null)
                        {
                            int size = Math.Min(Math.Min(16, face.Width), face.Height);
                            g.DrawImage(buttonImage, new Rectangle(face.X + ((face.Width - size) / 2), face.Y + ((face.Height - size) / 2), size, size));
                        }
                        else
                        {
                            TextRenderer.DrawText(g, cell.Text, this.Font, face, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                        }
                        return;
                    }
            }

            Image image = value as Image ?? (cell.AppearanceIfCreated?.Image as Image) ?? (column.CellAppearanceIfCreated?.Image as Image);
            int textLeft = r.X + 2;
            if (image != null)
            {
                int size = Math.Min(image.Height, r.Height - 2);
                g.DrawImage(image, new Rectangle(r.X + 2, r.Y + ((r.Height - size) / 2), size, size));
                textLeft += size + 2;
            }
            HAlign align = cell.AppearanceIfCreated?.TextHAlign ?? HAlign.Default;
            if (align == HAlign.Default)
            {
                align = column.CellAppearanceIfCreated?.TextHAlign ?? HAlign.Default;
            }
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            flags |= column.CellMultiLine == DefaultableBoolean.True ? TextFormatFlags.WordBreak : TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            flags |= align == HAlign.Center ? TextFormatFlags.HorizontalCenter : align == HAlign.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
            TextRenderer.DrawText(g, cell.Text, this.Font, new Rectangle(textLeft, r.Y, Math.Max(0, r.Right - textLeft - 2), r.Height), fore, flags);
        }

        private bool FocusFiltered()
        {
            if (this.DrawFilter == null)
            {
                return false;
            }
            UIElementDrawParams drawParams = default(UIElementDrawParams);
            DrawPhase phases = this.DrawFilter.GetPhasesToFilter(ref drawParams);
            return (phases & DrawPhase.BeforeDrawFocus) != 0 && this.DrawFilter.DrawElement(DrawPhase.BeforeDrawFocus, ref drawParams);
        }

        private static Color ColorOf(AppearanceBase appearance, Func<AppearanceBase, Color> color, Color fallback)
        {
            if (appearance == null)
            {
                return fallback;
            }
            Color value = color(appearance);
            return value.IsEmpty ? fallback : value;
        }

        #endregion

        #region Mouse, keys and selection

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            this.EndEdit(true);
            UIElement element = this.layout.UIElement.ElementFromPoint(e.Location);
            if (element == null || e.Button != MouseButtons.Left)
            {
                return;
            }

            if (element.GetAncestor(typeof(HeaderUIElement)) is HeaderUIElement header)
            {
                UltraGridColumn column = header.Column;
                Rectangle r = header.Rect;
                if (this.layout.Override.AllowColSizing != AllowColSizing.None && e.X >= r.Right - ResizeMargin)
                {
                    this.resizedColumn = column;
                    this.resizeStartX = e.X;
                    this.resizeStartWidth = column.Width;
                    return;
                }
                if (this.layout.Override.AllowColMoving != AllowColMoving.NotAllowed)
                {
                    this.draggedColumn = column;
                }
                HeaderClickAction action = this.layout.Override.HeaderClickAction;
                if (action == HeaderClickAction.SortMulti)
                {
                    this.SortBy(column);
                }
                return;
            }

            if (element.GetAncestor(typeof(RowSelectorHeaderUIElement)) != null)
            {
                return;
            }

            UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
            if (row == null)
            {
                return;
            }
            this.activeRow = row;
            bool onSelector = element.GetAncestor(typeof(RowSelectorUIElement)) != null;
            UltraGridCell cell = element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
            if (onSelector || this.layout.Override.CellClickAction == CellClickAction.RowSelect)
            {
                this.SelectRowByUser(row);
            }
            else if (cell != null)
            {
                this.BeginEdit(cell, element.Rect);
            }
            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.resizedColumn != null)
            {
                this.resizedColumn.Width = Math.Max(10, this.resizeStartWidth + (e.X - this.resizeStartX));
                this.UpdateScrollBars();
                return;
            }
            bool overBorder = false;
            if (e.Button == MouseButtons.None && e.Y < this.HeaderHeight && this.layout.Override.AllowColSizing != AllowColSizing.None)
            {
                foreach (KeyValuePair<UltraGridColumn, Rectangle> slot in this.ColumnSlots())
                {
                    if (Math.Abs(e.X - slot.Value.Right) <= ResizeMargin)
                    {
                        overBorder = true;
                    }
                }
            }
            this.Cursor = overBorder ? Cursors.VSplit : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.lastMouseUp = e;
            if (this.resizedColumn != null)
            {
                this.resizedColumn = null;
                this.AfterColPosChanged?.Invoke(this, new AfterColPosChangedEventArgs(PosChanged.Sized));
            }
            else if (this.draggedColumn != null)
            {
                UltraGridColumn dragged = this.draggedColumn;
                this.draggedColumn = null;
                HeaderUIElement target = this.layout.UIElement.ElementFromPoint(e.Location)?.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;
                if (target != null && target.Column != dragged)
                {
                    this.MoveColumn(dragged, target.Column);
                }
            }
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(MouseClickArgs.Of(this, e, this.lastMouseUp));
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(MouseClickArgs.Of(this, e, this.lastMouseUp));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            this.ScrollRows(-Math.Sign(e.Delta) * 3);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || key == Keys.PageUp || key == Keys.PageDown || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            int step;
            switch (e.KeyCode)
            {
                case Keys.Up: step = -1; break;
                case Keys.Down: step = 1; break;
                case Keys.PageUp: step = -this.VisibleRowCapacity; break;
                case Keys.PageDown: step = this.VisibleRowCapacity; break;
                case Keys.C when e.Control:
                    this.PerformAction(UltraGridAction.Copy);
                    return;
                default: return;
            }
            if (this.ListCount == 0)
            {
                return;
            }
            int current = this.activeRow?.Index ?? -1;
            int next = Math.Max(0, Math.Min(this.ListCount - 1, current + step));
            this.activeRow = this.Rows[next];
            if (next < this.FirstVisibleRow)
            {
                this.ScrollRows(next - this.FirstVisibleRow);
            }
            else if (next >= this.FirstVisibleRow + this.VisibleRowCapacity)
            {
                this.ScrollRows(next - (this.FirstVisibleRow + this.VisibleRowCapacity) + 1);
            }
            this.Invalidate();
        }

        private void ScrollRows(int delta)
        {
            if (!this.verticalScrollBar.Visible)
            {
                return;
            }
            int max = this.verticalScrollBar.Maximum - this.verticalScrollBar.LargeChange + 1;
            this.verticalScrollBar.Value = Math.Max(0, Math.Min(max, this.verticalScrollBar.Value + delta));
        }

        /// <summary>Selects a row as a click on its selector does: alone, or with Ctrl added/removed, with Shift as a range.</summary>
        private void SelectRowByUser(UltraGridRow row)
        {
            SelectType type = this.layout.Override.SelectTypeRow;
            if (type == SelectType.None)
            {
                return;
            }
            SelectedRowsCollection selected = this.Selected.Rows;
            Keys modifiers = Control.ModifierKeys;
            if (type != SelectType.Single && (modifiers & Keys.Shift) != 0 && this.selectionAnchor >= 0 && this.selectionAnchor < this.ListCount)
            {
                selected.Clear();
                int from = Math.Min(this.selectionAnchor, row.Index);
                int to = Math.Max(this.selectionAnchor, row.Index);
                for (int i = from; i <= to; i++)
                {
                    selected.Add(this.Rows[i]);
                }
            }
            else if (type != SelectType.Single && (modifiers & Keys.Control) != 0)
            {
                if (selected.Contains(row))
                {
                    selected.Remove(row);
                }
                else
                {
                    selected.Add(row);
                }
                this.selectionAnchor = row.Index;
            }
            else
            {
                selected.Clear();
                selected.Add(row);
                this.selectionAnchor = row.Index;
            }
            this.Invalidate();
            this.AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs());
        }

        private void MoveColumn(UltraGridColumn moved, UltraGridColumn target)
        {
            List<UltraGridColumn> order = this.layout.Bands[0].Columns.VisibleColumns();
            int targetIndex = order.IndexOf(target);
            order.Remove(moved);
            order.Insert(targetIndex, moved);
            for (int i = 0; i < order.Count; i++)
            {
                order[i].Header.VisiblePosition = i;
            }
            this.Invalidate();
            this.AfterColPosChanged?.Invoke(this, new AfterColPosChangedEventArgs(PosChanged.Moved));
        }

        private void SortBy(UltraGridColumn column)
        {
            if (!(this.list is IBindingList bindingList) || !bindingList.SupportsSorting || column.PropertyDescriptor == null || column.SortIndicator == SortIndicator.Disabled)
            {
                return;
            }
            ListSortDirection direction = column.SortIndicator == SortIndicator.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            foreach (UltraGridColumn other in this.layout.Bands[0].Columns)
            {
                if (other.SortIndicator == SortIndicator.Ascending || other.SortIndicator == SortIndicator.Descending)
                {
                    other.SortIndicator = SortIndicator.None;
                }
            }
            bindingList.ApplySort(column.PropertyDescriptor, direction);
            column.SortIndicator = direction == ListSortDirection.Ascending ? SortIndicator.Ascending : SortIndicator.Descending;
        }

        #endregion

        #region Editing

        private bool IsEditable(UltraGridCell cell)
        {
            UltraGridColumn column = cell.Column;
            return column.CellActivation == Activation.AllowEdit
                && this.layout.Override.AllowUpdate != DefaultableBoolean.False
                && column.Style != ColumnStyle.Button
                && column.Style != ColumnStyle.Image
                && (column.PropertyDescriptor == null || !column.PropertyDescriptor.IsReadOnly);
        }

        /// <summary>Starts editing a cell: a check box toggles, a colour cell drops down a colour list, other cells get a text box.</summary>
        private void BeginEdit(UltraGridCell cell, Rectangle bounds)
        {
            if (!this.IsEditable(cell))
            {
                return;
            }
            this.editSession = new CellEditSession(this, cell);
            switch (cell.Column.Style)
            {
                case ColumnStyle.CheckBox:
                    this.editSession.PendingValue = !(cell.Value is bool b && b);
                    this.EndEdit(true);
                    break;
                case ColumnStyle.Color:
                    this.editSession.ShowColorList(bounds);
                    break;
                default:
                    this.editSession.ShowTextBox(bounds);
                    break;
            }
        }

        internal void OnListClosedUp(CellEditSession session)
        {
            this.AfterCellListCloseUp?.Invoke(this, new CellEventArgs(session.Cell));
            if (this.editSession == session)
            {
                this.EndEdit(true);
            }
        }

        /// <summary>Ends the current edit; with apply the edited value is written to the cell and AfterCellUpdate raised.</summary>
        internal bool EndEdit(bool apply)
        {
            CellEditSession session = this.editSession;
            if (session == null)
            {
                return false;
            }
            this.editSession = null;
            bool changed = session.Close(apply);
            if (changed)
            {
                this.AfterCellUpdate?.Invoke(this, new CellEventArgs(session.Cell));
            }
            this.Invalidate();
            return changed;
        }

        internal bool IsEditing(UltraGridColumn column) => this.editSession != null && this.editSession.Cell.Column == column;

        #endregion

        /// <summary>Copies the selected rows (tab-separated, optionally with the column captions) to the clipboard.</summary>
        public bool PerformAction(UltraGridAction action)
        {
            var rows = new List<UltraGridRow>(this.Selected.Rows);
            if (rows.Count == 0)
            {
                return false;
            }
            rows.Sort((a, b) => a.Index.CompareTo(b.Index));
            List<UltraGridColumn> columns = this.layout.Bands[0].Columns.VisibleColumns();
            var text = new StringBuilder();
            if (action == UltraGridAction.CopyWithHeaders)
            {
                text.AppendLine(string.Join("\t", columns.ConvertAll(c => c.Header.Caption ?? c.Key)));
            }
            foreach (UltraGridRow row in rows)
            {
                text.AppendLine(string.Join("\t", columns.ConvertAll(c => row.Cells[c].Text)));
            }
            Clipboard.SetText(text.ToString());
            return true;
        }
    }

    /// <summary>The editor of a column's cells; ending its edit mode writes the edited value.</summary>
    public class GridCellEditor
    {
        private readonly UltraGridColumn column;

        internal GridCellEditor(UltraGridColumn column)
        {
            this.column = column;
        }

        /// <summary>Ends editing of the column's cell being edited; returns whether the edit mode was left.</summary>
        public bool ExitEditMode(bool forceExit, bool applyChanges)
        {
            UltraGrid grid = this.column.Band.Layout.Grid;
            if (!grid.IsEditing(this.column))
            {
                return false;
            }
            grid.EndEdit(applyChanges);
            return true;
        }
    }

    /// <summary>One cell being edited.</summary>
    internal sealed class CellEditSession
    {
        private static readonly Color[] ListColors =
        {
            Color.Black, Color.Gray, Color.Red, Color.DarkRed, Color.Orange, Color.Gold, Color.Yellow, Color.Lime,
            Color.Green, Color.Cyan, Color.Teal, Color.Blue, Color.Navy, Color.Magenta, Color.Purple, Color.Brown
        };

        private readonly UltraGrid grid;
        private TextBox textBox;
        private ContextMenuStrip colorList;
        private bool hasPending;
        private object pendingValue;

        internal CellEditSession(UltraGrid grid, UltraGridCell cell)
        {
            this.grid = grid;
            this.Cell = cell;
        }

        internal UltraGridCell Cell { get; }

        internal object PendingValue
        {
            get { return this.pendingValue; }
            set { this.pendingValue = value; this.hasPending = true; }
        }

        internal void ShowTextBox(Rectangle bounds)
        {
            this.textBox = new TextBox
            {
                Bounds = bounds,
                Text = this.Cell.Text,
                Font = this.grid.Font,
                BorderStyle = BorderStyle.None,
                Multiline = this.Cell.Column.CellMultiLine == DefaultableBoolean.True
            };
            this.textBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && !this.textBox.Multiline)
                {
                    e.Handled = true;
                    this.grid.EndEdit(true);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    e.Handled = true;
                    this.grid.EndEdit(false);
                }
            };
            this.textBox.Leave += (s, e) => this.grid.EndEdit(true);
            this.grid.Controls.Add(this.textBox);
            this.textBox.Focus();
            this.textBox.SelectAll();
        }

        internal void ShowColorList(Rectangle bounds)
        {
            this.colorList = new ContextMenuStrip();
            foreach (Color color in ListColors)
            {
                var swatch = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(swatch))
                {
                    g.Clear(color);
                }
                Color chosen = color;
                var item = new ToolStripMenuItem(color.Name, swatch);
                item.Click += (s, e) => this.PendingValue = chosen;
                this.colorList.Items.Add(item);
            }
            this.colorList.Closed += (s, e) => this.grid.BeginInvoke(new MethodInvoker(() => this.grid.OnListClosedUp(this)));
            this.colorList.Show(this.grid, new Point(bounds.Left, bounds.Bottom));
        }

        /// <summary>Removes the editing control; with apply writes the edited value. Returns whether the value changed.</summary>
        internal bool Close(bool apply)
        {
            if (this.textBox != null)
            {
                TextBox box = this.textBox;
                this.textBox = null;
                if (apply && box.Text != this.Cell.Text)
                {
                    this.PendingValue = box.Text;
                }
                this.grid.Controls.Remove(box);
                box.Dispose();
            }
            if (this.colorList != null)
            {
                ContextMenuStrip list = this.colorList;
                this.colorList = null;
                list.Dispose();
            }
            if (!apply || !this.hasPending)
            {
                return false;
            }
            object value = this.pendingValue;
            Type type = System.Nullable.GetUnderlyingType(this.Cell.Column.ValueType) ?? this.Cell.Column.ValueType;
            if (value is string text && type != typeof(string) && type != typeof(object))
            {
                if (text.Length == 0)
                {
                    value = DBNull.Value;
                }
                else
                {
                    try
                    {
                        value = TypeDescriptor.GetConverter(type).ConvertFromString(null, System.Globalization.CultureInfo.CurrentCulture, text);
                    }
                    catch (Exception)
                    {
                        // A text that is no value of the column's type leaves the cell unchanged.
                        return false;
                    }
                }
            }
            this.Cell.Value = value;
            return true;
        }
    }
}
