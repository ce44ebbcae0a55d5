/*
 * Lays out the columns of a tree column set as cell and label items, using three grid-bag layout
 * managers. One places the items inside each node. One holds a single position item per visible
 * column, from which each column's grid origin and span are read. One places headers shown in a
 * separate header area. Node size, header-area size and resolved positions are cached against the
 * tree control's MetricsVersion, and the Verify methods rebuild them from the visible columns when
 * that counter changes. Interactive and automatic resizing write new preferred sizes into each
 * column's layout info and raise before/after resize events; the before event can cancel the
 * resize.
 */
using System;
using System.Collections;
using Infragistics.Win.Layout;
using Infragistics.Shared;
using Infragistics.Win;
using System.Drawing;
using System.Drawing.Design;

namespace Infragistics.Win.UltraWinTree
{
	#region ColumnSetLayoutManager

	/// <summary>
	/// Each instance serves the one column set passed to its constructor; the nested position
	/// calculator reaches it again through that column set's LayoutManager.
	/// </summary>
	internal class ColumnSetLayoutManager
	{
		#region Constructor

		internal ColumnSetLayoutManager(UltraTreeColumnSet columnSet)
		{
			this.columnSet = columnSet;
		}

		#endregion Constructor

		#region Private Members

		#region Member Variables

		/// <summary>
		/// Source of the visible columns, the resolved settings and the owning tree control; when
		/// the control is null most members return empty or zero results.
		/// </summary>
		private UltraTreeColumnSet columnSet = null;
		/// <summary>
		/// Each version field holds the tree MetricsVersion at which its cache was last built; a
		/// mismatch on the next read triggers a rebuild.
		/// </summary>
		private int preferredNodeSizeVersion = 0;
		private int headerAreaSizeVersion = 0;
		private int resolvedLayoutPositionInfoVersion = 0;
		/// <summary>
		/// Reentrancy guards: a Verify method that is reached again while it is already rebuilding
		/// returns at once instead of clearing the collection it is filling.
		/// </summary>
		private bool isVerifyingNodeLayoutItemPositions = false;
		private bool isVerifyingNodeLayoutItems = false;
		private bool isVerifyingHeaderAreaLayoutItems = false;
		private bool preferredNodeSizeAdjusted = false;
		/// <summary>
		/// Set only while ResizeColumn rewrites preferred sizes, so every Verify method returns
		/// early and leaves alone the LayoutItems collection being iterated.
		/// </summary>
		private bool dontVerifyLayoutCache = false;
		/// <summary>
		/// Column the user resized last; GetColumnAutoFitWidth keeps its width fixed and spreads
		/// the remaining space over the other columns.
		/// </summary>
		private UltraTreeNodeColumn lastResizedColumn = null;

		private System.Drawing.Size nodeContainerSize = System.Drawing.Size.Empty;
		/// <summary>
		/// Holds the header and cell items placed inside a node, in the order VerifyNodeLayoutItems
		/// adds them.
		/// </summary>
		private GridBagLayoutManager nodeLayoutManager = new GridBagLayoutManager();
		/// <summary>
		/// Holds one layout-info item per visible column; VerifyNodeLayoutPositionInfo reads grid
		/// origins and spans from it.
		/// </summary>
		private GridBagLayoutManager nodePositionManager = new GridBagLayoutManager();
		/// <summary>
		/// Holds only header items, for headers drawn in a separate header area.
		/// </summary>
		private GridBagLayoutManager headerAreaLayoutManager = new GridBagLayoutManager();

		/// <summary>
		/// Results of the last PreferredNodeSize and HeaderAreaSize computations, valid while their
		/// version fields match MetricsVersion.
		/// </summary>
		private System.Drawing.Size cachedPreferredNodeSize = System.Drawing.Size.Empty;
		private System.Drawing.Size cachedHeaderAreaSize = System.Drawing.Size.Empty;

		#endregion Member Variables	

		#region Class LayoutSizeCalculator

		/// <summary>
		/// Container that only reports a fixed bounds rectangle and ignores placement, so a layout
		/// run against it can measure without positioning anything.
		/// </summary>
		private class LayoutSizeCalculator : ILayoutContainer
		{
			internal LayoutSizeCalculator(System.Drawing.Rectangle containerRect)
			{
				this.containerRect = containerRect;
			}

			#region ILayoutContainer Members

			/// <summary>
			/// Intentionally empty: positions are discarded and only GetBounds matters to the
			/// caller.
			/// </summary>
			void ILayoutContainer.PositionItem(ILayoutItem item, System.Drawing.Rectangle rect, object containerContext)
			{
			}

			System.Drawing.Rectangle ILayoutContainer.GetBounds(object containerContext)
			{
				return this.containerRect;
			}

			#endregion

			#region Private Memebers

			private System.Drawing.Rectangle containerRect = System.Drawing.Rectangle.Empty;

			#endregion
		}

		#endregion Class LayoutSizeCalculator

		#region Class LayoutPositionCalculator

		/// <summary>
		/// Replays the node layout for one node and records where each column's cell and label
		/// rectangles land, keyed by column.
		/// </summary>
		internal class LayoutPositionCalculator : ILayoutContainer
		{
			#region Constructor

			/// <summary>
			/// A null node throws ArgumentNullException, because every lookup starts from the
			/// node's resolved column set.
			/// </summary>
			internal LayoutPositionCalculator(UltraTreeNode node)
			{
				if (node == null)
					throw new ArgumentNullException();

				this.node = node;

				// The layout area starts at 0,0 and is the node's size minus its indentation, so
				// the rectangles are relative to the start of the node's content. Example: a node
				// 300 wide indented by 40 gives a container 260 wide.
				System.Drawing.Size containerSize = node.Size;
				containerSize.Width -= node.Indentation;
				this.containerRect = new System.Drawing.Rectangle(System.Drawing.Point.Empty, containerSize);
			}

			#endregion Constructor

			#region ILayoutContainer Members

			/// <summary>
			/// Called by the grid-bag manager once per item during LayoutContainer; cell rectangles
			/// go to cellPositions and header rectangles to labelPositions, and nothing is recorded
			/// until the tables exist.
			/// </summary>
			void ILayoutContainer.PositionItem(ILayoutItem item, System.Drawing.Rectangle rect, object containerContext)
			{
				if (item is CellLayoutItem && this.cellPositions != null)
				{
					LayoutItemBase itemBase = item as LayoutItemBase;
					UltraTreeNodeColumn column = itemBase.OwningColumn;

					// When adjacent borders may merge for the cell's border style, the rectangle
					// is widened so neighbouring borders overlap instead of doubling.
					if (column.ColumnSet != null && column.ColumnSet.CanMergeAdjacentBorders(column.SettingsResolved.BorderStyleCell) == true)
						NodeLayoutContainer.AdjustRectForBorderSides(ref rect, item, this.containerRect);

					// Hashtable.Add throws on a duplicate key; the tables are cleared before every
					// pass, and VerifyNodeLayoutItems adds at most one cell and one header item
					// per column, so each key is added only once per pass.
					this.cellPositions.Add(column, rect);
				}

				if (item is HeaderLayoutItem && this.labelPositions != null)
				{
					LayoutItemBase itemBase = item as LayoutItemBase;
					UltraTreeNodeColumn column = itemBase.OwningColumn;

					if (column.ColumnSet != null && column.ColumnSet.CanMergeAdjacentBorders(column.SettingsResolved.BorderStyleColumnHeader) == true)
						NodeLayoutContainer.AdjustRectForBorderSides(ref rect, item, this.containerRect);

					this.labelPositions.Add(column, rect);
				}
			}

			System.Drawing.Rectangle ILayoutContainer.GetBounds(object containerContext)
			{
				return this.containerRect;
			}
		
			#endregion ILayoutContainer Members

			#region Internal methods

