/*
 * Lets the gridbag layout drag engine move a single tree column's header or resize the span of its
 * header or cell. The constructor fixes the column and a DragType, and that choice decides
 * throughout whether header or cell layout items are handed out and which element and layout
 * manager host the layout. The engine reads the current layout through GetResolvedGCs and
 * GetVisibleLayoutItems. It writes results back through SetResolvedGCs or
 * SetConstraintsOfDragItem, which copy origins and spans into each column's LayoutInfo and mark
 * the column visible. SetSpanGC chains these steps: it reads all constraints, changes the dragged
 * item's spans and preferred sizes, packs the layout when a drag strategy exists, and writes
 * everything back.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Infragistics.Win.Layout;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// A drag manager for rebuilding the UltraTree's Column Dividers.
    /// </summary>
    [Browsable(false)]
    public class UltraTreeNodeColumnDragManager : IGridBagLayoutDragManager
    {
        /// <summary>
        /// The column whose header or cell is being dragged; the constructor rejects null, so it is
        /// set for the manager's whole life and Control and ColumnSet are reached through it.
        /// </summary>
        UltraTreeNodeColumn column;

        internal UltraTreeNodeColumnDragManager( UltraTreeNodeColumn column, DragType dragType )
        {
            if ( column == null )
            {
                throw new ArgumentNullException( "column" );
            }

            this.column = column;
            this.dragType = dragType;
        }

        #region IGridBagLayoutDragManager implementation

        Control IGridBagLayoutDragManager.Control
        {
            get { return this.Control; }
        }

        /// <summary>
        /// The column set is the context that identifies the container element, and
        /// ColumnHeaderAreaUIElement answers a GetContext request for UltraTreeColumnSet with its
        /// own column set.
        /// </summary>
        object IGridBagLayoutDragManager.GetContainerElementContext()
        {
            return this.ColumnSet;
        }

        Type IGridBagLayoutDragManager.GetContainerElementType()
        {
            // When the headers are in a separate area, the header area holds
            // the layout unless the cell spans are being resized.
            //
            if (this.ColumnSet.SettingsResolved.HeadersInSeparateArea &&
                this.dragType != DragType.CellSpanResize )
                return typeof(ColumnHeaderAreaUIElement);
            else
                return typeof(NodeSelectableAreaUIElement);
        }

        /// <summary>
        /// Finds the elements that together form one layout item at the point. It first walks up
        /// from the hit element looking for a header; a cell is searched for only when no header
        /// was found. The found element is then paired with its counterpart for the same node and
        /// column inside the enclosing NodeSelectableAreaUIElement, so a header and its cell are
        /// dragged together. When nothing usable is found the result is null.
        /// </summary>
        UIElement[] IGridBagLayoutDragManager.GetLayoutItemElementsFromPoint( Point point )
        {
            UltraTreeUIElement treeElement = (UltraTreeUIElement)this.Control.UIElement;

            bool headersInSeparateArea = this.ColumnSet.SettingsResolved.HeadersInSeparateArea;

            // ElementFromPoint may give null, in which case both ancestor walks end at once and
            // the method returns null.
            UIElement element = treeElement.ElementFromPoint( point );

            // find the header element
            UIElement parent = element;
            UltraTreeNodeColumnHeaderUIElement headerElement = null;
            UltraTreeNodeCellUIElement cellElement = null;

            while ( null != parent )
            {
                headerElement = parent as UltraTreeNodeColumnHeaderUIElement;

                if ( null != headerElement )
                    break;

                parent = parent.Parent;
            }

            // When the headers are in a separate area, only the
            // header element is returned.
            //
            if ( headersInSeparateArea && headerElement != null )
                return new UIElement[] { headerElement };

            // find the cell element associated with the header
            // element
            if ( null == headerElement )
            {
                parent = element;

                while ( null != parent )
                {
                    cellElement = parent as UltraTreeNodeCellUIElement;

                    if ( null != cellElement )
                        break;

                    parent = parent.Parent;
                }
            }

            if ( null == headerElement && null == cellElement )
                return null;

            NodeSelectableAreaUIElement selectableAreaUIElement = null;

            // get the tree node for the area element that contains all
            // the elements
            if ( null != headerElement )
            {
                // A header inside a node's selectable area belongs to that node, so the cell for
                // the same node and column is looked up to be returned alongside it.
                selectableAreaUIElement = headerElement.GetAncestor( typeof( NodeSelectableAreaUIElement ) ) as NodeSelectableAreaUIElement;

                if ( null != selectableAreaUIElement )
                {
                    UltraTreeNode node = selectableAreaUIElement.Node;
                    UltraTreeNodeColumn column = headerElement.Column;

                    cellElement = selectableAreaUIElement.GetDescendant( typeof( UltraTreeNodeCellUIElement ), node, column ) as UltraTreeNodeCellUIElement;

                    if ( null != cellElement )
                        return new UIElement[] { headerElement, cellElement };
                    else
                        return new UIElement[] { headerElement };
                }
            }
            else
            {
                // A cell was hit instead, so the header for the same node and column is searched
                // for within that node's area.
                selectableAreaUIElement = cellElement.GetAncestor( typeof( NodeSelectableAreaUIElement ) ) as NodeSelectableAreaUIElement;

                if ( null != selectableAreaUIElement )
                {
                    UltraTreeNode node = selectableAreaUIElement.Node;
                    UltraTreeNodeColumn column = cellElement.Column;

                    headerElement = selectableAreaUIElement.GetDescendant( typeof( UltraTreeNodeColumnHeaderUIElement ), node, column ) as UltraTreeNodeColumnHeaderUIElement;

                    if ( null != headerElement )
                        return new UIElement[] { headerElement, cellElement };
                    else
                        return new UIElement[] { cellElement };
                }
            }

            // The header of a column that is not visible may not be
            // connected to a node, so just the header is returned.
            //
            if ( null != headerElement && null != headerElement.Column
                && !headerElement.Column.VisibleResolved )
                return new UIElement[] { headerElement };

            // Reached when the hit element has no NodeSelectableAreaUIElement ancestor and is not
            // the header of a hidden column.
            return null;
        }

        /// <summary>
        /// Maps an element to a layout item through its UltraTreeNodeColumn context: both header
        /// drag types use the header item and CellSpanResize uses the cell item; an element with no
        /// column context yields null.
        /// </summary>
        ILayoutItem IGridBagLayoutDragManager.GetLayoutItemFromElement( UIElement element )
        {
            UltraTreeNodeColumn column = element.GetContext( typeof( UltraTreeNodeColumn ) ) as UltraTreeNodeColumn;

            if ( null == column )
                return null;

            ILayoutItem layoutItem = null;

            switch ( this.dragType )
            {
                case DragType.HeaderReposition:
                case DragType.HeaderSpanResize:
                    layoutItem = column.HeaderLayoutItem;
                    break;
                case DragType.CellSpanResize:
                    layoutItem = column.CellLayoutItem;
                    break;
            }

            return layoutItem;
        }

        /// <summary>
        /// Uses the same mapping as GetLayoutItemFromElement but for this manager's own column, so
        /// the dragged item is always of the same kind as the items found under the mouse.
        /// </summary>
        ILayoutItem IGridBagLayoutDragManager.ItemBeingDragged
        {
            get 
            {
                ILayoutItem layoutItem = null;

                switch ( this.dragType )
                {
                    case DragType.HeaderReposition:
                    case DragType.HeaderSpanResize:
                        layoutItem = this.column.HeaderLayoutItem;
                        break;
                    case DragType.CellSpanResize:
                        layoutItem = this.column.CellLayoutItem;
                        break;
                }

                return layoutItem;
            }
        }

        /// <summary>
        /// Builds a table from each visible column's layout item to a GridBagConstraint holding its
        /// resolved origin and span. A hidden dragged column is added as one extra entry: with 3
        /// visible columns and the dragged column hidden, the capacity is 4 and the fourth entry
        /// describes the dragged column.
        /// </summary>
        Hashtable IGridBagLayoutDragManager.GetResolvedGCs()
        {
            VisibleColumnsCollection columns = this.ColumnSet.VisibleColumns;

            int size = columns.Count;

            // The dragged column, when hidden, is added separately after the loop over
            // VisibleColumns, so one extra slot is counted for it here.
            if ( null != this.column && !this.column.Visible )
                size++;

            Hashtable table = new Hashtable( size, (float)1.0 );

            for ( int i = 0; i < columns.Count; i++ )
            {
                UltraTreeNodeColumn column = columns[i];

                LayoutItemBase itemBase = null;

                if ( this.dragType == DragType.CellSpanResize )
                    itemBase = column.CellLayoutItem;
                else
                    itemBase = column.HeaderLayoutItem;

                UltraTreeNodeLayoutInfo layoutInfo = column.LayoutInfo;

                table[itemBase] = new GridBagConstraint( layoutInfo.OriginXResolved, layoutInfo.OriginYResolved, layoutInfo.SpanXResolved, layoutInfo.SpanYResolved );
            }

            if ( size > columns.Count )
            {
                LayoutItemBase itemBase = null;

                if ( this.dragType == DragType.CellSpanResize )
                    itemBase = this.column.CellLayoutItem;
                else
                    itemBase = this.column.HeaderLayoutItem;

                UltraTreeNodeLayoutInfo layoutInfo = this.column.LayoutInfo;

                table[itemBase] = new GridBagConstraint( layoutInfo.OriginXResolved, layoutInfo.OriginYResolved, layoutInfo.SpanXResolved, layoutInfo.SpanYResolved );
            }

            return table;
        }

        /// <summary>
        /// Copies each constraint's origin and span into the owning column's LayoutInfo; every key
        /// must be a LayoutItemBase, and the newGroup argument is not used.
        /// </summary>
        void IGridBagLayoutDragManager.SetResolvedGCs( Hashtable hash, ILayoutGroup newGroup )
        {
            foreach ( object key in hash.Keys )
            {
                GridBagConstraint gc = hash[key] as GridBagConstraint;
                LayoutItemBase layoutItem = key as LayoutItemBase;
                UltraTreeNodeColumn column = layoutItem.OwningColumn;
                UltraTreeNodeLayoutInfo layoutInfo = column.LayoutInfo;

                layoutInfo.OriginX = gc.OriginX;
                layoutInfo.OriginY = gc.OriginY;
                layoutInfo.SpanX = gc.SpanX;
                layoutInfo.SpanY = gc.SpanY;

                // Every column in the layout is made visible.
                //
                column.Visible = true;
            }
        }

        /// <summary>
        /// Lists items in the same order as GetResolvedGCs, with a hidden dragged column's item
        /// appended last through ItemBeingDragged.
        /// </summary>
        ILayoutItem[] IGridBagLayoutDragManager.GetVisibleLayoutItems()
        {
            VisibleColumnsCollection columns = this.ColumnSet.VisibleColumns;

            int size = columns.Count;

            if ( null != this.column && !this.column.Visible )
                size++;

            ArrayList array = new ArrayList( size );

            for ( int i = 0; i < columns.Count; i++ )
            {
                UltraTreeNodeColumn column = columns[i];
                
                switch ( this.dragType )
                {
                    case DragType.HeaderReposition:
                    case DragType.HeaderSpanResize:
                        array.Add( column.HeaderLayoutItem );
                        break;
                    case DragType.CellSpanResize:
                        array.Add( column.CellLayoutItem );
                        break;
                }
            }

            if ( size > columns.Count )
                array.Add( ((IGridBagLayoutDragManager)this).ItemBeingDragged );

            return array.ToArray( typeof( ILayoutItem ) ) as ILayoutItem[];
        }

        /// <summary>
        /// Reads the spans the user set in LayoutInfo rather than the resolved spans used by
        /// GetResolvedGCs.
        /// </summary>
        void IGridBagLayoutDragManager.GetDragItemSpans( out int spanX, out int spanY )
        {
            UltraTreeNodeLayoutInfo layoutInfo = this.column.LayoutInfo;
            spanX = layoutInfo.SpanX;
            spanY = layoutInfo.SpanY;
        }

        /// <summary>
        /// Selects the layout manager by the same rule as GetContainerElementType, so dimensions
        /// come from the manager that laid out that container; containerContext is not used.
        /// </summary>
        GridBagLayoutItemDimensionsCollection IGridBagLayoutDragManager.GetLayoutItemDimensions( ILayoutContainer layoutContainer, object containerContext )
        {
            
            bool headersInSeparateArea = this.ColumnSet.SettingsResolved.HeadersInSeparateArea;

            GridBagLayoutManager layoutManager = 
                headersInSeparateArea && dragType != DragType.CellSpanResize ? 
                this.ColumnSet.LayoutManager.HeaderAreaLayoutManager : 
                this.ColumnSet.LayoutManager.NodeLayoutManager;

            return layoutManager.GetLayoutItemDimensions(layoutContainer, null);
                
        }

        Rectangle IGridBagLayoutDragManager.GetLayoutContainerRect( UIElement layoutContainerElement )
        {
            return layoutContainerElement.Rect;
        }

        /// <summary>
        /// Gives a non-LayoutItemBase item an empty size. When headers are not in a separate area,
        /// the label and cell share the column's space, so their sizes are combined according to
        /// the label position. For example, a label of 50x20 and a cell of 80x30 give 130x30 for
        /// Left or Right and 80x50 for Top or Bottom.
        /// </summary>
        Size IGridBagLayoutDragManager.GetPreferredSize( ILayoutItem layoutItem )
        {
            LayoutItemBase itemBase = layoutItem as LayoutItemBase;

            if ( null == itemBase )
                return new Size();

            UltraTreeNodeColumn column = itemBase.OwningColumn;

            bool headersInSeparateArea = this.ColumnSet.SettingsResolved.HeadersInSeparateArea;
            NodeLayoutLabelPosition labelPosition = column.SettingsResolved.LabelPosition;

            // If the headers are in a separate area then just use
            // the preferred sizes of each item.
            //
            if ( headersInSeparateArea )
                return layoutItem.PreferredSize;

            Size preferredLabelSize = column.LayoutInfo.PreferredLabelSize;
            Size preferredCellSize = column.LayoutInfo.PreferredCellSize;

            if ( labelPosition == NodeLayoutLabelPosition.Left ||
                labelPosition == NodeLayoutLabelPosition.Right )
                return new Size( preferredLabelSize.Width + preferredCellSize.Width, Math.Max( preferredLabelSize.Height, preferredCellSize.Height ) );
            else if ( labelPosition == NodeLayoutLabelPosition.Top || 
                labelPosition == NodeLayoutLabelPosition.Bottom )
                return new Size( Math.Max( preferredLabelSize.Width, preferredCellSize.Width), preferredLabelSize.Height + preferredCellSize.Height );
            else if ( labelPosition == NodeLayoutLabelPosition.LabelOnly )
                return preferredLabelSize;

            // Any other label position shows only the cell, so the cell size is used.
            return preferredCellSize;
        }

        /// <summary>
        /// Places the dragged column directly at the engine's chosen constraint and shows it, so a
        /// hidden column dropped into the layout becomes visible.
        /// </summary>
        void IGridBagLayoutDragManager.SetConstraintsOfDragItem( GridBagConstraint newConstraint )
        {
            UltraTreeNodeLayoutInfo layoutInfo = this.column.LayoutInfo;

            layoutInfo.OriginX = newConstraint.OriginX;
            layoutInfo.OriginY = newConstraint.OriginY;
            layoutInfo.SpanX = newConstraint.SpanX;
            layoutInfo.SpanY = newConstraint.SpanY;
            this.column.Visible = true;
        }

        /// <summary>
        /// Applies a span or size change to the dragged item and reports whether anything changed.
        /// Span arguments of zero or less mean no change, and only the first positive one in the
        /// order labelSpanX, labelSpanY, spanX, spanY is used. Size arguments below zero are
        /// ignored.
        /// </summary>
        bool IGridBagLayoutDragManager.SetSpanGC( ILayoutItem itemBeingDragged,
            int spanX, int spanY, int labelSpanX, int labelSpanY, 
            int preferredLabelWidth, int preferredLabelHeight,
            int preferredCellWidth, int preferredCellHeight )
        {
            // The visible items and all current constraints are gathered before any change, so the
            // overlap check sees the whole layout.
            ILayoutItem[] visibleLayoutItems = ((IGridBagLayoutDragManager)this).GetVisibleLayoutItems();

            Hashtable ht = ((IGridBagLayoutDragManager)this).GetResolvedGCs();

            // GridBagConstraint is a reference type, as the casts with as show, so changing gc
            // changes the entry stored in ht that is written back later.
            GridBagConstraint gc = (GridBagConstraint)ht[itemBeingDragged];

            LayoutItemBase itemBase = itemBeingDragged as LayoutItemBase;

            UltraTreeNodeLayoutInfo layoutInfo = null != itemBase ? itemBase.OwningColumn.LayoutInfo : this.column.LayoutInfo;

            bool widthChanged = false;

            int original = gc.SpanX;
            int originalY = gc.SpanY;
            int originalLabelSpan = layoutInfo.LabelSpan;

            // A label span change moves the total span by the difference: with SpanX 4 and
            // LabelSpan 2, a labelSpanX of 3 gives SpanX 5 and LabelSpan 3.
            if ( 0 < labelSpanX )
            {
                gc.SpanX += labelSpanX - layoutInfo.LabelSpan;
                layoutInfo.LabelSpan = labelSpanX;
                widthChanged = true;
            }
            else if ( 0 < labelSpanY )
            {
                gc.SpanY += labelSpanY - layoutInfo.LabelSpan;
                layoutInfo.LabelSpan = labelSpanY;
            }
            else if ( 0 < spanX )
            {
                gc.SpanX = spanX;
                widthChanged = true;
            }
            else if ( 0 < spanY )
                gc.SpanY = spanY;

            // if the span didn't change, bail out
            if ( original == gc.SpanX && originalY == gc.SpanY &&
                originalLabelSpan == layoutInfo.LabelSpan )
                return false;

            // Each size update below keeps the other dimension at its resolved value from the
            // column settings.
            Size preferredLabelSize = itemBase.OwningColumn.SettingsResolved.PreferredLabelSize;
            Size preferredCellSize = itemBase.OwningColumn.SettingsResolved.PreferredCellSize;

            bool labelDeterminesWidth = itemBase.OwningColumn.SettingsResolved.LabelDeterminesWidth;

            if ( preferredLabelWidth >= 0 )
            {
                layoutInfo.PreferredLabelSize = new Size( preferredLabelWidth, preferredLabelSize.Height );

                // With LabelDeterminesWidth set, a new label width is copied to the cell so both
                // stay the same width; the cell-width branch below mirrors this.
                if ( labelDeterminesWidth )
                    layoutInfo.PreferredCellSize = new Size( preferredLabelWidth, preferredCellSize.Height );
            }

            if ( preferredLabelHeight >= 0 )
            {
                layoutInfo.PreferredLabelSize = new Size( preferredLabelSize.Width, preferredLabelHeight );
            }

            if ( preferredCellWidth >= 0 )
            {
                layoutInfo.PreferredCellSize = new Size( preferredCellWidth, preferredCellSize.Height );

                if ( labelDeterminesWidth )
                    layoutInfo.PreferredLabelSize = new Size( preferredCellWidth, preferredLabelSize.Height );
            }

            if ( preferredCellHeight >= 0 )
            {
                layoutInfo.PreferredCellSize = new Size( preferredCellSize.Width, preferredCellHeight );
            }

            // Overlap resolution and packing run only when the control's drag manager supplies a
            // strategy; the last argument is true when the drag did not change a width.
            GridBagLayoutDragStrategy strategy = this.Control.GridBagLayoutDragManager.GetDragStrategy( this );

            if ( null != strategy )
            {
                GridBagLayoutDragStrategy.EnsureItemDoesntOverlap( itemBeingDragged, visibleLayoutItems, ht, true, true, !widthChanged );
                GridBagLayoutDragStrategy.PackLayout( ht );
            }

            ((IGridBagLayoutDragManager)this).SetResolvedGCs( ht, null );

            return true;
        }

        /// <summary>
        /// The same column-set setting applies to every item, so the layoutItem argument is not
        /// used.
        /// </summary>
        GridBagLayoutAllowMoving IGridBagLayoutDragManager.GetAllowMovingResolved( ILayoutItem layoutItem )
        {
            // Dragging headers is controlled by AllowColMoving.
            // 
            return this.ColumnSet.SettingsResolved.AllowColMoving;
        }

        /// <summary>
        /// A header item's span is the divider between label and cells, so it follows the label
        /// span setting; any other item follows the cell span setting.
        /// </summary>
        GridBagLayoutAllowSpanSizing IGridBagLayoutDragManager.GetAllowSpanSizingResolved( ILayoutItem layoutItem )
        {
            // The divider between the label and the cells of the same column
            // is controlled by the AllowLabelSpanSizing property.
            // 
            if ( layoutItem is HeaderLayoutItem )
                return this.ColumnSet.SettingsResolved.AllowLabelSpanSizing;
            else
                return this.ColumnSet.SettingsResolved.AllowCellSpanSizing;
        }

        /// <summary>
        /// Chooses which layout item family the manager works with and, when headers are in a
        /// separate area, which container hosts the layout.
        /// </summary>
        internal enum DragType
        {
            HeaderReposition,
            HeaderSpanResize,
            CellSpanResize
        }

        private DragType dragType;

        #region Not Applicable

        /// <summary>
        /// The column layout has no groups, so any drop point is accepted, no group is found at a
        /// point, and parent group changes are allowed.
        /// </summary>
        bool IGridBagLayoutDragManager.IsDropAreaValid( Point point )
        {
            return true;
        }

        ILayoutGroup IGridBagLayoutDragManager.GetGroupFromPoint( Point point )
        {
            return null;
        }

        bool IGridBagLayoutDragManager.ShouldAllowParentGroupChange( ILayoutChildItem item )
        {
            return true;
        }


        #endregion // Not Applicable

        #endregion //IGridBagLayoutDragManager implementation

        /// <summary>
        /// The control and column set are both reached through the dragged column.
        /// </summary>
        internal UltraTree Control
        {
            get { return this.column.Control; }
        }

        internal UltraTreeColumnSet ColumnSet
        {
            get { return this.column.ColumnSet; }
        }

        /// <summary>
        /// Returns the offset from the cursor to the top-left of the union of the drag elements'
        /// rectangles, or Point.Empty for a null or empty array. For example, a header at
        /// (10,0,100,20), a cell at (10,20,100,18) and a cursor at (40,25) give a union starting at
        /// (10,0) and an offset of (-30,-25).
        /// </summary>
        internal Point GetMouseOffSet( UIElement[] dragElements, Point cursorPos )
        {
            if (dragElements == null ||dragElements.Length <= 0)
                return Point.Empty;

            Rectangle rect = dragElements[0].Rect;
      
            for (int i = 1; i < dragElements.Length ; i++)
                rect = Rectangle.Union(rect, dragElements[ i ].Rect );

            Point p = new Point( rect.X, rect.Y );

            return new Point( p.X - cursorPos.X, p.Y - cursorPos.Y );
        }

    }
}
