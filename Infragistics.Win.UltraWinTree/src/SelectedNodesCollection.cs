using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;


using System.Windows.Forms;
using System.Data;


using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using System.Text;

namespace Infragistics.Win.UltraWinTree
{
    #region SelectedNodesCollection

    /// <summary>
    /// 
    /// <remarks>
    /// <p class="note"><b>Note:</b> With UltraWinTree, you'll use this collection to hold the previously selected nodes, which is map to the <see cref="UltraTree"/> object's <b>SelectedNodes</b> property. 
    /// When you need to hold on to the previously selected nodes you can use this collection.&nbsp;&nbsp;<b>SelectedNodesCollection</b> exposes the <see cref="SelectedNodesCollection.GetEnumerator"/> method, for returning a
    /// <see cref="NodeEnumerator"/> to iterate through the collection. To use the enumerator you can call the <see cref="NodeEnumerator.MoveNext()"/> and <see cref="NodeEnumerator.Reset()"/> methods.</p>
    /// </remarks>
    /// </summary>
    public class SelectedNodesCollection : SubObjectsCollectionBase, ICloneable
	{
		// non-zero if it's a cloned collection.
		private bool cloned = false;

		// the reference to the associated tree object
		private UltraTree control = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		internal SelectedNodesCollection(UltraTree control)
		{
			// Only collections built with a tree support AddRange; cloned ones have no control.
			this.control = control;
		}


		/// <summary>
		/// Constructor.
		/// </summary>
		public SelectedNodesCollection() : base()
		{
		}


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="cloned">true if the collection is a cloned copy.</param>
		internal SelectedNodesCollection(bool cloned)
		{
			// Cloned collections are temporary selection blocks; Clear rejects them.
			this.cloned = cloned;
		}


		/// <summary>
		/// Returns the initial capacity of the internal arraylist
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		protected override int InitialCapacity
		{
			get
			{
				return 50;
			}
		}