			/// <summary>
			/// Lazily rebuilds both tables: when the tree's MetricsVersion differs from the stored
			/// version, it clears them and runs the column set's node layout against this
			/// container, which calls PositionItem for every item. Without a resolved column set
			/// the table is returned as it is and may still be null.
			/// </summary>
			internal System.Collections.Hashtable CellPositions
			{
				get
				{
					UltraTreeColumnSet columnSet = this.node.DisplayColumnSetResolved;

					if (columnSet != null)
					{
						VisibleColumnsCollection columns = columnSet.VisibleColumns;

						// Both tables are made and cleared together, since one layout pass fills
						// both under the one version number.
						if (this.cellPositions == null)
							this.cellPositions = new Hashtable(columns.Count);

						if (this.labelPositions == null)
							this.labelPositions = new Hashtable(columns.Count);

						UltraTree treeControl = columnSet.Control;
						// Without a control the stored version is reused, so the comparison below
						// fails and no layout is run.
						int treeMetricsVersion = treeControl != null ? treeControl.MetricsVersion : this.versionNumber;

						if (this.versionNumber != treeMetricsVersion)
						{
							this.versionNumber = treeControl.MetricsVersion; 
							this.cellPositions.Clear();
							this.labelPositions.Clear();
							ColumnSetLayoutManager layoutManager = columnSet.LayoutManager;
							// This run fills both tables through PositionItem, so the label table
							// is also current after only cell positions were asked for.
							layoutManager.NodeLayoutManager.LayoutContainer(this, null);
						}
					}

					return this.cellPositions;
				}
			}

			/// <summary>
			/// Same rebuild rule as CellPositions, returning the label table; whichever property is
			/// read first after a metrics change does the layout for both.
			/// </summary>
			internal System.Collections.Hashtable LabelPositions
			{
				get
				{
					UltraTreeColumnSet columnSet = this.node.DisplayColumnSetResolved;

					if (columnSet != null)
					{
						VisibleColumnsCollection columns = columnSet.VisibleColumns;

						if (this.cellPositions == null)
							this.cellPositions = new Hashtable(columns.Count);

						if (this.labelPositions == null)
							this.labelPositions = new Hashtable(columns.Count);

						UltraTree treeControl = columnSet.Control;
						int treeMetricsVersion = treeControl != null ? treeControl.MetricsVersion : this.versionNumber;

						if (this.versionNumber != treeMetricsVersion)
						{
							this.versionNumber = treeControl.MetricsVersion; 

							this.cellPositions.Clear();
							this.labelPositions.Clear();

							ColumnSetLayoutManager layoutManager = columnSet.LayoutManager;
							layoutManager.NodeLayoutManager.LayoutContainer(this, null);

						}
					}

					return this.labelPositions;
				}
			}

			/// <summary>
			/// Looks up a column's rectangle in the table for the requested item type, rebuilding
			/// it first if the metrics changed.
			/// </summary>
			internal System.Drawing.Rectangle this[UltraTreeNodeColumn column, LayoutItemType layoutItemType]
			{
				get
				{
					switch (layoutItemType)
					{
						case LayoutItemType.Cell:
						{
							Hashtable htCellPositions = this.CellPositions;

							if (htCellPositions.ContainsKey(column))
								return (System.Drawing.Rectangle)htCellPositions[column];
							break;
						}
						case LayoutItemType.Header:
						{
							Hashtable htLabelPositions = this.LabelPositions;

							if (htLabelPositions.ContainsKey(column))
								return (System.Drawing.Rectangle)htLabelPositions[column];
							break;
						}
					}

					// Reached for a column with no recorded rectangle (for example a cell not
					// positioned because its label is LabelOnly) and for any item type other than
					// Cell or Header.
					return System.Drawing.Rectangle.Empty;
				}
			}

			#endregion Internal methods

			#region Member Variables

			private System.Drawing.Rectangle containerRect = System.Drawing.Rectangle.Empty;
			private UltraTreeNode node = null;
			private Hashtable cellPositions = null;
			private Hashtable labelPositions = null;
			private int versionNumber = 0;
			
			#endregion Member Variables

		}

		#endregion Class LayoutPositionCalculator 

		#endregion Private Members

		#region Internal Members

		#region NodePositionManager

		internal GridBagLayoutManager NodePositionManager
		{
			get { return this.nodePositionManager; }
		}

		#endregion NodePositionManager

		#region NodeLayoutManager

		internal GridBagLayoutManager NodeLayoutManager
		{
			get { return this.nodeLayoutManager; }
		}

		#endregion NodeLayoutManager

		#region HeaderAreaLayoutManager

		internal GridBagLayoutManager HeaderAreaLayoutManager
		{
			get { return this.headerAreaLayoutManager; }
		}

		#endregion HeaderAreaLayoutManager

		#region PreferredNodeSize

		/// <summary>
		/// Cached preferred node size: rebuilt when MetricsVersion changes by refreshing the node
		/// layout items and asking the node manager for its preferred size. Empty when the column
		/// set has no control.
		/// </summary>
		internal System.Drawing.Size PreferredNodeSize
		{
			get
			{
				UltraTree treeControl = this.columnSet.Control;
				
				if (treeControl == null)
					return System.Drawing.Size.Empty;

				int controlCounter = treeControl.MetricsVersion;

				if (this.preferredNodeSizeVersion != controlCounter)
				{
					this.preferredNodeSizeVersion = controlCounter;

					// The item list must be rebuilt before measuring, or the size would come from
					// the previous set of columns.
					this.VerifyNodeLayoutItems();

					NodeLayoutContainer container = new NodeLayoutContainer();

					this.cachedPreferredNodeSize = this.nodeLayoutManager.CalculatePreferredSize(container, null);

					// With AutoFitColumns the measured width is replaced by the tree's viewable
					// width, so columns stretch to fill the view.
					if (treeControl.ColumnSettings.SettingsResolved.AutoFitColumns)
						this.cachedPreferredNodeSize.Width = treeControl.ViewableArea.Width;

					// Odd heights are padded to even and the padding is recorded; example: a
					// measured height of 21 becomes 22 with preferredNodeSizeAdjusted true, and
					// AdjustRectForEvenHeight then grows item rectangles by the same 1 pixel.
					if (this.cachedPreferredNodeSize.Height % 2 > 0)
					{
						this.cachedPreferredNodeSize.Height += 1;
						this.preferredNodeSizeAdjusted = true;
					}
					else
						this.preferredNodeSizeAdjusted = false;

				}

				return this.cachedPreferredNodeSize;
			}
		}

		#endregion PreferredNodeSize 

 
		#region HeaderAreaSize

		/// <summary>
		/// Cached size of the separate header area, built like PreferredNodeSize from the
		/// header-only manager, but with no even-height padding.
		/// </summary>
		internal System.Drawing.Size HeaderAreaSize
		{
			get
			{
				UltraTree treeControl = this.columnSet.Control;
				
				if (treeControl == null)
					return System.Drawing.Size.Empty;
				
				int controlCounter = treeControl.MetricsVersion;

				if (this.headerAreaSizeVersion != controlCounter)
				{
					this.headerAreaSizeVersion = controlCounter;

					this.VerifyHeaderAreaLayoutItems();

					HeaderAreaLayoutContainer container = new HeaderAreaLayoutContainer();

					this.cachedHeaderAreaSize = this.headerAreaLayoutManager.CalculatePreferredSize(container, null);

					if (treeControl.ColumnSettings.SettingsResolved.AutoFitColumns)
						this.cachedHeaderAreaSize.Width = treeControl.ViewableArea.Width;
				}

				return this.cachedHeaderAreaSize;
			}
		}

		#endregion HeaderAreaSize

		#region PreferredNodeSizeAdjusted

		/// <summary>
		/// True when the last PreferredNodeSize rebuild added a pixel to reach an even height.
		/// </summary>
		internal bool PreferredNodeSizeAdjusted
		{
			get { return this.preferredNodeSizeAdjusted; }
		}
		#endregion PreferredNodeSizeAdjusted

		#region LastResizedColumn

		/// <summary>
		/// Cleared lazily on read once the stored column is no longer visible, so callers never see
		/// a hidden column as the last resized one.
		/// </summary>
		internal UltraTreeNodeColumn LastResizedColumn
		{
			get
			{
				if (this.lastResizedColumn != null)
				{
					VisibleColumnsCollection visibleColumns = this.columnSet.VisibleColumns;
					
					if (visibleColumns.Contains(this.lastResizedColumn) == false)
						this.lastResizedColumn = null;
				}
 
				return this.lastResizedColumn;
			}
			set { this.lastResizedColumn = value; }
		}
		#endregion LastResizedColumn

		#region VerifyNodeLayoutItemPositions

