using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace Infragistics.Win.UltraWinTree
{

	internal class VisibleNodesManager
	{
        /// <summary>
        /// Private member variable that holds a reference to the UltraTree control
        /// </summary>
		private UltraTree treeControl;
		/// <summary>
		/// ArrayList of UltraTreeNode in display order; each listed node's VisibleIndex equals its
		/// position here, and nodes not listed carry -1.
		/// </summary>
		private ArrayList visibleNodes;
		/// <summary>
		/// Set when the visible list must be rebuilt; the VisibleNodes getter clears it and calls
		/// Reinitialize on the next read.
		/// </summary>
		private bool isDirty;
		private bool isScrollSizeDirty;
		private bool isInReinitialize;
		private bool isInRecalculateScrollSize;
		/// <summary>
		/// Maps every node in the tree, visible or not, to its position in a depth-first walk, so
		/// Add can find where a node falls between two visible neighbours.
		/// </summary>
		private Dictionary<UltraTreeNode, int> flatList;
		private Size scrollSize = new Size(0, 0);
		/// <summary>
		/// -1 means the cached value must be recalculated on the next read of
		/// MaxTopNodeVisibleIndex.
		/// </summary>
		private int maxTopNodeVisibleIndex = -1;

        /// <summary>
        /// Creates a manager for the visible nodes of the specified tree control
        /// </summary>
		internal VisibleNodesManager(UltraTree treeControl)
		{
			this.treeControl = treeControl;
		}

        /// <summary>
        /// Reinitializes the visible nodes collection based on tree properties and expanded state
        /// </summary>
        internal void Reinitialize()
        {
            // While the control is updating, the list is left as it is; callers rely on a later
            // rebuild once updating ends.
            if (this.IsUpdating)
                return;

            // If this is being called reentrant, then return. This could happen if a PaintEvent caused
            // the IsDirty call on the VisibleNodeCollection to be called, which in turn will cause
            // a reinit.
            if (this.isInReinitialize)
                return;

            // Set before reading VisibleNodes so that a getter call which finds the list dirty
            // does not start a second rebuild inside this one.
            this.isInReinitialize = true;

            // Reading the property can itself trigger Reinitialize, which returns at once because
            // the flag is already set, so this only fetches the list.
            ArrayList visibleNodes = this.VisibleNodes;
		    try
	        {
                // The rebuild always starts from empty; any node not re-added below keeps whatever
                // VisibleIndex the walk assigns it.
                visibleNodes.Clear();

                DrawUtility.BeginGraphicsCaching();

                try
                {
                    // Remembered so the top node's new position can be found during the walk;
                    // stays -1 if the top node is no longer listed.
                    UltraTreeNode topNode = this.treeControl.TopNode;
                    int topNodeVisibleIndex = -1;

                    // Cache off for perf.
                    TreeNodesCollection childNodes = this.treeControl.Nodes;
                    int childNodesCount = childNodes.Count;
                    bool isViewStyleStandard = this.treeControl.IsViewStyleStandard;
                    bool isViewStyleOutlookExpress = this.treeControl.IsViewStyleOutlookExpress;
    
                    for (int i = 0; i < childNodesCount; i++)
                    {
                        // Root nodes are listed on their own visibility only, while descendants go
                        // through IsNodeViewable, which also requires every ancestor to be
                        // expanded.
                        UltraTreeNode node = childNodes.GetNodeWithoutVerification(i);

                        // Set the visible index to -1 if the node is not visible.
                        // 
                        if ( !node.VisibleResolved )
                        {
                            node.VisibleIndex = -1;
                        }
                        else
                        {
                            int index = visibleNodes.Add(node);

                            node.VisibleIndex = index;

                            if ( node == topNode )
                                topNodeVisibleIndex = index;
                        }

                        // Descendants are walked even under a hidden or collapsed node so their
                        // VisibleIndex is reset to -1 as well.
                        if ( node.HasNodes )
                            ProcessDescendantNodes( node, topNode, ref topNodeVisibleIndex );
                    }

			        // The scroll size is cleared and marked dirty, but the recalculation call
			        // passes false only as its reentrancy flag; because isInReinitialize is still
			        // true, later ScrollSize reads recompute.
			        this.IsScrollSizeDirty = true;

                    this.scrollSize = Size.Empty;
                    this.RecalulateScrollSize(false);

			        // Update the scroll bars.
			        this.DirtyScrollbars();

			        // Verify the top node is in view.
                    this.VerifyTopNode(topNodeVisibleIndex);

                    // Tells accessibility clients that the child order changed; -1 refers to the
                    // whole control.
                    this.treeControl.AccessibilityNotifyClientsInternal(AccessibleEvents.Reorder, -1);    
		        }
                finally
                {
                    // Balances BeginGraphicsCaching even when the walk throws.
                    DrawUtility.EndGraphicsCaching();
                }
	        }       
            finally
            {
                this.isInReinitialize = false;
                // The visible list changed, so the cached highest top index is stale and the
                // scroll size must be measured again.
                this.maxTopNodeVisibleIndex = -1;
		        this.isScrollSizeDirty = true;
            }
        }
        /// <summary>
        /// Adds the viewable descendants of the node to the visible nodes and updates the top node visible index
        /// </summary>
		private void ProcessDescendantNodes( UltraTreeNode node, UltraTreeNode topNode, ref int topNodeVisibleIndex )
		{
			// Leaf nodes add nothing, which ends the recursion.
			if (!node.HasNodes)
				return;

            // Cache off for perf.
			TreeNodesCollection childNodes = node.Nodes;
			int childNodesCount = childNodes.Count;
            bool isViewStyleStandard = this.treeControl.IsViewStyleStandard;
            bool isViewStyleOutlookExpress = this.treeControl.IsViewStyleOutlookExpress;
			UltraTreeNode childNode;
            for ( int i = 0; i < childNodesCount; i++ ) 
			{
                childNode = childNodes.GetNodeWithoutVerification( i );

                // A child is listed only when it is visible and every ancestor is both visible and
                // expanded.
                if ( IsNodeViewable( childNode ) )
                {
                    int index = this.VisibleNodes.Add( childNode );

                    childNode.VisibleIndex = index;

                    if ( childNode == topNode )
                        topNodeVisibleIndex = index;
                }
                else
                {
                    // Whenever IsNodeViewable returns false, we set the visible index to -1.
                    //
                    childNode.VisibleIndex = -1;
                }

				// Recursion goes depth-first so children follow their parent directly in the list,
				// matching the flat order used by FlatList.
				if ( childNode.HasNodes )
                    ProcessDescendantNodes( childNode, topNode, ref topNodeVisibleIndex );
			}

			return;
		}

        /// <summary>
        /// Verifies the top node property to ensure that it is in view
        /// </summary>
        internal void VerifyTopNode(int oldVisibleIndex)
        {
            ArrayList visibleNodes = this.VisibleNodes;

            if (this.treeControl.AllVisibleNodesAreInView)
            {
                // When every visible node fits, the top is forced to the first row, or to none for
                // an empty list.
                oldVisibleIndex = ( visibleNodes.Count > 0 )
                    ? 0 : -1;
            }

            // Clamps an index that ran past the end after nodes were removed; an empty list gives
            // -1 and so a null top node.
            oldVisibleIndex = Math.Min(oldVisibleIndex, visibleNodes.Count - 1);

            this.treeControl.InternalTopNode = oldVisibleIndex < 0 ? null : visibleNodes[oldVisibleIndex] as UltraTreeNode;

            UltraTreeNode parent = this.treeControl.InternalTopNode;

            // If the chosen node is not visible, the nearest visible ancestor becomes the top
            // node, or null when none is visible.
            while ( parent != null )
            {
                if ( parent.VisibleResolved )
                    break;
                else
                    parent = parent.Parent;
            }

            this.treeControl.InternalTopNode = parent;

            VerifyScrollBoundsForTopNode( );
        }
        
        /// <summary>
        /// Returns a list of flatten visible nodes
        /// </summary>
        internal ArrayList VisibleNodes
        {
            get
            {
                // Capacity is the whole tree plus 500 extra slots, so expanding branches rarely
                // forces the ArrayList to grow.
                if (visibleNodes == null)
                    visibleNodes = new ArrayList(this.TotalNodeCount + 500);

                // Return the flattened list. Reinit the list if it is dirty.
                if (isDirty)
                {
                    this.isDirty = false;
                    this.Reinitialize();

                    // Raising this counter after a rebuild tells the control that vertical
                    // positions computed earlier are stale.
                    this.treeControl.VerticalPositionVersion++;
                }

                return visibleNodes;
            }
        }

        /// <summary>
        /// Returns or sets whether or not the collection of visible nodes is dirty
        /// </summary>
        internal bool IsDirty
        {
            get
            {
                return isDirty;
            }
            set
            {
                // A plain set never discards FlatList; only MarkDirty with collectionChanged does
                // that.
                this.MarkDirty( value, false );
            }
        }
        
        /// <summary>
        /// Updates the isDirty flag and clears the cached flat list if need be.
        /// </summary>
        internal void MarkDirty(bool value, bool collectionChanged)
        {
            this.isDirty = value;

            // If the node collection changed, discard the flat list so that it gets
            // re-created when it is needed.
            //
            if ( collectionChanged )
            {
                // The flat order only depends on the tree's structure, so it is kept across expand
                // and collapse and dropped only when collections change.
                this.flatList = null; 
            }
        }

        
        /// <summary>
        /// Returns or sets whether or not the scrollable size of the tree control is dirty
        /// </summary>
        internal bool IsScrollSizeDirty
        {
            get
            {
                return isScrollSizeDirty;
            }
            set
            {
                this.isScrollSizeDirty = value;
            }
        }

        /// <summary>
        /// Recalculates the scroll size for the tree control
        /// </summary>
        private void RecalulateScrollSize() {
            RecalulateScrollSize(isInReinitialize);
        }

        /// <summary>
        /// Recalculates the scroll size for the tree control
        /// </summary>
        private void RecalulateScrollSize( bool isInReinitialize )
        {
            // Catch recursive calls to prevent a stack overflow.
            //
            if ( this.isInRecalculateScrollSize )
                return;

            // During Reinitialize the scroll size is deliberately left dirty, so it is measured
            // once the list is complete.
            if ( isInReinitialize )
                return;

            if ( !this.isScrollSizeDirty )
                return;

            try
            {
                // Set the isInRecalculateScrollSize to true so we can catch recursive calls
                // to this method and return.
                //
                this.isInRecalculateScrollSize = true;                
                // Cleared before VisibleNodes is read, since a rebuild started from that read
                // calls back into this method.
                this.isScrollSizeDirty = false;
                                                                                                                                       
                ArrayList visibleNodes = this.VisibleNodes;
                this.isScrollSizeDirty = false;

                this.scrollSize = Size.Empty;
                bool isViewStyleStandard = this.treeControl.IsViewStyleStandard;
                bool isViewStyleOutlookExpress = this.treeControl.IsViewStyleOutlookExpress;

                UltraTreeNode node = null;

                int i;   
                for ( i = 0; i < visibleNodes.Count; i++ )
                {
                    node = visibleNodes[i] as UltraTreeNode;
                    
                    this.scrollSize.Height += node.ItemHeightResolvedWithSpacing;
                    
                    // Width is the widest right edge of any visible node; for example, a 120-wide
                    // node at offset 40 needs 160.
                    this.scrollSize.Width = Math.Max( this.ScrollSize.Width, node.Size.Width + node.OverallLeft );
                    
                    // Factor in the header area height.
                    // 
                    if ( !isViewStyleStandard && !isViewStyleOutlookExpress && node.DisplaysHeaderArea )
                        scrollSize.Height += node.DisplayColumnSetResolved.LayoutManager.HeaderAreaSize.Height;
                }

                // Since we have set the scroll size, we dont want to let the scrollbars re-calculate it
                Size saveSize = scrollSize;

                // Recalculating the scrollbars can read and overwrite scrollSize, so the measured
                // value is saved here and restored afterwards.
                this.treeControl.ScrollbarControl.SetHScrollbarDirty(true);
                this.treeControl.ScrollbarControl.SetVScrollbarDirty(true);
                this.treeControl.ScrollbarControl.RecalcHScroll();
                this.treeControl.ScrollbarControl.RecalcVScroll();

                scrollSize = saveSize;
            }
            finally
            {
                this.isInRecalculateScrollSize = false;
                this.isScrollSizeDirty = false;
            }

			return;
        }

        /// <summary>
        /// Returns the number of total nodes that are recursively contained by the root nodes collections and their
        /// child collections
        /// </summary>        
        internal int TotalNodeCount
        {
            get
            {
                int numberOfDescendants = 0;

                TreeNodesCollection coll = this.treeControl.Nodes;

                int c = coll.Count;
                for ( int i = 0; i < c; i++ )
				{
					numberOfDescendants += this.GetNumberOfDescendants( coll.GetNodeWithoutVerification( i ) );
				}
               
				// Adds the root count to their descendants; for example, 3 roots with 10
				// descendants in all give 13.
				return numberOfDescendants + c;
            }
        }

        /// <summary>
        /// Returns the number of the target node's descendant nodes (including indirect descendant).  Note this does
        /// not include the node param itself
        /// </summary>
		private int GetNumberOfDescendants( UltraTreeNode node )
		{
			if (!node.HasNodes)
				return 0;

			int numberOfChildren  = node.Nodes.Count;
			int numberOfDescendants = 0;
			for ( int j = 0; j < numberOfChildren; j++ )
			{
                numberOfDescendants += this.GetNumberOfDescendants( node.Nodes.GetNodeWithoutVerification( j ) );
			}

			// Children plus all deeper descendants; a node with 2 leaf children returns 2, and
			// with one grandchild under each, 4.
			return numberOfDescendants + numberOfChildren;
        }

        /// <summary>
        /// Returns a flag indicating whether or not a node is viewable based on its visibility
        /// and whether or not its parent nodes are visible and expanded
        /// </summary>
        internal bool IsNodeViewable(UltraTreeNode node)
        {
            if ( node == null || !node.VisibleResolved )
                return false;

            // A root depends only on its own visibility.
            if ( node.Parent == null ) 
                return node.VisibleResolved;
            
            UltraTreeNode parent = node.Parent;

            // Every ancestor up to the root must be expanded and visible; one collapsed ancestor
            // hides the whole branch.
            while ( parent != null ) 
            {
                if ( !(parent.Expanded && parent.VisibleResolved ) )
                    return false;

                parent = parent.Parent;
            }

            return true;
        }

        /// <summary>
        /// Returns a Size with the maximum dimensions between scrolling will be permitted by the vertical
        /// and horizontal scrollbars
        /// </summary>
        internal Size ScrollSize
        {
            get
            {
                if (this.isScrollSizeDirty)
                    this.RecalulateScrollSize();

                return scrollSize;
            }
        }

        /// <summary>
        /// Recursive method that will build a flattened list of all visible node descendants from the
        /// target node.  The list is returned via the array parameter
        /// </summary>
        /// <param name="node">
        /// The parent node from which to gather all visible descendants
        /// </param>
        /// <param name="list">
        /// The list that will be populated with the visible descendants
        /// </param>
		private void GetViewableDescendantNodes(UltraTreeNode node, ref ArrayList list)
		{
			if ( !node.HasNodes)
				return;

            // Cache off for perf.
			TreeNodesCollection childNodes = node.Nodes;
			int childNodesCount = childNodes.Count;
            UltraTreeNode childNode;
            for(int j = 0; j < childNodesCount; j++) 
            {
                childNode = childNodes.GetNodeWithoutVerification(j);

                if (this.IsNodeViewable(childNode) ) 
                {
                    list.Add( childNode );

                    // Adds each listed descendant's height and widest right edge straight into
                    // scrollSize; the caller still marks the size dirty afterwards.
                    this.scrollSize.Height += childNode.ItemHeightResolvedWithSpacing;
                    scrollSize.Width = Math.Max( scrollSize.Width, childNode.Size.Width + childNode.OverallLeft );
                }
                else
                    childNode.VisibleIndex = -1;

                if ( childNode.HasNodes )
                    this.GetViewableDescendantNodes( childNode, ref list );
            }   

		}

        /// <summary>
        /// Handles maintaining the state of the List based on a node's toggle event.  If the node is expanded the expanded 
        /// nodes are added, otherwise they are removed
        /// </summary>
		internal void ProcessExpandedStateChanged(UltraTreeNode node, bool expand)
		{
            if ( this.IsUpdating )
                return;

			// A dirty list will be rebuilt whole on the next read, so incremental changes are
			// skipped.
			if (this.IsDirty)
				return;

			// Only a node whose own row is in the list can have its descendants inserted or
			// removed.
			if (!node.Visible || this.IsHiddenByAncestor(node) || node.VisibleIndex < 0)
				return;

			this.ProcessDescendantVisibilityChange(node, expand, node.VisibleIndex);
		}

        /// <summary>
        /// Maintains the state of VisibleNodes by adding or removing the target node
        /// from the flattened list of <see cref="UltraTreeNode"/> objects 
        /// </summary>
        /// <param name="node">
        /// The node that is to be added or removed
        /// </param>
        /// <param name="visible">
        /// Flag used to determine whether to add or remove the node
        /// </param>
        internal bool ProcessVisibleStateChanged( UltraTreeNode node, bool visible )
        {
            if ( this.IsUpdating )
                return false;

            if (visible)
				return this.Add(node);

			return this.Remove( node );
        }

        internal bool Add(UltraTreeNode node)
        {
            if ( this.IsUpdating )
                return false;

            // Returning true means nothing more is required: a null node changes nothing, and a
            // dirty list picks up the node on its rebuild.
            if ( node == null || this.IsDirty )
                return true;

            // IsHiddenByAncestor checks only the direct parent; deeper ancestors are covered by
            // the parent VisibleIndex test below.
            if ( this.IsHiddenByAncestor( node ) )
                return true;

            ArrayList visibleNodes = this.VisibleNodes;

            int insertIndex = -1;

            UltraTreeNode parent = node.Parent;
            if ( parent != null && parent.VisibleIndex < 0 )
                return true;

            Dictionary<UltraTreeNode, int> flatList = this.FlatList;
            int childNodeFlatListIndex = -1;
            
            // False tells the caller the incremental update failed; a node missing from FlatList
            // means the cached tree order is out of date.
            if (flatList.TryGetValue(node, out childNodeFlatListIndex) == false)
                return false;

            int parentVisibleIndex = parent != null
                ? visibleNodes.IndexOf(parent)
                : -1;

            // Get the start index for searching for the position in the visible nodes collection where
            // we are going to insert the node.
            int startIndex = parentVisibleIndex + 1;

            int visibleIndex = -1;

            for ( int i = startIndex, count = visibleNodes.Count; i < count; i++ )
            {
                UltraTreeNode prevNode = i > 0 ? visibleNodes[i - 1] as UltraTreeNode : null;
                UltraTreeNode currNode = visibleNodes[i] as UltraTreeNode;
                int prevNodeFlatListIndex = -1;
                if ( prevNode != null )
                    flatList.TryGetValue(prevNode, out prevNodeFlatListIndex);
                int currNodeFlatListIndex = -1;
                if ( currNode != null )
                    flatList.TryGetValue(currNode, out currNodeFlatListIndex);

                // If prev node got removed from the visible nodes list bad thing happened.
                // We will need to reinitialize the visible nodes collection.
                // Same thing step if the current node from visible nodes collection is not 
                // found in the resolved flat list.
                //
                if ((prevNode != null && prevNodeFlatListIndex == -1) || currNodeFlatListIndex == -1)
                    return false;

                // The node belongs between the two visible neighbours whose flat positions bracket
                // its own; for example, flat position 7 fits between neighbours at 5 and 9.
                if ( childNodeFlatListIndex > prevNodeFlatListIndex && childNodeFlatListIndex < currNodeFlatListIndex )
                {                    
                    visibleIndex = i;
                    break;
                }
            }
            
            // No gap found, which includes a node belonging after the last row, so the caller gets
            // false and must rebuild.
            if (visibleIndex >= 0)
            {
                insertIndex = visibleIndex;
                node.VisibleIndex = insertIndex;

                visibleNodes.Insert(insertIndex, node);

                // Now all the other nodes that are after the insert node also need to
                // have their visible indexes changed.
                //
                for ( int i = insertIndex, count = visibleNodes.Count; i < count; i++ )
                {
                    UltraTreeNode currNode = visibleNodes[i] as UltraTreeNode;

                    currNode.VisibleIndex = i;
                }
            }
            else
            {
                return false;
            }

            // An expanded node brings its viewable subtree in right below it.
            if ( insertIndex > -1 
                && node.HasNodes && node.Expanded )
            {
                // recursively add them...
                this.ProcessDescendantVisibilityChange(node, true, insertIndex);
            }

            this.IsScrollSizeDirty = true;
            
            return true;
        }

        internal bool Remove(UltraTreeNode node)
        {
            if ( this.IsUpdating )
                return false;

            if ( node == null || this.IsDirty )
                return true;

            if ( this.IsHiddenByAncestor( node ) ) 
                return true;

            ArrayList visibleNodes = this.VisibleNodes;

            int removeIndex = node.VisibleIndex;
            // Checked before removal, because removing the row can leave the top node pointing at
            // a node no longer listed.
            bool isTopNode = this.treeControl.TopNode == node;

            // Make sure that the visible index is correct. This is neccessary
            // because of the determination of the visiblity of a node is being
            // deferred until Draw time. As such, the visible nodes colleciton
            // can be out of date while processing messages in the message queue.
            // For example: set the anchor node to null - this will cause the text
            // to be redrawn(to show/hide the look of selection) which ends up
            // causing Validate to be called at Draw time
            UltraTreeNode nodeByIndex = ( removeIndex >= 0 && removeIndex < visibleNodes.Count ) ? visibleNodes[removeIndex] as UltraTreeNode : null;
            // If the node's VisibleIndex does not point at itself, the list is out of step, so it
            // is marked for a full rebuild.
            if ( removeIndex == -1 || nodeByIndex != node )
            {
                // Mark the tree as dirty so the visible nodes got recalculated.
                this.IsDirty = true;

                return false;
            }
			
            // Descendants are removed first so that the node itself is still at removeIndex
            // afterwards.
            if ( removeIndex > -1 && node.HasNodes && node.Expanded )
            {                                	
                // recursively remove them...                    
                this.ProcessDescendantVisibilityChange(node, false, removeIndex);
            }

            // Make sure that the visible index is still correct after the descendants
            // have been removed.
            nodeByIndex = ( removeIndex >= 0 && removeIndex < visibleNodes.Count ) ? visibleNodes[removeIndex] as UltraTreeNode : null;
            if ( removeIndex == -1 || nodeByIndex != node )
            {
                // Mark the tree as dirty so the visible nodes got recalculated.
                this.IsDirty = true;

                return false;
            }

            visibleNodes.RemoveAt(removeIndex);

            // Now all the other nodes that are after the remove node also need to
            // have their visible indexes changed.                
            int count = visibleNodes.Count;
            // Rows after the removed one move up by one and need new indexes.
            for ( int i = removeIndex; i < count; i++ )
            {
                UltraTreeNode currNode = visibleNodes[i] as UltraTreeNode;
                    
                currNode.VisibleIndex = i;
            }                

            // Update the scroll size.
            this.IsScrollSizeDirty = true;

            // If the topnode is being removed then to a node verification
            if ( isTopNode )
                this.VerifyTopNode(removeIndex);

            return true;
        }

        private bool IsHiddenByAncestor(UltraTreeNode node)
        {
            if ( node == null )
                return true;

            // Only the immediate parent is tested: a root is never hidden, and a child is hidden
            // when its parent is collapsed or invisible.
            if ( node.Parent == null ) 
                return false;

            UltraTreeNode parent = node.Parent;

            if ( parent == null || parent.Expanded == false || parent.Visible == false )
                return true;
            else
                parent = parent.Parent;

            return false;
        }

        /// <summary>
        /// Worker method for Add/Remove - this method will process a nodes children adding or
        /// removing them as descendants of the target node
        /// </summary>
        /// <param name="parent">
        /// The parent node from which to start the adding or removing of descendants
        /// </param>
        /// <param name="visible">
        /// Boolean used as a toggle between adding or removing child nodes
        /// </param>
        /// <param name="parentVisibleIndex">
        /// The index of the target node in the visible nodes list
        /// </param>
		private void ProcessDescendantVisibilityChange(UltraTreeNode parent, bool visible, int parentVisibleIndex)
		{
            try
            {
			    // If we're dirty, return.
			    if (this.IsDirty)
				    return;                      

			    int descendantsCount = 0;
                UltraTreeNode node = null;

			    // Collapse: a parent's descendants are the run of rows after it with a deeper
			    // Level, ending at the first row at the same or a shallower level.
			    if (!visible) // collapse state                
			    {
                    // Always false, so only the rows after the parent are renumbered.
                    bool allNodesWereVisibleBeforeChange = false;

                    int startIndex = parentVisibleIndex + 1;
                    int count = this.VisibleNodes.Count;
        			
                    // Count the descendants that follow the parent in the visible nodes list
                    // and reset their visible indexes.
                    for ( int i = startIndex; i < count; i++ )
                    {
                        node = this.VisibleNodes[ i ] as UltraTreeNode;

                        if ( node.Level > parent.Level )
                        {
                            node.VisibleIndex = -1;
                            descendantsCount++;
                        }

                        
                        if (node.Level <= parent.Level) 
                            break;
                    }

                    // Removes the whole run at once; zero descendants makes this a no-op.
                    this.VisibleNodes.RemoveRange( parentVisibleIndex + 1, descendantsCount );

			        // Reset the visible indexes.
                    if ( allNodesWereVisibleBeforeChange )
                    {
                        for ( int i = 0; i < this.VisibleNodes.Count; i++ )
                        {
						    node = this.VisibleNodes[i] as UltraTreeNode;
					        node.VisibleIndex = i;
					    }
                    }
                    else
                    {
                        // The above only needs to be done for nodes after the parent being processed which will be those
                        // after the target nodes index
                        int vCount = this.VisibleNodes.Count;
                        for ( int i = parentVisibleIndex + 1; i < vCount; i++ )
                        {
						    node = this.VisibleNodes[i] as UltraTreeNode;
					        node.VisibleIndex = i;
					    }
                    }

				    this.DirtyScrollbars();
			    }
                else // expand state
                {
                    // Calculating the total number of descendant nodes in the target tree node
                    // (excluding the target node)
                    descendantsCount += this.GetNumberOfDescendants( parent );                      

			        // This will hold our nodes that we need to insert into the list - size it to it's
			        // eventual size to help performance
			        ArrayList viewableDescendants = new ArrayList(descendantsCount);

			        // Now recursively pull in the viewable descendants
			        this.GetViewableDescendantNodes(parent, ref viewableDescendants);

			        // Calculate how many nodes have to be removed before inserting the new nodes. Since nodes may already
			        // be in the list, their existing entries need to be removed first
			        int p = this.GetDescendantCount(parentVisibleIndex);

			        // Remove the existing descendants
			        if (p >= 0)
                        this.VisibleNodes.RemoveRange(parentVisibleIndex + 1, p);

			        // Now insert all our flattened list at once
			        this.VisibleNodes.InsertRange(parentVisibleIndex + 1, viewableDescendants);

			        // Reset the visible indexes
			        int vCount = this.VisibleNodes.Count;
			        // Only rows after the parent moved, so renumbering starts there.
			        for (int i = parentVisibleIndex + 1; i < vCount; i++ )
			        {
				        node = this.VisibleNodes[i] as UltraTreeNode;
				        node.VisibleIndex = i;
			        }

			        this.DirtyScrollbars();     
                }
            }
            finally
            {
			    // Runs even on an early return while dirty, so the scroll size and highest top
			    // index are always recomputed on next use.
			    this.isScrollSizeDirty = true;
                this.DirtyMaxTopNodeVisibleIndex( );

                // When collpasing a node check to make sure that the top node is still in view.
                // This will take care of a case where a node was collapsed in a way where after
                // the node is collapsed the the top node is not in view.
                // 
                if ( !visible )
                    this.VerifyScrollBoundsForTopNode( );
            }
		}
        
        /// <summary>
        /// Return a count of the total number of visible descendants for a given parent node
        /// </summary>
        /// <param name="parentVisibleIndex">
        /// The index of the parent node
        /// </param>
        private int GetDescendantCount(int parentVisibleIndex)
        {
			ArrayList visibleNodes = this.VisibleNodes;

            // Uses Level like the collapse path: counting stops at the first row not deeper than
            // the parent.
            UltraTreeNode parent = visibleNodes[parentVisibleIndex] as UltraTreeNode;

			int start = parentVisibleIndex + 1;
			int end = visibleNodes.Count;

			for(int i = start; i < end; i++)
			{
				UltraTreeNode node = visibleNodes[i] as UltraTreeNode;

				if (node.Level <= parent.Level)				
                    return i - start;				
			}

            // Every row to the end of the list belongs to the parent; for example, a parent at 3
            // in a 10-row list gives 6.
            return end - start;
        }

        /// <summary>
        /// Force an update of the scrollbars and their values
        /// </summary>
        private void DirtyScrollbars()
        {
            // Scrollbar ranges depend on the highest top index, so its cache is cleared before
            // they are recalculated.
            maxTopNodeVisibleIndex = -1;

            // The recalc below will recalc them...                
			this.treeControl.ScrollbarControl.SetHScrollbarDirty(true);
			this.treeControl.ScrollbarControl.SetVScrollbarDirty(true);
			this.treeControl.ScrollbarControl.RecalcHScroll();
			this.treeControl.ScrollbarControl.RecalcVScroll();
        }

        /// <summary>
        /// Returns the max possible <see cref="UltraTree.TopNode"/> visible index when the <see cref="UltraTree.ScrollBounds"/> are set to <see cref="ScrollBounds.ScrollToFill"/>
        /// </summary>
        internal int MaxTopNodeVisibleIndex
        {
            get
            {
                if ( this.VisibleNodes.Count == 0 )
                    return 0;

                // When scrolling may reach the last item, that item is itself the highest allowed
                // top row.
                if ( this.treeControl.ScrollBoundsResolved == ScrollBounds.ScrollToLastItem )
                    return this.VisibleNodes.Count - 1;

                if ( maxTopNodeVisibleIndex == -1 )
                    maxTopNodeVisibleIndex = CalculateMaxTopNodeVisibleIndex( );

                return maxTopNodeVisibleIndex;				
            }
        }

        /// <summary>
        /// Calculates max possible top node visible index when scrollbounds are set to fill
        /// </summary>
        private int CalculateMaxTopNodeVisibleIndex( )
        {
            ArrayList visibleNodes = this.VisibleNodes;
            int count = visibleNodes.Count;
            int viewableHeight = this.treeControl.ViewableArea.Height;
            int visibleIndex = 0;
            int maxTopNodeVisibleIndex = count - 1;

            int j = count;

            // find the visible index of the node that will be partially displayed
            // at the bottom of the tree
            for( int i = count - 1; i >= 0; i-- )
			{
				UltraTreeNode node = (UltraTreeNode)visibleNodes[i];
				int itemHeight = node.ItemHeightResolvedWithSpacing;

				visibleIndex += itemHeight;

				// For example, with rows 20 high, a 70-high area and 10 rows, three rows fit, so j
				// becomes 7.
				if (visibleIndex <= viewableHeight)
					j--;
                else if (visibleIndex > viewableHeight)
                    break;
			}

			j = Math.Min(j, count - 1);
            j = Math.Max(j, 0);

            ViewStyle viewStyle = this.treeControl.ViewStyleResolved;
            // Only grid and free-form styles add header heights, so every other style takes the
            // simple result.
            if ( viewStyle != ViewStyle.Grid && viewStyle != ViewStyle.FreeForm )
            {
                maxTopNodeVisibleIndex = j;

                return maxTopNodeVisibleIndex;
            }
 
            // go forward from that item, keeping track of the item and header heights,
            // until the remaining items fit in the viewable area
            while (j < count)
            {
                visibleIndex = 0;

                for (int k = j; k < count; k++)
                {
                    UltraTreeNode node = visibleNodes[k] as UltraTreeNode;

                    int itemHeight = node.ItemHeightResolvedWithSpacing;
                    // Whether a header is drawn depends on the candidate top row j, since the top
                    // row of a block can show its own header.
                    int headerHeight = node.DisplaysHeaderAreaHelper( j )
                        ? node.DisplayColumnSetResolved.LayoutManager.HeaderAreaSize.Height 
                        : 0;

                    visibleIndex += itemHeight + headerHeight;

                    if (visibleIndex > viewableHeight)
                        break;
                }

                if (visibleIndex <= viewableHeight)
                    break;
                else
                    j++;
            }

            // Clamped into [0, count-1] so the result always indexes a row.
            maxTopNodeVisibleIndex = Math.Min(j, count - 1);
            maxTopNodeVisibleIndex = Math.Max(maxTopNodeVisibleIndex, 0);
 
            return maxTopNodeVisibleIndex;
        }

        /// <summary>
        /// Dirties the max <see cref="UltraTree.TopNode"/> visible index.
        /// </summary>
        internal void DirtyMaxTopNodeVisibleIndex( )
        {
            this.maxTopNodeVisibleIndex = -1;
        }

        /// <summary>
        /// Verifies the scroll bounds for the <see cref="UltraTree.TopNode"/>
        /// </summary>
        internal void VerifyScrollBoundsForTopNode( )
        {
            this.VerifyScrollBoundsForTopNode( this.treeControl.ScrollBoundsResolved );
        }

        /// <summary>
        /// Verifies the scroll bounds for the <see cref="UltraTree.TopNode"/> using the specified
        /// scroll bounds.
        /// </summary>
        internal void VerifyScrollBoundsForTopNode( ScrollBounds scrollBounds )
        {
            if ( this.VisibleNodes.Count == 0 )
                return;

            switch ( scrollBounds )
            {
                case ScrollBounds.ScrollToFill:
                {
                    // Only the top being too far down is corrected; a top above the limit is left
                    // alone.
                    int maxTopNodeVisibleIndex = this.MaxTopNodeVisibleIndex;

                    int topNodeVisibleIndex = null != this.treeControl.TopNode
                        ? this.treeControl.TopNode.VisibleIndex : -1;

                    if ( topNodeVisibleIndex > maxTopNodeVisibleIndex )
                        this.treeControl.TopNode = this.VisibleNodes[maxTopNodeVisibleIndex] as UltraTreeNode;

                    break;
                }
                case ScrollBounds.ScrollToLastItem:
                {
                    UltraTreeNode topNode = this.treeControl.TopNode;
                    // With no top node, the position starts at the first row.
                    int visibleIndex = null != topNode ? topNode.VisibleIndex : 0;

                    Size clientArea = this.treeControl.ViewableArea.Size;
                    Size visibleNodesSize = this.ScrollSize;

                    // Reset the position to be zero, if all nodes fit in the visible area
                    if ( visibleNodesSize.Height <= clientArea.Height )
                        visibleIndex = 0;

                    // Force the scrollbars to update                                               
					this.treeControl.ScrollbarControl.VScrollPosition = visibleIndex;

                    break;
                }
            }
        }

        /// <summary>
        /// Returns true while the <see cref="VisibleNodesManager"/> is in the cache of 
        /// initializing itself.
        /// </summary>
        internal bool IsInitializing
        {
            get { return this.isInReinitialize; }
        }

        private bool IsUpdating { get { return this.treeControl.IsUpdating; } }

        /// <summary>
        /// Returns a dictionary of all the nodes in the tree mapped to their position in the
        /// flattened node hierarchy. The dictionary is created when it is first needed.
        /// </summary>
        private Dictionary<UltraTreeNode, int> FlatList
        {
            get
            {
                if ( null == this.flatList )
                {
                    // Capacity starts from the visible count; the map holds every node in the
                    // tree, so it may grow past that.
                    int capacity = null != this.visibleNodes ? this.visibleNodes.Count : 0;
                    this.flatList = new Dictionary<UltraTreeNode, int>( capacity );
                    PopulateFlatList( this.treeControl.Nodes, ref this.flatList );
                }

                return this.flatList;
            }
        }

        /// <summary>
        /// Recursively adds the nodes of the collection and their descendants to the list
        /// in hierarchical order.
        /// </summary>
        private static void PopulateFlatList( TreeNodesCollection nodesCollection, ref Dictionary<UltraTreeNode, int> list )
        {
            int count = null != nodesCollection ? nodesCollection.Count : 0;

            for ( int i = 0; i < count; i++ )
            {
                UltraTreeNode node = nodesCollection[i];

                // The value is the count before adding, so positions run 0, 1, 2 in depth-first
                // order; a node already present would throw.
                list.Add( node, list.Count );

                if ( node.HasNodes )
                    PopulateFlatList( node.Nodes, ref list );
            }
        }
    }
}
