// Stand-in for the vendor's grid UI elements (headers, row selectors, rows, cells) used to find what lies under the mouse: written from this project's callers.
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Element of the whole grid. Its children are made from the grid's current layout: the row selector header,
    /// a header per visible column and an element per shown row, which holds the row selector and the cells.
    /// </summary>
    public class UltraGridUIElement : UIElement
    {
        private readonly UltraGrid grid;

        internal UltraGridUIElement(UltraGrid grid) : base(null)
        {
            this.grid = grid;
            this.PrimaryContext = grid;
        }

        /// <summary>Takes the grid's current size, scroll position and rows.</summary>
        internal void Refresh()
        {
            this.Rect = this.grid.DataArea;
            this.DirtyChildElements(false);
        }

        protected override void PositionChildElements()
        {
            this.ChildElements.Clear();
            List<KeyValuePair<UltraGridColumn, Rectangle>> slots = this.grid.ColumnSlots();
            int headerHeight = this.grid.HeaderHeight;
            int selectorWidth = this.grid.RowSelectorWidth;
            Rectangle area = this.Rect;
            if (selectorWidth > 0)
            {
                this.ChildElements.Add(new RowSelectorHeaderUIElement(this, new Rectangle(0, 0, selectorWidth, headerHeight)));
            }
            foreach (KeyValuePair<UltraGridColumn, Rectangle> slot in slots)
            {
                Rectangle r = Rectangle.Intersect(slot.Value, new Rectangle(selectorWidth, 0, area.Width, headerHeight));
                if (!r.IsEmpty)
                {
                    this.ChildElements.Add(new HeaderUIElement(this, slot.Key, r));
                }
            }
            int count = this.grid.ListCount;
            int y = headerHeight;
            for (int index = this.grid.FirstVisibleRow; index < count && y < area.Bottom; index++)
            {
                UltraGridRow row = this.grid.Rows[index];
                int rowHeight = this.grid.HeightOfRow(row, slots);
                var rowElement = new RowUIElement(this, row, new Rectangle(0, y, area.Width, rowHeight));
                if (selectorWidth > 0)
                {
                    rowElement.ChildElements.Add(new RowSelectorUIElement(rowElement, row, new Rectangle(0, y, selectorWidth, rowHeight)));
                }
                foreach (KeyValuePair<UltraGridColumn, Rectangle> slot in slots)
                {
                    Rectangle r = Rectangle.Intersect(new Rectangle(slot.Value.X, y, slot.Value.Width, rowHeight), new Rectangle(selectorWidth, y, area.Width, rowHeight));
                    if (!r.IsEmpty)
                    {
                        rowElement.ChildElements.Add(new CellUIElement(rowElement, row.Cells[slot.Key], r));
                    }
                }
                this.ChildElements.Add(rowElement);
                y += rowHeight;
            }
        }
    }

    /// <summary>Header of a column; its context is the column's header.</summary>
    public class HeaderUIElement : UIElement
    {
        internal HeaderUIElement(UIElement parent, UltraGridColumn column, Rectangle rect) : base(parent)
        {
            this.Column = column;
            this.PrimaryContext = column.Header;
            this.Rect = rect;
        }

        internal UltraGridColumn Column { get; }
    }

    /// <summary>The element above the row selectors.</summary>
    public class RowSelectorHeaderUIElement : UIElement
    {
        internal RowSelectorHeaderUIElement(UIElement parent, Rectangle rect) : base(parent)
        {
            this.Rect = rect;
        }
    }

    /// <summary>A shown row; its context is the row.</summary>
    public class RowUIElement : UIElement
    {
        internal RowUIElement(UIElement parent, UltraGridRow row, Rectangle rect) : base(parent)
        {
            this.PrimaryContext = row;
            this.Rect = rect;
        }
    }

    /// <summary>The selector at the left of a row.</summary>
    public class RowSelectorUIElement : UIElement
    {
        internal RowSelectorUIElement(UIElement parent, UltraGridRow row, Rectangle rect) : base(parent)
        {
            this.PrimaryContext = row;
            this.Rect = rect;
        }
    }

    /// <summary>A shown cell; its context is the cell (and, through the parent, the row).</summary>
    public class CellUIElement : UIElement
    {
        internal CellUIElement(UIElement parent, UltraGridCell cell, Rectangle rect) : base(parent)
        {
            this.PrimaryContext = cell;
            this.Rect = rect;
        }
    }
}