		/// <summary>
		/// Rebuilds the position manager so it holds exactly one layout-info item per visible
		/// column, in visible order.
		/// </summary>
		internal void VerifyNodeLayoutItemPositions()
		{
			// Skipped entirely while ResizeColumn is updating sizes, and when already running
			// further up the stack.
			if (this.dontVerifyLayoutCache == true)
				return;

			if (this.isVerifyingNodeLayoutItemPositions)
				return;

			try
			{
				this.isVerifyingNodeLayoutItemPositions = true;

				LayoutItemsCollection layoutItems = this.NodePositionManager.LayoutItems;

				// The collection is cleared and refilled rather than patched, so removed or
				// reordered columns cannot leave stale items behind.
				layoutItems.Clear();

				VisibleColumnsCollection columns = this.columnSet.VisibleColumns;
			
				for (int i = 0; i < columns.Count; i++)
				{
					UltraTreeNodeColumn column = columns[i];
					UltraTreeNodeLayoutInfo layoutInfo = column.LayoutInfo;
				
					// The layout info serves both as the item and as its own grid-bag constraint.
					layoutItems.Add( layoutInfo, layoutInfo );
				}
			}
			finally
			{
				this.isVerifyingNodeLayoutItemPositions = false;
			}

		}

		#endregion VerifyNodeLayoutItemPositions

		#region VerifyNodeLayoutItems

		/// <summary>
		/// Rebuilds the node manager's items for every visible column and records on each layout
		/// info whether its label and cell are positioned.
		/// </summary>
		internal void VerifyNodeLayoutItems()
		{
			if (this.dontVerifyLayoutCache == true)
				return;

			if (this.isVerifyingNodeLayoutItems)
				return;

			try
			{
				this.isVerifyingNodeLayoutItems = true;

				LayoutItemsCollection layoutItems = this.NodeLayoutManager.LayoutItems;

				layoutItems.Clear();

				VisibleColumnsCollection columns = this.columnSet.VisibleColumns;
			
				for (int i = 0; i < columns.Count; i++)
				{
					UltraTreeNodeColumn column = columns[i];
					HeaderLayoutItem headerItem = column.HeaderLayoutItem;
					CellLayoutItem cellItem = column.CellLayoutItem;
					NodeLayoutLabelPosition labelPosition = column.SettingsResolved.LabelPosition;
					// With the WithCellData label style the header shares the node with the cell,
					// so the column's label position decides whether the header is added and
					// whether it comes before or after the cell.
					bool combinedLabelAndCell = this.columnSet.SettingsResolved.LabelStyle == NodeLayoutLabelStyle.WithCellData;
			
					// Left, Top and LabelOnly headers are added before the cell, Right and Bottom
					// headers after it, so the items are listed in reading order.
					if (combinedLabelAndCell == true)
					{
						if (labelPosition == NodeLayoutLabelPosition.Left ||
							labelPosition == NodeLayoutLabelPosition.Top   ||
							labelPosition == NodeLayoutLabelPosition.LabelOnly)
							layoutItems.Add( headerItem, headerItem );
					}

					// Don't add the cell item if it isn't being positioned
					//
					if (combinedLabelAndCell == false || 
						labelPosition != NodeLayoutLabelPosition.LabelOnly)
						layoutItems.Add( cellItem, cellItem );

					if (combinedLabelAndCell == true)
					{
						if (labelPosition == NodeLayoutLabelPosition.Right || 
							labelPosition == NodeLayoutLabelPosition.Bottom)
							layoutItems.Add( headerItem, headerItem );
					}

					// Mark the layout info as not being positioned so that we don't
					// treat the cell and label as sharing the same position.
					//
					column.LayoutInfo.ShouldPositionLabelElement = ( NodeLayoutLabelPosition.None != labelPosition );
					column.LayoutInfo.ShouldPositionCellElement = ( NodeLayoutLabelPosition.LabelOnly != labelPosition );
				}
			}
			finally
			{
				this.isVerifyingNodeLayoutItems = false;
			}

		}

		#endregion VerifyNodeLayoutItems

		#region VerifyHeaderAreaLayoutItems

		/// <summary>
		/// Rebuilds the header-area manager with one header item per visible column, in visible
		/// order.
		/// </summary>
		internal void VerifyHeaderAreaLayoutItems()
		{
			if (this.dontVerifyLayoutCache == true)
				return;

			if (this.isVerifyingHeaderAreaLayoutItems)
				return;

			try
			{
				this.isVerifyingHeaderAreaLayoutItems = true;

				LayoutItemsCollection layoutItems = this.HeaderAreaLayoutManager.LayoutItems;

				layoutItems.Clear();

				VisibleColumnsCollection columns = this.columnSet.VisibleColumns;
			
				for (int i = 0; i < columns.Count; i++)
				{
					UltraTreeNodeColumn column = columns[i];
					HeaderLayoutItem headerItem = column.HeaderLayoutItem;

					layoutItems.Add( headerItem, headerItem );
				}
			}
			finally
			{
				this.isVerifyingHeaderAreaLayoutItems = false;
			}

		}

		#endregion VerifyHeaderAreaLayoutItems

		#region VerifyNodeLayoutPositionInfo

		/// <summary>
		/// Pushes grid origin and span from the position manager into each visible column's layout
		/// info, once per MetricsVersion change.
		/// </summary>
		internal void VerifyNodeLayoutPositionInfo()
		{
			if (this.dontVerifyLayoutCache == true)
				return;

			if (this.columnSet.Control == null)
				return;

			int controlCounter = this.columnSet.Control.MetricsVersion;

			if (this.resolvedLayoutPositionInfoVersion != controlCounter)
			{
				this.resolvedLayoutPositionInfoVersion = controlCounter;

				// Order matters: node items first, so the ShouldPosition flags are set, then the
				// per-column position items the dimensions are computed from.
				this.VerifyNodeLayoutItems();

				this.VerifyNodeLayoutItemPositions();

				NodeLayoutContainer container = new NodeLayoutContainer();

				GridBagLayoutItemDimensionsCollection layoutItemDimensions = 
					this.NodePositionManager.GetLayoutItemDimensions(container, null);

				VisibleColumnsCollection columns = this.columnSet.VisibleColumns;
			
				for (int i = 0; i < columns.Count; i++)
				{
					UltraTreeNodeColumn column = columns[i];
					UltraTreeNodeLayoutInfo layoutInfo = column.LayoutInfo;

					// Columns whose layout info got no dimensions keep their previous position
					// info.
					if (layoutItemDimensions.Exists(layoutInfo) )
					{
						GridBagLayoutItemDimensions dims = layoutItemDimensions[layoutInfo];

						layoutInfo.SetLayoutPositionInfo(dims.OriginX, dims.OriginY, dims.SpanX, dims.SpanY);
					}
				}

                // Hidden columns get no dimensions above; any negative span they hold is replaced
                // by 2 in each direction.
                foreach (UltraTreeNodeColumn column in this.columnSet.Columns)
				{
					if ( column.VisibleResolved == false )
					{
						if ( column.LayoutInfo.LayoutPositionInfo.SpanX < 0 )
							column.LayoutInfo.LayoutPositionInfo.SpanX = 2;

						if ( column.LayoutInfo.LayoutPositionInfo.SpanY < 0 )
							column.LayoutInfo.LayoutPositionInfo.SpanY = 2;
					}
				}
			}
		}

		#endregion VerifyNodeLayoutPositionInfo

