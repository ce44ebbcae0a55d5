using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Layout container that places a tree node's column headers and cells inside the node's area.
	/// Cell and header elements from the previous layout pass are reused where possible rather than
	/// created again.
	/// </summary>
	internal class NodeLayoutContainer : ILayoutContainer
	{
		private NodeSelectableAreaUIElement nodeUIElement;
		private UIElementsCollection oldElements;

		private Rectangle containerRect = Rectangle.Empty;
		private Rectangle clipRect = Rectangle.Empty;

		private Dictionary<UltraTreeNodeColumn, UltraTreeNodeCellUIElement> cellElements;

		#region Constructors

		/// <summary>
		/// With no node element and an empty rect, the clip rect stays empty, so PositionItem never
		/// skips items for being out of view.
		/// </summary>
		internal NodeLayoutContainer()
		{
			this.Initialize(null, Rectangle.Empty, null);
		}

		/// <summary>
		/// Container rect starts at the origin with the given size. No node element means nothing
		/// is clipped.
		/// </summary>
		internal NodeLayoutContainer(Size containerSize)
		{
			Rectangle containerRectangle = new Rectangle(Point.Empty, containerSize);
			this.Initialize(null, containerRectangle, null);
		}

		internal NodeLayoutContainer(
			NodeSelectableAreaUIElement nodeUIElement,
			Rectangle containerRect,
			UIElementsCollection oldElements)
		{
			this.Initialize(nodeUIElement, containerRect, oldElements);
		}
		#endregion // Constructors

		#region Initialize

		private void Initialize(NodeSelectableAreaUIElement nodeUIElement,
			Rectangle containerRect,
			UIElementsCollection oldElements)
		{
			this.nodeUIElement = nodeUIElement;
			this.containerRect = containerRect;
			this.oldElements = oldElements;

			// Only a node element supplies a clip rect. An empty clip rect turns off the
			// visibility test in PositionItem.
			this.clipRect = (this.nodeUIElement != null)
								? this.nodeUIElement.ClipRect
								: Rectangle.Empty;

			// The InternalExtractExistingElement loop used to strip-out all cell
			// elements. For each column, this would mean that we would loop through
			// the entire collection (comparing the provided containerRect to the
			// clip rect of another element we don't need). Add a dictionary that
			// cache's that and check it within PositionItem.
			// 
			if ( this.cellElements == null )
			{
				// Sized to the whole old collection, which is an upper bound on how many cell
				// elements it can hold.
				int capacity = (this.oldElements == null ) ? 0 : this.oldElements.Count;
				this.cellElements = new Dictionary<UltraTreeNodeColumn, UltraTreeNodeCellUIElement>( capacity );
			}


			// Populate the cell element cache
			// 
			if ( this.oldElements != null )
			{
				this.cellElements.Clear();

				List<UIElement> cellUIElements = new List<UIElement>();

				foreach ( UIElement item in this.oldElements )
				{
					if ( item is UltraTreeNodeCellUIElement )
					{
						UltraTreeNodeCellUIElement cellUIElement = (UltraTreeNodeCellUIElement)item;

						// Keyed by column. If two old cell elements share a column, Dictionary.Add
						// throws.
						this.cellElements.Add( cellUIElement.Column, cellUIElement );
						cellUIElements.Add( item );
					}
				}

				// You can't modify a collection while enumerating it so make a list there
				// and iterate separately after the foreach loop.
				// 
				foreach ( UIElement element in cellUIElements )
				{
					// Once cell elements are removed here, InternalExtractExistingElement can no
					// longer return them. From then on they are reachable only through the cache,
					// by their column.
					this.oldElements.Remove( element );
				}
			}
		}

		#endregion // Initialize

		#region ILayoutContainer Members

		void ILayoutContainer.PositionItem(ILayoutItem item, System.Drawing.Rectangle rect, object containerContext)
		{
			// Items that don't touch the visible area are skipped entirely. No element is created
			// or added for them.
			if (!this.clipRect.IsEmpty && !this.clipRect.IntersectsWith(rect))
				return;

			// we need to get the tree node layout element
			// from the item...
			HeaderLayoutItem headerItem = item as HeaderLayoutItem;
			CellLayoutItem cellItem = item as CellLayoutItem;

			UltraTreeNodeColumn column = headerItem != null
				? headerItem.OwningColumn
				: cellItem != null ? cellItem.OwningColumn : null;

			// perhaps we don't want to show this column
			if (column == null)
			{
				Debug.Assert(false, "No column!");
				return;
			}

			if (headerItem != null)
			{
                // cache the previous element so we can move it
                UltraTreeNodeColumnHeaderUIElement columnLabelElement = NodeSelectableAreaUIElement.InternalExtractExistingElement(
                    this.oldElements, typeof(UltraTreeNodeColumnHeaderUIElement), true) as UltraTreeNodeColumnHeaderUIElement;

                if (columnLabelElement == null)
                {
                    columnLabelElement = new UltraTreeNodeColumnHeaderUIElement(nodeUIElement, column);
                }
                else
                {
                    // A reused header element is re-initialized for this column, because it may
                    // have belonged to a different one before.
                    columnLabelElement.Initialize(column);
                }


                UltraTreeColumnSet layoutColumnSet = column.ColumnSet;

                if (layoutColumnSet != null)
                {
                    UIElementBorderStyle columnBorderStyle = column.SettingsResolved.BorderStyleColumnHeader;

                    // Adjacent borders are merged only when the column set allows it for this
                    // border style.
                    if (layoutColumnSet.CanMergeAdjacentBorders(columnBorderStyle))
                        AdjustRectForBorderSides(ref rect, item, this.containerRect);
                }

				// Heights are evened out after the border merge, so the merged rect is the one
				// that gets adjusted.
				if (layoutColumnSet != null)
					layoutColumnSet.LayoutManager.AdjustRectForEvenHeight(ref rect, item);

				columnLabelElement.Rect = rect;

				// make sure to add it back into the collection

                nodeUIElement.ChildElements.Add(columnLabelElement);

                return;
			}

			if (cellItem != null)
			{
				// Cells are positioned only for columns whose layout info allows it. Hidden
				// columns get no element.
				if (!column.LayoutInfo.ShouldPositionCellElement)
				{
					Debug.Assert(false, "We shouldn't be positioning a cell for hidden column.");
					return;
				}

				UltraTreeNodeCellUIElement cellElement = null;

				// The InternalExtractExistingElement loop used to strip-out all cell
				// elements. For each column, this would mean that we would loop through
				// the entire collection (comparing the provided containerRect to the
				// clip rect of another element we don't need). Add a dictionary that
				// cache's that and check it within PositionItem.
				// 
				cellElement = this.cellElements != null && this.cellElements.ContainsKey( column )
					? this.cellElements[column]
					: NodeSelectableAreaUIElement.InternalExtractExistingElement(
						this.oldElements, typeof(UltraTreeNodeCellUIElement), true) as UltraTreeNodeCellUIElement;

				if (cellElement == null)
				{
					cellElement = new UltraTreeNodeCellUIElement(this.nodeUIElement, column);
				}
				else
				{
					// A reused cell is rebound to this node and column, since it may come from
					// another column.
					cellElement.Initialize(this.nodeUIElement.Node,	column);
				}

				UltraTreeColumnSet layoutColumnSet = column.ColumnSet;

				if (layoutColumnSet != null)
				{
					UIElementBorderStyle columnBorderStyle = column.SettingsResolved.BorderStyleCell;

					if (layoutColumnSet.CanMergeAdjacentBorders(columnBorderStyle))
						AdjustRectForBorderSides(ref rect, item, this.containerRect);
				}

				if (layoutColumnSet != null)
					layoutColumnSet.LayoutManager.AdjustRectForEvenHeight(ref rect, item);

				// Adjust the width for OutlookExpress even when the headers are turned off
				// because the nodes will map to their containing columns.
				//
				if (this.nodeUIElement != null)
					this.AdjustRectForOutlookExpress(this.nodeUIElement, cellElement, ref rect);

				cellElement.Rect = rect;

				// make sure to add it back into the collection
                nodeUIElement.ChildElements.Add(cellElement);
			}
		}

        Rectangle ILayoutContainer.GetBounds(object containerContext)
		{
			return this.containerRect;
		}
		#endregion // ILayoutContainer Members

		#region Private/Internal Methods
		/// <summary>
		/// Merges shared borders by extending the rect one pixel left and/or up, so that it
		/// overlaps its neighbour's border. A side moves only when the item has no inset there and
		/// isn't already at the container's edge. For example, X=50, Width=20 becomes X=49,
		/// Width=21, so the right edge stays at 70.
		/// </summary>
		internal static void AdjustRectForBorderSides(ref Rectangle rect, ILayoutItem item, Rectangle containerRect)
		{
			IGridBagConstraint constraint = item as IGridBagConstraint;
			Insets inset = constraint.Insets;

			// Strict ">" check: an item flush with the container's left edge is left alone so it
			// doesn't spill outside the container.
			if (inset.Left == 0 && rect.X > containerRect.X)
			{
				rect.X -= 1;
				rect.Width += 1;
			}

			if (inset.Top == 0 && rect.Y > containerRect.Y)
			{
				rect.Y -= 1;
				rect.Height += 1;
			}
		}
		#endregion // Private/Internal Methods

		#region Private Methods

        // OutlookExpress doesn't show column headers
        //
        private void AdjustRectForOutlookExpress(NodeSelectableAreaUIElement nodeElement, 
            UltraTreeNodeCellUIElement cellElement, ref Rectangle rect)
        {
            // if there is no parent then this node is being bound.
            if (this.nodeUIElement == null)
                return;

            UltraTree tree = this.nodeUIElement.Control as UltraTree;

            if (tree == null || tree.ViewStyleResolved != ViewStyle.OutlookExpress)
                return;

            // Headers are looked up on the tree's own element, because the header area isn't a
            // child of the node.
            UIElement treeUIElement = tree.UIElement;

            ColumnHeaderAreaUIElement headerArea = treeUIElement != null
                ? treeUIElement.GetDescendant(typeof(ColumnHeaderAreaUIElement)) as ColumnHeaderAreaUIElement
                : null;
            
            // if we're not showing column headers then we don't need to scroll
            if (headerArea == null)
                return;

            // get the corresponding header
            Rectangle headerRect = headerArea.GetHeaderRect(cellElement.Column);

            // if the column is not displayed, don't worry about it
            if (headerRect.IsEmpty)
                return;

            // directly map
            rect.X = headerRect.X;
            // Takes the header's span in full. Any left offset the layout produced is discarded.
            rect.Width = headerRect.Width;

            // make sure the node rect exceeds the right edge of the tree
            int grow = headerRect.Right - nodeElement.Rect.Right;

            if (grow > 0)
            {
                Rectangle nodeRect = nodeElement.Rect;
                nodeRect.Width += grow;
                nodeElement.Rect = nodeRect;

                // The enclosing tree node element has its own rect, which may end at a different
                // point, so its growth is measured separately.
                TreeNodeUIElement treeNodeElement = nodeElement.GetAncestor(typeof(TreeNodeUIElement)) as TreeNodeUIElement;

                // make sure we adjust this element as well
                if (treeNodeElement != null)
                {
                    Rectangle treeRect = treeNodeElement.Rect;
                    // Measured against the ancestor's own right edge, so a tree node that already
                    // reaches the header isn't widened again.
                    grow = headerRect.Right - treeRect.Right;

                    if (grow > 0)
                    {
                        treeRect.Width += grow;
                        treeNodeElement.Rect = treeRect;
                    }
                }
            }
        }
		#endregion // Private Methods
	}

	/// <summary>
	/// Layout container used when positioning column headers.
	/// </summary>
	internal class HeaderAreaLayoutContainer : ILayoutContainer
	{
		/// <summary>
		/// Unlike NodeLayoutContainer, this has no clip rect, so every header item gets positioned.
		/// </summary>
		private ColumnHeaderAreaUIElement headerAreaUIElement;
		private UIElementsCollection oldElements;

		private Rectangle containerRect = Rectangle.Empty;

		#region Constructors

		internal HeaderAreaLayoutContainer()
		{
			this.Initialize(null, Rectangle.Empty, null);
		}

		internal HeaderAreaLayoutContainer(Size containerSize)
		{
			Rectangle containerRectangle = new Rectangle(Point.Empty, containerSize);
			this.Initialize(null, containerRectangle, null);
		}

		internal HeaderAreaLayoutContainer(
			ColumnHeaderAreaUIElement headerAreaUIElement,
			Rectangle containerRect,
			UIElementsCollection oldElements)
		{
			this.Initialize(headerAreaUIElement, containerRect, oldElements);
		}
		#endregion // Constructors

		#region Initialize
		private void Initialize(ColumnHeaderAreaUIElement headerAreaUIElement,
			Rectangle containerRect,
			UIElementsCollection oldElements)
		{
			this.headerAreaUIElement = headerAreaUIElement;
			this.containerRect = containerRect;
			this.oldElements = oldElements;
		}
		#endregion // Initialize

		#region ILayoutContainer Members

		void ILayoutContainer.PositionItem(ILayoutItem item, System.Drawing.Rectangle rect, object containerContext)
		{
			// we need to get the tree node layout element
			// from the item...
			HeaderLayoutItem headerItem = item as HeaderLayoutItem;

			UltraTreeNodeColumn column = headerItem != null
				? headerItem.OwningColumn
				: null;

			// perhaps we don't want to show this column
			if (column == null)
			{
				Debug.Assert(false, "No column!");
				return;
			}

			if (headerItem != null)
			{
				// Labels are positioned only for columns whose layout info allows it.
				if (!column.LayoutInfo.ShouldPositionLabelElement)
				{
					Debug.Assert(false, "We shouldn't be positioning a label for an invisible column.");
					return;
				}

                // cache the previous element so we can move it
                UltraTreeNodeColumnHeaderUIElement columnLabelElement = NodeSelectableAreaUIElement.InternalExtractExistingElement(
                    this.oldElements, typeof(UltraTreeNodeColumnHeaderUIElement), true) as UltraTreeNodeColumnHeaderUIElement;
                if (columnLabelElement == null)
                {
                    columnLabelElement = new UltraTreeNodeColumnHeaderUIElement(headerAreaUIElement, column);
                }
                else
                {
                    columnLabelElement.Initialize(column);
                }

                UltraTreeColumnSet layoutColumnSet = column.ColumnSet;

                if (layoutColumnSet != null)
                {
                    UIElementBorderStyle columnBorderStyle = column.SettingsResolved.BorderStyleColumnHeader;

                    if (layoutColumnSet.CanMergeAdjacentBorders(columnBorderStyle))
                        NodeLayoutContainer.AdjustRectForBorderSides(ref rect, item, this.containerRect);
                }

				// Only the border merge is applied here. The header area does not use the
				// even-height adjustment that node headers and cells get.
				columnLabelElement.Rect = rect;

				// make sure to add it back into the collection

                headerAreaUIElement.ChildElements.Add(columnLabelElement);
            }
		}

        /// <summary>
        /// Returns the rect given at construction. The parameterless constructor gives an empty
        /// rect.
        /// </summary>
        Rectangle ILayoutContainer.GetBounds(object containerContext)
		{
			return this.containerRect;
		}
		#endregion // ILayoutContainer Members
	}
}