		/// <summary>
		/// Specifes whether the collection is read only.
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				// Read-only to callers; changes go through the internal methods or the tree's
				// selection logic.
				return true;
			}
		}
        
		/// <summary>
		/// Adds a UltraTreeNode to the end of the collection.
		/// </summary>
		/// <param name="selectedNode">The UltraTreeNode to add to the collection.</param>
		/// <returns>The zero based index of the added collection member.</returns>
		internal int InternalAdd( UltraTreeNode selectedNode ) 
		{
			// don't add duplicates
			if ( this.List.Contains( selectedNode ) )
				return this.IndexOf( selectedNode );

			// Duplicates return their existing index, so each node appears at most once.
			return this.List.Add( selectedNode );
		}

		/// <summary>
		/// Adds the UltraTreeNode objects to the collection.
		/// </summary>
		/// <param name="nodes">The array of UltraTreeNodes needed to be added to the collection</param>
		internal void InternalAddRange( object[] nodes)
		{
			// Unlike InternalAdd, no duplicate check is done.
			this.List.AddRange( nodes );
		}

		/// <summary>
		/// Removes the specified selected node from the collection.
		/// </summary>
		/// <param name="selectedNode">selected node</param>
		internal void Remove( UltraTreeNode selectedNode ) 
		{
			base.InternalRemove( selectedNode);
		}


		/// <summary>
		/// Inserts a UltraTreeNode into the collection
		/// </summary>
		/// <param name="index">Zero based index at which the node will be inserted.</param>
		/// <param name="selectedNode">The UltraTreeNode to insert</param>
		internal void InternalInsert(int index, UltraTreeNode selectedNode ) 
		{
			// do nothing if item is already there
			if ( this.List.Contains( selectedNode ) )
				return;

			base.InternalInsert( index, selectedNode );
		}


		/// <summary>
		/// Returns the enumerator for this collection
		/// </summary>
		public NodeEnumerator GetEnumerator ()
		{
			return new NodeEnumerator(this);
		}


		/// <summary>
		/// Indexer for the collection.
		/// </summary>
		public UltraTreeNode this[int index]
		{
			get
			{
				return (UltraTreeNode)base.GetItem( index );
			}
		}

		/// <summary>
		/// Clears the collection.
		/// </summary>
		public void Clear()
		{
			if ( this.Count < 1 )
				return;

			// This works differently than the other Owner-based collections, so I can't use the 
			// same routines.
			//
			if (this.cloned)
				throw new NotSupportedException(SR.GetString("LE_V3_Exception_42"));

			// Clearing goes through the tree with an empty selection so selection events and rules
			// apply; with no tree nothing happens.
			if ( this[0].Control != null )
			{
				// Call SelectNewSelection and pass in an empty block.
                //
				SelectedNodesCollection block = new SelectedNodesCollection(true);
				this[0].Control.SelectNewSelection(block);
            }
		}

		/// <summary>
		/// Sorts the collection's nodes by index.
		/// </summary>
		internal void InternalSortByPosition()
		{
			// optimization for collections that contain 0 or 1 items
			//
			if ( this.Count < 2 )
				return;

			UltraTree tree = this[0].Control;
			if ( null == tree )
				return;

			// Orders nodes in tree display order, parents before descendants and by index among
			// siblings.
			this.List.Sort( new SelectedNodesCollection.NodesByIndexComparer( ) );
		}

		/// <summary>
		/// Sorts the nodes in the collection by position.
		/// </summary>
		public void SortByPosition()
		{
			this.InternalSortByPosition();
		}

		/// <summary>
		/// Copies the array of nodes in the collection to the specified array.
		/// </summary>
		/// <param name="array">The array to copy the nodes into.</param>
		/// <param name="index">The zero based postion in the specified array to copy the nodes to.</param>
		public void CopyTo(UltraTreeNode[] array, int index)
		{
			base.CopyTo( array, index );
		}

		/// <summary>
		/// Copies over the contents of another collection.
		/// </summary>
		/// <param name="source">The source collection to copy from.</param>
		internal void CloneContents(SelectedNodesCollection source)
		{
			// Copies references only; no nodes are created.
			this.List.Clear();

			if ( source.Count > 0 )
				this.List.AddRange( source.List );
		}

		/// <summary>
		/// Appends the nodes in the specified list to this collection.
		/// </summary>
		/// <param name="nodeArray">The list of nodes to append.</param>
		internal void AddNodes(ArrayList nodeArray)
		{
			if ( nodeArray.Count > 0 )
				this.List.AddRange( nodeArray );
		}

        /// <summary>
        /// Adds a range of nodes into this collection.
        /// </summary>
        /// <param name="nodes">List of nodes to add into this collection.</param>
        /// <param name="clearExistingSelection">Determines whether the existing selection in this collection is cleared before adding new selected nodes.</param>
        public void AddRange( List<UltraTreeNode> nodes, bool clearExistingSelection )
        {
            if ( null == nodes )
                throw new ArgumentNullException( "nodes" );

            // Null list is rejected before the array overload so the parameter name is reported.
            this.AddRange( nodes.ToArray( ), clearExistingSelection );
        }

        /// <summary>
        /// Adds a range of nodes into this collection.
        /// </summary>
        /// <param name="nodes">Array of nodes to add into this collection.</param>
        /// <param name="clearExistingSelection">Determines whether the existing selection in this collection is cleared before adding new selected nodes.</param>
        public void AddRange( UltraTreeNode[] nodes, bool clearExistingSelection )
        {
            // If this is a cloned collection, throw exception because this collection
            // is just used as temporary place holder.
            // 
            if ( null == this.control )
                throw new Exception( SR.GetString( "LE_SelectedNodes_AddRange_NotSupported" ) );
            
            if ( null == nodes )
                throw new ArgumentNullException( "nodes" );

            int numNodes = nodes.Length;

            int count = this.Count;
            
            // First try to find if any of the nodes already exist in the selection and
            // remove them if they already exist.
            // 
            Dictionary<UltraTreeNode, object> hash = new Dictionary<UltraTreeNode, object>( count + numNodes );

            // If clearExistingSelection is false, then add already existing selected nodes into the hash.
            // Any items in the nodes array that already exist in this collection will not be added.
            // 
            int i;
            // Existing selected nodes are put in the set so duplicates in the input are skipped.
            if ( ! clearExistingSelection )
            {
                for ( i = 0; i < count; i++ )
                    hash.Add( this[i], null );
            }

            // Selection may span multiple collections. Base this on CanSelectAcrossCollections
            // property and initialize the parentNodesCollection accordingly.
            // 
            bool canSelectAcrossCollections = control.CanSelectAcrossCollections;

            // Try to get rid of all the nodes that either do not have the same parent or that already
            // exist in the selection.
            //
            TreeNodesCollection parentNodesCollection = canSelectAcrossCollections ? null
                : this.Count > 0 && ! clearExistingSelection ? this[0].ParentNodesCollection
                : ( nodes.Length > 0 ? nodes[0].ParentNodesCollection : null );
            for ( i = 0; i < numNodes; i++ )
            {
                UltraTreeNode node = nodes[i];

                if ( null == node )
                    throw new Exception( SR.GetString( "LE_SelectedNodes_AddRange_ArrayHasNullMember" ) );

                if ( node.Control != this.control )
                    throw new Exception( SR.GetString( "LE_SelectedNodes_AddRange_DifferentControl" ) );
                
                // Duplicates, nodes from another parent collection and nodes that cannot be
                // selected are nulled out in the caller's array, which mutates it.
                if ( hash.ContainsKey( node ) || ( null != parentNodesCollection && node.ParentNodesCollection != parentNodesCollection ) || 
                    ! node.CanBeSelectedInAddRange )
                { 
                    // If the node already exists or has a different parent than the first node in this
                    // collection then null it out in the array.
                    //
                    nodes[i] = null;
                }
                else
                {
                    // Otherwise add it to the hash.
                    //
                    hash.Add( nodes[i], null );
                }
            }

            // Add all the nodes that we need to add.
            // If clearExistingSelection is false, then add already existing selected nodes. 
            // Any items in the nodes array that already exist in this collection will not be added.
            // 
            SelectedNodesCollection nodesToAdd = new SelectedNodesCollection(true);
            // Existing selection is kept first so the combined order starts with the old nodes.
            if ( ! clearExistingSelection )
            {
                for ( i = 0; i < count; i++ )
                {
                    UltraTreeNode node = this[i];
                    nodesToAdd.InternalAdd( node );
                }
            }

            for ( i = 0; i < numNodes; i++ )
            {
                UltraTreeNode node = nodes[i];

                if ( null != node )
                    nodesToAdd.InternalAdd( node );
            }

            // Attempt to select the new nodes.
            // 
            this.control.SelectNewSelection( nodesToAdd, true );
        }

        #region NodesByIndexComparer Class

        private class NodesByIndexComparer : IComparer
        {
            int IComparer.Compare( object x, object y )
            {
                UltraTreeNode row1 = x as UltraTreeNode;
                UltraTreeNode row2 = y as UltraTreeNode;

                // if both objects are the same (i.e. both are null) 
                // return 0
                if ( row1 == row2 )
                    return 0;

                // can't sort if one is null
                if ( null == row1 )
                    return -1;

                // Null items sort first.
                if ( null == row2 )
                    return 1;

                int? result = CompareByAncestor( row1, row2 );
                if ( result.HasValue )
                    return result.Value;

                return CompareByIndex( row1, row2 );
            }

            private static int CompareByIndex( UltraTreeNode node1, UltraTreeNode node2 )
            {
                int index1 = node1.Index;
                int index2 = node2.Index;

                // Never returns 0 for distinct nodes; equal indexes sort the first argument after
                // the second.
                return ( index1 < index2 ) ? -1 : 1;
            }

            /// <summary>
            /// Returns null when both nodes share a parent collection so index comparison applies
            /// directly.
            /// </summary>
            private int? CompareByAncestor( UltraTreeNode x, UltraTreeNode y )
            {
                int levelX = null != x ? x.Level : -1;
                int levelY = null != y ? y.Level : -1;

                if ( x.ParentNodesCollection == y.ParentNodesCollection )
                    return null;

                // The deeper node is walked up; reaching the other node means it is a descendant
                // and sorts after its ancestor.
                if ( x.Level > y.Level )
                {
                    // get x's ancestor that's on same level as y.
                    // 
                    while ( x.Level > y.Level )
                    {
                        x = x.Parent;

                        if ( x == y )
                            return 1;
                    }
                }
                else if ( y.Level > x.Level )
                {
                    // get y's ancestor that's on the same level as x.
                    // 
                    while ( y.Level > x.Level )
                    {
                        y = y.Parent;

                        if ( y == x )
                            return -1;
                    }
                }

                // Walk both up together until they are siblings, then order by the siblings'
                // indexes.
                while ( null != x && null != y && x.ParentNodesCollection != y.ParentNodesCollection )
                {
                    x = x.Parent;
                    y = y.Parent;
                }

                return CompareByIndex( x, y );
            }
        }

        #endregion // NodesByIndexComparer Class


		/// <summary>
		/// Cuts all members of the collection to the clipboard.
		/// </summary>
		/// <returns>true if the node(s) were cut.</returns>
		internal bool CutToClipboard()
		{
			// if we couldn't copy then bail
			if ( !this.CopyToClipboard() ) 
				return false;

			// get the reference to the tree that we are going to operate on.
			UltraTree tree = this[0].Control;
			// Copy has already put the nodes on the clipboard even if no removal follows.
			if ( null == tree )
				return false;

			// We can just call CutToClipboardAcrossCollections to handle the case when the
			// control supports cross collection selection.
			// 
			if ( tree.CanSelectAcrossCollections )
				return this.CutToClipboardAcrossCollections( tree );

			// grab the parent collection of the first selected node
			TreeNodesCollection childNodes = this[0].ParentNodesCollection;

			if ( null == childNodes )
				return false;
			
			// get the new active node for after the node(s) are deleted
			UltraTreeNode newActiveNode = tree.GetNewActiveNodeAfterDeletion( tree.ActiveNode );
			
			//  Invalidate the control if selected rows are normally highlighted even when the control loses the focus.
			//
			if ( tree.HideSelection )
				tree.Invalidate( );

			// remove all the selected nodes from the parent collection and the associated tree
			UltraTreeNode node;
			// Assumes removal updates the tree's selected collection and not this one, or
			// enumeration would fail.
			foreach( UltraTreeNode temp in this)
			{
				node = temp;

				// remove node from the parent's collection - This will result in the selected nodes
				// collection of the tree being updated.
				childNodes.Remove( node );

				// If the children aren't removed from the control as they are from the collection then
				// do it now.
				//
				tree.SelectedNodes.InternalRemove( node );
			}

			// set the active to the new node if we found one
			if ( null != newActiveNode )
			{
				
				// Setting the active node can be cancelled, so it is checked before bringing into
				// view.
				tree.ActiveNode = newActiveNode;


				// make sure the the newly set active node is still active (i.e. cancel didn't happen)
				if ( tree.ActiveNode == newActiveNode )
					newActiveNode.BringIntoView( );
				
			}
			
			// Layout is dirtied since nodes were removed.
			tree.UIElement.DirtyChildElements( );
				
			return true;
		}

		private bool CutToClipboardAcrossCollections( UltraTree tree )
		{
			// get the new active node for after the node(s) are deleted
			UltraTreeNode newActiveNode = tree.GetNewActiveNodeAfterDeletion( tree.ActiveNode );
			
			//  Invalidate the control if selected rows are normally highlighted even when the control loses the focus.
			//
			if ( tree.HideSelection )
				tree.Invalidate( );

			// Snapshot count; removals below must not shrink this collection while it is indexed.
			int count = this.Count;

			// Build a hashtable for use later on.
			// 
			Hashtable hash = new Hashtable( count );
			
			int i;
			for ( i = 0; i < count; i++ )
			{
				UltraTreeNode node = this[i];
				hash.Add( node, node );
			}

			SelectedNodesCollection selectedNodesCollection = tree.SelectedNodes;

			for ( i = 0; i < count; i++ )
			{
				UltraTreeNode node = this[i];

				TreeNodesCollection childNodesCollection = null != node ? node.ParentNodesCollection : null;

				// A node without a parent collection aborts partway, leaving earlier nodes already
				// removed.
				if ( null == childNodesCollection )
					return false;

				// Check if any of the nodes' parent node is also selected. If it is, then don't
				// bother removing it from its parent node because that will just result in
				// parent removing it from its parent in an infinite loop.
				// 
				bool removeNodeFromParent = true;
				UltraTreeNode tmpNode = node.Parent;
				while ( null != tmpNode )
				{
					if ( hash.ContainsKey( tmpNode ) )
					{
						removeNodeFromParent = false;
						break;
					}

					tmpNode = tmpNode.Parent;
				}
				
				// remove node from the parent's collection - This will result in the selected nodes
				// collection of the tree being updated.
				//
				if ( removeNodeFromParent )
					childNodesCollection.Remove( node );
				
				// If the children aren't removed from the control as they are from the collection then
				// do it now.
				//
				selectedNodesCollection.InternalRemove( node );
			}

			// set the active to the new node if we found one
			if ( null != newActiveNode )
			{
				
				tree.ActiveNode = newActiveNode;

				// make sure the the newly set active node is still active (i.e. cancel didn't happen)
				if ( tree.ActiveNode == newActiveNode )
					newActiveNode.BringIntoView( );
				
			}
			
			tree.UIElement.DirtyChildElements( );
				
			return true;
		}

		/// <summary>
		/// Copies all members of the collection to the clipboard.
		/// </summary>
		/// <returns>true, if the copy succeeded.</returns>
		internal bool CopyToClipboard()
		{
			// Don't bother copying an empty collection.
			//
			if ( this.Count < 1 )
				return false;

			// Copy from a TreeNodesCollection instead so nodes do not
			// get moved automatically.
			//
			TreeNodesCollection nodes = new TreeNodesCollection( this.Count );
			// Nodes are copied into a standalone collection so putting them on the clipboard does
			// not move them out of the tree.
			nodes.AddRangeInternal( this );

            // Preserve the tag of the cut nodes.
            // 
            if ( this.ShouldSerializeTag( ) )
                nodes.Tag = this.Tag;

            // Put a temp clone of the nodes on the clipboard
			//
			Clipboard.SetDataObject( nodes, true );

			return true;
		}

		/// <summary>
		/// Creates a member-wise clone of this instance.
		/// </summary>
		/// <returns>A new <b>SelectedNodesCollection</b> object.</returns>
		/// <remarks>
		/// <p class="body">The clone will contain the same UltraTreeNodes as the original, no new UltraTreeNodes will be created.</p>
		/// </remarks>
		public virtual object Clone()
		{
			// The clone is marked cloned, so calling Clear on it throws.
			SelectedNodesCollection newCollection = new SelectedNodesCollection(true);

			newCollection.CloneContents( this );

			// Clone the tag too.
			// 
			if ( this.ShouldSerializeTag( ) )
				newCollection.Tag = this.Tag;

			return newCollection;
		}

		/// <summary>
		/// Clears the list.
		/// </summary>
		internal void InternalClearList()
		{
			this.List.Clear();
        }

        
    }
    #endregion SelectedNodesCollection Class
}