		#region ResizeColumn
		/// <summary>
		/// Applies a drag delta to the item under a header or cell element. Returns false for other
		/// elements, a zero delta, no control, missing layout dimensions or a cancelled
		/// before-event; otherwise it rewrites preferred sizes and returns true after raising the
		/// after-event.
		/// </summary>
		internal bool ResizeColumn(UIElement element, System.Drawing.Point delta)
		{
			if (element is Infragistics.Win.UltraWinTree.UltraTreeNodeColumnHeaderUIElement == false &&
				element is Infragistics.Win.UltraWinTree.UltraTreeNodeCellUIElement == false)
				return false;

			// nothing to do if the point delta is 0,0
			if (delta.X == 0 && delta.Y == 0)
				return false;

			UltraTreeNodeCellUIElement cellUIElement = element as UltraTreeNodeCellUIElement;
			UltraTreeNodeColumnHeaderUIElement colHeader = element as UltraTreeNodeColumnHeaderUIElement;
			// A cell element supplies both column and node; a header element supplies only the
			// column, so node stays null and the item type becomes Header.
			UltraTreeNodeColumn column = cellUIElement != null ?  cellUIElement.Column : colHeader.Column;
			UltraTreeNode node = cellUIElement != null ? cellUIElement.Node : null;
			LayoutItemType layoutItemType = (node == null) ? LayoutItemType.Header : LayoutItemType.Cell;
			bool vertical = delta.Y != 0;
			bool horizontal = delta.X != 0;
			// Uses the Separate label style, whereas GetLayoutResizeItems and
			// SetLayoutItemPreferredSize use HeadersInSeparateArea.
			bool separateCombinedLabel = this.columnSet.SettingsResolved.LabelStyle == NodeLayoutLabelStyle.Separate;

			UltraTree treeControl = this.columnSet.Control;

			if (treeControl == null)
				return false;

			// the ueLayoutItem will be the layout item for the particular element under hit test that we
			// are going to resize.
			// w/ Separate label settings, the cell layout item is positioned within the node while the
			// header layout item is positioned within the header area. when resizing a header item
			// in the header area we use the HeaderAreaSize when determining the layout adjustments,
			// otherwise we use the PreferredNodeSize.
			ILayoutItem ueLayoutItem = null;

			if (layoutItemType == LayoutItemType.Cell)
				ueLayoutItem = column.CellLayoutItem;
			else
				ueLayoutItem = column.HeaderLayoutItem;

			// Only a header resized in the separate header area is measured against the
			// header-area size; every other case uses the preferred node size.
			System.Drawing.Size containerSize = (layoutItemType == LayoutItemType.Header && separateCombinedLabel) ? 
				this.HeaderAreaSize : this.PreferredNodeSize;

			int deltaX = delta.X;
			int deltaY = delta.Y;

			// we resize the existing preferred layout sizes of each layout item. to do this,
			// we will need:
			// 
			// 1. the gridbaglayoutmanager that the ueLayoutItem is a member of
			// 2. the actual container size
			// 3. the location and span of the items for the preferred layout size of each
			//		layout item (ie. the GridBagLayoutItemDimensions) within the above manager
			// 4. the location and span of the items for the actual layout size of each
			//		layout item (ie. the GridBagLayoutItemDimensions) within the above manager
			GridBagLayoutItemDimensionsCollection preferredItemDims = null;
			GridBagLayoutItemDimensionsCollection actualItemDims = null;
			GridBagLayoutManager gridBagLM = null;
			System.Drawing.Size preferredLayoutSize = System.Drawing.Size.Empty;

			GetLayoutResizeItems(ueLayoutItem, containerSize, out gridBagLM, out preferredLayoutSize, 
				out preferredItemDims, out actualItemDims );

			// we need to make sure that we could get the manager and the dimensions
			if( gridBagLM == null || preferredItemDims == null || 
				actualItemDims == null || actualItemDims.Exists( ueLayoutItem ) == false )
				return false;

			// get the preferred and actual item dims
			GridBagLayoutItemDimensionsCollection actualItemDimsCollection = actualItemDims;
			// Grid origin and span of the dragged item; other items are compared with it to decide
			// which of them end where it ends.
			GridBagLayoutItemDimensions actualItemDimensions = actualItemDimsCollection[ueLayoutItem];

			// get dynamic dimentions for speed
			int actualOriginX = actualItemDimensions.OriginX;
			int actualSpanX = actualItemDimensions.SpanX;
			int actualOriginY = actualItemDimensions.OriginY;
			int actualSpanY = actualItemDimensions.SpanY;

			// get the PreferredCellSize or the PreferredLabelSize based on the type of item
			System.Drawing.Size sizeOfItem = System.Drawing.Size.Empty;
			System.Drawing.Size minSizeOfItem = System.Drawing.Size.Empty;
			// The event reports the resolved preferred size of the dragged kind of item, along
			// with the minimum used for clamping.
			switch (layoutItemType)
			{
				case LayoutItemType.Header:
					sizeOfItem = column.SettingsResolved.PreferredLabelSize;
					minSizeOfItem = column.SettingsResolved.MinimumLabelSize;
					break;
				case LayoutItemType.Cell:
					sizeOfItem = column.SettingsResolved.PreferredCellSize;
					minSizeOfItem = column.SettingsResolved.MinimumCellSize;
					break;
			}

			// figure out the new size of the item being resized so it can be
			// reported in the BeforeNodeLayoutItemResize event
			System.Drawing.Size newSize = horizontal && vertical ?
				new System.Drawing.Size( sizeOfItem.Width + delta.X, sizeOfItem.Height + delta.Y ) : 
				horizontal ? 
				new System.Drawing.Size( sizeOfItem.Width + delta.X, sizeOfItem.Height ) :
					new System.Drawing.Size( sizeOfItem.Width, sizeOfItem.Height + delta.Y );

			// At most one dimension is raised to its minimum: the height is checked only when the
			// width was not clamped. Example: preferred cell 100x20, delta (15,0) gives 115x20;
			// with a minimum width of 120 the reported width is 120.
			if( horizontal && newSize.Width < minSizeOfItem.Width )
				newSize.Width = minSizeOfItem.Width;
			else if( vertical && newSize.Height < minSizeOfItem.Height )
				newSize.Height = minSizeOfItem.Height;

			BeforeNodeLayoutItemResizeEventArgs eBeforeNodeLayoutItemResize =
				new BeforeNodeLayoutItemResizeEventArgs(node, column, sizeOfItem, newSize);
			treeControl.FireEvent(TreeEventIds.BeforeNodeLayoutItemResize, eBeforeNodeLayoutItemResize);

			if (eBeforeNodeLayoutItemResize.Cancel)
                return false;

			newSize = eBeforeNodeLayoutItemResize.NewSize;

			// skip the cache verification until we are done updating the cached positions
			this.dontVerifyLayoutCache = true;

			// for the specified resize layout item, enumerate the layout items within the
			// manager to resize. for each of those layout items, change the preferred sizes
			// by applying the deltas
			try
			{
				// Every item in the same manager that shares the dragged item's right or bottom
				// grid edge is resized with it, so items stacked in that column or row stay
				// aligned.
				for (int i = 0; i < gridBagLM.LayoutItems.Count; i++)
				{
					// get the actual sizes for the layout item
					ILayoutItem layoutItem = gridBagLM.LayoutItems[i];
					// Items with no computed dimensions are skipped.
					GridBagLayoutItemDimensions actualItemDims2 = 
						actualItemDimsCollection.Exists(layoutItem) ?
						actualItemDimsCollection[layoutItem] :
						null;

					if( actualItemDims2 != null )
					{
						int actualHeight, actualWidth;
						float heightRatio = 1f;
						float widthRatio = 1f;

						// get dynamic dimensions for speed
						int originX = actualItemDims2.OriginX;
						int spanX = actualItemDims2.SpanX;
						int originY = actualItemDims2.OriginY;
						int spanY = actualItemDims2.SpanY;

						GridBagLayoutItemDimensions gridBagLayoutItem = preferredItemDims[layoutItem];

						Rectangle b1 = gridBagLayoutItem.Bounds;
						actualWidth = b1.Width;

						Rectangle b2 = gridBagLayoutItem.Bounds;
						actualHeight = b2.Height;

						Rectangle b3 = actualItemDims2.Bounds;
						int preferredWidth = b3.Width;

						Rectangle b4 = actualItemDims2.Bounds;
						int preferredHeight = b4.Height;

						// The ratios scale the drag delta when the two bound widths or heights
						// differ; when they match the delta applies one to one.
						if( actualWidth != preferredWidth )
							widthRatio = (float)actualWidth / (float)preferredWidth;

						if( actualHeight != preferredHeight)
							heightRatio = (float)actualHeight / (float)preferredHeight;

						// the origins don't have to match because two layout items within the
						// manager can be adjacent while one of them is split into two. only
						// items that end where the resized item ends are affected.
						if( deltaX != 0 && 
							( ( originX + spanX ) == ( actualOriginX + actualSpanX ) ) 
							||
							( deltaY != 0 && 
							( ( originY + spanY ) == ( actualOriginY + actualSpanY ) ) ) )
						{
							// get the regular preferred sizes from the layout item
							// and apply the delta from above
							Size preferredSize = layoutItem.PreferredSize;
							Size minSize = layoutItem.MinimumSize;
							// Only the dimensions whose edge matches are changed, tracked by these
							// flags so SetLayoutItemPreferredSize leaves the other dimension
							// unchanged.
							bool modifyWidth = false;
							bool modifyHeight = false;

							// Shrinking never grows and growing never shrinks the preferred width.
							// Example: preferred 100, bound width 90, deltaX -30 gives Min(100,
							// 60) = 60; deltaX +30 gives Max(100, 120) = 120; either is then
							// raised to the item's minimum width if below it.
							if( deltaX != 0 && ((originX + spanX) == (actualOriginX + actualSpanX)) )
							{
								if( deltaX < 0 )
									preferredSize.Width = 
										Math.Min( preferredSize.Width, (int)(actualWidth + deltaX * widthRatio) );
								else
									preferredSize.Width = 
										Math.Max( preferredSize.Width, (int)(actualWidth + deltaX * widthRatio) );

								if( preferredSize.Width < minSize.Width )
									preferredSize.Width = minSize.Width;

								modifyWidth = true;
							}

							// Same rule for height, applied only when the item's bottom grid edge
							// matches the dragged item's.
							if( deltaY != 0 && ((originY + spanY) == (actualOriginY + actualSpanY)) )
							{
								if( deltaY < 0 )
									preferredSize.Height = 
										Math.Min( preferredSize.Height, (int)(actualHeight + deltaY * heightRatio) );
								else
									preferredSize.Height = 
										Math.Max( preferredSize.Height, (int)(actualHeight + deltaY * heightRatio) );

								if( preferredSize.Height < minSize.Height )
									preferredSize.Height = minSize.Height;

								modifyHeight = true;
							}

							this.SetLayoutItemPreferredSize( layoutItem, preferredSize, modifyWidth, modifyHeight );

							if( modifyWidth )
							{
								// With separate labels the column's header takes the new cell
								// width too, so the header area lines up with the cells.
								if( separateCombinedLabel && layoutItem is CellLayoutItem )
								{
									CellLayoutItem cellItem = layoutItem as CellLayoutItem;
									ILayoutItem headerItem = cellItem.OwningColumn.HeaderLayoutItem;

									this.SetLayoutItemPreferredSize( headerItem, preferredSize, modifyWidth, false );
								}
							}
						}
					}
				}
			}
			finally
			{
				// The flag is reset even if an exception escapes the loop, otherwise every later
				// Verify call would be skipped.
				this.dontVerifyLayoutCache = false;
			}

			// Raised only after all preferred sizes were written.
			AfterNodeLayoutItemResizeEventArgs eventArgs = new AfterNodeLayoutItemResizeEventArgs(node, column);

			treeControl.FireEvent(TreeEventIds.AfterNodeLayoutItemResize, eventArgs);

			return true;
		}
		#endregion ResizeColumn

