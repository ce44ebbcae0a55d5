using System;
using System.Collections;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
	public partial class UltraTreeNode : KeyedSubObjectBase, ISerializable, ICloneable, IComparable, ISelectableItem, IDeserializationCallback
	{
		#region BringIntoView

		/// <summary>
		/// Scrolls this node into view. When includeChildNodes is set, it also tries to fit its
		/// visible descendants. The request is cached and replayed later while the tree is updating
		/// or has not painted yet.
		/// </summary>
		internal void BringIntoViewHelper( bool includeChildNodes,
			bool includeHorizontal, bool includeVertical, bool leftOnly )
		{
            // A node that is detached or not resolved visible has nothing to scroll to. This check
            // runs before caching, so a pending request is never recorded for such a node.
            if (null == this.owningControl || !this.VisibleResolved)
                return;

            // If the tree hasn't painted yet then we can't call BringIntoView. If the tree isn't 
            // updating then simply cache the information and return. Otherwise next time the screen 
            // flags a repaint we will perform the BringIntoView.
            // 
            if ( this.owningControl.IsUpdating || ! this.owningControl.HasPainted )
            {
                // The bounds and element rects are not reliable until the tree has painted. The
                // arguments are stored so that the same call can be repeated on the next repaint.
                this.owningControl.SetPendingBringIntoViewInfo( this, includeChildNodes,
                    includeHorizontal, includeVertical, leftOnly );
                return;
            }

            // Both scroll branches below index from the top node, so with no top node nothing can
            // be positioned.
            if ( null == this.owningControl.TopNode )
                return;

            // For a vertical-only request, no scrolling is done when the node element already lies
            // wholly inside the client area. The top edge is inclusive and the bottom edge
            // exclusive.
            if ( !includeHorizontal )
            {
                UIElement nodeUIElem = this.UIElement;
				// We should check for null.
				//
                if ( null != nodeUIElem )
                {
                    NodeClientAreaUIElement clientElem =
						nodeUIElem.GetAncestor( typeof( NodeClientAreaUIElement ) ) as NodeClientAreaUIElement;
                    if ( null != clientElem )
                    {
                        Rectangle clientElemRect = clientElem.Rect;
                        Rectangle nodeElemRect = nodeUIElem.Rect;

                        // Example: with a client area of Y=0 and Bottom=200, a node at Y=180 with
                        // Bottom=199 passes. A node with Bottom=200 fails and gets scrolled.
                        if ( nodeElemRect.Y >= clientElemRect.Y && 
                            nodeElemRect.Bottom < clientElemRect.Bottom )
                            return;
                    }
                }
            }

			// If any parent nodes are not visible then we can't do expansion.
			// Instead of just checking if our parent is expanded, we should
			// check all parents for visible by calling the VisibleResolved as
			// that will take that into account as well as the expanded flags.
			//
            for ( UltraTreeNode parentNode = this.parent; null != parentNode; parentNode = parentNode.Parent )
            {
                // An ancestor that is hidden, as opposed to merely collapsed, cannot be exposed by
                // expanding, so the method gives up before changing any expansion state.
                if ( ! parentNode.VisibleResolved )
                    return;

                // Ancestors are expanded one by one from the nearest parent upward. An ancestor
                // that is not visible stops the walk, and any ancestors already expanded stay
                // expanded.
                parentNode.Expanded = true;
            }

            if ( includeChildNodes )
                this.Expanded = true;

            ViewStyle viewStyleResolved = this.owningControl.ViewStyleResolved;
            
            Rectangle viewableArea = this.owningControl.ViewableArea;

            if ( ViewStyle.Standard == viewStyleResolved )
            {
				// Verify the child elements rather than forcing the whole element tree
				// to be synchronized.
				// 
				this.owningControl.UIElement.VerifyChildElements( true );

                // Calculate the height of all the descendant children as well as this item.
                // 
                UltraTreeNode tnodeLastVisibleDescendant = null;
                // The last visible descendant only serves as a flag here. When it exists, the
                // height of the whole expanded subtree is added to this node's own height.
                if ( includeChildNodes && this.HasNodes )
                    tnodeLastVisibleDescendant = this.nodes.LastVisibleNode;

                int extent = this.ItemHeightResolvedWithSpacing;
                
                int rightExtent = 0;
                // The recursive call also fills in rightExtent, which the horizontal calculation
                // uses below. When it is skipped, rightExtent stays 0.
                extent += null != tnodeLastVisibleDescendant ? this.CalcAllDescendantsHeight( ref rightExtent ) : 0;

                UltraTreeNode tnodeForVerticalScroll = null;
                
                Rectangle targetBounds = 
                    this.Bounds;

                // Keep the node's own bounds, because targetBounds is overwritten inside the scan
                // loop and the horizontal step needs the original value.
                Rectangle targetBoundsOriginal = targetBounds;

                #region Vertical

                if ( includeVertical )
                {
                    // First check to see if scrolling is needed. If the tree could fit all the
                    // visible nodes into the space then we need to scroll to the beginning.
                    // 
                    VisibleNodesManager visibleNodesManager = this.owningControl.VisibleNodesManager;
					// SSP 12/18/02
					// We need to use the comptued preferred size instead of the control's client
					// rect when determining if the tree needs to be scrolled at all.
					//
					Size scrollSize = visibleNodesManager.ScrollSize;

                    // Current nodes height
                    //
					int currentHeight = scrollSize.Height;

                    // When all visible nodes fit in the viewable height, no scrolling is needed,
                    // so the view is reset to the first visible node.
                    if ( currentHeight <= viewableArea.Height )
                    {
                        UltraTreeNode tnode = visibleNodesManager.VisibleNodes.Count == 0 ? 
                            null : visibleNodesManager.VisibleNodes[0] as UltraTreeNode;
                        
                        tnodeForVerticalScroll = tnode;
                    }
                    else
                    {
                        // If the node height is greater than the tree's height, 
                        // just position the node at the top.
                        // 
                        if ( extent >= viewableArea.Height )
                            tnodeForVerticalScroll = this;
                        else
                        {
                            // A value of 0 means no downward scroll. It becomes positive only when
                            // the node plus its subtree runs past the bottom. Example: Top=150,
                            // extent=80, Bottom=200 gives 30.
                            int desiredOffset = 0;

                            // This node and all its descendants don't fit into the tree's
                            // rect so we need to scroll it into view.
                            // 
                            if ( targetBounds.Top + extent > viewableArea.Bottom )
                            {
                                // That means this node doesn't fit into the space so its needs
                                // to be scrolled. We need to position the node at the top which
                                // means we need to scroll the nodes above it just enough so that
                                // it occupies the top of the tree.
                                //
                                desiredOffset = ( targetBounds.Top + extent ) - viewableArea.Bottom;
                            }
                            else if ( targetBounds.Top < viewableArea.Top )
                            {
                                // This node is above the tree's rect and is above top node so 
                                // we set it as the top node.
                                // 
                                tnodeForVerticalScroll = this;
                            }

                            // For the bit above (if first case), we need to position the node
                            // at the top, so we calculate the needed offset. Here we will go
                            // thru the visible nodes and look for the first node whose bottom 
                            // is equal to or greates than the desiredOffset and set that one 
                            // as the top.
                            //
                            if ( desiredOffset > 0 )
                            {
                                // Starting from the current top node, this looks for the first
                                // node whose top lies at least desiredOffset below the viewable
                                // top. Making that node the top scrolls the content up by about
                                // that amount.
                                for ( int i = this.owningControl.TopNode.VisibleIndex; 
									  i < this.owningControl.VisibleNodesArray.Count; i++ )
                                {
                                    UltraTreeNode node = this.owningControl.VisibleNodesArray[i] as UltraTreeNode;
                                    
                                    targetBounds = node.Bounds;
                                    // NodeSpacingBeforeResolved is added so that a node's leading
                                    // spacing counts toward the offset. Without it, the target
                                    // could stop one node short.
                                    if ( ( targetBounds.Top + node.NodeSpacingBeforeResolved ) - viewableArea.Top >= desiredOffset )
                                    {
                                        tnodeForVerticalScroll = node;
                                        break;
                                    }

                                    // The scan stops at this node or at the first node that
                                    // reaches past the viewable bottom. Going further would scroll
                                    // this node itself out of view at the top.
                                    if ( node == this || targetBounds.Bottom > viewableArea.Bottom )
                                        break;
                                }

                                // If no intermediate node gave enough offset, this node becomes
                                // the top, which guarantees it at least shows at the top.
                                if ( null == tnodeForVerticalScroll )
                                    tnodeForVerticalScroll = this;
                            }
                        }
                    }

					if ( null != tnodeForVerticalScroll )
						this.owningControl.TopNode = tnodeForVerticalScroll;
                }

                #endregion // Vertical

                #region Horizontal

				// SSP 12/18/02
				// Added AutoScrollHorizontal property that can be used to make the tree horizontally
				// scroll like it does for vertical scrolling.
				//
                if ( includeHorizontal )
                {
                    // Both ref arguments may be adjusted by the callee. targetBoundsOriginal is
                    // the bounds captured before the vertical scan changed targetBounds.
                    int desiredScrollPos = this.CalcTargetHorizontalScrollPosition( leftOnly, 
						ref viewableArea, tnodeLastVisibleDescendant, rightExtent, ref targetBoundsOriginal );

					// If we are animating scrolling then start the animation, otherwise
					// assign the calculated value to the scroll position right away.
					//
					if ( this.Control.AutoScrollHorizontalResolved )
						this.Control.StartHorizontalScrollAnimationTimer( desiredScrollPos );
					else
						// Assign it to the scrollbar (all tree's hScroll and hScrollbar are synchronized)
						this.owningControl.ScrollbarControl.HScrollPosition = desiredScrollPos;
                }

                #endregion // Horizontal
            }
            else
            {
				#region Top Node Scrolling

                // If the node's visible index is less than that of the tree's top node, then set
                // it as the top node.
                // 
				int thisNodeIndex = this.VisibleIndex;
				// In the other view styles, scrolling works on visible indices and per-node
				// heights, including header areas, not on pixel bounds.
				UltraTreeNode topNode = this.owningControl.TopNode;
				// This is indexed by VisibleIndex, so visibleNodes[i] is the node at visible position i.
				ArrayList visibleNodes = this.owningControl.VisibleNodesArray;

				// The node is above the top node so we set it as the top node.
				//
				if ( thisNodeIndex < topNode.VisibleIndex )
				{
					this.owningControl.TopNode = this;
				}
				else if ( thisNodeIndex > topNode.VisibleIndex )
				{
					// Calculate the requiredy vertical room from the topnode to the 
					// this node.
					// 
					int totalVertSpace = 0;
					
					// There is one slot per node from the top node through this node inclusive.
					// Example: top index 3 and this index 7 give 5 slots.
					int[] nodeHeights = new int[ thisNodeIndex - topNode.VisibleIndex + 1 ];

					for ( int i = topNode.VisibleIndex; i <= thisNodeIndex; i++ )
					{
						UltraTreeNode tempNode = visibleNodes[ i ] as UltraTreeNode;

						// A node whose header area shows at this top position also needs the
						// header height. Leaving it out would put this node under the bottom edge.
						int itemHeight = tempNode.ItemHeightResolvedWithSpacing;

						// Get the room required to display the headers
						// 
						int labelAreaSize = tempNode.DisplaysHeaderAreaHelper( topNode.VisibleIndex ) ? 
							tempNode.DisplayColumnSetResolved.LayoutManager.HeaderAreaSize.Height : 0;

						nodeHeights[ i - topNode.VisibleIndex ] = itemHeight + labelAreaSize;

						totalVertSpace += itemHeight + labelAreaSize;
					}

					// If the total room required exceeds the client room then we need to
					// scroll.
					// 
					if ( totalVertSpace > viewableArea.Height )
					{
						// Nodes are dropped from the top one at a time until the remaining span
						// fits. The node reached becomes the new top, so this node ends up as
						// close to the bottom as possible.
						for ( int i = topNode.VisibleIndex + 1; i <= thisNodeIndex; i++ )
						{
							totalVertSpace -= nodeHeights[ i - topNode.VisibleIndex ];

							if ( totalVertSpace <= viewableArea.Height )
							{
								this.owningControl.TopNode = visibleNodes[ i ] as UltraTreeNode;
								break;
							}
						}
					}
				}

				#endregion // Top Node Scrolling
            }
            
            // The whole child element tree is dirtied, then verified, because the scroll changed
            // the top node and positions. Later Bounds reads need fresh rects.
            this.owningControl.UIElement.DirtyChildElements( true );

            // If there is an element tree, then synchronize it. It needs to be synchronized
            // so the nodes' bounds are correct.
            // 
            if ( null != this.owningControl.UIElement )
                this.owningControl.UIElement.VerifyChildElements( );
        }

        // SSP 5/15/03
		// Took over the code from the TreePane.applyChanges method.
		//
        private int CalcAllDescendantsHeight( ref int rightExtent )
        {
            // Sums the heights, with spacing, of all visible descendants under expanded nodes.
            // rightExtent ends up as the Bounds.Right of the last leaf or collapsed node visited,
            // not the maximum.
            int toReturn = 0;
            if ( this.HasNodes )
            {
                foreach ( UltraTreeNode node in this.nodes )
                {
                    if ( node.VisibleResolved )
                    {
                        toReturn += node.ItemHeightResolvedWithSpacing;
						// If a node is collapsed, then don't recurse into its children.
						// Use the Expanded flag instead of ExpandedResolved.
						//
                        if ( node.expanded )
                        {
                            toReturn += node.CalcAllDescendantsHeight( ref rightExtent );
                        }
						// If a node is collapsed, then don't recurse into its children. Instead
						// get the right extent for that node and return.
						// 
						else
						{
							rightExtent = node.Bounds.Right;
						}
                    }
                }
            }
            else
            {
                // A leaf reports its own right edge, so the caller always gets the right edge of
                // the last visible row in the subtree.
                rightExtent = this.Bounds.Right;
            }

            return toReturn;
        }

		#endregion // BringIntoView

		#region RefreshMetrics

		/// <summary>
		/// Refreshes the metrics for this node and all its sub elements.
		/// </summary>
		/// <remarks>
  		/// <p class="body">Use this method when you want to ensure that the layout for the node is refreshed. For example, if you change some appearnace properties of the node which would affect its layout (such as font) then the metrics may become dirty. Some action, such as horizontal scroll and <see cref="UltraTree.Focus"/>, will cause the cached metrics to be refreshed or call this method.</p>
		/// <p class="note"><b>Note:</b> This method does not require the tree the <see cref="UltraTreeNode"/> is associated with to refresh all metrics. Only the element for the <see cref="UltraTreeNode"/> and all its sub elements will be refreshed. If you want to refresh the entire tree then use <see cref="UltraTree.DirtyMetrics()"/> method.</p>
		/// <p class="body">The Metrics for the entire tree may become dirty in which case the layout elements are created and operations which require layout information (such as scrolling) can be performed . In such cases the metrics should be automatically refreshed and simply refreshing the metrics for a node may not be enough since the reason for the metrics to get dirty is outside the node.</p>
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public void RefreshMetrics( )
		{
			// Setting the version to 0 forces this node's cached metrics to be recalculated on the
			// next layout pass.
			this.metricsVersion = 0;
			if ( null != this.owningControl && null != this.owningControl.UIElement )
				this.owningControl.UIElement.DirtyChildElements( true );	
		}
		
		#endregion // RefreshMetrics

		// SSP 5/11/05 - NAS 5.2 Column Chooser
		// Added ResetControl method.
		//
		internal void ResetControl( )
		{
			// SSP 6/21/05
			// Check for the property not being null instead of calling Count on it.
			// Calling the Count property will cause the NodesCollection to be
			// created, however this method is called when the node collection
			// is being diposed of in which case we dont' want to create it.
			//
			if ( this.HasNodesWithoutVerification )
			{
				// Children are reached without verification so that resetting, which happens
				// during disposal, does not trigger lazy work on the collection.
				for ( int i = 0; i < this.nodes.ListCount; i++ )
				{
					UltraTreeNode node = this.nodes.GetNodeWithoutVerification( i );
					node.ResetControl( );
				}
			}
			else if ( this.HasNodesCollectionBeenCreated )
				this.nodes.ResetControl( );

			if ( null != this.Control )
			{
				// The tree must not keep references to a node that is being detached, so its pivot
				// and hover fields are cleared first.
				if ( this.Control.pivotItem == this )
					this.Control.pivotItem = null;
				if ( this.Control.lastHoverNode == this )
					this.Control.lastHoverNode = null;
			}

			// This runs after the children and control fields are handled, because those steps
			// still read this.Control.
			this.owningControl = null;
		}

		internal void ResetParent( )
		{
			this.SetParent( null );
		}
		
		#region Adding It Back For Backward Compat (Not In v 6.2
		
		// SSP 11/10/05 - NAS 6.1 Accessibility
		// Added AccessibilityObject. We are going to need it for the client accessibility.
		//
		#region AccessibilityObject

		/// <summary>
		/// Returns the <see cref="System.Windows.Forms.AccessibleObject"/> assigned to the node.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public System.Windows.Forms.AccessibleObject AccessibilityObject
		{
			get
			{
				if ( this.accessibilityObject == null )
				{
					// The accessible object is created lazily and only when the node belongs to a
					// tree. Until then the property returns null and creation is tried again on
					// the next read.
					UltraTree tree = this.Control;

					if ( tree != null )
						this.accessibilityObject = tree.CreateNodeAccessibilityInstance( this );
				}

				return this.accessibilityObject;
			}
		}

		#endregion // AccessibilityObject

		// SSP 11/10/05 - NAS 6.1 Accessibility
		// Added EditorAccessibilityObject. We are going to need it for the client accessibility.
		//
		#region EditorAccessibilityObject

		internal System.Windows.Forms.AccessibleObject EditorAccessibilityObject
		{
			get
			{
				// The editor's accessible object is built only once, and only when an editor is in
				// use. Its parent is this node's AccessibilityObject.
				if ( this.UseEditorResolved && null != this.EditorResolved &&
					null == this.editorAccessibilityObject )
				{
					this.editorAccessibilityObject = this.EditorResolved.CreateAccessibilityInstance(
						this.AccessibilityObject,
						(EmbeddableEditorOwnerBase)this.Control.EditorOwner,
						this );
				}

				return this.editorAccessibilityObject;
			}
		}

		#endregion // EditorAccessibilityObject

		#endregion // Adding It Back For Backward Compat (Not In v 6.2

		#region DataColumns
		
		internal TreeColumnsCollection DataColumns
		{
			get
			{
				// SSP 11/25/05
				// If there are no data columns set through the override, use one from the 
				// collections and if none is found in the collections then use the one off the
				// control.
				// 
				UltraTreeColumnSet cset = this.DataColumnSetResolved;
				// Returns null when no data column set resolves. Callers such as CommitCellValues
				// check for that, but several other paths in this file dereference the result
				// directly.
				if ( null == cset )
				{
					System.Diagnostics.Debug.Assert( false );
					return null;
				}

				return cset.Columns;
			}
		}

		#endregion // DataColumns

		#region GetColumnSet

		/// <summary>
		/// Resolves the display or data column set for this node and caches it. The cache is valid
		/// only while the control's ColumnSetVersion is unchanged.
		/// </summary>
		private UltraTreeColumnSet GetColumnSet( NodeColumnRelationship relationship )
		{
            // SSP 9/23/02 OutlookExpress
			// Added the Override.Visible property, so users can set the columns they want displayed
			// per node.
            //
			UltraTree tree = this.Control;

            UltraTreeColumnSet toReturn = null;

			// A detached node uses version 0, so a cached value saved while detached is reused
			// only while still detached, or if the control's version also reads 0.
			int tvers = null != this.owningControl ? this.owningControl.ColumnSetVersion : 0;

			// Check the cache first.
			// 
			switch ( relationship )
			{
				case NodeColumnRelationship.Display:
					if ( null != this.cachedDisplayColumnSet && this.displayColumnSetVersion == tvers )
						return this.cachedDisplayColumnSet;
					break;
				
				case NodeColumnRelationship.Data:
					if ( null != this.cachedDataColumnSet && this.dataColumnSetVersion == tvers )
						return this.cachedDataColumnSet;
					break;
			}

			switch ( relationship )
			{
				case NodeColumnRelationship.Display:

					// SSP 11/25/05
					// Simplified the logic making it similar to the display columns where if 
					// there are no data columns set through the override, use one from the 
					// collections and if none is found in the collections then use the one off the
					// control. We no longer need to check for the overridden column set not having
					// any columns using the HasColumns check which we had to do for data columns in
					// older versions (prior to VS2005 BR nn345) because that will not happen as we 
					// are going to walk the chain of collections until we find a column set with 
					// columns in it.
					// 
					if ( null != tree && tree.IsViewStyleOutlookExpress )
						toReturn = tree.ColumnSettings.OutlookExpressDisplayColumnSet;
					else
					{
						// The relationship is always Display inside this case, so the node
						// override applies here only in FreeForm view style. This line also
						// dereferences tree, which is checked for null only in the Outlook Express
						// test above.
						bool applyOverride = this.HasOverride && (relationship == NodeColumnRelationship.Data || tree.ViewStyle == ViewStyle.FreeForm);
						Override ovrd = applyOverride ? this.Override : null;

						// SSP 11/25/05
						// Use the selector property for optimization.
						// We no longer need to check for the overridden column set not having
						// any columns using the HasColumns check which we had to do for data columns in
						// older versions (prior to VS2005 BR nn345) because that will not happen as we 
						// are going to walk the chain of collections until we find a column set with 
						// columns in it.
						// 
						if ( null != ovrd && ovrd.HasColumnSet && ovrd.ColumnSet.HasColumns && 
							ovrd.ColumnSet.Columns.Count > 0 )
							toReturn = ovrd.ColumnSet;
						else
						{
							// SSP 11/25/05
							// Simplified the logic making it similar to the display columns where if 
							// there are no data columns set through the override, use one from the 
							// collections and if none is found in the collections then use the one off the
							// control. We no longer need to check for the overridden column set not having
							// any columns using the HasColumns check which we had to do for data columns in
							// older versions (prior to VS2005 BR nn345) because that will not happen as we 
							// are going to walk the chain of collections until we find a column set with 
							// columns in it.
							// 
							if ( null != this.ParentNodesCollection )
								toReturn = this.ParentNodesCollection.ColumnSetResolved;
						}
					}

					// The result is cached even when it is null. A null cache entry fails the
					// non-null test above, so it is computed again on the next call.
					this.cachedDisplayColumnSet = toReturn;
					this.displayColumnSetVersion = tvers;

					break;

				case NodeColumnRelationship.Data:
				{
					
					// SSP 11/25/05
					// Simplified the logic making it similar to the display columns where if 
					// there are no data columns set through the override, use one from the 
					// collections and if none is found in the collections then use the one off the
					// control. We no longer need to check for the overridden column set not having
					// any columns using the HasColumns check which we had to do for data columns in
					// older versions (prior to VS2005 BR nn345) because that will not happen as we 
					// are going to walk the chain of collections until we find a column set with 
					// columns in it.
					// 
					Override ovrd = this.HasOverride ? this.Override : null;

					// SSP 11/25/05
					// Use the selector property for optimization.
					// We no longer need to check for the overridden column set not having
					// any columns using the HasColumns check which we had to do for data columns in
					// older versions (prior to VS2005 BR nn345) because that will not happen as we 
					// are going to walk the chain of collections until we find a column set with 
					// columns in it.
					// 
					if ( null != ovrd && ovrd.HasColumnSet && ovrd.ColumnSet.HasColumns && 
						ovrd.ColumnSet.Columns.Count > 0 )
						toReturn = ovrd.ColumnSet;
					else
					{
						// SSP 11/25/05
						// Simplified the logic making it similar to the display columns where if 
						// there are no data columns set through the override, use one from the 
						// collections and if none is found in the collections then use the one off the
						// control. We no longer need to check for the overridden column set not having
						// any columns using the HasColumns check which we had to do for data columns in
						// older versions (prior to VS2005 BR nn345) because that will not happen as we 
						// are going to walk the chain of collections until we find a column set with 
						// columns in it.
						// 
						if ( null != this.ParentNodesCollection )
							toReturn = this.ParentNodesCollection.ColumnSetResolved;
					}

					this.cachedDataColumnSet = toReturn;
					this.dataColumnSetVersion = tvers;
					
				}
					break;
			}

			return toReturn;
		}
		
		#endregion // GetColumnSet

        // SSP 5/15/03
		/// <summary>
		/// Returns true if this node and the specified island must show headers.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        public bool ShowColumnsResolved
        {
            get
            {
                // A node that is not in a collection shows no headers. Standard view shows none,
                // and Outlook Express always shows them.
                if ( null == this.ParentNodesCollection )
                    return false;
                
                UltraTree tree = this.Control;
				if ( null == tree || tree.IsViewStyleStandard )
					return false;

                if ( tree.IsViewStyleOutlookExpress )
                    return true;

                DefaultableBoolean showHeaders = DefaultableBoolean.Default;

                Override o1 = this.HasOverride ? this.Override : null;
                Override o2 = this.HasNodes && this.Nodes.HasOverride ? this.Nodes.Override : null;

                int level = this.Level;
                Override o3 = null != tree && tree.HasNodeLevelOverride( level ) ? tree.NodeLevelOverrides[ level ] : null;
                Override o4 = null != tree && tree.HasOverride ? tree.Override : null;

                // The first override that is not Default wins, in this order: the node, its child
                // nodes collection, its level, then the tree.
                if ( null != o1 && DefaultableBoolean.Default != o1.ShowColumns )
                    showHeaders = o1.ShowColumns;
                else if ( null != o2 && DefaultableBoolean.Default != o2.ShowColumns )
                    showHeaders = o2.ShowColumns;
                else if ( null != o3 && DefaultableBoolean.Default != o3.ShowColumns )
                    showHeaders = o3.ShowColumns;
                else if ( null != o4 && DefaultableBoolean.Default != o4.ShowColumns )
					showHeaders = o4.ShowColumns;

                if ( DefaultableBoolean.False == showHeaders )
                    return false;

                // Even when headers are allowed, nothing is shown if there are no data columns.
                // DataColumns can be null here.
                return this.DataColumns.Count > 0;
            }
        }

		/// <summary>
		/// Returns true if this node and the specified island must show headers.
		/// </summary>
		internal bool DisplaysHeaderArea
		{
			get
			{
                // There isn't a save way of synchronous way of getting the topnode from the tree
                // so we will simply return 0 meaning that the top node is the first node. At this
                // point this means that the tree never synchronously forced a resolution of a node
                // or nodes collection hence it doesn't have a top index. Thus if this is the case
                // the top node is the 0th index node meaning the headers should be displayed for the
                // first visible node rather than other visible nodes.
                // 
                int visibleIndex = null != this.owningControl && null != this.owningControl.TopNode ? 
                    this.owningControl.TopNode.VisibleIndex : 0;

                // When no top node is available, index 0 is used, which treats the first visible
                // node as the top.
                return this.DisplaysHeaderAreaHelper( visibleIndex );
			}
		}

        /// <summary>
        /// Decides header display for this node against a given top node index. A negative index
        /// means there is no valid top and returns false.
        /// </summary>
        internal bool DisplaysHeaderAreaHelper( int topNodeVisibleIndex )
        {
            if ( topNodeVisibleIndex < 0 )
                return false;

            if ( !this.ShowColumnsResolved )
                return false;

            UltraTree tree = this.Control;
            if ( null == tree || tree.VisibleNodesManager.VisibleNodes.Count == 0 )
                return false;

            bool toReturn = false;

            UltraTreeColumnSet cset = this.DisplayColumnSetResolved;

			switch ( tree.ViewStyleResolved )
			{
				case ViewStyle.Standard:
                case ViewStyle.OutlookExpress:

					toReturn = false;
					break;

				// In Grid and FreeForm, the label style "with cell data" or the position None
				// means there is no separate header area.
				case ViewStyle.Grid:
					// SSP 2/26/02 
					// Support for NodeLayout.LabelStyle and NodeLayout.LabelPosition.
					//
					if ( cset.SettingsResolved.LabelStyle == NodeLayoutLabelStyle.WithCellData || 
						 cset.SettingsResolved.LabelPosition == NodeLayoutLabelPosition.None )
						toReturn = false;
					else if ( tree.IsViewStyleFreeForm )
					{
						// A node with its own non-empty column set always shows its headers.
						// Otherwise only the first visible node of its island does.
						if ( this.HasOverride && this.Override.HasColumnSet && 
							this.Override.ColumnSet.HasColumns && this.Override.ColumnSet.Columns.Count > 0 )
						{
							toReturn = true;
						}
						else
						{
							// We now store the top node visible index in a local variable in this method so the consumer can
							// pass it in rather than having the method figure it our every time.
							toReturn = this.IsFirstVisibleNodeInIslandHelper(topNodeVisibleIndex);
						}
					}
					else
					{
						// We now store the top node visible index in a local variable in this method so the consumer can
						// pass it in rather than having the method figure it our every time.
						toReturn = this.IsFirstVisibleNodeInIslandHelper(topNodeVisibleIndex);
					}

					break;

                case ViewStyle.FreeForm:

                    if ( cset.SettingsResolved.LabelStyle == NodeLayoutLabelStyle.WithCellData || 
                        cset.SettingsResolved.LabelPosition == NodeLayoutLabelPosition.None )
                        toReturn = false;
                    else if ( tree.IsViewStyleFreeForm )
                    {
						if ( this.HasOverride && this.Override.HasColumnSet && 
							this.Override.ColumnSet.HasColumns && this.Override.ColumnSet.Columns.Count > 0 )
						{
                            toReturn = true;
						}
						else
						{
							// We now store the top node visible index in a local variable in this method so the consumer can
							// pass it in rather than having the method figure it our every time.
							toReturn = this.IsFirstVisibleNodeInIslandHelper(topNodeVisibleIndex);
						}
                    }
                    else
                    {
						// We now store the top node visible index in a local variable in this method so the consumer can
						// pass it in rather than having the method figure it our every time.
						toReturn = this.IsFirstVisibleNodeInIslandHelper(topNodeVisibleIndex);
                    }

                    break;
			}

            return toReturn;
        }

		// Moved the following bit from the ProcessMouseDown and ProcessLButtonDoubleClickMessage methods 
		// into this new method.
		//
		internal void ProcessDoubleClick( bool adjustableArea )
		{
			// Double-click toggles expansion only when neither Ctrl nor Shift is held, which
			// leaves those gestures to selection.
			if ( ( System.Windows.Forms.Control.ModifierKeys & Keys.Control ) != Keys.Control &&
				( System.Windows.Forms.Control.ModifierKeys & Keys.Shift ) != Keys.Shift )
			{
				if ( NodeDoubleClickAction.ToggleExpansion == this.NodeDoubleClickActionResolved )
					this.Toggle( );
				else if ( NodeDoubleClickAction.ToggleExpansionWhenExpansionIndicatorVisible == 
					this.NodeDoubleClickActionResolved )
				{
					if ( this.HasExpansionIndicator )
						this.Toggle( );
				}
			}
		}

        private bool ShouldUseTextProperty
        {
            get
            {
                UltraTreeColumnSet dcs = this.DataColumnSetResolved;

                // If data columns don't show, there's no need to check for node text column.
                // For data bindings, we still do that since data bindings fill two roles.
                //
				// --------------------------------------------------------------------------------
                UltraTreeNodeColumn ntCol = null != dcs ? dcs.SettingsResolved.NodeTextColumn : null;

				// For bound nodes, the node text column alone decides, because data bindings still
				// fill that role even when columns are hidden.
				if ( this.IsBound( ) )
					return null == ntCol;

				return null == ntCol || ! this.ShowColumnsResolved;
				// --------------------------------------------------------------------------------
            }
        }

        #region IsBound

        internal bool IsBound()
        {
            // SSP 11/2/05 - NAS 6.1 IDataErrorInfo Support
            // Got rid of IsBound virtual method and just instead made this a non-virtual method.
            // Removed overrides in the UltraTreeBoundNode.
            //
            TreeNodesCollection nodesColl = this.ParentNodesCollection;
            // A node is bound only when its parent collection is bound. A node outside a
            // collection is never bound.
            return null != nodesColl && nodesColl.IsBound;
        }

		#endregion IsBound

		#region NodeCells Relation

		#region Cells

		/// <summary>
		/// Collection of UltraTreeNodeCell objects that represent a node's cells.
		/// </summary>
		/// <remarks>
		/// <p class="body">The collection depends on the <see cref="UltraTree.ViewStyle"/>. For example the FreeForm <see cref="ViewStyle">View Style</see> by default allows users to determine where cells reside and theoretically a cell could reside in the unused space on the tree. However such customization requires that we know what order to display the cells in. For columns this order is directly specified using the <i>Order</i> property off of a <see cref="UltraTreeNodeColumn"/> object. However to determine the order of cells in a node, we have to access the node's <see cref="UltraTreeNode.Cells"/> collection.
		///  </p>
		/// <p class="body">Since the <see cref="UltraTree.ViewStyle"/> is set to FreeForm by default we have to create the node's Cells collection by default. Other view styles don't have this limitation and create node's cells as necessary.</p>
		/// </remarks>
		[ LocalizedCategory("LC_Data" )]
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[LocalizedDescription("LD_P_UltraTreeNode_Cells")]
		public TreeNodeCellsCollection Cells
		{
			get
			{
				// lazy create the collection
				if ( null == this.cellsCollection )
				{
					// This handler is attached when the collection is created and detached in
					// ResetCells, so the node relays property changes from its cells.
					this.cellsCollection = new TreeNodeCellsCollection( this );

					this.cellsCollection.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.cellsCollection;
			}
		}

		internal bool HasCells
		{
			get
			{
				// An existing but empty collection counts as having no cells, so ResetCells leaves
				// it in place.
				return null != this.cellsCollection && this.cellsCollection.Count > 0;
			}
		}

		private bool ShouldSerializeCells()
		{
			return null != this.cellsCollection &&
				this.cellsCollection.ShouldSerialize( );
		}

		private void ResetCells()
		{	
			if ( this.HasCells )
			{
				// The handler is detached before the reference is dropped, so the old collection
				// no longer notifies this node.
				this.cellsCollection.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				this.cellsCollection = null;

				this.NotifyPropChange( PropertyIds.Cells );
			}
		}

		#endregion // Cells

		#region CellValues

		internal Hashtable CellValues
		{
			get
			{
				// We are adding more lazy cloning :)
				// If we have not yet cloned the node cell collection but the CellValues has been dirtied, then
				// interesting things may happen if we don't straighten out the cell values first (such as cloning
				// them from the original node).
				//
				if ( null != this.clonedCellValues && null == this.cellValues )
				{
					// Values cloned by column key are matched to the current data columns by key.
					// Entries that are null, or whose key has no matching column, are dropped.
					TreeColumnsCollection columns = this.DataColumns;
					this.cellValues = new Hashtable( columns.Count );

					// clone old cell values
					foreach ( UltraTreeNodeColumn column in columns )
					{
						object val = null;
						if ( this.clonedCellValues.TryGetValue( column.Key, out val ) && null != val )
							this.cellValues.Add( column, val );                                                
					}

					// The clone source is cleared so this migration runs only once.
					this.clonedCellValues = null;
				}

				if ( null == this.cellValues )
				{
					// The capacity comes from Cells.Count, which creates the Cells collection as a
					// side effect. Every data column is pre-added with a null value so that
					// ContainsKey checks succeed later.
					this.cellValues = new Hashtable( this.Cells.Count );

					TreeColumnsCollection columns = this.DataColumns;
					for ( int i = 0; i < columns.Count; i++ )
					{
						UltraTreeNodeColumn tc = columns[ i ];

						this.cellValues.Add( tc, null );
					}
				}
				else
				{
					// If any of the columns changed for the node, iterate over the nodes and
					// adjust the values.
					//
					this.VerifyCachedCellValues( );
				}

				return cellValues;
			}
		}

		#endregion CellValues

		#region PendingCellValues

		/// <summary>
		/// Holds uncommitted values for unbound columns. A null value means the cell has no pending
		/// edit.
		/// </summary>
		internal Hashtable PendingCellValues
		{
			get
			{
				if ( null == this.pendingCellValues )
				{
					// Every data column is pre-added with null. Setters only overwrite keys that
					// exist, so a column missing from this table can never take a pending value.
					this.pendingCellValues = new Hashtable( this.Cells.Count );

					TreeColumnsCollection columns = this.DataColumns;
					for ( int i = 0; i < columns.Count; i++ )
					{
						UltraTreeNodeColumn tc = columns[ i ];

						this.pendingCellValues.Add( tc, null );
					}
				}
				else
				{
					// If any of the columns changed for the node, iterate over the nodes and
					// adjust the values.
					//
					this.VerifyCachedCellValues( );
				}

				return this.pendingCellValues;
			}
		}

		/// <summary>
		/// Clears the pending values in place rather than dropping the table, so the column keys
		/// stay in it.
		/// </summary>
		internal void ResetPendingCellValues( )
		{
			TreeColumnsCollection columns = this.DataColumns;
			if ( null != columns && null != this.pendingCellValues )
			{
				for ( int i = 0; i < columns.Count; i++ )
				{
					UltraTreeNodeColumn tc = columns[ i ];

					if ( this.pendingCellValues.ContainsKey( tc ) )
						this.pendingCellValues[ tc ] = null;
				}
			}
		}
					
		#endregion // PendingCellValues

		#region ChangedBoundCellsHash

		/// <summary>
		/// Holds one flag per data column that marks a bound cell edited but not yet ended on the
		/// list object. Entries start as false.
		/// </summary>
		internal Hashtable ChangedBoundCellsHash
		{
			get
			{
				if ( null == this.changedBoundCellsHash )
				{
					this.changedBoundCellsHash = new Hashtable( this.Cells.Count );

					TreeColumnsCollection columns = this.DataColumns;
					for ( int i = 0; i < columns.Count; i++ )
					{
						UltraTreeNodeColumn tc = columns[ i ];

						this.changedBoundCellsHash.Add( tc, false );
					}
				}
				else
				{
					// If any of the columns changed for the node, iterate over the nodes and
					// adjust the values.
					//
					this.VerifyCachedCellValues( );
				}

				return this.changedBoundCellsHash;
			}
		}

		/// <summary>
		/// Resets the flags in place. CommitCellValues instead drops the table after a successful
		/// end edit.
		/// </summary>
		internal void ResetChangedBoundCellsHash( )
		{
			TreeColumnsCollection columns = this.DataColumns;
			if ( null != columns && null != this.changedBoundCellsHash )
			{
				for ( int i = 0; i < columns.Count; i++ )
				{
					UltraTreeNodeColumn tc = columns[ i ];

					if ( this.changedBoundCellsHash.ContainsKey( tc ) )
						this.changedBoundCellsHash[ tc ] = false;
				}
			}
		}

		#endregion // ChangedBoundCellsHash

		#region SetPendingCellValue

		internal void SetPendingCellValue( UltraTreeNodeColumn column, object value )
		{
			// A bound cell writes straight through to the list object and is marked dirty. An
			// unbound cell only keeps a pending value until it is committed.
			if ( this.IsBound( column ) )
			{
				this.SetBoundCellValue( column, value );

				Hashtable changedBoundCellsHash_ = this.ChangedBoundCellsHash;
				// The flag is set here and also in SetBoundCellValue. Repeating it is harmless.
				if ( changedBoundCellsHash_.ContainsKey( column ) )
					changedBoundCellsHash_[ column ] = true;
			}
			else
			{
				// Put the value in the PendingCellValues hashtable.
				//
				Hashtable pendingCellValues_ = this.PendingCellValues;
				if ( pendingCellValues_.ContainsKey( column ) )
					pendingCellValues_[ column ] = value;
			}
		}
					
		#endregion // SetPendingCellValue

		#region VerifyNullCellValue

		internal bool VerifyNullCellValue( UltraTreeNodeColumn column, object value )
		{
			object tempObject = value;
			return this.VerifyNullCellValue( column, value, out tempObject );
		}

		// Added overload of VerifyNullCellValue that returns the value that the proposed
		// null value is to be replaced with.
		//
		internal bool VerifyNullCellValue( UltraTreeNodeColumn column, object value, out object newValue )
		{
			// An empty string counts as null input, as do null and DBNull.
			bool valueIsStringEmpty = value is string && 0 == ( (string)value ).Length;
			bool valueIsNull = null == value || value is System.DBNull;

			bool allowNull = column.IsNullable( this );
			Nullable nullSetting = column.Nullable;

			// Non-null input passes through unchanged, and true is returned.
			newValue = value;

			// If the value is [null] or empty string.
			//
			if ( valueIsStringEmpty || valueIsNull )
			{
				switch ( nullSetting )
				{
					// Disallow inserting nulls.
					//
					case Nullable.Disallow:
						// This is the only case that rejects a value. Every other setting replaces
						// it.
						return false;

					// If automatic is specified, we determine if we can use DBNull or not by
					// checking to see if the underlying data item allows DBNull. If it adcepts
					// DBNull then use DBNull otherwise insert [Empty].
					//
					case Nullable.Automatic:
						// Example: for a column whose IsNullable is false, Automatic turns DBNull
						// into an empty string.
						if ( allowNull )
							newValue = System.DBNull.Value;
						else
							newValue = string.Empty;
						break;

					// Use DBNull.
					//
					case Nullable.DbNull:
						newValue = System.DBNull.Value;
						break;

					// Use C# [null].
					//
					case Nullable.Nothing: 
						newValue = null;
						break;

					// Use empty string.
					//
					case Nullable.EmptyString: 
						newValue = string.Empty;
						break;
				}
			}

			return true;
		}		
				
		#endregion // VerifyNullCellValue

		#region CommitCellValue

		/// <summary>
		/// Commits one column. A clean cell counts as success, so the result is true with no events
		/// raised.
		/// </summary>
		internal bool CommitCellValue( UltraTreeNodeColumn column )
		{
			if ( !this.IsCellValueDirty( column ) )
				return true;

            // A dirty cell is not committed when columns are not shown, and the result is false.
            if ( !this.ShowColumnsResolved )
                return false;
            
            // First fire before update event.
			//
			CancelableNodeEventArgs beforeNodeUpdateArgs;
			// SSP 8/22/03
			// Optimizations
			//
			if ( null != this.owningControl )
			{
				beforeNodeUpdateArgs = new CancelableNodeEventArgs( this );
				// BeforeNodeUpdate can cancel the commit. When it does, the pending edit is left
				// in place, whereas CommitCellValues undoes it.
				this.owningControl.FireEvent( TreeEventIds.BeforeNodeUpdate, beforeNodeUpdateArgs );
				if ( beforeNodeUpdateArgs.Cancel )
					return false;
			}

			// For an unbound column whose pending value is null, nothing is written and the result
			// is false.
			bool setValue = false;

			if ( this.IsBound( column ) )
			{
				// List object end edit.
				// 
				setValue = this.ListObjectEndEdit( column );

				// The dirty flag is cleared only when EndEdit succeeds, so a failed end edit can
				// be retried.
				if ( setValue )
					ChangedBoundCellsHash[ column ] = false;
			}
			else
			{
				Hashtable pendingCellValues_ = this.PendingCellValues;
				if ( !pendingCellValues_.ContainsKey( column ) )
					return false;

				// null marks "no pending edit", so null itself can never be committed through this
				// path.
				object val = pendingCellValues_[ column ];

				if ( null != val )
				{
					this.SetCellValue( column, val );
					// SetCellValue first clears the pending slot, when the table exists, and this
					// line clears it again. A value rejected by conversion is also discarded.
					pendingCellValues_[ column ] = null;

					setValue = true;
				}
			}

            if ( setValue )
            {
				// Fire After update event.
				//
				NodeEventArgs afterNodeUpdateArgs = new NodeEventArgs( this );
				// owningControl is read here without a null check, unlike before the update.
				this.owningControl.FireEvent( TreeEventIds.AfterNodeUpdate, afterNodeUpdateArgs );
            }

			return setValue;
		}

		#endregion // CommitCellValue

		#region CommitCellValues

		// Added CommitCellValues method.
		//
		internal bool CommitCellValues( )
		{
			// Commits every column. With no changes it succeeds at once, and no events are raised.
			if ( !this.HasCellChanges )
				return true;

			// First fire before update event.
			//
			CancelableNodeEventArgs beforeNodeUpdateArgs;
			if ( null != this.owningControl )
			{
				beforeNodeUpdateArgs = new CancelableNodeEventArgs( this );
				this.owningControl.FireEvent( TreeEventIds.BeforeNodeUpdate, beforeNodeUpdateArgs );
				if ( beforeNodeUpdateArgs.Cancel )
				{
					// When the commit is canceled, all pending and bound edits are rolled back
					// without events or a repaint.
					this.UndoEdit( false, false );
					return false;
				}
			}

			bool setValue = false;

			if ( this.IsBound( ) )
			{
				// List object end edit.
				// 
				setValue = this.ListObjectEndEdit( );

				// Dropping the table resets every bound flag. The next access rebuilds it with all
				// values false.
				if ( setValue )
					this.changedBoundCellsHash = null;
			}

			Hashtable pendingCellValues_ = this.PendingCellValues;
			TreeColumnsCollection columns = this.DataColumns;
			if ( null == columns )
				return false;
			// Only unbound columns are copied here. Bound columns were already written through and
			// ended above.
			for ( int i = 0; i < columns.Count; i++ )
			{
				UltraTreeNodeColumn column = columns[ i ];

				if ( !this.IsBound( column ) && pendingCellValues_.ContainsKey( column ) )
				{
					object val = pendingCellValues_[ column ];
					if ( null != val )
					{
						this.CellValues[ column ] = val;
						pendingCellValues_[ column ] = null;

						setValue = true;
					}
				}
			}

            // Fire After update event.
            //
			// SSP 8/22/03
			// Optimizations
			//
			if ( null != this.owningControl )
			{
				NodeEventArgs afterNodeUpdateArgs = new NodeEventArgs( this );
				// AfterNodeUpdate fires even when nothing was actually committed, unlike
				// CommitCellValue.
				this.owningControl.FireEvent( TreeEventIds.AfterNodeUpdate, afterNodeUpdateArgs );
			}

			return setValue;
		}

		#endregion // CommitCellValues

		#region HasCellChanges

		internal bool HasCellChanges
		{
			get
			{
				// Reading these properties creates both tables if they do not exist yet.
				Hashtable pendingCellValues = this.PendingCellValues;
				Hashtable changedBoundCellsHash = this.ChangedBoundCellsHash;
				TreeColumnsCollection columns = this.DataColumns;

				for ( int i = 0; i < columns.Count; i++ )
				{
					UltraTreeNodeColumn column = columns[ i ];

					// Columns added since the tables were built have no entry and are skipped
					// rather than treated as dirty.
					if ( null != pendingCellValues && !pendingCellValues.ContainsKey( column ) )
						continue;

					if ( null != changedBoundCellsHash && !changedBoundCellsHash.ContainsKey( column ) )
						continue;

					bool boundCellDirty = null != changedBoundCellsHash 
						&& changedBoundCellsHash[ column ] is bool 
						? (bool)changedBoundCellsHash[ column ] : false;

					if ( ( null != pendingCellValues && null != pendingCellValues [ column ] ) 
						|| boundCellDirty )
						return true;
				}
                                
				return false;
			}
		}

		#endregion // HasCellChanges

		#region IsCellValueDirty

		internal bool IsCellValueDirty( UltraTreeNodeColumn column )
		{
			if ( this.IsBound( column ) )
			{
				Hashtable changedBoundCellsHash_ = this.ChangedBoundCellsHash;
				if ( changedBoundCellsHash_.ContainsKey( column ) )
				{
					// This assumes that every entry in the flags table is a bool.
					return (bool)changedBoundCellsHash_[ column ];
				}
			}

			// Bound columns without a flag fall through to the pending table.
			Hashtable pendingCellValues_ = this.PendingCellValues;
			if ( !pendingCellValues_.ContainsKey( column ) )
				return false;

			object val = pendingCellValues_[ column ];

			return null == val ? false : true;
		}

		#endregion // IsCellValueDirty

		#region Value Setter

		internal void ListObjectBeginEdit()
		{
			IEditableObject editableObject = this.ListObject as IEditableObject;
			if ( null != editableObject )
				editableObject.BeginEdit( );
		}

		internal void ListObjectCancelEdit()
		{
			IEditableObject editableObject = this.ListObject as IEditableObject;
			if ( null != editableObject )
				editableObject.CancelEdit( );
		}

		internal bool ListObjectEndEdit( )
		{
			return ListObjectEndEdit( null );
		}

		internal bool ListObjectEndEdit( UltraTreeNodeColumn column )
		{
			// A list object that does not implement IEditableObject has nothing to end, so the
			// call counts as success.
			IEditableObject editableObject = this.ListObject as IEditableObject;
			if ( null != editableObject )
			{
				try
				{
					editableObject.EndEdit( );
					return true;
				}
				catch ( System.Exception ex )
				{
                    // SSP 8/22/03
					// Optimizations
					//
					if ( null != this.owningControl )
					{
						// An exception from EndEdit is reported through the DataError event and an
						// optional message box, and the result is false. The column is null when
						// the whole row is being ended.
						DataErrorEventArgs dataError = new DataErrorEventArgs( this, column, ex, null );
						this.owningControl.FireEvent( TreeEventIds.DataError, dataError );
						if ( dataError.DisplayMessageBox )
							Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show( dataError.ErrorTextResolved, SR.GetString( "DataError_MessageBox_Title" ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
					}

					return false;
				}
			}
			else
				return true;
		}

		/// <summary>
		/// Rolls back all edits. A BeforeNodeCancelUpdate handler can stop it, but only when
		/// fireEvents is true.
		/// </summary>
		internal void UndoEdit( bool dirtyElements, bool fireEvents )
		{
			// Fire before update event.
			//
			CancelableNodeEventArgs beforeNodeCancelUpdateArgs;
			if ( null != this.owningControl && fireEvents )
			{
				beforeNodeCancelUpdateArgs = new CancelableNodeEventArgs( this );
				this.owningControl.FireEvent( TreeEventIds.BeforeNodeCancelUpdate, beforeNodeCancelUpdateArgs );
				if ( beforeNodeCancelUpdateArgs.Cancel )
					return;
			}

			bool isBound = this.IsBound( );

			if ( isBound )
			{
				// The bound edit is canceled on the list object before the flags are cleared, so
				// flags are never left false while the object is still dirty.
				this.ListObjectCancelEdit( );
				this.ResetChangedBoundCellsHash( );
			}

			this.ResetPendingCellValues( );			

			if ( dirtyElements && null != this.owningControl )
			{
				Infragistics.Win.UIElement uiElem = this.owningControl.UIElement;
				if ( null != uiElem )
					uiElem.DirtyChildElements( );
			}

			// Fire after cancel update event.
			//
			if ( null != this.owningControl && fireEvents )
			{
				NodeEventArgs afterNodeCancelUpdateArgs = new NodeEventArgs( this );
				this.owningControl.FireEvent( TreeEventIds.AfterNodeCancelUpdate, afterNodeCancelUpdateArgs );
			}
		}

		/// <summary>
		/// Sets the cell value for the specified column.
		/// </summary>
		/// <param name="column">The column whose node value is to be set.</param>
		/// <param name="value">The node value to set.</param>
        /// <remarks>
		/// <seealso cref="UltraTreeNode.GetCellValue(UltraTreeNodeColumn)"/>
		/// </remarks>
        public void SetCellValue( UltraTreeNodeColumn column, object value )
        {
            // Assigning an unchanged value does nothing: no conversion check, sort dirtying or
            // change notification.
            if ( !object.Equals( this.GetCellValueHelper( column, false ), value ) )
            {
				// Check to make sure the value being assigned is compatible with the column's
				// data type.
				//
				string convertionError = string.Empty;
				// A detached node skips the type check. A value that fails to convert raises
				// DataError and is not stored.
				if ( null != this.owningControl &&
					null == column.ConvertValueToDataType( this, value, out convertionError ) )
				{
					DataErrorEventArgs dataError = new DataErrorEventArgs(this, column, null, value, convertionError, false);

					this.owningControl.FireEvent( TreeEventIds.DataError, dataError );
					if ( dataError.DisplayMessageBox )
						Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show( dataError.ErrorTextResolved, SR.GetString( "DataError_MessageBox_Title" ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
					return;
				}

                if ( this.IsBound( column ) )
                    SetBoundCellValue( column, value );
                else
                {
                    // A direct set replaces any pending edit for the column, so a later commit
                    // cannot overwrite it.
                    if ( null != this.pendingCellValues )
                        SetPendingCellValue( column, null );

					Hashtable cellValues = this.CellValues;

					if ( cellValues.ContainsKey( column ) )
						cellValues[ column ] = value;
				}

				// Cell sorting uses the column's sort type, and any setting other than None marks
				// the affected collections for re-sort. A detached node uses Uspecified, which
				// also triggers the re-sort.
				SortType cellSortType = null != this.owningControl && null != column ?
					column.SettingsResolved.SortType : SortType.Uspecified;

				if ( SortType.None != cellSortType )
					column.ColumnSet.DirtySortForAssociatedNodesCollections( this.owningControl );

                this.NotifyPropChange( PropertyIds.Value );
            }
        }

        /// <summary>
        /// Used internally to set the value if this node is bound.
        /// </summary>
        private void SetBoundCellValue( UltraTreeNodeColumn column, object value ) 
        {    
			// Writes to the bound property only when its value differs, but always marks the cell
			// dirty for a later EndEdit.
			if ( !IsBound( column ) ) 
                return;

			PropertyDescriptor propertyDescriptor = GetBoundPropertyDescriptor( column );
			if ( null == propertyDescriptor )
				return;

			// Begin the edit on the list object before reading and setting the value.
			//
			this.ListObjectBeginEdit();
			
			// BeginEdit is called first, so that reading and writing happen inside one edit on the
			// list object.
			object currentValue = propertyDescriptor.GetValue( this.listObject );

			// Only set the value if it differs from the current one so we don't cause an infinite loop.
			if ( object.Equals(currentValue, value) == false )
			{
				propertyDescriptor.SetValue( this.listObject, value );
			}

			Hashtable changedBoundCellsHash_ = this.ChangedBoundCellsHash;
			if ( changedBoundCellsHash_.ContainsKey( column ) )
				changedBoundCellsHash_[ column ] = true;
		}

		#endregion // Value Setter

		#region Value Getter

		/// <summary>
		/// Gets the cell value for the specified column.
		/// </summary>
		/// <param name="column">The column whose node value is to be retrieved.</param>
        /// <returns>Returns the cell value for the specified column</returns>
		/// <seealso cref="UltraTreeNode.SetCellValue(UltraTreeNodeColumn, object)"/>
        public object GetCellValue( UltraTreeNodeColumn column ) 
        {
			return this.GetCellValueHelper( column, false );
		}

		/// <summary>
		/// Lookup order: the active editor's value while the cell is in edit mode, then the pending
		/// value, then the bound property, then the stored unbound value.
		/// </summary>
		internal object GetCellValueHelper( UltraTreeNodeColumn column, bool useEditorValueWhenInEditMode )
		{
			// Column must be non-null. Unlike SetCellValue, this path throws for null.
			if ( null == column )
				throw new System.ArgumentNullException( );

			// If the node is active, then.
			if ( useEditorValueWhenInEditMode && 
				this.IsActive && null != this.owningControl && this.owningControl.ActiveCellColumn == column &&
				this.owningControl.IsCellInEditMode )
			{
				// Special case the active node and active cell.
				//
				EmbeddableUIElementBase nodeCellElement = this.GetCellEmbeddableElement( column );
				if ( null == nodeCellElement )
					return null;

				return nodeCellElement.Editor.Value;
			}

			Hashtable pendingCellValues = this.PendingCellValues;
			object val = pendingCellValues.ContainsKey( column ) ? pendingCellValues[ column ] : null;

			// A pending null is indistinguishable from no pending edit, so the lookup falls
			// through to the committed value.
			if ( null != val )
				return val;

			PropertyDescriptor pd = this.GetBoundPropertyDescriptor( column );
			if ( null == pd )
			{
                // If this node is not bound then look in NodeCell object.
				//
				Hashtable cellValues = this.CellValues;
				if ( cellValues.ContainsKey( column ) )
					return cellValues[ column ];

				ViewStyle viewStyle = null != this.owningControl ? this.owningControl.ViewStyleResolved : ViewStyle.Standard;

				// In Outlook Express view, a band node with no stored value shows its Text in the
				// expansion indicator column.
				if ( ViewStyle.OutlookExpress == viewStyle && this.IsBandNode && column.IsExpansionIndicatorColumn )
					return this.Text;

				return null;
			}

			object listObject = this.ListObjectResolved;
			// The tree's placeholder list object returns sample data for the property type, not a
			// real read.
			bool dummyListObject = UltraTree.dummyListObject == listObject;
			if ( !dummyListObject )
			{
				try
				{
					return pd.GetValue( listObject );
				}
				catch
				{
					// A getter exception is swallowed, and null is returned.
					return null;
				}
			}
			else
				return DataBindingUtils.GetSampleDataForType( pd.PropertyType );
		}

		#endregion // Value Getter

		#endregion NodeCells Relation
    }
}
