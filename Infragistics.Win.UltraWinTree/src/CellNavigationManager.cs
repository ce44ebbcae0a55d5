/*
 * Builds and orders the activatable cells of one tree node for keyboard cell navigation.
 * Initialize fills the list with one LightweightCell per visible display column that allows
 * activation, and it can be called again on the same instance because it clears the list first.
 * Process then sorts or trims the list for the chosen direction, with the class acting as its own
 * comparer over the node's CellPositions rectangles. For Above and Below it first drops cells that
 * share no horizontal span with the active cell. ActiveCellIndex and the two-key indexer find
 * entries by node and display column.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace Infragistics.Win.UltraWinTree
{
    #region CellNavigationManager

    internal class CellNavigationManager : ArrayList, IComparer
    {
		private UltraTreeNode node;
        private UltraTree treeControl;
        private NavigationDirection navigationDirection;

        internal CellNavigationManager(UltraTreeNode node, NavigationDirection navigationDirection) : base(0) 
        {
            this.Initialize(node, navigationDirection);
        }

		internal void Initialize(UltraTreeNode node, NavigationDirection navigationDirection)
		{
            if (node == null)
                throw new ArgumentNullException("node");

			if (node.Control == null)
				throw new ArgumentNullException("node.Control");

			this.node = node;
			this.treeControl	= this.node.Control;
            this.navigationDirection = navigationDirection;

            // Without this, a second Initialize call would add onto the cells of the earlier node.
            this.Clear();

			UltraTreeColumnSet columnSet = this.node.DisplayColumnSetResolved;

			if (columnSet != null)
			{
				VisibleColumnsCollection visibleColumns = columnSet.VisibleColumns;

				for (int i = 0; i < visibleColumns.Count; i++)
				{
						UltraTreeNodeColumn displayColumn = visibleColumns[i];

                    if (displayColumn.SettingsResolved.CanActivateCell(this.node) )
					{
						// Each entry keeps both the display column and the data column mapped from
						// it, so lookups can use either one.
						this.Add( new LightweightCell( this.node, displayColumn, this.node.GetDataColumnFromDisplayColumn(displayColumn) ) );
					}
				}
			}
		}

        internal void Process()
        {
            switch(navigationDirection)
            {
                case NavigationDirection.None:
                    return;
                case NavigationDirection.Next:
                case NavigationDirection.Previous:
                    // Next and Previous keep every cell and only put them in order.
                    Sort(this);
                    break;
                case NavigationDirection.First:
                case NavigationDirection.Last:
                    // Only element 0 survives. Compare sorts in reverse for Last, so element 0 is
                    // the bottom-right cell for Last and the top-left cell for First. For example,
                    // with 4 cells RemoveRange(1, 3) leaves one.
                    Sort(this);
                    if (this.Count > 1)
                        this.RemoveRange(1, this.Count - 1);
                    break;
                case NavigationDirection.Above:
                case NavigationDirection.Below:
                    // Check to see if there is an active cell
					//
					if ( treeControl.HasActiveCell )
					{
						// cache off variables
						UltraTreeNode	nodeActive			= treeControl.ActiveNode;
						UltraTreeNodeColumn cellColumn		= treeControl.ActiveCellColumn;
						UltraTreeNodeColumn columnActive	= treeControl.ActiveCellDisplayColumn;
						Hashtable			cellPositions	= nodeActive.CellPositions;

						// get the active cells rect
						Rectangle rectActive = 
							cellPositions.Contains(columnActive) ?
							(Rectangle)cellPositions[ columnActive ] :
							Rectangle.Empty;

						// Shrinking by one pixel on each side stops neighbours that only touch an
						// edge from counting as overlapping. For example, an active span of
						// 100..200 becomes 101..199.
						if ( ! rectActive.IsEmpty )
							rectActive.Inflate(-1,-1);

						int count = this.Count;

						// Since we are navigating up or down there should never be
						// more cells in the list than in total in the node. However
						// we still need to make a qualified determination of which cells
						// belong in the list so initialize a temp array list
						//
						ArrayList cellsToRemove = new ArrayList(count);
                        
						// for each cell, evaluate the cell
						for (int i=0; i<count; ++i)
						{
							// Entries that are not LightweightCell, and cells with no recorded
							// position, are skipped and so stay in the list.
							LightweightCell cell = this[i] as LightweightCell;
						
							if (cell == null)
								continue;

							// Directly access the node's CellPositions property
							// which is already up to date.
							//
							if (!cellPositions.Contains(cell.DisplayColumn))
								continue;

							// The active cell itself is never marked for removal.
							if ( cell.DataColumn == cellColumn &&
								 cell.Node == nodeActive )
							{
								continue;
							}

							Rectangle rectCell = (Rectangle)cellPositions[ cell.DisplayColumn ];

							// Deflate the region to an adjust for 
							// bleeding over other columns
							if ( !rectCell.IsEmpty)
								rectCell.Inflate(-1,-1);

							// A cell is dropped if it is on the active node's same row, or if it
							// lies fully left or right of the active cell. With the active span at
							// 101..199, a cell whose Left is 199 or whose Right is 100 is removed.
							if ((cell.Node == nodeActive    &&
								 rectCell.Top == rectActive.Top) ||
								(rectCell.Left >= rectActive.Right ||
								 rectCell.Right < rectActive.Left))
							{
                                cellsToRemove.Add(cell);
							}
						}

						// Now remove the cells collected above
						for (int i=0; i<cellsToRemove.Count; ++i)
						{
							LightweightCell lwc = cellsToRemove[i] as LightweightCell;	
							// remove the cell from the list.
							this.Remove (lwc);
						}
					
						// After filtering, Compare orders the remaining cells by their Top value
						// alone.
						Sort(this);
					}
                    else
                    {
                        // With no active cell there is nothing to move up or down from, so no
                        // candidates remain.
                        this.Clear(); // No Active cell.  Clear list.
                    }

                    break;
            }
		}

        #region IComparer implementation

        /// <summary>
        /// Cells are ordered by rectangle Top, then by Left, and ties fall back to list position.
        /// Distinct items therefore never compare equal. Any exception during comparison returns 0.
        /// </summary>
        int IComparer.Compare(object x, object y)
        {
            int returnValue = 0;

            try
            {
                if ( this.navigationDirection == NavigationDirection.None )
                    return returnValue;

                if (x == y)
                    return returnValue;

				// Directly access the node's CellPositions property
				// which is already up to date.
				//
				Hashtable cellPositions = this.node.CellPositions;

				LightweightCell xCell = x as LightweightCell;
                LightweightCell yCell = y as LightweightCell;

				// A cell with no recorded position compares as Rectangle.Empty, which is at 0,0.
				Rectangle xRect = cellPositions.Contains(xCell.DisplayColumn) ? (Rectangle)cellPositions[ xCell.DisplayColumn ] : Rectangle.Empty;
                Rectangle yRect = cellPositions.Contains(yCell.DisplayColumn) ? (Rectangle)cellPositions[ yCell.DisplayColumn ] : Rectangle.Empty;

                switch ( navigationDirection )
                {
                    // The order is the reverse of reading order. For example, two cells at Top 0
                    // with Left 10 and Left 50 sort as 50 then 10 here, and as 10 then 50 for
                    // Next.
                    case NavigationDirection.Previous:
                    case NavigationDirection.Last:
                        if (xRect.Top == yRect.Top)
                        {
                            if (xRect.Left < yRect.Left)
                                returnValue = 1;
                            else if (xRect.Left > yRect.Left)
                                returnValue = -1;
                            else
                                returnValue = this.IndexOf(xCell) < this.IndexOf(yCell) ? 1 : -1;
                        }
                        else
                        {
                            returnValue = xRect.Top < yRect.Top ? 1 : -1;
                        }
                        break;
                    case NavigationDirection.Next:
                    case NavigationDirection.First:
                        if (xRect.Top == yRect.Top)
                        {
                            if (xRect.Left > yRect.Left)
                                returnValue = 1;
                            else if (xRect.Left < yRect.Left)
                                returnValue = -1;
                            else
                                returnValue = this.IndexOf(xCell) > this.IndexOf(yCell) ? 1 : -1;
                        }
                        else
                        {
                            returnValue = xRect.Top > yRect.Top ? 1 : -1;
                        }
                        break;
                    // Above sorts larger Top first, so the rows closest above come before farther
                    // ones. Below sorts smaller Top first.
                    case NavigationDirection.Above:
                        returnValue = xRect.Top < yRect.Top ? 1 : -1;
                        break;
                    case NavigationDirection.Below:
                        returnValue = xRect.Top > yRect.Top ? 1 : -1;
                        break;
                }

            }
            catch 
            {
                return 0;
            }
            return returnValue;
        }


        #endregion // IComparer implementation

		#region Properties

        /// <summary>
        /// The active data column is mapped back to its display column before the lookup. The
        /// result is -1 when that cell is not among the candidates.
        /// </summary>
        public int ActiveCellIndex
        {
            get 
			{
				UltraTreeNode				activeNode		= this.treeControl.ActiveNode;
				UltraTreeNodeColumn			activeColumn	= this.treeControl.ActiveCellColumn;
				UltraTreeNodeColumn			displayColumn	= activeNode.GetDisplayColumnFromDataColumn(activeColumn);
                LightweightCell             lwc             = displayColumn != null && activeNode != null ? this[activeNode,displayColumn] : null;
                return lwc == null ? -1 : this.IndexOf(lwc);
            }
        }

        public bool IsEmpty
        {
            get { return (this.Count == 0); }
        }

        /// <summary>
        /// The value is -1 when the list is empty.
        /// </summary>
        public int IndexOfLast
        {
            get { return (this.Count - 1); }
        }

        public int IndexOfFirst
        {
            get { return 0; }
        }

        /// <summary>
        /// The search is linear and needs both node and display column to match. It returns null
        /// for a null key or when no entry matches.
        /// </summary>
        public LightweightCell this[ UltraTreeNode node, UltraTreeNodeColumn displayColumn ]
		{
			get
			{
                if ( node == null || displayColumn == null )
                    return null;

				for ( int i = 0; i < this.Count; i++ )
				{
					LightweightCell lwc = this[i] as LightweightCell;

					if ( lwc != null && lwc.Node == node && lwc.DisplayColumn == displayColumn )
					{
						return lwc;
					}
				}

				return null;
			}
		}
        
		#endregion // Properties
    }

    #endregion // CellNavigationManager
}