		#region SetLayoutItemPreferredSize
		/// <summary>
		/// Writes a new preferred size into the owning column's layout info. A dimension not being
		/// modified keeps the resolved setting, or stays 0 if the layout info never had one. With
		/// headers in a separate area, the label and cell sizes are kept consistent.
		/// </summary>
		internal void SetLayoutItemPreferredSize(ILayoutItem item, Size size, bool modifyWidth, bool modifyHeight)
		{
			LayoutItemBase baseItem = item as LayoutItemBase;
			UltraTreeNodeColumn column = baseItem.OwningColumn;
			UltraTreeNodeLayoutInfo layoutInfo = column.LayoutInfo;
			// The item must derive from LayoutItemBase, since its owning column is read without a
			// null check.
			bool separateCombinedLabel = this.columnSet.SettingsResolved.HeadersInSeparateArea;
			
			// get the sizes from the settings
			System.Drawing.Size prefLblSize = column.SettingsResolved.PreferredLabelSize;
			System.Drawing.Size prefCellSize = column.SettingsResolved.PreferredCellSize;

			if( item is HeaderLayoutItem )
			{
				// for a dimension that isn't being modified, keep the resolved
				// label size
				if( !modifyWidth )
					size.Width = prefLblSize.Width;
				if( !modifyHeight )
					size.Height = prefLblSize.Height;

				// Example: a label dragged only in width, with a layout-info label height of 0, is
				// stored with height 0 rather than the resolved height, so the height stays unset.
				Size prefSize = layoutInfo.PreferredLabelSize;

				// a dimension that isn't being modified and hasn't been set
				// on the layout info stays unset
				//
				if ( !modifyHeight && prefSize.Height == 0 )
					size.Height = 0;

				if ( !modifyWidth && prefSize.Width == 0 )
					size.Width = 0;

				// The label size is written before the cell width is synced, so the cell takes the
				// width just set.
				layoutInfo.PreferredLabelSize = size;
				// the widths of label and cell must be in sync when the labels
				// are displayed in a separate area
				if( separateCombinedLabel)
				{
					// Starts from the resolved cell size and copies only the width, so the cell
					// height is not changed by a label resize.
					Size newSize = prefCellSize;

					if( modifyWidth )
						newSize.Width = size.Width;

					layoutInfo.PreferredCellSize = newSize;
				}
			}
			else
			{
				// for a dimension that isn't being modified, keep the resolved
				// cell size
				if( !modifyWidth )
					size.Width = prefCellSize.Width;
				if( !modifyHeight )
					size.Height = prefCellSize.Height;
			
				// Same unset-dimension rule as for labels, applied to the cell size.
				Size prefSize = layoutInfo.PreferredCellSize;

				// a dimension that isn't being modified and hasn't been set
				// on the layout info stays unset
				//
				if ( !modifyHeight && prefSize.Height == 0 )
					size.Height = 0;

				if ( !modifyWidth && prefSize.Width == 0 )
					size.Width = 0;

				layoutInfo.PreferredCellSize = size;

				// the label may not be wider than the cell when the labels
				// are displayed in a separate area
				if( separateCombinedLabel )
				{
					// Example: the cell is narrowed to 80 while the resolved label width is 120;
					// the label is stored at 80. A narrower label or an unmodified width keeps the
					// resolved label size.
					Size newSize = prefLblSize;

					if( modifyWidth && newSize.Width > size.Width )
						newSize.Width = size.Width;

					layoutInfo.PreferredLabelSize = newSize;
				}
			}
		}
		#endregion SetLayoutItemPreferredSize

		#region GetLayoutResizeItems
		/// <summary>
		/// Chooses the manager that owns the item and computes its item dimensions for a container
		/// of the given size. Header items shown in a separate area use the header-area manager;
		/// every other item uses the node manager.
		/// </summary>
		internal void GetLayoutResizeItems(
			ILayoutItem resizeItem, System.Drawing.Size containerSize,
			out GridBagLayoutManager gridBagLM, out System.Drawing.Size preferredLayoutSize,
			out GridBagLayoutItemDimensionsCollection preferredItemDims, out GridBagLayoutItemDimensionsCollection actualItemDims )
		{
			preferredLayoutSize = System.Drawing.Size.Empty;
			gridBagLM = null;
			preferredItemDims = null;
			actualItemDims = null;

			bool separateCombinedLabel = this.columnSet.SettingsResolved.HeadersInSeparateArea;
			
			if (resizeItem is HeaderLayoutItem && separateCombinedLabel)
			{
				gridBagLM = this.HeaderAreaLayoutManager;
				HeaderAreaLayoutContainer container = new HeaderAreaLayoutContainer( containerSize );
				GridBagLayoutItemDimensionsCollection layoutItemDimensions = this.HeaderAreaLayoutManager.GetLayoutItemDimensions(container, null);

				// Both out parameters receive the same collection, computed for the supplied
				// container size.
				actualItemDims = preferredItemDims = layoutItemDimensions;
					
				// Reading these properties may rebuild their caches and the matching item lists
				// when MetricsVersion changed.
				preferredLayoutSize = this.HeaderAreaSize;
			}
			else
			{
				gridBagLM = this.NodeLayoutManager;
				NodeLayoutContainer container = new NodeLayoutContainer( containerSize );
				GridBagLayoutItemDimensionsCollection layoutItemDimensions = this.NodeLayoutManager.GetLayoutItemDimensions(container, null);

				actualItemDims = preferredItemDims = layoutItemDimensions;
				
				preferredLayoutSize = this.PreferredNodeSize;
			}

			if ( containerSize.Width == 0 )
				containerSize.Width = preferredLayoutSize.Width;

			if ( containerSize.Height == 0 )
				containerSize.Height = preferredLayoutSize.Height;
		}
		#endregion GetLayoutResizeItems

