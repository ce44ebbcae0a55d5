using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Design;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using System.ComponentModel.Design.Serialization;

namespace Infragistics.Win.UltraWinTree
{
	#region UltraTree

	public partial class UltraTree : UltraControlBase, IUltraLicensedComponent, ISelectionManager,
                             System.ComponentModel.ISupportInitialize, IScrollableControl, ISilentTextBoxOwner,
                             IImageListProvider, Infragistics.Win.UltraWinTree.Design.ITreeDesignInfo
                             , IPersistComponentSettings,  IValidatorClient
	{
		#region ISelectionManager interface implemenation

		#region OnDragMove

		void ISelectionManager.OnDragMove( ref MouseMessageInfo msginfo )
		{
			if ( null != this.selectedColumn )
			{
				System.Drawing.Point mousePos = new Point( msginfo.X, msginfo.Y );

				UltraTree.UltraTreeGridBagLayoutDragManager manager = (UltraTree.UltraTreeGridBagLayoutDragManager)this.GridBagLayoutDragManager;
				manager.ColumnRepositionDragMove( mousePos );
			}
		}

		#endregion //OnDragMove 

		#region OnDragEnd

		void ISelectionManager.OnDragEnd( bool cancelled )
		{
			if ( null != this.selectedColumn )
			{
				UltraTreeNodeColumn column = this.selectedColumn;
				selectedColumn = null;

				// The mouse position is read again here instead of taken from the last drag move,
				// so the drop point is where the button was released.
				Point clientPos = this.PointToClient( Control.MousePosition );

				// Cache the visible area. Assuming that it is not going to change.
				// 
				Rectangle visibleArea = this.ViewableArea;
				UIElement uiElement = this.UIElement;

				// Horizontal bounds come from the viewable area and vertical bounds from the
				// control element; with no element the empty rectangle forces a cancel.
				Rectangle uiElementRect = null != uiElement ? uiElement.Rect : Rectangle.Empty;

				// If the mouse is outside of the client area of the tree, then we don't want to
				// commit the drag operation. Leave the column in its original position.
				// 
				if ( clientPos.X < visibleArea.Left || clientPos.X > visibleArea.Right ||
					clientPos.Y < uiElementRect.Top || clientPos.Y > uiElementRect.Bottom )
				{
					// Dropping outside these bounds turns into a cancel, which goes to the abort
					// branch below.
					cancelled = true;
				}

				if ( ! cancelled )
				{
					UltraTree.UltraTreeGridBagLayoutDragManager manager = (UltraTree.UltraTreeGridBagLayoutDragManager)this.GridBagLayoutDragManager;
					// AfterColumnMoved fires only when the layout manager reports that the move
					// was applied.
					bool successful = manager.ColumnRepositionDragEnd( clientPos );
					if ( successful )
					{
						// Call BumpMetricsVersion which will bump the metrics version number and all
						// the metrics for all the connectors and nodes will be recalculated the
						// next time element tree gets synched. 
						// 
						this.BumpMetricsVersion();

						if ( this.IsHandleCreated )
							this.Invalidate( );

						AfterColumnMovedEventArgs afterColumnMovedEventArgs = new AfterColumnMovedEventArgs( column );
						this.FireEvent( TreeEventIds.AfterColumnMoved, afterColumnMovedEventArgs );
					} 
				} 
				else 
				{
					// Abort the drag operation
					// 
					GridBagLayoutDragManager.ColumnSpanResizeDragAbort( );
				}

				// A column drag returns before dragInProgress is cleared; that flag is reset only
				// for non-column drags.
				return;
			}


			this.dragInProgress = false;
		}

		#endregion //OnDragEnd

		#region SelectItem

		bool ISelectionManager.SelectItem( ISelectableItem item, bool clearExistingSelection )
		{
			// Attempting to select a column is not supported.
			// 
			if ( item is UltraTreeNodeColumn )
				return false;

			// If clearExistingSelection is true and the item is the only node that is
			// selected then return false because we don't want to attempt to do any
			// selecting or deselecting of the items.
			//
			// ----------------------------------------------------------------------------
			if ( item.IsSelected && ! clearExistingSelection )
				return false;
			
			if ( item.IsSelected )
			{
				// Replacing a single-node selection with the same node would change nothing, so no
				// events fire.
				if ( clearExistingSelection && this.SelectedNodes.Count == 1 )
					return false;
			}
			// ----------------------------------------------------------------------------

			try
			{
				return InternalSelectItem( item, clearExistingSelection, true );
			}
			finally
			{
				// Accessibility clients are notified in finally, so they hear of the change even
				// when selection was cancelled or threw.
				if ( clearExistingSelection )
					this.AccessibilityNotifyClientsInternal( AccessibleEvents.Selection, ((UltraTreeNode)item).VisibleIndex );
				else
					this.AccessibilityNotifyClientsInternal( AccessibleEvents.SelectionAdd, ((UltraTreeNode)item).VisibleIndex );
			}			
		}


		#endregion //SelectItem

		#region UnselectItem

		bool ISelectionManager.UnselectItem( ISelectableItem item, bool clearExistingSelection )
		{
			// Attempting to unselect a column is not supported.
			// 
			if ( item is UltraTreeNodeColumn )
				return false;

			// If clearExistingSelection is false and the item is not selected then
			// there is nothing to unselect.
			//
			// ----------------------------------------------------------------------------
			if ( ! item.IsSelected && ! clearExistingSelection )
				return false;
			// ----------------------------------------------------------------------------

			try
			{
				return InternalSelectItem( item, clearExistingSelection, false );
			}
			finally
			{
				this.AccessibilityNotifyClientsInternal( AccessibleEvents.SelectionRemove, ((UltraTreeNode)item).VisibleIndex );
			}						
		}
		#endregion // UnselectItem

		#region InternalSelectItem

		internal bool InternalSelectItem( ISelectableItem item, bool clearExistingSelection, bool select )
		{
			return this.InternalSelectItem( item, clearExistingSelection, select, true );
		}

		#endregion


		#region InternalSelectItem

		internal bool InternalSelectItem( ISelectableItem item, bool clearExistingSelection, bool select, bool invalidate )
		{
			UltraTreeNode node = item as UltraTreeNode;

			// The node cast assumes the item is a node; columns are filtered out by the callers.
			// Nodes that refuse selection end the call with false and raise no events.
			if( !node.CanBeSelected( clearExistingSelection ) )
				return false;

			SelectedNodesCollection newSelection = this.CalcNewSelection( node, clearExistingSelection, select );

			bool cancel = this.SelectNewSelection( newSelection, false, invalidate );

			// true means a BeforeSelect handler cancelled the selection.
			if ( cancel )
				return true;

			return false;
		}

		#endregion // InternalSelectItem

		#region CalcNewSelection

		internal SelectedNodesCollection CalcNewSelection( UltraTreeNode node, bool clearExistingSelection, bool select )
		{
			// The collection is built with the constructor that takes true, separate from the live
			// SelectedNodes, so BeforeSelect can be cancelled without touching the current
			// selection.
			SelectedNodesCollection newSelection = new SelectedNodesCollection( true );

			if ( ! clearExistingSelection )
			{
				// Carry over the current selection without raising any events.
				//
				SelectedNodesCollection currentSelection = this.SelectedNodes;
				for ( int i = 0, count = currentSelection.Count; i < count; i++ )
					newSelection.InternalAdd( currentSelection[ i ] );
			}

			if ( select )
				newSelection.InternalAdd( node );
			else
				newSelection.Remove( node );

			return newSelection;
		}


		internal SelectedNodesCollection CalcNewSelectionRange( UltraTreeNode item, bool clearExistingSelection, bool select )
		{
			SelectedNodesCollection newSelection = new SelectedNodesCollection( true );

			CalcSelectionRange( item, ref newSelection, clearExistingSelection, select );

			return newSelection;
		}

		/// <summary>
		/// Calculates selection range.	
		/// </summary>
		private void CalcSelectionRange( UltraTreeNode item, ref SelectedNodesCollection newSelection, bool clearExistingSelection, bool select )
		{
			if ( this.CanSelectAcrossCollections )
			{
				CalcSelectionRangeAcrossCollections( item, ref newSelection, clearExistingSelection, select );
				return;
			}

			int itemIndex = item.Index;
			// Range selection within one collection uses sibling Index values, so the item and the
			// pivot are taken to share a parent; the range runs over item.Parent.Nodes or the root
			// Nodes.
			int pivotIndex = pivotItem.Index;

			int startRangeIndex;
			int endingRangeIndex;

			// first select the range
			//
			if ( itemIndex != pivotIndex )
			{
				if ( itemIndex > pivotIndex )
				{
					// The pivot is excluded from the computed range and inserted separately below.
					// Example: pivot at 2 and item at 5 gives the range 3..5; item at 1 and pivot
					// at 4 gives the range 1..3.
					startRangeIndex = pivotIndex + 1;
					endingRangeIndex = itemIndex;
				}
				else
				{
					startRangeIndex = itemIndex;
					endingRangeIndex = pivotIndex - 1;
				}

				if ( select )
				{
					TreeNodesCollection nodes;
					if ( null == item.Parent )
						nodes = this.Nodes;
					else
						nodes = item.Parent.Nodes;

					for( int i = startRangeIndex; i <= endingRangeIndex; i++ ) 
					{
						UltraTreeNode nd = nodes[i];
						// Disabled or hidden siblings inside the range are skipped, so a range can
						// have gaps.
						if ( nd.Enabled && nd.Visible )
							newSelection.InternalAdd( nodes[i] );
					}
				}

			}
			else
			{
				startRangeIndex = endingRangeIndex = itemIndex;
			}

			// Add the pivotItem at the beginning only if it's selected.
			//
			// ------------------------------------------------------------
			if ( this.pivotItem.Selected )
			{
				if ( select )
					// InternalInsert adds the item without raising any events.
					//
					newSelection.InternalInsert( 0, this.pivotItem );
			}
			// ------------------------------------------------------------


			// if the ctrl click was in effect, include the current
			// selection in the new selection
			//
			if ( ! clearExistingSelection && null != initialSelection )
			{
				// Walking the initial selection backwards while inserting at 0 keeps its original
				// order ahead of the range and the pivot. Example: initial [A,B] with range [P,X]
				// becomes [A,B,P,X].
				for ( int i = initialSelection.Count - 1; i >= 0; i-- )
				{
					UltraTreeNode intlSelNode = initialSelection[ i ];

					// Skip the node that's at the pivot index when unselecting so that the
					// pivot node does not come before the newly selected nodes.
					//
					if ( select || intlSelNode.Index != pivotIndex )
						newSelection.InternalInsert( 0, intlSelNode );
				}
			}

			// Only case where the SelectedNodes collection will be empty is if
			// the initialSelection was empty. In this case, mark the item as
			// the selected node.
			//
			if ( null == initialSelection || initialSelection.Count == 0 )
			{
				// Fallback for a first click with nothing previously selected: the clicked item
				// becomes the selection so the result is not empty.
				if ( newSelection.Count == 0 && ! item.Selected )
					newSelection.InternalAdd( item );
			}
		}

		private void CalcSelectionRangeAcrossCollections( UltraTreeNode item, ref SelectedNodesCollection newSelection, bool clearExistingSelection, bool select )
		{
			// This algorithm goes through all the visible nodes of the tree so that a range
			// can span nodes of different collections.

			int itemIndex = item.VisibleIndex;
			// VisibleIndex runs over the flattened visible nodes, so this range can cross parent
			// collections, unlike the Index-based path.
			int pivotIndex = pivotItem.VisibleIndex;

			int startRangeIndex;
			int endingRangeIndex;

			System.Collections.ArrayList visibleNodesArray = this.VisibleNodesArray;


			// first select the range
			//
			if ( itemIndex != pivotIndex )
			{
				if ( itemIndex > pivotIndex )
				{
					startRangeIndex = pivotIndex + 1;
					endingRangeIndex = itemIndex;
				}
				else
				{
					startRangeIndex = itemIndex;
					endingRangeIndex = pivotIndex - 1;
				}

				if ( select )
				{
					for ( int i = startRangeIndex; i <= endingRangeIndex; i++ ) 
					{
						UltraTreeNode nd = visibleNodesArray[ i ] as UltraTreeNode;

						// CanBeSelected(false, false) decides per node here instead of the Enabled
						// and Visible test used for a single collection.
						if ( nd.CanBeSelected( false, false ) )
							newSelection.InternalAdd( nd );
					}
				}
			}
			else
			{
				startRangeIndex = endingRangeIndex = itemIndex;
			}

			if ( this.pivotItem.Selected )
			{
				if ( select )
					newSelection.InternalInsert( 0, this.pivotItem );
			}


			// if the ctrl click was in effect, include the current
			// selection in the new selection
			//
			if ( ! clearExistingSelection && null != initialSelection )
			{
				for ( int i = initialSelection.Count - 1; i >= 0; i-- )
				{
					UltraTreeNode intlSelNode = initialSelection[ i ];

					// This compares the node's VisibleIndex with the pivot VisibleIndex, so both
					// values are taken from the same numbering scheme.
					if ( select || intlSelNode.VisibleIndex != pivotIndex )
						newSelection.InternalInsert( 0, intlSelNode );
				}
			}

			// Only case where the SelectedNodes collection will be empty is if
			// the initialSelection was empty. In this case, mark the item as
			// the selected node.
			//
			if ( null == initialSelection || initialSelection.Count == 0 )
			{
				if ( newSelection.Count == 0 && ! item.Selected )
					newSelection.InternalAdd( item );
			}
		}

		#endregion // CalcNewSelection

		#region GetSelectionWithAllDescendants

		// Gets the selection to contain all collapsed descendants as well.
		// 
		private SelectedNodesCollection GetSelectionWithAllDescendants( SelectedNodesCollection selectedNodes )
		{
			// An empty selection returns null; the caller then falls back to the original
			// selection.
			int nodesSelectedCount = selectedNodes.Count;
			if ( 0 == nodesSelectedCount )
				return null;
			
			// Make a copy of the newly selected nodes
			// 
			SelectedNodesCollection ret = new SelectedNodesCollection( true );

			// The last node in the selection bounds the descent, so descendants after the end of
			// the range are not added.
			UltraTreeNode lastNodeInSelection = selectedNodes[ nodesSelectedCount - 1 ];

			for ( int i = 0; i < nodesSelectedCount; i++ )
			{
				UltraTreeNode nodeSelected = selectedNodes[ i ];
				if ( nodeSelected.CanBeSelected( false ) )
					ret.InternalAdd( nodeSelected );
				// Descendants are added directly after their ancestor so the result keeps tree
				// order.
				this.SelectAllDescendants( nodeSelected, ref ret, lastNodeInSelection );
			}

			return ret;
		}

		// Adds the selectable descendants of the parent node up to the last node in the selection.
		// Returns false once the last node in the selection has been reached.
		// 
		private bool SelectAllDescendants( UltraTreeNode parentNode, ref SelectedNodesCollection selectedNodes, UltraTreeNode lastNodeInSelection )
		{
			// A null node or one without visible children returns true so the caller keeps walking
			// its siblings.
			if ( null == parentNode || ! parentNode.HasVisibleNodes )
				return true;

			// Returning false unwinds the whole recursion once the end of the range has been
			// reached.
			if ( parentNode == lastNodeInSelection )
				return false;

			TreeNodesCollection children = parentNode.Nodes;
			int count = children.Count;

			for ( int i = 0; i < count; i++ )
			{
				UltraTreeNode child = children[ i ];

				if ( child.CanBeSelected( false ) )
					selectedNodes.InternalAdd( child	 );

				// The check follows the add so the last node is included before the walk stops.
				if ( child == lastNodeInSelection )
					return false;
				
				bool ret = this.SelectAllDescendants( child, ref selectedNodes, lastNodeInSelection );
				if ( ! ret )
					return false;
			}

			return true;
		}

		#endregion // GetSelectionWithAllDescendants

		#region SelectNewSelection

		internal bool SelectNewSelection( SelectedNodesCollection selected )
		{
			return this.SelectNewSelection( selected, false );
		}


		internal bool SelectNewSelection( SelectedNodesCollection selected, bool isRangeSelect )
		{
			return this.SelectNewSelection( selected, isRangeSelect, true );			
		}

		
		internal bool SelectNewSelection( SelectedNodesCollection selected, bool isRangeSelect, bool invalidate )
		{
			// A snapshot of the old selection is taken before anything changes, so the previously
			// selected nodes can have their appearance refreshed after AfterSelect.
			SelectedNodesCollection initialSel = this.SelectedNodes.Clone( ) as SelectedNodesCollection;


			// Fire the before select event.
			//
			bool selectCollapedDescendants = isRangeSelect && DefaultableBoolean.True == this.IncludeCollapsedDescendantsOnRangeSelection;
			// Collapsed descendants are computed before BeforeSelect only when the property is
			// True, so handlers see the full set; otherwise the handler can still ask for them
			// through the event args.
			SelectedNodesCollection selectionWithAllDescendants = selectCollapedDescendants ? this.GetSelectionWithAllDescendants( selected ) : null;
			
			BeforeSelectEventArgs e = new BeforeSelectEventArgs( null != selectionWithAllDescendants ? selectionWithAllDescendants : selected, selectCollapedDescendants );
			FireEvent( TreeEventIds.BeforeSelect, e );



			// Returns true to signal cancellation; callers such as InternalSelectItem pass this
			// value on as their own result.
			if ( e.Cancel )
				return true;


			// The event args value takes precedence, so a BeforeSelect handler can switch
			// descendant inclusion on or off for this range.
			if ( isRangeSelect && e.IncludeCollapsedDescendantsOnRangeSelection )
			{
				// If the calculation of the selection with the collapsed descendants was not done
				// when the event was raised, then do it now.
				// 
				if ( null == selectionWithAllDescendants )
					selectionWithAllDescendants = this.GetSelectionWithAllDescendants( selected );

				selected = null != selectionWithAllDescendants ? selectionWithAllDescendants : selected;
			}


			// first clear the selection
			//
			bool dirty = false;

			// Every old node is deselected before the new nodes are selected, so a node that is in
			// both ends up selected.
			if ( null != this.selectedNodes )
			{
				foreach ( ISelectableItem item in this.selectedNodes )
				{
					bool itemDirty = ((UltraTreeNode)item).InternalSelect( false );
					if ( itemDirty )
						dirty = true;
				}
			}

			// now set the isselected flag of the new selection
			//
			foreach( ISelectableItem item in selected )
			{
				bool itemDirty = ((UltraTreeNode)item).InternalSelect( true );
				if ( itemDirty )
					dirty = true;
			}

			// Add the nodes after the IsSelected property value has been changed.
			// (IsSelected property determines whether the node is allowed to be added.
			// 
			this.SelectedNodes.CloneContents( selected );

			// Dirtying child elements already redraws; a plain Invalidate is only needed when no
			// node state changed.
			if ( dirty )
				((UIElement)this.UIElement).DirtyChildElements( invalidate );
			else if ( invalidate )
				this.Invalidate();

			// fire after select event
			//
			SelectEventArgs e2 = new SelectEventArgs( selected );
			FireEvent( TreeEventIds.AfterSelect, e2 );

			// Refresh the node appearances for the newly selected nodes and
			// the nodes that previously were selected.
			//
			SelectedNodesCollection newSel = this.SelectedNodes;
			int newSelCount = newSel.Count;
			int prevSelCount = initialSel.Count;
			// Two passes: k = 0 refreshes the new selection and k = 1 refreshes the previous one,
			// both after AfterSelect has run.
			for ( int k = 0; k < 2; k++ )
			{
				SelectedNodesCollection sel = k == 0 ? newSel : initialSel;
				int count = k == 0 ? newSelCount : prevSelCount;

				for ( int i = 0; i < count; i++ )
				{
					UltraTreeNode node = sel[ i ];

					// Refresh the node only if it has selected node appearance otherwise it can hurt performance.
					// 
					if ( null != node && node.HasSelectedNodeAppearance )
					{
						node.RefreshMetrics( );
						// Dirty the child elements so only the specific node is dirtied.
						// 
						UIElement nodeElem = node.UIElement;
						if ( null != nodeElem )
							nodeElem.DirtyChildElements( );
					}
				}
			}

			return false;
		}

		#endregion // SelectNewSelection

		#region SetPivotItem

		void ISelectionManager.SetPivotItem( ISelectableItem item, bool IsRangeSelect )
		{
            if ( item is UltraTreeNodeColumn )
                return;
            
			// Don't reset the pivotItem if we are in a range select operation
			ISelectableItem temp = this.pivotItem;
			// During a range operation the existing anchor is kept, so repeated shift-clicks
			// extend from the same pivot.
			if (IsRangeSelect && temp != null)
				return;

			this.pivotItem = item as UltraTreeNode;
		}


		#endregion //SetPivotItem

		#region SetInitialSelection

		void ISelectionManager.SetInitialSelection( ISelectableItem item )
		{
			// Need for Ctrl click/ctrl+shift click behavior.
			this.initialSelection = this.selectedNodes; 
		}

		#endregion // SetInitialSelection

		#region TranslateItem

		void ISelectionManager.TranslateItem( ref ISelectableItem item ) { }


		#endregion //TranslateItem

		#region SelectRange

		bool ISelectionManager.SelectRange( ISelectableItem item, bool clearExistingSelection )
		{
            if ( item is UltraTreeNodeColumn )
                return false;

            ISelectionManager selectionManager = this;
            if ( !selectionManager.IsItemSelectableWithCurrentSelection( item ) )
                return false;

			try
			{
				// Without an explicit pivot, the active node serves as the range anchor.
				if ( this.pivotItem == null )
					this.pivotItem = this.ActiveNode;

				// If pivot item is still null then return true by default.
				//
				if ( this.pivotItem != null )
					return this.InternalSelectRange( item, clearExistingSelection, true );

				// With no pivot and no active node, nothing is selected but true is still
				// returned.
				return true;
			}
			finally
			{
				// SelectionWithin is raised with index 0 because a range has no single node index.
				this.AccessibilityNotifyClientsInternal( AccessibleEvents.SelectionWithin, 0 );
			}			
		}


		#endregion //SelectRange

		#region UnSelectRange

		bool ISelectionManager.UnselectRange( ISelectableItem item, bool clearExistingSelection )
		{
            if ( item is UltraTreeNodeColumn )
                return false;

			return InternalSelectRange( item, clearExistingSelection, false );
		}

		#endregion //UnSelectRange

		#region InternalSelectRange

		internal bool InternalSelectRange( ISelectableItem item, bool clearExistingSelection, bool select )
		{
			UltraTreeNode node = item as UltraTreeNode;

            // Disabled nodes cannot be a range endpoint; unlike single selection, CanBeSelected is
            // not consulted here.
            if( ! node.EnabledResolved )
				return false;

			SelectedNodesCollection newSelection = CalcNewSelectionRange( node, clearExistingSelection, select );

			// Range selections pass isRangeSelect = true so the collapsed-descendant option can
			// apply.
			bool cancel = this.SelectNewSelection( newSelection, true );

			if ( cancel )
				return true;

			return false;
		}

		#endregion //InternalSelectRange

		#endregion //ISelectionManager interface implemenation

		#region ShouldSerializeActiveNode

		/// <summary>
		/// Returns true if the ActiveNode property needs to be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeActiveNode() 
		{			
			return this.activeNode != null;
		}

		/// <summary>
		/// Resets the ActiveNode to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetActiveNode() 
		{			
			this.activeNode = null;
		}


		#endregion //ShouldSerializeActiveNode

		#region HideSelection

		/// <summary>
		/// Determines if the tree displays selection when it does not have focus.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraTree_P_HideSelection")]
		public bool HideSelection 
		{
			get
			{
				return this.hideSelection;
			}

			set
			{
				if(this.hideSelection != value)
				{
					this.hideSelection = value;

					// Refresh repaints at once because selection drawing depends on focus together
					// with this flag.
					this.Refresh( );

					this.NotifyPropChange( PropertyIds.HideSelection );
				}
			}
		}

		#endregion //HideSelection

		#region ImageList

		/// <summary>
		/// The ImageList from which all the node images will come from.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_P_ImageList")]
		[LocalizedCategory("LC_Appearance")]
		public System.Windows.Forms.ImageList ImageList
		{
			get
			{
				return this.imageList;
			}
			set
			{
				if ( this.imageList != value )
				{
					this.imageList = value;

					this.NotifyPropChange( PropertyIds.ImageList );
				}
			}
		}

		#endregion //ImageList

		#region LeftImagesSize

		/// <summary>
		/// Indicates the size of the left image
		/// </summary>
		[LocalizedDescription("LD_UltraTree_P_LeftImagesSize")]
		[LocalizedCategory("LC_Appearance")]
		public Size LeftImagesSize
		{
			get 
			{
				return this.leftImagesSize;
			}

			set 
			{
				if(this.leftImagesSize != value)
				{
					this.leftImagesSize = value;

					// Use BumpMetricsVersion method to trigger recalc
					// on the tree elements.
					//
					this.BumpMetricsVersion();

					NotifyPropChange( PropertyIds.LeftImagesSize );
				}
			}
		}


		/// <summary>
		/// Returns true if the LeftImagesSize property needs to be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeLeftImagesSize()
		{
			// 16x16 is the default size; any other width or height is persisted.
			return this.leftImagesSize.Height != DEFAULT_IMAGES_SIZE || this.leftImagesSize.Width != DEFAULT_IMAGES_SIZE;
		}

		/// <summary>
		/// Resets the size of the left images to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetLeftImagesSize()
		{			
			// Reset assigns the field directly, so BumpMetricsVersion is not called as it is in
			// the setter.
			this.leftImagesSize = new System.Drawing.Size(DEFAULT_IMAGES_SIZE,DEFAULT_IMAGES_SIZE);
			NotifyPropChange( PropertyIds.LeftImagesSize );
		}

		#endregion //LeftImagesSize

		#region RightImagesSize

		/// <summary>
		/// Indicates the size of the right image
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraTree_P_RightImageSize")]
		public Size RightImagesSize
		{
			get 
			{
				return this.rightImagesSize;
			}

			set 
			{
				if(this.rightImagesSize != value)
				{
					this.rightImagesSize = value;

					// Use BumpMetricsVersion method to trigger recalc
					// on the tree elements.
					//
					this.BumpMetricsVersion();

					NotifyPropChange( PropertyIds.RightImagesSize );
				}
			}
		}


		/// <summary>
		/// Returns true if the RightImagesSize property needs to be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeRightImagesSize()
		{
			return this.rightImagesSize.Height != DEFAULT_IMAGES_SIZE || this.rightImagesSize.Width != DEFAULT_IMAGES_SIZE;
		}

		/// <summary>
		/// Resets the size of the right images to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetRightImagesSize()
		{
			// Reset assigns the field directly, so BumpMetricsVersion is not called as it is in
			// the setter.
			this.rightImagesSize = new System.Drawing.Size(DEFAULT_IMAGES_SIZE,DEFAULT_IMAGES_SIZE);
			NotifyPropChange( PropertyIds.RightImagesSize );
		}

		#endregion //RightImagesSize

		#region Indent

		/// <summary>
		/// Indicates the amount the levels are indented by.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraTree_P_Indent")]
		public int Indent 
		{
			get 
			{
				return this.indent;
			}

			set 
			{
				if(this.indent != value)
				{
					this.indent = value;

					// Use BumpMetricsVersion method to trigger recalc
					// on the tree elements.
					//
					this.BumpMetricsVersion();

					NotifyPropChange( PropertyIds.Indent );
				}
			}
		}


		/// <summary>
		/// Returns true if the Indent property needs to be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeIndent()
		{
			return this.indent != DEFAULT_INDENT;
		}

		/// <summary>
		/// Resets the indent to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetIndent()
		{
			// Reset assigns the field directly, so BumpMetricsVersion is not called as it is in
			// the setter.
			this.indent = DEFAULT_INDENT;
			NotifyPropChange( PropertyIds.Indent );
		}

		#endregion //Indent

		#region NodeLevelOverrides

		/// <summary>
		/// Object collection containing all the per-node-level customizations.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_UltraTree_P_NodeLevelOverrides")]
		[LocalizedCategory("LC_Appearance")]		
		public NodeLevelOverridesCollection NodeLevelOverrides
		{
			get
			{
				if ( null == this.nodeLevelOverrides )
				{
					// Created lazily, with its change notifications routed through the tree's
					// sub-object handler.
					this.nodeLevelOverrides = new NodeLevelOverridesCollection( this );

					this.nodeLevelOverrides.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.nodeLevelOverrides;
			}
		}


		/// <summary>
		/// Returns true if the NodeLevelOverrides property needs to be persisted.
		/// </summary>
		protected bool ShouldSerializeNodeLevelOverrides()
		{
			// A collection that was never created has nothing to persist, and reading the property
			// getter would create it.
			return null != this.nodeLevelOverrides && this.nodeLevelOverrides.ShouldSerialize();
		}

		/// <summary>
		/// Resets the NodeLevelOverrides object to the default object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNodeLevelOverrides()
		{
			if ( null != this.nodeLevelOverrides )
				this.nodeLevelOverrides.Clear();
		}

		#endregion //NodeLevelOverrides

		#region PathSeparator

		/// <summary>
		/// Indicates the character used to separate parts of a description returned by TreeNode.FullPath, used to separate the names of nodes.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraTree_P_PathSeparator")]
		public string PathSeparator
		{
			get
			{
				return this.pathSeparator;
			}

			set
			{
				if(this.pathSeparator != value)
				{
					this.pathSeparator = value;
					NotifyPropChange( PropertyIds.PathSeparator );
				}
			}
		}

		/// <summary>
		/// Returns true if the PathSeparator property needs to be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializePathSeparator()
		{
			// The default separator is a single backslash; the reset below goes through the setter
			// so change notification fires.
			return this.pathSeparator != "\\";
		}

		/// <summary>
		/// Resets the PathSeparator property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetPathSeparator()
		{
			this.PathSeparator = "\\";
		}

		#endregion //PathSeparator

		#region Scrollable

		/// <summary>
		/// Determines the scrolling policy.
		/// </summary>
		/// <value>
		/// A value of Both indicates a scroll bar should be always visible along right and bottom.
		/// A value of Horizontal and Vertical indicates that scroll bars along these axes should
		/// only be visible when scrolling is required along those axes.
		/// A value of None indicates that scrolling need not be performed at all.
		/// Although the user can still scroll programatically, a scroll bar will not be visible.
		/// </value>
		[LocalizedDescription("LD_UltraTree_P_Scrollable")]
		[LocalizedCategory("LC_Appearance")]
		public Scrollbar Scrollable 
		{
			get
			{
				return this.scrollable;
			}

			set
			{
				if(this.scrollable != value)
				{
					// Undefined enum values are rejected only when they differ from the current
					// value.
					if (!System.Enum.IsDefined(typeof(Scrollbar), (Scrollbar)value))
						throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(Scrollbar));

					this.scrollable = value;
					NotifyPropChange( PropertyIds.Scrollable );
				}
			}
		}


		/// <summary>
		/// Returns true if the Scrollable property has changed from the default and therefore 
		/// needs to be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeScrollable()
		{
			return this.scrollable != Scrollbar.Default;
		}

		/// <summary>
		/// Resets the Scrollable property to its default state.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetScrollable()
		{
			this.scrollable = Scrollbar.Default;
			NotifyPropChange( PropertyIds.Scrollable );
		}

		#endregion //Scrollable

		#region SelectedNodes

		/// <summary>
		/// Returns collection of all UltraTreeNodes that are currently selected.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Infragistics.Win.UltraWinTree.SelectedNodesCollection SelectedNodes
		{
			get
			{
				if ( null == this.selectedNodes )
					this.selectedNodes = new SelectedNodesCollection( this );

				return this.selectedNodes;
			}
		}

		/// <summary>
		/// Returns true if there are selected nodes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeSelectedNodes()
		{
			return null != this.selectedNodes && this.selectedNodes.Count > 0;
		}

		#endregion //SelectedNodes

		#region EventManager

		/// <summary>
		/// Handles raising events to tree.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TreeEventManager EventManager
		{
			get
			{
				if ( null == this.eventManager )
					this.eventManager = new TreeEventManager( this );

				return this.eventManager;
			}
		}

		#endregion //EventManager

		#region SelectionStrategyFilter

		/// <summary>
		/// Allows the user to override any selection related behavior and not worry about hooking any events for events that lead to selection.
		/// Just implement your own implementation of the 'ISelectionStrategyFilter' object and assign an instance of it to this property.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ISelectionStrategyFilter SelectionStrategyFilter
		{
			get
			{
				return this.selectionStrategyFilter;
			}

			set
			{
				if ( value != this.selectionStrategyFilter )
				{
					this.selectionStrategyFilter = value;
				}
			}
		}


		/// <summary>
		/// Returns true if the SelectionStrategyFilter property needs to be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeSelectionStrategyFilter() 
		{
			return null != this.selectionStrategyFilter;
		}

		/// <summary>
		/// Resets the selection strategy filter to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSelectionStrategyFilter()
		{
			this.selectionStrategyFilter = null;
		}
		#endregion //SelectionStrategyFilter

		#region Tree ShowLines, ShowRootLines

		#region ShowLines

		/// <summary>
		/// Determines whether lines connecting the node to its children (and siblings) are shown.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraTree_P_ShowLines")]
		public bool ShowLines 
		{
			get 
			{
				return this.showLines;
			}

			set 
			{
				if(this.showLines != value)
				{
					this.showLines = value;

					NotifyPropChange( PropertyIds.ShowLines );
				}
			}
		}


		/// <summary>
		/// Returns true if the ShowLines property needs to be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeShowLines()
		{		
			// The default is true, so only false is persisted.
			return !this.showLines;
		}


		/// <summary>
		/// Resets the ShowLines property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowLines()
		{
			this.showLines = true;
			NotifyPropChange( PropertyIds.ShowLines );
		}
		
		internal bool ShowLinesResolved
		{
			get
			{
				// The Outlook Express view style never draws lines, whatever ShowLines holds.
				if ( this.IsViewStyleOutlookExpress )
					return false;

				return this.ShowLines;
			}
		}

		

		#endregion ShowLines

		#region ShowRootLines



		/// <summary>
		/// Determines whether root nodes (nodes with no parents) are displayed with lines connecting them to child nodes.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraTree_P_ShowRootLines")]
		public bool ShowRootLines 
		{
			get 
			{
				return this.showRootLines;
			}

			set 
			{
				if(this.showRootLines != value)
				{
					this.showRootLines = value;

					// Bump the metrics version so the root nodes get repositioned.
					//
					this.BumpMetricsVersion();

					NotifyPropChange( PropertyIds.ShowRootLines );
				}
			}
		}


		/// <summary>
		/// Returns true if the ShowRootLines property has changed from the default value and
		/// therefore needs to be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeShowRootLines()
		{
			// The default is true, so only false is persisted.
			return !this.showRootLines;
		}

		/// <summary>
		/// Resets the ShowRootLines property to the default state.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowRootLines()
		{
			this.showRootLines = true;
			NotifyPropChange( PropertyIds.ShowRootLines );
		}


		internal bool ShowRootLinesResolved
		{
			get
			{
				if ( this.IsViewStyleOutlookExpress )
					return false;

				return this.ShowRootLines;
			}
		}

		#endregion // ShowRootLines

		#endregion Tree ShowLines, ShowRootLines



		#region Overridden methods


		#region Reset

		/// <summary>
		/// Resets all the intrinsic properties to their default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void Reset()
		{
			// The strategy filter and the metrics are reset here as well as in the base reset, so
			// the layout is recalculated with the default values.
			this.Reset( true );

			this.ResetSelectionStrategyFilter();
			
			this.BumpMetricsVersion();

		}
		#endregion Reset

		#region ShouldSerialize

		/// <summary>
		/// Returns true if any intrinsic property is to be serialized
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize() 
		{
			return this.ShouldSerializeActiveNode() ||
				this.ShouldSerializeBorderStyle() || 
				this.ShouldSerializeHideSelection() || 
				this.ShouldSerializeImageList() || 
				this.ShouldSerializeLeftImagesSize() || 
				this.ShouldSerializeRightImagesSize() || 
				this.ShouldSerializeIndent() || 
				this.ShouldSerializeNodeLevelOverrides() || 
				this.ShouldSerializeOverride() || 
				this.ShouldSerializePathSeparator() || 
				this.ShouldSerializeScrollable() || 
				this.ShouldSerializeSelectedNodes() || 
				this.ShouldSerializeSelectionStrategyFilter() ||
				this.ShouldSerializeShowLines() || 
				this.ShouldSerializeShowRootLines() ||
				this.ShouldSerializeAutoDragExpandDelay( ) ||
				this.ShouldSerializeAllowKeyboardSearch( ) ||
				this.ShouldSerializeAllowAutoDragScrolling() ||
				this.ShouldSerializeFullRowSelect() ||
				this.ShouldSerializeImagePadding() ||
				this.ShouldSerializeScrollBarLook() ||
				this.ShouldSerializeViewStyle( ) ||
				this.ShouldSerializeUpdateMode( ) ||
				this.ShouldSerializeScrollBounds( )
				|| this.ShouldSerializeSelectionBehavior( ) || this.ShouldSerializeIncludeCollapsedDescendantsOnRangeSelection( ) || this.ShouldSerializeExpansionIndicatorImageExpanded( ) || this.ShouldSerializeExpansionIndicatorPadding( ) || this.ShouldSerializeSaveSettingsFormat( ) || this.ShouldSerializeColumnSettings( ) || this.ShouldSerializeSettingsKey( ) || this.ShouldSerializeExpansionIndicatorImageExpandedHotTracked( ) || this.ShouldSerializeDisplayStyle( ) || this.ShouldSerializeExpansionIndicatorColor( ) || this.ShouldSerializeAutoScrollHorizontal( ) || this.ShouldSerializeDataMember( ) || this.ShouldSerializeHideExpansionIndicators( ) || this.ShouldSerializeDrawsFocusRect( ) || this.ShouldSerializeExpansionIndicatorImageCollapsed( ) || this.ShouldSerializeSynchronizeCurrencyManager( ) || this.ShouldSerializeNodeConnectorStyle( ) || this.ShouldSerializeAppearance( ) || this.ShouldSerializeExpansionIndicatorImageCollapsedHotTracked( ) || this.ShouldSerializeSaveSettings( ) || this.ShouldSerializeExpansionIndicatorSize( ) || this.ShouldSerializeImageTransparentColor( ) || this.ShouldSerializeNodeConnectorColor( );
		}

		#endregion // ShouldSerialize

		#region ISupportInitialize implementation

		void System.ComponentModel.ISupportInitialize.BeginInit()
		{
			// Marking imported column sets as inherited before loading keeps the designer from
			// writing them out again.
			this.initializing = true;

			// To avoid getting designer to serialize the picture with all the
			// indices we will mark all the imported column sets as inherited.
			//
			if ( null != this.columnSettings && this.columnSettings.HasColumnSets )
			{
				ColumnSetsCollection columnSets = this.columnSettings.ColumnSets;

				foreach ( UltraTreeColumnSet columnSet in columnSets )
					columnSet.Inherited = true;
			}

			this.OnBeginInit();
		}

		void System.ComponentModel.ISupportInitialize.EndInit()
		{
			// The designer hook is set up before initializing is cleared and before the EndInit
			// work below runs.
			this.HookDesignerHostLoaded( );

			this.initializing = false;

			// If the backcolor of the tree was never set then get it from the resolved application
			// style.
			// 
			this.SynchBackColor( );

			this.OnEndInit();

			// Bump the can be selected version because the Selected property value holders
			// need to be synched with the ones in the column style layouts.
			//
			this.BumpCanBeSelectedVersion( );
		}

		internal bool Initializing
		{
			get
			{
				return this.initializing;
			}
		}



		#endregion // ISupportInitialize implementation

		#endregion //Overridden methods

		#region ExpansionIndicatorColor

		/// <summary>
		/// Determines the color of the expansion indicator.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_P_ExpansionIndicatorColor")]
		[LocalizedCategory("LC_Appearance")]
		public Color ExpansionIndicatorColor
		{
			get
			{
				return this.expansionIndicatorColor;
			} 
			set
			{
				if ( value != this.expansionIndicatorColor )
				{
					this.expansionIndicatorColor = value;

					this.NotifyPropChange( PropertyIds.ExpansionIndicatorColor );
				}
			}
		}

		#endregion ExpansionIndicatorColor
	}

	#endregion UltraTree
}