		#region GetLayoutItemResizeRange
		/// <summary>
		/// Computes how small the item may be dragged: the width and height at which it or any item
		/// sharing or ending inside its grid span would drop below its minimum size plus insets. If
		/// the dimensions cannot be found, the item's own minimum size is left in place.
		/// </summary>
		internal void GetLayoutItemResizeRange( 
			ILayoutItem resizeItem, System.Drawing.Size containerSize,
			ref int minWidth, ref int minHeight )
		{
			// set them to the item's minimums - necessary because the GetLayoutResizeItems can fail
			minWidth = resizeItem.MinimumSize.Width;
			minHeight = resizeItem.MinimumSize.Height;
			
			GridBagLayoutItemDimensionsCollection preferredItemDims = null;
			GridBagLayoutItemDimensionsCollection actualItemDims = null;
			GridBagLayoutManager gridBagLM = null;
			System.Drawing.Size preferredLayoutSize = System.Drawing.Size.Empty;

			GetLayoutResizeItems(resizeItem, containerSize, out gridBagLM, out preferredLayoutSize,
				out preferredItemDims, out actualItemDims );

			// we need to make sure that we could get the manager and the dimensions
			if( gridBagLM == null || preferredItemDims == null || actualItemDims == null ||
				actualItemDims.Exists (resizeItem) == false )
				return;

			GridBagLayoutItemDimensionsCollection actualItemDimsCollection = actualItemDims;
			GridBagLayoutItemDimensions actualItemDimensions = actualItemDimsCollection[resizeItem];

			// get dynamic dimentions for speed
			int originX = actualItemDimensions.OriginX;
			int spanX = actualItemDimensions.SpanX;
			int originY = actualItemDimensions.OriginY;
			int spanY = actualItemDimensions.SpanY;
				
			// setup the maximum ranges
			int maxRight = actualItemDimensions.Bounds.Left + resizeItem.MinimumSize.Width;
			// Both limits start at the item's own left/top edge plus its minimum size and only
			// grow in the loop below.
			int maxBottom = actualItemDimensions.Bounds.Top + resizeItem.MinimumSize.Height;

			int i;

			for (i = 0; i < gridBagLM.LayoutItems.Count; i++)
			{
				ILayoutItem layoutItem = gridBagLM.LayoutItems[i];
				GridBagLayoutItemDimensions dims = 
					actualItemDims.Exists( layoutItem ) ? actualItemDims[layoutItem] : null;

				if (dims != null)
				{
					int dimsOriginX = dims.OriginX;
					int dimsSpanX = dims.SpanX;
					int dimsOriginY = dims.OriginY;
					int dimsSpanY = dims.SpanY;

					Insets dimsInsets = UltraTreeNodeLayoutInfo.GetResolvedInsets(layoutItem);
					Size dimsMinSize = UltraTreeNodeLayoutInfo.GetResolvedMinimumSize(layoutItem);

					// resizing a layout item only affects the items whose origin and
					// span end where the resized item ends or within it
					//
					if( dimsOriginX + dimsSpanX == originX + spanX )
					{
						// An item ending in the same grid column needs room for its own left edge,
						// minimum width and right inset.
						maxRight = System.Math.Max(maxRight, dims.Bounds.Left + dimsMinSize.Width + dimsInsets.Right );
					}
					else
					if( (dimsOriginX + dimsSpanX < originX + spanX) && (dimsOriginX + dimsSpanX > originX) )
					{
						// An item ending strictly inside the dragged item's span must keep its
						// full right edge plus inset, since it cannot be overlapped.
						maxRight = System.Math.Max(maxRight, dims.Bounds.Right + dimsInsets.Right );
					}

					if( dimsOriginY + dimsSpanY == originY + spanY )
					{
						maxBottom = System.Math.Max(maxBottom, dims.Bounds.Top + dimsMinSize.Height + dimsInsets.Bottom );
					}
					else
					if( (dimsOriginY + dimsSpanY < originY + spanY) && (dimsOriginY + dimsSpanY > originY) )
					{
						maxBottom = System.Math.Max(maxBottom, dims.Bounds.Bottom + dimsInsets.Bottom );
					}
				}
			}

			// Since the bounds are relative to that specific item we need to account
			// for the top/left of the item in question when setting the min values.
			// We also need to account for the right/bottom insets.
			//
			Insets resizeItemInsets = UltraTreeNodeLayoutInfo.GetResolvedInsets( resizeItem );

			// Example: item left 0, min width 20, right inset 2; another item ending in the same
			// column has left 50, min width 10, right inset 2, so maxRight = Max(20, 62) = 62 and
			// minWidth = 62 - 0 - 2 = 60. Results are floored at 0.
			minWidth = System.Math.Max( 0, maxRight - actualItemDimensions.Bounds.Left - resizeItemInsets.Right );
			minHeight = System.Math.Max( 0, maxBottom - actualItemDimensions.Bounds.Top - resizeItemInsets.Bottom );
				
		}

		#endregion GetLayoutItemResizeRange

		#region GetColumnAutoFitWidth
		/// <summary>
		/// Returns the width a column (its cell, or its label when label is true) gets when columns
		/// are auto-fitted to the viewable width. The last resized column keeps its width and the
		/// others share the rest in proportion to their preferred widths. The last column that can
		/// resize takes the rounding remainder.
		/// </summary>
		internal int GetColumnAutoFitWidth(UltraTreeNodeColumn column, bool label)
		{
			UltraTree treeControl = this.columnSet.Control;

			if (treeControl == null)
				return 0;

			Rectangle rect = treeControl.ViewableArea;
			int desiredTreeWidth = rect.Width;
			VisibleColumnsCollection visibleColumns = this.columnSet.VisibleColumns;
			int totalWidth = 0;
			int totalWidthWithoutDontResize = 0;
			UltraTreeNodeColumn dntResizeCol = this.LastResizedColumn;
			int dntResizeColWidth = 0;
			// A single visible column takes the full width at once, before any ratio is computed.
			int visibleColCount = visibleColumns.Count;

			// A single visible column takes the whole width
			//
			if (visibleColCount == 1)
				return desiredTreeWidth;

			// Get Width 
			for (int colIndex = 0; colIndex < visibleColCount; colIndex++)
			{
				UltraTreeNodeColumn col = visibleColumns[colIndex];

				// An unset label width falls back to the default header size from the column
				// metrics.
				int labelWidth = col.LayoutInfo.PreferredLabelSize.Width;
                if ( labelWidth == 0 )
				{
                    Size hdrSize = col.Metrics.HeaderMetrics.DefaultHeaderSize;
                    labelWidth = hdrSize.Width;                
                }

				int cellWidth = col.LayoutInfo.PreferredCellSize.Width;
				if (cellWidth == 0)
				{
					// An unset cell width counts as 100.
					cellWidth = 100;
				}
        
				// Use the label width for the cell if the label determines the width
				if (col.SettingsResolved.LabelDeterminesWidth)
				{
					cellWidth = labelWidth;
				}

				// Consider vertical labels as they only locate above cells whereas left appear left of them
				int colWidthToAdd = 0;
				
				NodeLayoutLabelPosition labelLocation = col.SettingsResolved.LabelPosition;

				// Top, Bottom and LabelOnly labels sit above or below the cell, so only the label
				// width counts; Left and Right labels sit beside it, so both add up.
				switch (labelLocation)
				{
					case NodeLayoutLabelPosition.None:
						colWidthToAdd = cellWidth;
						break;
					case NodeLayoutLabelPosition.Top:
					case NodeLayoutLabelPosition.Bottom:
					case NodeLayoutLabelPosition.LabelOnly:
						colWidthToAdd = labelWidth;
						break;
					case NodeLayoutLabelPosition.Left:
					case NodeLayoutLabelPosition.Right:
						colWidthToAdd = labelWidth + cellWidth;
						break;
				}

				// The last resized column's width is kept apart so it can be excluded from the
				// proportional share.
				if (col == dntResizeCol)
				{
					dntResizeColWidth = colWidthToAdd;
				}
				else
				{
					totalWidthWithoutDontResize += colWidthToAdd;
				}
                
				totalWidth += colWidthToAdd;
			}

			// Treat the user resized column specially in resize behavior. Give the user resized col it required width
			double ratio = (double) 1;
			if (dntResizeColWidth > 0)
			{
                // The other columns each need at least HeaderMetrics.minimumColumnWidth.
                int otherColumnsMinWidth = (visibleColCount - 1) * HeaderMetrics.minimumColumnWidth;
    
                // Example: width 500, three columns, resized column 450, minimum 40: 450 + 80
                // exceeds 500, so the resized column gets 500 - 80 = 420 and each other column 40.
                // With a resized width of 300 it keeps 300, and the others share 200 by ratio.
                if (dntResizeColWidth + otherColumnsMinWidth > desiredTreeWidth)
				{
                    if ( dntResizeCol == column )
                    {
						// Get width for this column
						return desiredTreeWidth - otherColumnsMinWidth;
					}
					else
					{
                        return HeaderMetrics.minimumColumnWidth;
					}
				}
                else
                {
                    // we want to allocate the rest of the space for the remaining columns
                    if (column == dntResizeCol)
                        return dntResizeColWidth;
                    else
                    {
                        // Adjust ratio so that the resized column doesn't get affected
                        totalWidth -= dntResizeColWidth;
                        desiredTreeWidth -= dntResizeColWidth;
                    }
                }
			}

			// Example: viewable width 500, no resized column, unlabelled cell widths 100, 200 and
			// unset (100): total 400, ratio 1.25, so the first column gets 125.
			ratio = (double)desiredTreeWidth / (double)totalWidth;

			// Get Width for this column
			int width;
			
			if (label == false)
				width = column.LayoutInfo.PreferredCellSize.Width;
			else
			{
				width = column.LayoutInfo.PreferredLabelSize.Width;
			}

			// Applies the same fallbacks as the summing loop: 100 for a cell, the default header
			// width for a label.
			width = width != 0 ? width : label == false ? 100 : column.Metrics.HeaderMetrics.DefaultHeaderSize.Width;

			int coliWidth = (int)(width * ratio);

			// Get width of last resizable col	
			UltraTreeNodeColumn lastResizableCol = null;
			int tmpI;

			// Searches from the end for the last visible column that is not the resized one; that
			// column absorbs the rounding remainder.
			for (tmpI = visibleColCount - 1; tmpI >= 0; tmpI--)
			{
				UltraTreeNodeColumn tmpCol = visibleColumns[tmpI];

				if (tmpCol != dntResizeCol)
				{
					lastResizableCol = tmpCol;
					break;
				}
			}

			// Get total width if not this column
			int totalWidthExceptForThisCol = dntResizeColWidth;
			int viewableWidth = treeControl.ViewableArea.Width;

			// Sums the scaled widths of every column except the resized one and the last resizable
			// one; the resized width was already included as the starting value.
			for (tmpI = 0; tmpI < visibleColCount; tmpI++)
			{
				UltraTreeNodeColumn tmpCol = visibleColumns[tmpI];

				if (tmpCol != dntResizeCol)
				{
					width = label == false ? tmpCol.LayoutInfo.PreferredCellSize.Width : tmpCol.LayoutInfo.PreferredLabelSize.Width;						
					width = width != 0 ? width : label == false ? 100 : tmpCol.Metrics.HeaderMetrics.DefaultHeaderSize.Width;

					if (tmpCol != dntResizeCol && tmpCol != lastResizableCol)
						totalWidthExceptForThisCol += (int)(width * ratio);
				}
			}

			// Determine Final Width
			coliWidth = column == lastResizableCol ? viewableWidth - totalWidthExceptForThisCol : coliWidth;
			
			// Continuing the example above: the first two columns scale to 125 + 250 = 375, so the
			// last column gets 500 - 375 = 125 and the three widths add up to exactly 500.
			return coliWidth;
		}
		#endregion GetColumnAutoFitWidth

		#region PerformAutoResize
		/// <summary>
		/// Sizes a column to its widest cell over the nodes chosen by the mode, optionally widened
		/// by its header, and writes the result as preferred label and cell sizes. None mode, a
		/// null column, no control and design mode do nothing.
		/// </summary>
		internal void PerformAutoResize(UltraTreeNodeColumn column, UIElement element, ColumnAutoSizeMode autoSizeMode)
		{
			if (column == null || autoSizeMode == ColumnAutoSizeMode.None)
				return;

			UltraTree treeControl = this.columnSet.Control;

			if ( treeControl == null )
				return;

			if (treeControl.IsDesignMode)
				return;

			// Perform Autoresize
			bool visibleNodesOnly = autoSizeMode == ColumnAutoSizeMode.VisibleNodes;
			bool resizeWithNodeDescendants = autoSizeMode == ColumnAutoSizeMode.AllNodesWithDescendants;
			int maxWidth = 0;
			int viewHeight = treeControl.ViewableArea.Height;
			bool headersInSeparateArea = this.columnSet.SettingsResolved.HeadersInSeparateArea;
			
			// Inflate for possible header
			int headerHeight = this.columnSet.LayoutManager.HeaderAreaSize.Height;
			bool isOutlookExpressStyle = treeControl.IsViewStyleOutlookExpress;
			bool isExpansionIndicatorCol =  isOutlookExpressStyle && column.IsExpansionIndicatorColumn;

			// In Outlook Express view with a separate header area, the header height is subtracted
			// from the view height measured against.
			if (headersInSeparateArea && isOutlookExpressStyle)
				viewHeight -= headerHeight;

			if (visibleNodesOnly)
			{
				ArrayList visibleNodes = treeControl.VisibleNodesArray;
				// Measuring starts at the top node's visible index, or at 0 when there is no top
				// node.
				int topNodeVisibleIndex = treeControl.TopNode != null ? treeControl.TopNode.VisibleIndex : 0;
				int heightOfVisibleArea = 0;

				// Heights of measured nodes add up, with the header height for nodes that show a
				// header area; the loop stops after the first node that pushes the total past the
				// view height, so a partly visible last node is still measured.
				for (int i = topNodeVisibleIndex; i < visibleNodes.Count; i++)
				{
					UltraTreeNode node = visibleNodes[i] as UltraTreeNode;
					int widthOfNode = this.GetCellWidth(treeControl, node, column, isExpansionIndicatorCol);

					maxWidth = Math.Max(maxWidth, widthOfNode);

					heightOfVisibleArea += node.ItemHeightResolvedWithSpacing;

					if (node.DisplaysHeaderArea)
						heightOfVisibleArea += headerHeight;

					// Reached end of visible area
					if (heightOfVisibleArea > viewHeight)
						break;
				}
			}
			else
			{
                // Only the initial list capacity, larger when descendants are included.
                int minVector = resizeWithNodeDescendants ? 100 : 10;

                ArrayList columnNodesCollectionsArray = new ArrayList( minVector );

				// In Outlook Express view, when this column set is the resolved one for the root
				// nodes, every node collection is measured; otherwise only the collections
				// associated with this column set.
				if (isOutlookExpressStyle && (this.columnSet == treeControl.Nodes.ColumnSetResolved))
				{
					columnNodesCollectionsArray = treeControl.GetAllNodesCollections(resizeWithNodeDescendants);
				}
				else
				{
					treeControl.GetAssociatedNodesCollections(ref columnNodesCollectionsArray, null, this.columnSet, resizeWithNodeDescendants);
				}

				if (columnNodesCollectionsArray != null)
				{
					for (int j = 0; j < columnNodesCollectionsArray.Count; j++)
					{
						TreeNodesCollection nodeCol = columnNodesCollectionsArray[j] as TreeNodesCollection;

						for (int i = 0; i < nodeCol.Count; i++)
						{
							UltraTreeNode node = nodeCol[i];
							int widthOfNode = this.GetCellWidth(treeControl, node, column, isExpansionIndicatorCol);

							maxWidth = Math.Max(maxWidth, widthOfNode);
						}
					}
				}
			
                // Nodes associated with the column set are measured as a second pass; the list
                // starts with a capacity equal to the count of node keys.
                minVector = treeControl.TreeNodeKeys.Count;

                ArrayList sortedNodes = new ArrayList( minVector );

				treeControl.GetAssociatedNodes(ref sortedNodes, null, this.columnSet);

				if (sortedNodes != null)
				{
					for (int i = 0; i < sortedNodes.Count; i++)
					{
						UltraTreeNode node = sortedNodes[i] as UltraTreeNode;
						int widthOfNode = this.GetCellWidth(treeControl, node, column, isExpansionIndicatorCol);

						maxWidth = Math.Max(maxWidth, widthOfNode);
					}
				}
			}

            NodeLayoutLabelPosition labelPosition = column.SettingsResolved.LabelPosition;
			Size	preferredLabelSize = column.Metrics.HeaderMetrics.DefaultHeaderSize;
            int headerWidth = preferredLabelSize.Width;

            // the header width counts when the labels are displayed in a separate area
            // 
            if (headersInSeparateArea && labelPosition != NodeLayoutLabelPosition.None)
			{				
                // Example: widest cell 80 and default header width 120 with headers in a separate
                // area give maxWidth 120, and headerWidth below also becomes 120, so cell and
                // header stay equal.
                maxWidth = Math.Max(maxWidth, headerWidth);
			}

            // Determines whether the width of the column is determined based on the header only.
            bool determinesWidthFromLabel = column.SettingsResolved.LabelDeterminesWidth;

            // If we displayed the labels seperately, then use that as the preferred width.
            //
            if (headersInSeparateArea && labelPosition != NodeLayoutLabelPosition.None)
                headerWidth = Math.Max( maxWidth, headerWidth );

            // Only a header or cell element triggers the resize events; for any other element, or
            // null, the sizes change without events.
            LayoutItemType? layoutItemType = element is Infragistics.Win.UltraWinTree.UltraTreeNodeColumnHeaderUIElement? 
                                                (LayoutItemType?)LayoutItemType.Header : 
                                                (element is Infragistics.Win.UltraWinTree.UltraTreeNodeCellUIElement? 
                                                        (LayoutItemType?)LayoutItemType.Cell : 
                                                        null);

            Size oldItemSize = column.LayoutInfo.PreferredLabelSize;
            Size oldCellSize = column.LayoutInfo.PreferredCellSize;
            Size oldSize = Size.Empty;
            Size newSize = Size.Empty;

            // Give the user a chance to cancel the resize when it was triggered
            // by a header or cell element.
            //
            if (layoutItemType != null)
            {
                oldSize = layoutItemType.Value == LayoutItemType.Header ? oldItemSize : oldCellSize;
                newSize = layoutItemType.Value == LayoutItemType.Header ?
                            new Size(headerWidth, oldItemSize.Height) : new Size(maxWidth, oldCellSize.Height);

				// Reports the column's current preferred size of the triggering kind and the width
				// it would get; the event carries no node.
				BeforeNodeLayoutItemResizeEventArgs e = new BeforeNodeLayoutItemResizeEventArgs(null, column, oldSize, newSize, true);
                
				treeControl.FireEvent(TreeEventIds.BeforeNodeLayoutItemResize, e);

                // skip the change if they canceled
                if (e.Cancel)
                    return;
            }

			// Get label position and modify which values to modify based on this
			switch (labelPosition)
			{
				// Top, Bottom and LabelOnly labels take the header width. The cell follows the
				// header width when the label determines the width, otherwise it takes the widest
				// cell, except under LabelOnly, where the cell is left alone.
				case NodeLayoutLabelPosition.Top:
				case NodeLayoutLabelPosition.Bottom:
				case NodeLayoutLabelPosition.LabelOnly:
				{
					column.LayoutInfo.SetPreferredLabelSizeHelper(new Size(headerWidth, column.LayoutInfo.PreferredLabelSize.Height), true);

					if (determinesWidthFromLabel == true)
                        column.LayoutInfo.SetPreferredCellSizeHelper(new Size(headerWidth, column.LayoutInfo.PreferredCellSize.Height), true);
					else if (labelPosition != NodeLayoutLabelPosition.LabelOnly )
						column.LayoutInfo.SetPreferredCellSizeHelper(new Size(maxWidth, column.LayoutInfo.PreferredCellSize.Height), true);

					break;
				}
				case NodeLayoutLabelPosition.None:
				case NodeLayoutLabelPosition.Left:
				case NodeLayoutLabelPosition.Right:
				{
					// With None the label size is not touched; Left and Right labels take the
					// header width, and the cell always takes the widest cell.
					if (labelPosition != NodeLayoutLabelPosition.None)
						column.LayoutInfo.SetPreferredLabelSizeHelper(new Size(headerWidth, column.LayoutInfo.PreferredLabelSize.Height), true);

					column.LayoutInfo.SetPreferredCellSizeHelper(new Size(maxWidth, column.LayoutInfo.PreferredCellSize.Height), true);
					break;
				}
			}

			// Notify the user when the size of the item actually changed.
            //
			if ( layoutItemType != null )
			{
			    // get the new size of the item itself
			    newSize = layoutItemType.Value == LayoutItemType.Header ? 
			        column.LayoutInfo.PreferredLabelSize : column.LayoutInfo.PreferredCellSize;


				// The after-event fires only when the width of the triggering kind actually
				// changed compared with the size captured before the change.
				if (newSize.Width != oldSize.Width)
				{
					AfterNodeLayoutItemResizeEventArgs e = new AfterNodeLayoutItemResizeEventArgs(null, column, true);
                
					treeControl.FireEvent(TreeEventIds.AfterNodeLayoutItemResize, e);
				}
			}
		}
		#endregion PerformAutoResize

		#region GetCellWidth
		/// <summary>
		/// Measures one node's value in the column with the column's editor and adds the cell
		/// border widths, plus indentation for the expansion-indicator column. Returns 0 when the
		/// node's display column set does not contain the column.
		/// </summary>
		private int GetCellWidth(UltraTree treeControl, UltraTreeNode node, UltraTreeNodeColumn column, bool hasExpansionIndicator)
		{
            if (false == node.DisplayColumnSetResolved.Columns.Contains( column ) )
                return 0;

            // Nodes with no cell for the column are measured with the node itself as the owner
            // context.
            UltraTreeNodeCell cell = node.HasCells && node.Cells.HasCell(column) ? node.Cells[column] : null;
            EmbeddableEditorBase editor = column.SettingsResolved.GetEditor(cell);
			object ownerContext = node;

			if (cell != null)
				ownerContext = cell;

            // The editor owner of the data column is used to measure the value.
            //
            UltraTreeNodeColumn eOwner = node.GetDataColumnFromDisplayColumn(column);

			// Measuring goes through the editor owner of the data column mapped from this display
			// column, not the display column itself.
			int	retWidth = editor.GetSize(eOwner.EditorOwner, ownerContext, false, true, false).Width;
		
			UIElementBorderStyle borderStyle = column.SettingsResolved.BorderStyleCell;

		
			// Get border width
			UIElementBorderWidths borderWidths = DrawUtility.CalculateBorderWidths(borderStyle);
		
			// Add border width
			retWidth += borderWidths.Left + borderWidths.Right;

			if (hasExpansionIndicator)
			{
                // The expansion-indicator column also holds the node's indentation. Example: level
                // 2 with an indent of 16 adds (2 + 1) * 16 = 48.
                retWidth += ( node.Level + 1 ) * treeControl.IndentResolved;
			}

			return retWidth;
		}
		#endregion GetCellWidth

		#region AdjustRectForEvenHeight
		/// <summary>
		/// Adds back the pixel PreferredNodeSize added to reach an even height, so items fill the
		/// padded node; it does nothing when no padding was added.
		/// </summary>
		internal void AdjustRectForEvenHeight(ref System.Drawing.Rectangle rect, ILayoutItem item)
		{
			if (this.preferredNodeSizeAdjusted == false)
				return;

			ColumnSetSettingsResolved settings = this.columnSet.SettingsResolved;
			NodeLayoutLabelPosition labelPosition = settings.LabelPosition;

			bool isHeaderItem = item is HeaderLayoutItem;

			bool moveDown = false;

			// Decided by the column set's label position: with Top or Bottom labels only cells
			// grow, since the header is stacked with the cell; under every other position all
			// items grow.
			switch (labelPosition)
			{
				case NodeLayoutLabelPosition.None:
				case NodeLayoutLabelPosition.Left:
				case NodeLayoutLabelPosition.Right:
				case NodeLayoutLabelPosition.LabelOnly:
					moveDown = true;
					break;

				case NodeLayoutLabelPosition.Top:
				case NodeLayoutLabelPosition.Bottom:
					moveDown = !isHeaderItem;
					break;
			}

			if (moveDown == true)
				rect.Height += 1;
		}   
		#endregion AdjustRectForEvenHeight

		#endregion Internal Members
	}

#endregion ColumnSetLayoutManager 

}
