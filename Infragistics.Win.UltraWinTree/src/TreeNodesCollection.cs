using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinTree.Design;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// A collection of UltraTreeNode objects.
    /// </summary>
    [Serializable()]
    [ListBindable( false )]
	public class TreeNodesCollection : KeyedSubObjectsCollectionBase, IList, ISerializable, IComparer, IDeserializationCallback
    {
        private UltraTree owningControl;
        private UltraTreeNode parentNode;
        private Override overrideObj;
        private object dataSource;
        private BindingInfo bindingInfo;
        private bool inVerifyBoundNodes;
        private IList dataList;
        private PropertyDescriptorInfo propertyDescriptorInfo;
        private NodeSparseArray boundNodeList;
        private UltraTreeColumnSet lastParentColumnSet;
        private int lastListColumnVersion;
        private int lastColumnStructureVersion;
        private BindingInfoManager bindingInfoManager;
        private bool isBandNodesCollection;
        private Hashtable cachedNodesHashtable;
        private int columnSortVersion;
        internal int dataListVersion;
        private bool isDataSourceDisposing;
        private int initialCapacity = 5;
        private int checkedOptionButtonIndex = -1;
        internal string dataMember = string.Empty;
        private bool boundNodesDirty = true;
        private int lastColumnSetIndex = -1;
        /// <summary>
        /// Starts at int.MinValue so that the first version check differs from the tree's
        /// SortVersion and an initial sort happens.
        /// </summary>
        private int sortVersion = int.MinValue;

        internal TreeNodesCollection( int initialCapacity )
        {
            this.initialCapacity = initialCapacity;
        }

        /// <summary>
        /// The root collection of a control starts with a capacity of 50 instead of 5.
        /// </summary>
        internal TreeNodesCollection( UltraTree owningControl,  UltraTreeNode parentNode ) 
        {
            this.owningControl = owningControl;
            this.parentNode = parentNode;

            // Pass an initial capacity when we create the root Nodes collection.
            //
            if ( null != owningControl && null == this.parentNode )
                this.initialCapacity = 50;
        }

        private int CompareNodeAtIndex(UltraTreeNode node, IComparer compare, int index)
        {
            int compareValue;

            if (null != compare)
            {
                compareValue = compare.Compare(node, this[index]);
            }
            else
            {
                compareValue = ((IComparable)node).CompareTo(this[index]);

                if (SortType.Descending == this.SortResolved)
                    compareValue *= -1;
            }

            return compareValue;
        }

        private void InsertSortedHelper(UltraTreeNode node, IComparer compare)
        {
            if (this.Count == 0)
            {
                this.AddNodeToCollection(node, true);
                return;
            }

            int compareValue;

            if (this.Count == 1)
            {
                compareValue = this.CompareNodeAtIndex(node, compare, 0);

                if (0 == compareValue || compareValue > 0)
                {
                    this.AddNodeToCollection(node, true);
                    return;
                }

                this.InsertNodeHelper(0, node, true);

                return;
            }

            if (this.CompareNodeAtIndex(node, compare, 0) < 0)
            {
                InsertNodeHelper(0, node, true);
                return;
            }

            if (this.CompareNodeAtIndex(node, compare, this.Count - 1) >= 0)
            {
                AddNodeToCollection(node, true);
                return;
            }

            if (this.Count == 2)
            {
                this.InsertNodeHelper(1, node, true);
                return;
            }

            int starting = 0;
            int ending = this.Count - 1;
            int middle = (ending - starting) / 2;

            int increamenter = 0;
            bool done = false;
            while (done == false)
            {
                if ((this.CompareNodeAtIndex(node, compare, middle) > 0 && this.CompareNodeAtIndex(node, compare, middle + 1) < 0) ||
                    (this.CompareNodeAtIndex(node, compare, middle) < 0 && this.CompareNodeAtIndex(node, compare, middle + 1) > 0))
                {
                    this.InsertNodeHelper(middle + 1, node, true);
                    break;
                }

                if ((this.CompareNodeAtIndex(node, compare, middle) > 0 && this.CompareNodeAtIndex(node, compare, middle - 1) < 0) ||
                    (this.CompareNodeAtIndex(node, compare, middle) < 0 && this.CompareNodeAtIndex(node, compare, middle - 1) > 0))
                {
                    this.InsertNodeHelper(middle, node, true);
                    break;
                }

                if (0 == this.CompareNodeAtIndex(node, compare, middle))
                {
                    this.InsertNodeHelper(middle, node, true);
                    break;
                }

                if (this.CompareNodeAtIndex(node, compare, middle) > 0)
                {
                    starting = middle;
                }
                else
                {
                    ending = middle;
                }

                increamenter = (ending - starting) / 2;
                middle = starting + increamenter;

                if (starting == ending)
                    done = true;
            }
        }

        internal bool InsertSorted(UltraTreeNode node)
        {
            return false;
        }
        
        internal TreeNodesCollection( UltraTree owningControl,  UltraTreeNode parentNode, string[] keys ) 
        {
            this.owningControl = owningControl;
            this.parentNode = parentNode;

            for( int i = 0; i < keys.Length; i++ )
				this.Add( keys[i] );
        }


        #region ApplySortVersion

        internal void ApplySort()
        {
            if (this.Control == null)
                return;

            SortType sortType = this.SortResolved;

            if ((sortType == SortType.Ascending || sortType == SortType.Descending))
            {
                this.Sort();

                if (this.Control != null)
                    this.Control.VisibleNodesManager.MarkDirty(true, true);
            }
            
        }

        #endregion // ApplySortVersion


        internal void Sort( )
        {
            Sort( true );
        }

        internal void Sort( bool checkVersion )
        {
            Sort( checkVersion, true );
        }

        internal void SortByColumns( bool checkVersion )
        {
            Sort( checkVersion, false );
        }

        /// <summary>
        /// Sorts only when the version differs from the tree's, unless checkVersion is false. The
        /// version is recorded before the sort, so a collection with zero or one node is still
        /// marked up to date. Passing false for checkSortResolved sorts even when SortResolved is
        /// None, which is used for column sorting.
        /// </summary>
        internal void Sort( bool checkVersion, bool checkSortResolved )
        {
            if ( checkSortResolved && SortType.None == SortResolved )
                return;

            // When checkVersion is true use the local member variable sortVersion for version 
            // check. Otherwise for unbound tree the nodes don't get sorted until the tree gets repainted.
            //
            int sortingVersion = null != owningControl ? owningControl.SortVersion : this.sortVersion;

            bool needToSort = ! checkVersion || this.sortVersion != sortingVersion;

            if ( needToSort )
            {
                this.sortVersion = sortingVersion;

                if ( Count > 1 )
                    Utilities.SortMerge( this.List, new TreeNodesCollectionComparer( this ) );
            }
        }

        /// <summary>
        /// Makes sure this collection's version differs from the tree's afterwards. For example,
        /// with a tree SortVersion of 7 and a local 6, the increment gives 7, which would look
        /// already sorted, so it is moved to 8.
        /// </summary>
        internal void DirtySortVersion( )
        {
            this.sortVersion++;
            UltraTree tree = this.Control;
            int localSortVersion = null != tree ? tree.SortVersion : 0;
            if ( this.sortVersion == localSortVersion )
                this.sortVersion = localSortVersion + 1;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:TreeNodesCollection"/> class.
        /// </summary>
		protected TreeNodesCollection( SerializationInfo info, StreamingContext context ) 
		{
			SerializationInfoEnumerator e = info.GetEnumerator();

			while ( e.MoveNext() )
			{				
				SerializationEntry sEntry = e.Current;
				if (sEntry.ObjectType == typeof(UltraTreeNode) ||
                    sEntry.ObjectType.IsSubclassOf(typeof(UltraTreeNode)))
				{					
                    UltraTreeNode node = Utils.DeserializeProperty( sEntry, typeof(UltraTreeNode), null ) as UltraTreeNode;
					
					if ( null != node )
						this.InternalAdd( node );
				}
				else
				{
					switch (sEntry.Name)
					{
						case "Count":
							// We need to take into account the deserialized data in the ctor above.
							//
							this.initialCapacity = Math.Max( this.initialCapacity, (int)Utils.DeserializeProperty(
								sEntry, typeof(int), this.initialCapacity ) );
							break;
						case "Tag":
							this.DeserializeTag( sEntry );
							break;
						case "Override":
							this.overrideObj = (Override)Utils.DeserializeProperty(
								sEntry, typeof(Override), this.Override);
							break;
						case "CheckedOptionButtonIndex":
							this.checkedOptionButtonIndex = (int)Utils.DeserializeProperty(
								sEntry, typeof(Int32), this.CheckedOptionButtonIndex );
							break;
					}
				}
			}
		}        

        /// <summary>
        /// Used by the serialization infrastructure to populate a <see cref="T:System.Runtime.Serialization.SerializationInfo"/> with the data needed to serialize the target object.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context ) 
		{						
			Utils.SerializeProperty( info, "Count", this.Count );

			for ( int i = 0; i < this.Count; i++ )
            {                
				Utils.SerializeProperty( info, i.ToString(), this[i] );
            }

			this.SerializeTag( info );

			// serialize display settings
			if ( this.ShouldSerializeOverride() )
				Utils.SerializeProperty( info, "Override", this.Override );

			if ( checkedOptionButtonIndex != -1 )
				Utils.SerializeProperty( info, "CheckedOptionButtonIndex", this.checkedOptionButtonIndex );
		}

        #region IList Implementation

        Object IList.this[int index] 
		{
			get 
			{
				this.VerifyBoundNodes();

				this.VerifySortVersion( );
                
                return this.GetItem(index);
			}

            // The old node is removed before the new one is inserted at the same index. Because of
            // the removal, the index must exist.
            set
            {
                UltraTreeNode node = this.GetNodeFromObject(value);

                RemoveAt(index);
                InsertNodeHelper(index, node, true /* notify */);
            }
		}

        /// <summary>
        /// Returns false since the collection does not have a fixed size.
        /// </summary>
        [ LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_TreeNodesCollection_P_IsFixedSize")]
        public bool IsFixedSize
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// Adds a node to this collection
        /// </summary>
        /// <param name="value">Node to add</param>
		public int Add(Object value)
		{
            if (!(value is UltraTreeNode))
            {
                throw new ArgumentException( SR.GetString("LER_Exception_2", typeof( UltraTreeNode ).ToString()) );
            }

            this.VerifyCanAdd();

            // The owning control follows the parent node's control, in case the parent has moved
            // to another tree.
            if ( null != ParentNode && owningControl != ParentNode.Control )
                owningControl = ParentNode.Control;

            // GetNodeFromObject initializes the control of the node if it doesn't have one yet.
            //
            UltraTreeNode node = GetNodeFromObject(value);

            int index = this.AddNodeHelper( node, true, false );

            if ( null != node )
                node.SetParent( parentNode );

            return index;
		}

        /// <summary>
        /// Adds a node to this collection
        /// </summary>
        /// <param name="node">Node to add</param>
		public int Add( UltraTreeNode node )
		{
			// call the normal object addition function
			return this.Add( (Object)node );
		}

		void IList.Remove(Object value)
		{
            // this will throw the right exception if the value is wrong
            this.Remove( this.GetNodeFromObject( value ) );
		}

        /// <summary>
        /// Removes the node at the specified index.
        /// </summary>
        /// <param name="index">Index of the node to remove</param>
		public void RemoveAt(int index)
		{
            this.Remove( this[index] );
		}

        /// <summary>
        /// Only UltraTreeNode objects are accepted. A node without a control takes this
        /// collection's control.
        /// </summary>
        private UltraTreeNode GetNodeFromObject( Object value )
        {
            UltraTreeNode node = value as UltraTreeNode;

            if ( null == node )
                throw new ArgumentException( SR.GetString( "LE_V3_Exception_43" ) );

            // If the node doesn't have the control associated with it then let our collection
            // init. the node.
            // 
            if ( null == node.Control )
                node.InitControl( this.owningControl );

            return node;
        }

        /// <summary>
        /// Inserts a node into the collection at the specified index.
        /// </summary>
        /// <param name="index">Index of the position at which the node should be inserted</param>
        /// <param name="value">Node to insert</param>
        public void Insert(int index, Object value)
        {
            VerifyCanAdd();
            UltraTreeNode node = this.GetNodeFromObject( value );
            this.InsertNodeHelper(index, node, true /* notify */ );
        }

        #endregion // IList Implementation

        #region InitControl

        /// <summary>
        /// Initializes the control property for this objects collection.
        /// </summary>
        /// <param name="control">UltraTree control</param>
        internal void InitControl( UltraTree control )
        {
			if ( null != this.overrideObj )
				this.Override.InitControl( control );

            this.owningControl = control;

            foreach ( UltraTreeNode node in this )
			{
                node.InitControl( control );

				// Go through all the root nodes and set their level.
				//
				if ( null == this.parentNode )
				{
					this.initialCapacity = Math.Max( this.initialCapacity, 50 );
					this.SetLevelAndVerifyDescendantLevels( node );
				}
			}	
        }

		#endregion // InitControl

        /// <summary>
        /// Gets/sets a node based on its index in this collection.
        /// </summary>
        public UltraTreeNode this[int index]
        {
            get
            {
                VerifyBoundNodes();

				this.VerifySortVersion( );
				
                return (UltraTreeNode)this.GetItem(index);
            }

            set
            {
                UltraTreeNode node = this.GetNodeFromObject( value );

                this.RemoveAt(index);
                InsertNodeHelper( index, node, true );
            }
        }

        /// <summary>
        /// Gets/sets a node based on its key value in this collection.
        /// </summary>
        public UltraTreeNode this[string key]
        {
            get
            {
                VerifyBoundNodes();

				this.VerifySortVersion( );
				
                return (UltraTreeNode)this.GetItem(key);
            }
        }

		/// <summary>
		/// Overriden. Returns empty string.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
            return string.Empty;
		}

        #region InitialCapacity
        /// <summary>
        /// Returns the initial capacity of the collection.
        /// </summary>
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false ) ]
        protected override int InitialCapacity { get { return initialCapacity; } }

        #endregion // InitialCapacity		

        #region Control

        /// <summary>
        /// Returns the tree control that owns this collection.
        /// </summary>
        [ LocalizedCategory("LC_Data"),
            LocalizedDescription("LD_TreeNodesCollection_P_Control")]
        public UltraTree Control
        {
            get
            {
                return this.owningControl;
            }
        }

        #endregion // Control
 
        #region Add Methods

        /// <summary>
        /// Adds a node to this collection
        /// </summary>
        /// <returns>Newly added node to the collection</returns>
        public UltraTreeNode Add()
        {
            VerifyCanAdd();

            UltraTreeNode node = this.InternalAdd( );

            if ( null != this.Control && ! this.Control.IsCellInEditMode )
                this.Control.SetActiveNode( node, false );


            return node;
        }

        internal UltraTreeNode InternalAdd( )
        {
            UltraTreeNode node = new UltraTreeNode( owningControl, parentNode );

            AddNodeHelper( node, true, true );
            return node;
        }

        /// <summary>
        /// Adds a node to this collection
        /// </summary>
        /// <param name="key">Key for the new node</param>
        /// <returns>Newly added node to the collection.</returns>
        public UltraTreeNode Add( string key )
        {
            UltraTreeNode node = this.Add( key, key );

            // now return the node that was added
            return node;
        }

        /// <summary>
        /// Adds a node to this collection
        /// </summary>
        /// <param name="key">The name of the new node</param>
        /// <param name="text">Text for the new node</param>
        /// <returns>Newly added node to the collection.</returns>
        public UltraTreeNode Add( string key, string text )
        {
            UltraTreeNode node;


            this.VerifyCanAdd();

            this.ValidateKeyDoesNotExist( key );
            node = new UltraTreeNode( owningControl, parentNode, key, text );

            AddNodeHelper( node, true, true );

            // now return the node that was added
            return node;
        }

        #endregion // Add Methods

		/// <summary>
		/// Internal method for adding a node.
		/// </summary>
		/// <param name="node"></param>
		/// <param name="notify"></param>
        /// <param name="internallyCreatedNode"></param>
        internal int AddNodeHelper( UltraTreeNode node, bool notify, bool internallyCreatedNode )
        {
            node.SetParent( parentNode );

			if ( ! internallyCreatedNode )
			{
				if ( node.Key.Length > 0 )
					this.ValidateKeyDoesNotExist( node.Key );
				else if ( this.Contains( node ) )
					// Return the index of this node.
					//
					return this.IndexOf( node );
                
				if ( node.HasNodes )
					this.ValidateChildKeysDontExist( node.Nodes );
			}

            if (this.InsertSorted(node))
                return node.Index;
            else
                return this.AddNodeToCollection(node, notify);
        }

        private int AddNodeToCollection( UltraTreeNode node, bool notify )
        {
            node.SubObjectPropChanged += this.SubObjectPropChangeHandler;
            int index = (int)this.InternalAdd( node );

            if (notify)
                this.NotifyPropChange( PropertyIds.Nodes );

			// return the index that the node was added at
			//
			DirtyColumnSortVersion( );
			return index;
        }

        #region ValidateChildKeysDontExist

        internal static void ValidateChildKeysDontExist( TreeNodesCollection nodes, UltraTree tree )
        {
            if ( null != nodes )
            {
                foreach ( UltraTreeNode n in nodes )
                {
                    tree.ValidateKeyDoesNotExist( n.Key );
                    ValidateChildKeysDontExist( n.Nodes, tree );
                }
            }
        }

        internal void ValidateChildKeysDontExist( TreeNodesCollection nodes )
        {
            if ( null != nodes )
            {
                foreach ( UltraTreeNode n in nodes )
                {
                    this.ValidateKeyDoesNotExist( n.Key );

                    if ( n.HasNodes )
                        this.ValidateChildKeysDontExist( n.Nodes );
                }
            }
        }

        #endregion // ValidateChildKeysDontExist

        #region Insert Methods

        /// <summary>
        /// Inserts a node into the collection at the position specified by index
        /// </summary>
        /// <param name="index">Index of the position at which the node should be inserted</param>
        /// <returns>Node that was created using this method</returns>
        public UltraTreeNode Insert(int index)
        {
            return Insert(index, "", "");
        }

        /// <summary>
        /// Inserts a node into the collection at the position specified by index
        /// </summary>
        /// <param name="index">Index of the position at which the node should be inserted</param>
        /// <param name="key">Key for the new node</param>
        /// <returns>Node that was created using this method</returns>
        public UltraTreeNode Insert(int index, string key)
        {
            return Insert(index, key, key);
        }

        /// <summary>
        /// Inserts a node into the collection at the position specified by index
        /// </summary>
        /// <param name="index">Index of the position at which the node should be inserted</param>
        /// <param name="key">The name of the new node</param>
        /// <param name="text">Text for the new node</param>
        /// <returns>Node that was created using this method</returns>
        public UltraTreeNode Insert(int index, string key, string text)
        {
            this.VerifyCanAdd();

            UltraTreeNode node;
            if ( null != key && key.Length > 0 )
            {
                this.ValidateKeyDoesNotExist( key );
                node = new UltraTreeNode( owningControl, parentNode, key, (string)null );
            }
            else
                node = new UltraTreeNode( owningControl, parentNode );

            if ( null != text && text.Length > 0 )
                node.Text = text;
            
            this.InsertNodeHelper( index, node, true );
            return node;
        }

        private void InsertNodeHelper( int index, UltraTreeNode node, bool notify )
        {
            // Subscribe the property change notifications before adding the node so that
            // the property changes are propagated correctly.
            // 
            node.SubObjectPropChanged += this.SubObjectPropChangeHandler;
            this.InternalInsert( index, node );
            if ( notify )
            	this.NotifyPropChange( PropertyIds.Nodes );
        }

        #endregion // Insert Methods

        #region Clear Methods

        /// <summary>
        /// Clears all the nodes that have been added to this collection and repaints the control
        /// </summary>
        public void Clear()
        {
            // call the helper method that does the actual clearing with default validation
            this.ClearHelper( true );
        }

        /// <summary>
        /// Ends any edit before checking whether the collection is empty, so an edit is closed even
        /// by a clear that changes nothing. validateBound is false when the binding code clears its
        /// own nodes, which VerifyCanClear would otherwise refuse.
        /// </summary>
        private void ClearHelper( bool validateBound )
        {
            // End current edit if any in case ActiveNode or ActiveCell is about to get removed.
            //
            UltraTree tree = this.Control;
            if ( null != tree )
            {
                UltraTreeNode activeNode = tree.ActiveNode;
                
                if ( tree.IsCellInEditMode )
                    activeNode.EndCellEdit( false );
                else if ( null != activeNode && activeNode.IsEditing )
                    activeNode.EndEdit( false );
            }

			// If there are no nodes then we don't have to do anything.
			//
			if ( 0 == this.List.Count )
				return;

            if ( validateBound )
			    this.VerifyCanClear();

            if ( null != this.Control )
                this.Control.ResetNextNodeIndex();

			// Reset the active cell column to null since it has to be part of the column
			// set that the active node belongs to.
			//
			if ( null != this.Control )
				this.Control.ClearActiveCellColumn( );

            // Don't clear out the node keys from tree if this collection is not the main tree
            // nodes collection.
            //
			if ( null != Control && Control.Nodes == this )
				Control.TreeNodeKeys.Clear( );

            if ( null != Control )
            {            	
				for ( int i = 0; i < this.Count; i++ )
				{
                    this[i].SubObjectPropChanged -= this.SubObjectPropChangeHandler;
									
					// If this is the root collection then we've already removed all the
					// keys from tree's key collection.
					//
					if ( Control.Nodes != this )
						Control.RemoveNodeKey( this[i], true );
				}
            }

            // Clear the selected nodes of tree if the nodes collection being cleared is
            // the main nodes collection of the tree or this collection's nodes are
            // in the selected nodes collection.
            //           
            if ( null != Control && Control.SelectedNodes.Count > 0 )
            {
                if ( Control.Nodes == this )
                    Control.SelectedNodes.Clear( );
                else
                {
                    int numSelected = Control.SelectedNodes.Count;
                    UltraTreeNode[] selected = new UltraTreeNode[ numSelected ];
                    Control.SelectedNodes.CopyTo( selected, 0 );

                    // Nodes of this collection are dropped from the selection. The new selection
                    // is only applied when at least one selected node was removed.
                    SelectedNodesCollection newSelection = new SelectedNodesCollection( true );
                    bool isNewSelectionSame = false;

                    for ( int i = 0; i < numSelected; i++ )
                    {
                        UltraTreeNode node = selected[i];
                        if ( this.Contains( node ) )
                        {
                            isNewSelectionSame = true;
                            continue;
                        }

                        newSelection.InternalAdd( node );
                    }

                    if ( isNewSelectionSame )
                        Control.SelectNewSelection( newSelection );
                }
            }

            // The nodes are detached before the list is cleared. Otherwise they would still point
            // at this parent and control.
            foreach ( UltraTreeNode node in this )
            {
                node.ResetParent();
				node.ResetControl( );
			}

            // now clear the master list
            base.InternalClear();     

			if ( null != Control && Control.Nodes == this )
                // make the top node null now that the collection is cleared
                Control.TopNode = null;

            if ( null != Control )
            {
                Control.VisibleNodesManager.MarkDirty( true, true );
                
                // Expand Indicator changes
                if ( null == ParentNode ) 
                    Control.UIElement.DirtyChildElements();
            }

			// No node remains, so no option button can stay checked.
			checkedOptionButtonIndex = -1;

			this.NotifyPropChange( PropertyIds.Nodes );
        }

        #endregion // Clear Methods

        #region Remove Methods

        /// <summary>
        /// Removes the specified node from this collection
        /// </summary>
        /// <param name="value">Node to remove</param>
		public void Remove(UltraTreeNode value)
		{
			this.Remove( value, true );
		}

        /// <summary>
        /// Removes one node. A null node is ignored. The edit is ended before VerifyCanRemove,
        /// because verifying may rebuild the nodes.
        /// </summary>
        internal void Remove( UltraTreeNode value, bool verifyBound )
        {
			if ( null == value )
				return;

			UltraTree ctl = this.Control;
            
			// End the edit before the verification process as it might fail otherwise.
			//
			if ( null != ctl && value.IsActive )
			{
				UltraTreeNodeColumn column = ctl.ActiveCellColumn;
				if ( null != column && ctl.IsActiveCell( value, column ) && ctl.IsCellInEditMode )
					value.EndCellEdit( false );
				else
					if ( value.IsEditing )
					value.EndEdit( false );
			}

            if ( verifyBound )
			    this.VerifyCanRemove();

			value.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

			// Pick a new active node when the active node is removed.
			// 
			UltraTreeNode node2 = value;
			UltraTreeNode newActiveNode = null;
			// The removed subtree's bound root count is subtracted from the parent before the node
			// goes away.
			if ( null != parentNode )
				this.parentNode.DecrementBoundRootDescendantCount( node2.BoundRootDescendantCount );
			UltraTree treeRemovingFrom = node2.Control;
			// When the active node is removed, a replacement is chosen first, while the node is
			// still in the tree, so its neighbours can still be found.
			if ( null != treeRemovingFrom && node2 == treeRemovingFrom.ActiveNode )
			{
				newActiveNode = treeRemovingFrom.GetNewActiveNodeAfterDeletion( node2, false );
                if ( null != newActiveNode )
					treeRemovingFrom.ActiveNode = newActiveNode;                

				treeRemovingFrom.ClearActiveCellColumn( );
			}

			this.InternalRemove( value );

			if ( null != treeRemovingFrom )
			{
				ScrollbarControl vScroll = treeRemovingFrom.ScrollbarControl;
				vScroll.SetVScrollbarDirty( true );
				vScroll.RecalcVScroll( );

                if ( ! string.IsNullOrEmpty( value.Key ) &&
                    treeRemovingFrom.TreeNodeKeys.Contains( value.Key ) )
                {
                    treeRemovingFrom.RemoveNodeKey( value, true );
                }
			}

			this.NotifyPropChange( PropertyIds.Nodes, (PropChangeInfo)null );
		}


        #endregion // Remove Methods

        #region GetEnumerator

        /// <summary>
        /// Returns an enumerator for this collection
        /// </summary>
        /// <returns>Node enumerator for this collection</returns>
		public NodeEnumerator GetEnumerator()
		{
			this.VerifySortVersion( );

            return new NodeEnumerator(this);
		}

		#endregion //GetEnumerator

        /// <summary>
        /// Returns false since the collection is not read-only.
        /// </summary>
        [ LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_TreeNodesCollection_P_IsReadOnly")]
        public override bool IsReadOnly 
        { 
            get { return false; } 
        }

        #region OnSubObjectPropChanged

        /// <summary>
        /// Called when sub objects notify their listeners of change.
        /// </summary>
        /// <param name="propChangeInfo">Change information</param>
        protected override void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
        {
            // Appearance and layout changes mark every node for a size recalculation. Sort changes
            // apply the new sort and scroll back to the first visible node.
            if ( propChangeInfo.PropId is PropertyIds )
            {
                switch ( (PropertyIds)propChangeInfo.PropId )
                {
                    case PropertyIds.ActiveNodeAppearance:

					case PropertyIds.ExpandedNodeAppearance:

					case PropertyIds.HotTrackingNodeAppearance:

					case PropertyIds.NodeAppearance:

					case PropertyIds.SelectedNodeAppearance:

                        case PropertyIds.MaxLabelWidth:
                        case PropertyIds.MaxLabelHeight:

                        case PropertyIds.BorderStyleNode:

                        case PropertyIds.Multiline:
                        case PropertyIds.ShowExpansionIndicator:
                        case PropertyIds.UseEditor:
                        case PropertyIds.Editor:
                        case PropertyIds.ShowEditorButtons:
                        {
							int nodesCount = this.List.Count;
							for ( int i = 0; i < nodesCount; i++ )
							{
								UltraTreeNode node = this.GetNodeWithoutVerification(i);
								if ( null != node )
									node.RecalcSize = true;
							}
                            
                            if ( null != this.Control )
                                this.Control.UIElement.DirtyChildElements();
					
                            break;
                        }
                        case PropertyIds.Sort:
                        case PropertyIds.SortComparer:
                        {
                            this.ApplySort( );

                            if ( null != this.Control )
                            {
                                int vscrollOriginOffSet = this.Control.VScrollOriginOffSet;

                                UltraTree tree = this.Control;
                                if ( tree.VisibleNodesArray.Count > 0 )
                                    tree.TopNode = tree.VisibleNodesArray[0] as UltraTreeNode;
                                
                                if ( ! this.Control.AllVisibleNodesAreInView && null != this.Control.ActiveNode )
                                {
                                    this.Control.ScrollbarControl.VerticalScroll.Value = 0;
                                    this.Control.ScrollNodeIntoView( this.Control.ActiveNode, false );
                                }
                            }

                            break;
                        }
                        case PropertyIds.Visible:
                        {
                            if ( this.inVerifyBoundNodes )
                            {
                                UltraTree tree = this.Control;
                                if ( null != tree )
                                    tree.VisibleNodesManager.IsDirty = true;
                            }
                            break;
                        }
                } 
            } // END OF if ( propChangeInfo.PropId is PropertyIds )

            this.NotifyPropChange( PropertyIds.Nodes, propChangeInfo );	
        }

        #endregion // OnSubObjectPropChanged

        #region CloneFrom

        /// <summary>
        /// Clears first, then adds clones without notification. Tag is copied even when the source
        /// is empty, but the override and the checked index are only copied when the source has
        /// nodes.
        /// </summary>
        internal void CloneFrom( TreeNodesCollection treeNodesClone )
        {
			if ( this.Count > 0 )
				this.Clear( );

            this.Tag = treeNodesClone.Tag;

			if ( 0 == treeNodesClone.Count )
				return;

			for ( int i = 0; i < treeNodesClone.Count; i++ )
			{
				UltraTreeNode newNode = (UltraTreeNode)treeNodesClone[i].Clone( );
				AddNodeToCollection( newNode, false );
			}

			if ( treeNodesClone.HasOverride )
				this.Override.CloneFrom( treeNodesClone.Override );

			checkedOptionButtonIndex = treeNodesClone.checkedOptionButtonIndex;
        }

        #endregion // CloneFrom

        #region InternalSetOwningControl

		/// <summary>
		/// When the control changes, the data source's Disposed handler is removed and all binding
		/// state is dropped. The nodes are marked dirty, so they rebind under the new control.
		/// </summary>
		internal void InternalSetOwningControl( UltraTree owningControl, UltraTreeNode treeNode )
		{
			UltraTree oldOwningControl = this.owningControl;

			if ( null != this.overrideObj )
				this.Override.InitControl( owningControl );
            
			this.owningControl = owningControl;
			this.parentNode = treeNode;

			int count = this.ListCount;
			for ( int i = 0; i < count; i++ )
				this.GetNodeWithoutVerification( i ).InternalSetOwningControl( owningControl, treeNode );

			// Reset the data binding when the control changes.
			//
			if ( this.owningControl != oldOwningControl )
			{
                if ( this.dataSource is IComponent )
                    ((IComponent)this.dataSource).Disposed -= 
                        new EventHandler( this.DataSource_Dispose );

				this.ResetBindingManager( false );
				this.ResetDataList( false );
				this.boundNodesDirty = true;
			}
		}

		#endregion // InternalSetOwningControl

        #region InternalAdd
        
        /// <summary>
        /// A node tied to another tree is refused. Its key is registered before the list add, so a
        /// duplicate key throws before the collection changes.
        /// </summary>
        internal int InternalAdd( UltraTreeNode node )
        {

			if ( null != node.Control && node.Control != this.Control )
                throw new Exception( SR.GetString( "LER_Exception_CantAddNodeThatBelongsToDifferentControl" ) );

            if ( null != this.Control )
                this.Control.AddNodeKey( node, true );
			
			// Set the level of the node and its descendants.
			//
			this.SetLevelAndVerifyDescendantLevels( node );

            int retValue = this.List.Add(node);

			node.OnReAddedToCollection( this );
			node.InitializeIndex( retValue );

			if ( null != this.Control )
			{
			    this.Control.VisibleNodesManager.MarkDirty( true, true );
                if ( null != this.Control.UIElement )
                    this.Control.UIElement.DirtyChildElements( true );
			}
            
            return retValue;
        }

		#endregion // InternalAdd

		#region InternalInsert
		
		internal void InternalInsert( int index, UltraTreeNode node )
		{
            if ( null != node.Control && node.Control != this.Control )
                throw new Exception( SR.GetString( "LER_Exception_CantAddNodeThatBelongsToDifferentControl" ) );

            // For a bound collection the second argument to AddNodeKey is false, while InternalAdd
            // always passes true.
            if ( null != this.Control )
                this.Control.AddNodeKey( node, ! this.IsBound );
			
			node.SetParent( this.parentNode );
			node.InternalSetOwningControl( this.Control, this.parentNode ); 

			// Set the level of the node and its descendants.
			//
			this.SetLevelAndVerifyDescendantLevels( node );

            base.InternalInsert( index, node );

			node.InitializeIndex( index );
            
			if ( null != this.Control )
			{
                this.Control.VisibleNodesManager.MarkDirty( true, true );
                if ( null != this.Control.UIElement )
                    this.Control.UIElement.DirtyChildElements( true );
			}
		}
		#endregion // InternalInsert

		#region InternalRemove

		/// <summary>
		/// The index is read before removal, because the node's index is no longer valid
		/// afterwards. It is needed to clear the checked option button.
		/// </summary>
		internal void InternalRemove( UltraTreeNode node )
		{
			int prevIndex = node.Index;

            // A node can only be removed through the collection that holds it.
            if ( node.ParentNodesCollection != this )
                throw new Exception( SR.GetString( "LE_Exception_TreeNodesCollection_CannotRemoveNodeFromOtherCollection" ) );

            if ( null != this.Control )
                this.Control.RemoveNodeKey( node, true );

            base.InternalRemove( node );
            
            if ( null != Control && node == Control.TopNode )
			{
				UltraTreeNode nextVisibleTopNode = node.GetNextVisibleNode( true ); 

				if ( null != nextVisibleTopNode )
				{
					Control.TopNode = nextVisibleTopNode;

					// If this is the first node then scroll back to the top.
					//				
					if ( node.Parent == null && 
						Control.VisibleNodesArray.Count > 0 && 
						nextVisibleTopNode == Control.VisibleNodesArray[0] && 
						Control.IsVerticalScrollShown )
					{
                        Control.ScrollbarControl.VerticalScroll.Value = 0;
					}
				}            
			}            

            // Selected change logic
            UltraTree ultraTree = this.Control;
			if (null != ultraTree)
		    {
                if ( ultraTree.SelectedNodes.Contains( node ) )
                {
                    SelectedNodesCollection oldSelection = ultraTree.SelectedNodes;
                    SelectedNodesCollection newSelection = new SelectedNodesCollection( true );

                    for ( int i = 0; i < oldSelection.Count; i++ )
                    {
                        UltraTreeNode selNode = oldSelection[i];
                        if ( selNode != node )
                            newSelection.InternalAdd( selNode );
                    }

                    ultraTree.SelectNewSelection( newSelection );
                }

                // Once the root collection is empty, no node can remain active.
                if (ultraTree.Nodes.Count == 0)
                    ultraTree.ActiveNode = null;
            }

            if ( checkedOptionButtonIndex == prevIndex )
				checkedOptionButtonIndex = -1;

			if ( null != this.owningControl )
			{
				this.owningControl.VisibleNodesManager.Remove( node );
				this.owningControl.UIElement.DirtyChildElements( true );
			}

            // Also dirty the node's collection binding info.
            //
            if ( node.HasNodesCollectionBeenCreated ) 
            {
                node.Nodes.SetBoundNodesDirty( false, true );
                node.Nodes.ResetBindingManager( true );
                node.Nodes.ResetDataList( true );
            }

            // Reset the control and parent of the node since it is being removed.
            // 
            node.ResetControl( );
            node.ResetParent( );
        }

		#endregion // InternalRemove        

        #region GetNextVisibleNode

        /// <summary>
        /// Looks from nodeNumber onward. If nothing visible is found, it continues after the parent
        /// node in the parent's own collection, moving up until the root has been searched.
        /// </summary>
        internal UltraTreeNode GetNextVisibleNode( int nodeNumber )
        {
			for ( int i = nodeNumber; i < this.Count; i++ )
			{
				if ( this[i].VisibleResolved )
					return this[i];
			}

			if ( null != this.parentNode )
			{
				if ( null == this.parentNode.Parent )
					return this.Control.Nodes.GetNextVisibleNode( this.parentNode.Index + 1 );
				else
					return this.parentNode.Parent.Nodes.GetNextVisibleNode( this.parentNode.Index + 1 );
			}

			return null;
        }

		internal UltraTreeNode LastVisibleNode
        {
            get
            {
                for( int i = this.Count - 1; i >= 0; i-- )
					if ( this[i].VisibleResolved )
						return this[i];
                
				return null;
            }        
        }

        #endregion // GetNextVisibleNode


        #region ParentNode
        /// <summary>
        /// Returns the parent node of this collection
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The parent node is the node for which this collection was established i.e. the collection will be part of the Nodes collection
        /// of the parent node.You can access the nodes in the collection from each node's Nodes property.
        /// </para>
        /// </remarks>
        public UltraTreeNode ParentNode
        {
            get { return this.parentNode; }
        }
        #endregion // ParentNode

        #region CheckedOptionButtonIndex

        /// <summary>
        /// At most one node in the collection is checked as an option button. Setting a new index
        /// unchecks the previous node first, and -1 means none is checked.
        /// </summary>
        internal int CheckedOptionButtonIndex 
        { 
            get { return this.checkedOptionButtonIndex; } 
            set
            {
                if ( value != this.checkedOptionButtonIndex )
                {
                    if ( -1 != this.checkedOptionButtonIndex )
                        this[ this.checkedOptionButtonIndex ].InternalSetCheckedState( CheckState.Unchecked );
                        
                    this.checkedOptionButtonIndex = value;

                    if ( this.checkedOptionButtonIndex > -1 )
                        this[ this.checkedOptionButtonIndex ].InternalSetCheckedState( CheckState.Checked );
                }
            }
        }

        #endregion // CheckedOptionButtonIndex

		#region ValidateKeyDoesNotExist

		/// <summary>
		/// Empty and null keys are allowed and never checked. Without a control there is no
		/// tree-wide key table, so nothing is checked.
		/// </summary>
		internal void ValidateKeyDoesNotExist( string key )
		{
			if ( key != null && key.Length > 0 )
			{
                if ( null != this.Control )
				    this.Control.ValidateKeyDoesNotExist( key );
			}
		}

		#endregion // ValidateKeyDoesNotExist

        #region AddRange

		/// <summary>
		/// Adds the specified array of nodes to this collection.
		/// </summary>
		/// <param name="nodes">Array of nodes to add.</param>
		/// <exception cref="InvalidOperationException"> This collection is currently bound to a data source.</exception>
		public void AddRange( UltraTreeNode[] nodes )
		{
			if ( null == nodes )
                throw new ArgumentException( SR.GetString("LE_ArgumentException_18") );

            this.VerifyCanAdd();

			if ( null != this.parentNode && this.owningControl != this.parentNode.Control )
                this.owningControl = this.parentNode.Control;

			for ( int i = 0; i < nodes.Length; i++ )
			{
                if ( null == nodes[i] )
                    throw new ArgumentException( SR.GetString( "LER_Exception_1", i.ToString() ) );

                if ( null == nodes[i].Control )
                    nodes[i].InitControl( this.owningControl );
                
				this.AddNodeHelper( nodes[i], /*notify*/false, /*internallyCreatedNode*/false );
			}

			this.NotifyPropChange( PropertyIds.Nodes );
		}


		// Called from the tree when nodes are recreated upon paste. Inserts the deserialized
		// nodes at the specified index after a bit of verification.
		//
        internal void PasteNodes( int index, object[] nodes )
        {
            if ( null == nodes )
                throw new ArgumentException( SR.GetString("LE_ArgumentException_18") );

            for ( int i = 0; i < nodes.Length; i++ )
            {
                if ( ! ( nodes[i] is UltraTreeNode ) )
                    throw new ArgumentException( SR.GetString( "LER_Exception_1", i.ToString() ) );
            }

			this.VerifyPastedNodes( ref nodes );

            for ( int i = 0; i < nodes.Length; i++ )
            {
                UltraTreeNode node = nodes[i] as UltraTreeNode;
                this.InsertNodeHelper( index + i, node, /*notify*/false );
				node.InternalSetOwningControl( this.owningControl, this.parentNode );
            }

			this.NotifyPropChange( PropertyIds.Nodes );
        }

        // Removes any nodes whose parent or ancestor is also going to be pasted in. This is done
        // to prevent the nodes from being pasted twice when all of the nodes are checked
        // or selected.
        // 
        private void VerifyPastedNodes( ref object[] nodeArray )
        {
            if ( null == nodeArray )
                return;

            int count = nodeArray.Length;
			Hashtable descendants = new Hashtable( count );

			for ( int i = 0; i < count; i++ )
			{
				UltraTreeNode parentNode = nodeArray[i] as UltraTreeNode;
				if ( parentNode.HasNodes )
				{
					for ( int j = 0; j < count; j++ )
					{
						UltraTreeNode childNode = nodeArray[j] as UltraTreeNode;
						if ( childNode != parentNode && this.HasDescendant( parentNode, childNode ) &&
							! descendants.Contains( childNode ) )
							descendants.Add( childNode, childNode );
					}
				}
			}

			List<UltraTreeNode> verifiedNodes = new List<UltraTreeNode>( count );

			for ( int i = 0; i < count; i++ )
			{
				UltraTreeNode node = nodeArray[i] as UltraTreeNode;
				if ( ! descendants.Contains( node ) )
					verifiedNodes.Add( node );
			}

			nodeArray = verifiedNodes.ToArray();
        }

		/// <summary>
		/// A node counts as its own descendant. The caller excludes that case.
		/// </summary>
		private bool HasDescendant( UltraTreeNode parentNode, UltraTreeNode searchNode )
		{
			if ( searchNode == parentNode )
				return true;
			if ( parentNode.HasNodes )
			{
				TreeNodesCollection nodes = parentNode.Nodes;
				int count = nodes.Count;
				for ( int i = 0; i < count; i++ )
				{
					UltraTreeNode childNode = nodes[i];
					if ( HasDescendant( childNode, searchNode ) )
						return true;
				}
			}
			
			return false;
		}

        #endregion // AddRange

		#region ResetForceSuppresionOfExpansionIndicator

		internal void ResetForceSuppresionOfExpansionIndicator( )
		{
			for ( int i = 0; i < this.Count; i++ )
				this[i].ResetForceSuppresionOfExpansionIndicator( );
		}

		internal void ResetForceSuppresionOfExpansionIndicator( int level )
		{
			for ( int i = 0; i < this.Count; i++ )
				this[i].ResetForceSuppresionOfExpansionIndicator( level );
		}

		#endregion // ResetForceSuppresionOfExpansionIndicator

		#region Override

        /// <summary>
		/// Gets or sets the Override object.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>Override</b> object stores all the override properties that set the look and feel of the nodes
		/// in this collection. To get an indication whether the override has been set or not you can use
		/// the <see cref="HasOverride"/> property. If you need to reset the <b>Override</b> to being empty
		/// you can use the <see cref="ResetOverride"/> method.
		/// </para>
		/// <para class="body">
		/// The tree control supports 3 levels of overrides: <b>Tree Override</b>, <b>Node Level</b> override
		/// and <b>Node</b> override. Node object's override takes to precedence and then the <b>Node Level</b> override
		/// followed by the <b>Tree</b> override. Override in the tree object sets the default look and feel.
		/// Similarly, you can set overrides for all the nodes at a particular level using the <b>Override</b> property
		/// of the tree's <see cref="UltraTree.NodeLevelOverrides">TreeNodeLevelOverrides</see> collection or you can set
		/// override on a per node basis using the <b>Override</b> object in the <see cref="UltraTreeNode">UltraTreeNode</see>
		/// object.
		/// </para>
		/// </remarks>
		[ LocalizedCategory("LC_Data"),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
        LocalizedDescription("LD_TreeNodesCollection_P_Override")]
		public Override Override
		{
			get
			{
				if ( null == this.overrideObj )
				{
					this.overrideObj = new Override( this.Control );
					this.overrideObj.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.overrideObj;
			}

			set
			{
				if ( value != this.overrideObj )
				{
					if ( null != this.overrideObj )
						this.overrideObj.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

					this.overrideObj = value;

					if ( null != this.overrideObj )
					{
						this.overrideObj.SubObjectPropChanged += this.SubObjectPropChangeHandler;
						this.overrideObj.InitControl( this.Control );
					}

					this.NotifyPropChange( PropertyIds.Override );
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="UltraTreeNode.Override"/> object has been allocated.
		/// </summary>
        [ LocalizedCategory("LC_Data"), Browsable(false),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
        LocalizedDescription("LD_TreeNodesCollection_P_HasOverride")]
        public bool HasOverride
        {
            get
            {
                return ( null != this.overrideObj );
            }
        }

		/// <summary>
		/// Used by the designer serialization to see if the property should be serialized.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeOverride()
		{
			return this.HasOverride && this.overrideObj.ShouldSerialize();
		}

		/// <summary>
		/// Resets <see cref="UltraTreeNode.Override"/> to an empty state.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetOverride()
		{
			if (this.HasOverride)
				this.overrideObj.Reset();
		}

		#endregion // Override

        #region ResetControl

        internal void ResetControl( )
        {
            this.owningControl = null;
        }

        #endregion // ResetControl

        #region SortResolved

		/// <summary>
		/// Resolved SortType for the nodes in this collection. The 
		/// resolution order is
		/// 1) Look at whether the collection has override object with Sort being not
		/// 2)  set to Default and returns that,  else 
		/// 3) If there is a node level override then look at that override, else
		/// 4) Look at the tree's SortStyle settings.
		/// </summary>
		[ LocalizedCategory("LC_Data"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
		    LocalizedDescription("LD_TreeNodesCollection_P_SortResolved"), Browsable(false) ]
		public SortType SortResolved
	    {
		    get 
			{
			    // The level override is looked up through the first node's level, so an empty
			    // collection skips straight to the tree's setting.
			    if ( this.HasOverride && this.overrideObj.ShouldSerializeSort() )
				    return this.overrideObj.Sort;
                else if ( null != this.Control && this.Count > 0 &&
					this.Control.HasNodeLevelOverride( this[0].Level ) &&
                    this.Control.NodeLevelOverrides[ this[0].Level ].ShouldSerializeSort() )
                    return this.Control.NodeLevelOverrides[ this[0].Level ].Sort;
                else if ( null != this.Control )
				    return this.Control.SortResolved;

			    return SortType.None;
			}
	    }

        #endregion // SortResolved  

        #region SortComparerResolved

		/// <summary>
		/// Resolved SortComparerResolved for the nodes in this collection.
		/// The 
		/// resolution order is
		/// 1) Look at whether the collection has override object with SortComparer being not
		/// 2) set to Default and returns that, else 
		/// 3) If there is a node level override then look at that override, else
		/// 4) Look at the tree's SortComparer settings.
		/// </summary>
		[ LocalizedCategory("LC_Data"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
            Browsable(false), LocalizedDescription("LD_TreeNodesCollection_P_SortComparerResolved")   ]
		public IComparer SortComparerResolved
        {
            get
            {
                if ( this.HasOverride && this.overrideObj.ShouldSerializeSortComparer() )
                    return this.overrideObj.SortComparer;
                else if ( null != this.Control && this.Count > 0 &&
					this.Control.HasNodeLevelOverride( this[0].Level ) &&
                    this.Control.NodeLevelOverrides[ this[0].Level ].ShouldSerializeSortComparer() )
                    return this.Control.NodeLevelOverrides[ this[0].Level ].SortComparer;
                else if ( null != this.Control )
                    return this.Control.SortComparerResolved;

                return null;
            }
        }


        int IComparer.Compare( object x, object y )
		{
			return TreeNodesCollectionComparer.CompareHelper( x, y, this.ColumnSetResolved, this.SortComparerResolved, this.SortResolved );
		}

		// Default comparison used by the node comparer class.
		//
		internal static int DefaultCompare( object x, object y )
		{
			if ( null == x || DBNull.Value == x )
			{
				if ( null == y || DBNull.Value == y )
					return 0;
				else
					return -1;
			}
			else if ( null == y || DBNull.Value == y )
				return 1;

			if ( x is IComparable )
				return ((IComparable)x).CompareTo( y );

			int val = 0;
			Type xType = x.GetType();

			if ( typeof( string ) == xType )
			{
				val = string.Compare( (string)x, (string)y, false, CultureInfo.CurrentCulture );
			}
			else if ( typeof( char ) == xType )
			{
				if ( (char)x < (char)y )
					val = -1;
				else if ( (char)x > (char)y )
					val = 1;
			}
			else if ( typeof( int ) == xType )
			{
				if ( (int)x < (int)y )
					val = -1;
				else if ( (int)x > (int)y )
					val = 1;
			}
			else if ( typeof( uint ) == xType )
			{
				if ( (uint)x < (uint)y )
					val = -1;
				else if ( (uint)x > (uint)y )
					val = 1;
			}
			else if ( typeof( long ) == xType )
			{
				if ( (long)x < (long)y )
					val = -1;
				else if ( (long)x > (long)y )
					val = 1;
			}
			else if ( typeof( ulong ) == xType )
			{
				if ( (ulong)x < (ulong)y )
					val = -1;
				else if ( (ulong)x > (ulong)y )
					val = 1;
			}
			else if ( typeof( short ) == xType )
			{
				if ( (short)x < (short)y )
					val = -1;
				else if ( (short)x > (short)y )
					val = 1;
			}
			else if ( typeof( ushort ) == xType )
			{
				if ( (ushort)x < (ushort)y )
					val = -1;
				else if ( (ushort)x > (ushort)y )
					val = 1;
			}
			else if ( typeof( double ) == xType )
			{
				if ( (double)x < (double)y )
					val = -1;
				else if ( (double)x > (double)y )
					val = 1;
			}
			else if ( typeof( float ) == xType )
			{
				if ( (float)x < (float)y )
					val = -1;
				else if ( (float)x > (float)y )
					val = 1;
			}
			else if ( typeof( decimal ) == xType )
			{
				if ( (decimal)x < (decimal)y )
					val = -1;
				else if ( (decimal)x > (decimal)y )
					val = 1;
			}
			else if ( typeof( DateTime ) == xType )
			{
				if ( (DateTime)x < (DateTime)y )
					val = -1;
				else if ( (DateTime)x > (DateTime)y )
					val = 1;
			}
			else if ( typeof( DayOfWeek ) == xType )
			{
				if ( (DayOfWeek)x < (DayOfWeek)y )
					val = -1;
				else if ( (DayOfWeek)x > (DayOfWeek)y )
					val = 1;
			}
			else if ( typeof( byte ) == xType )
			{
				if ( (byte)x < (byte)y )
					val = -1;
				else if ( (byte)x > (byte)y )
					val = 1;
			}
			else if ( typeof( sbyte ) == xType )
			{
				if ( (sbyte)x < (sbyte)y )
					val = -1;
				else if ( (sbyte)x > (sbyte)y )
					val = 1;
			}
			else if ( typeof( Color ) == xType )
			{
				// Colors are ordered by their 32-bit ARGB value, so the order is numeric and has
				// nothing to do with hue.
				Color c = (Color)x;
				int cx = c.ToArgb();
				int cy = ((Color)y).ToArgb();

				if ( cx < cy )
					val = -1;
				else if ( cx > cy )
					val = 1;
			}
			else
			{
				// Any other type is compared by its ToString text under the current culture.
				string strX = x.ToString(), strY = y.ToString();
				return string.Compare( strX, strY, false, CultureInfo.CurrentCulture );
			}

			return val;
		}
        #endregion // SortComparerResolved  

		/// <summary>
		/// Event handlers are not serialized, so the nodes and the override are subscribed again
		/// once the whole object graph exists.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			foreach ( UltraTreeNode node in this )
				node.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( null != this.overrideObj )
				this.overrideObj.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		#region SetLevelAndVerifyDescendantLevels

		/// <summary>
		/// Level is the parent's level plus one, and 0 at the root. It recurses through the child
		/// lists directly, without going through the verifying accessors.
		/// </summary>
		internal void SetLevelAndVerifyDescendantLevels( UltraTreeNode node )
		{
			UltraTreeNode parent = node.Parent;

			if ( null != parent )
			{
				node.SetLevel( parent.Level + 1 );                
			}
			else if ( null != this.ParentNode )
			{
				node.SetLevel( this.ParentNode.Level + 1 );
			}
			else
			{
				node.SetLevel( 0 );
			}

			// Check that the node has nodes without verification since calling HasNodes
			// verifies the collection.
			//
			if ( node.HasNodesWithoutVerification )
			{
				TreeNodesCollection subNodes = node.GetNodesWithoutVerification( );
				for ( int i = 0; i < subNodes.ListCount; i++ )
					this.SetLevelAndVerifyDescendantLevels( subNodes.GetNodeWithoutVerification( i ) );
			}
		}

		#endregion // SetLevelAndVerifyDescendantLevels

		#region AddRangeInternal

		// Adds the nodes as they are, without sorting or any other modifications. Used in places
		// like the deserialization process.
		//
		internal void AddRangeInternal( ICollection nodes )
		{
			this.List.AddRange( nodes );
		}
		#endregion // AddRangeInternal

		#region ShouldSerialize

		/// <summary>
		/// Bound nodes come from the data, so a bound collection is never serialized.
		/// </summary>
		internal bool ShouldSerialize( )
		{
			if ( this.IsBound )
				return false;

			return this.Count > 0 || this.ShouldSerializeOverride() || this.ShouldSerializeTag( );
		}

		#endregion // ShouldSerialize

        #region ColumnSetResolved

        /// <summary>
        /// Returns the column set that's applicable to the nodes in this collection.
        /// </summary>
        public UltraTreeColumnSet ColumnSetResolved { get { return this.GetColumnSetResolved( true ); } }

        /// <summary>
        /// Resolution order: the collection override, the level override, then the tree override,
        /// each used only when it has columns. After that comes a column set matched by data member
        /// for bound collections, and finally the tree's root column set.
        /// </summary>
        internal UltraTreeColumnSet GetColumnSetResolved( bool includeRootColumnSet )
        {
            UltraTree tree = this.Control;
            int level = null != this.ParentNode ? this.ParentNode.Level + 1 : 0;

            Override nodesCollOverride = this.HasOverride ? this.Override : null;
            Override levelOverride = null != tree && tree.HasNodeLevelOverride( level ) ? tree.NodeLevelOverrides[level] : null;
            Override treeOverride = null != tree && tree.HasOverride ? tree.Override : null;

            // If the node collection has a column set specified use that one.
            //
            if ( null != nodesCollOverride && nodesCollOverride.HasColumnSet && nodesCollOverride.ColumnSet.HasColumns && nodesCollOverride.ColumnSet.Columns.Count > 0 )
                return nodesCollOverride.ColumnSet;

            // If there is node level override with a column set then use that one.
            //
            if ( null != levelOverride && levelOverride.HasColumnSet && levelOverride.ColumnSet.HasColumns && levelOverride.ColumnSet.Columns.Count > 0 )
                return levelOverride.ColumnSet;

            // If the tree control has a column set specified then use that one.
            //
            if ( null != treeOverride && treeOverride.HasColumnSet && treeOverride.ColumnSet.HasColumns && treeOverride.ColumnSet.Columns.Count > 0 )
                return treeOverride.ColumnSet;

            // If this collection is bounded then see if the control has a column set that
            // this collection should use.
            //
            if ( null != tree && this.IsBound )
            {
                ColumnSetsCollection columnSets = tree.ColumnSettings.ColumnSets;

                // Check whether the last accessed column set is still the one that is associated
                // with these nodes. We keep track of it in the lastColumnSetIndex member variable.
                //
                bool searchUnkeyedColumnSet = null == this.DataMember || this.DataMember.Length == 0 && ! this.IsBandNodesCollection;

                // lastColumnSetIndex caches where the match was found last time. It is checked
                // before searching the column sets collection.
                if ( this.lastColumnSetIndex >= 0 && this.lastColumnSetIndex < columnSets.Count )
                {
                    UltraTreeColumnSet lastColumnSet = columnSets[this.lastColumnSetIndex];
                    
                    bool lastColumnSetUnkeyed = null == lastColumnSet.Key || lastColumnSet.Key.Length == 0;

                    // Same as the last time.
                    //
                    if ( searchUnkeyedColumnSet )
                    {
                        if ( lastColumnSetUnkeyed )
                            return lastColumnSet;
                    }

                    if ( ! searchUnkeyedColumnSet && ! lastColumnSetUnkeyed )
                    {
                        // First try comparing lengths. Works well for case insensive comparisons.
                        //
                        if ( lastColumnSet.Key.Length == this.DataMember.Length )
                        {
                            // If the keys are interned then use ReferenceEquals
                            //
                            if ( this.InternStrings )
                            {
                                // When keys are interned, two strings with the same lowercase text
                                // are the same object, so reference equality stands in for a
                                // case-insensitive comparison.
                                if ( object.ReferenceEquals( ((IKeyedSubObjectEx)lastColumnSet).KeyLowercaseInterned, string.Intern( this.DataMember.ToLower(CultureInfo.CurrentCulture) ) ) )
                                    return lastColumnSet;
                            }
                            else if ( 0 == string.Compare( lastColumnSet.Key, this.DataMember, true, CultureInfo.CurrentCulture ) )
                                return lastColumnSet;
                        }
                    }
                }

                // If searching for an unkeyed column set then return the first unkeyed
                // column set that we find.
                //
                if ( searchUnkeyedColumnSet )
                {
                    int count = columnSets.Count;
                    for ( int i = 0; i < count; i++ )
                    {
                        UltraTreeColumnSet columnSet = columnSets[i];
                        if ( null == columnSet.Key || columnSet.Key.Length == 0 )
                        {
                            // Set the last column set index to the column set that we are returning.
                            //
                            this.lastColumnSetIndex = i;

                            return columnSet;
                        }
                    }

                    this.lastColumnSetIndex = -1;
                }
                else if ( ! searchUnkeyedColumnSet )
                {
                    // Here the data member is specified so search through the column sets collection
                    // for a column set with corresponding key.
                    //
                    this.lastColumnSetIndex = columnSets.IndexOf( this.DataMember );
                    if ( this.lastColumnSetIndex >= 0 )
                        return columnSets[this.lastColumnSetIndex];
                }
            }

            // Lastly return the control's root column set.
            //
            if ( includeRootColumnSet && null != tree )
                return tree.ColumnSettings.RootColumnSet;

            return null;
        }

        #endregion // ColumnSetResolved

        #region Union Data Support

        internal void InitDataBindingMembers( object dataSource, string dataMember )
        {
            this.dataSource = dataSource;
            this.dataMember = dataMember;
        }

        #endregion // Union Data Support

        #region Column Sorting Support

        /// <summary>
        /// Same wraparound as the data list version. Any change of value is enough to force a
        /// column sort on the next verify.
        /// </summary>
        internal void DirtyColumnSortVersion( )
        {
            if ( this.columnSortVersion < int.MaxValue )
                this.columnSortVersion++;
            else
                this.columnSortVersion = 0;
        }

        internal void UnDirtyColumnSortVersion( )
        {
            UltraTreeColumnSet columnSet = this.ColumnSetResolved;
            if ( null != columnSet )
                this.columnSortVersion = columnSet.SortedColumns.SortVersion;
        }

        internal int ColumnSortVersion
        {
            get
            {
                return this.columnSortVersion;
            }
        }

        /// <summary>
        /// Column sorting takes precedence. Only when the column set's SortVersion matches is the
        /// plain node sort checked, and only in the Standard view style. Both checks pass
        /// checkVersion false after updating the version, so the sort always runs.
        /// </summary>
        private void VerifySortVersion( )
        {
            UltraTreeColumnSet columnSet = this.ColumnSetResolved;
            if ( null != columnSet && this.columnSortVersion != columnSet.SortedColumns.SortVersion )
            {
                this.columnSortVersion = columnSet.SortedColumns.SortVersion;

                if ( columnSet.HasSortedColumns )
                {
                    this.SortByColumns( false );
                    if ( null != this.owningControl )
                        this.owningControl.VisibleNodesManager.MarkDirty( true, true );
                }
            }
            else if ( null != this.owningControl && this.owningControl.ViewStyleResolved == ViewStyle.Standard )
            {
                int sortingVersion = null != owningControl ? owningControl.SortVersion : this.sortVersion;
                if ( this.sortVersion != sortingVersion )
                {
                    this.sortVersion = sortingVersion;
                    this.Sort( false );
                    if ( null != this.owningControl )
                        this.owningControl.VisibleNodesManager.MarkDirty( true, true );
                }
            }
        }

        #endregion // Column Sorting Support

        #region DataSource

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
        internal object DataSource
        {
            get
            {
                return this.dataSource;
            }

            set
            {
                if ( value != this.dataSource )
                    this.SetDataBinding( value, this.dataMember );
            }
        }

        /// <summary>
        /// Returns true if the <see cref="DataSource"/> property should be serialized.
        /// </summary>
        /// <returns></returns>
        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
        internal bool ShouldSerializeDataSource()
        {
            return null != this.dataSource;
        }

        /// <summary>
        /// Resets the <see cref="DataSource"/> property to its default value which is <b>null</b>.
        /// </summary>
        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
        internal void ResetDataSource()
        {
            this.DataSource = null;
        }

        #endregion // DataSource

        #region DataMember

        internal string DataMember
        {
            get
            {
                return this.dataMember;
            }

            set
            {
                if ( value != this.dataMember )
                {
                    this.SetDataBinding( 
                        this.DataSource, 
                        value );

                    this.NotifyPropChange( PropertyIds.DataMember );
                }
            }
        }

        /// <summary>
        /// Returns true if the <see cref="DataMember"/> property should be serialized.
        /// </summary>
        /// <returns></returns>
        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
        internal bool ShouldSerializeDataMember()
        {
            return null != this.dataMember && this.dataMember.Length > 0;
        }

        /// <summary>
        /// Resets the <see cref="DataMember"/> property to its default value which is <b>string.Empty</b>.
        /// </summary>
        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
        internal void ResetDataMember()
        {
            this.DataMember = string.Empty;
        }

        #endregion // DataMember

        #region IsBandNodesCollection

        /// <summary>
        /// Returns true if this nodes collection contains dummy nodes created by the tree
        /// because of the chaptered columns.
        /// </summary>
        public bool IsBandNodesCollection
        {
            get
            {
                return this.isBandNodesCollection;
            }
        }

        #endregion // IsBandNodesCollection

        #region Data Binding

        /// <summary>
        /// Binds this collection to the specified data source and data member.
        /// </summary>
        /// <param name="dataSource">The source of the data.</param>
        /// <param name="dataMember">The data member of the data source.</param>
        /// <remarks>
        /// <p class="body">The data source can be any one of the following: any component that implements IListSource, IList, IBindingList, IBindingListView, ITypedList.</p>
        /// <p class="body">For example: It could be a DataSet, DataViewManager, DataView, DataTable, Array, or whatever else. In addition, it can also be a Object or collection derived from List&lt;Object&gt;.</p>
        /// <p class="body">The properties of the objects are used to construct columns and the objects populate rows and containers (<see cref="UltraTreeNode"/> objects) of the tree when tree is initialized or when <see cref="SetDataBinding"/> method is called.</p>
        /// <p class="body">The tree will automatically construct columns using the properties of the objects in the data source. For more information, read the help Topic on <see cref="UltraTreeColumn">UltraTreeColumn</see> object.</p>
        /// <p class="body">The DataMember property takes this a step further and allows you to specify a sub-member of the source on which to bind. For instance, if the DataSource is a DataSet, the DataMember may specify a DataTable name. For a list of binding sources that can be used in a data bound control, see Data Sources That Work with Data-Bound Controls.</p>
        /// </remarks>
        /// <seealso cref="DataSource"/>
        /// <seealso cref="DataMember"/>
        /// <seealso cref="IsBound"/>
        public void SetDataBinding( object dataSource, string dataMember )
        {
            this.SetDataBindingHelper( dataSource, dataMember, false );
        }

        // Called when the data source gets disposed such as when a dataset gets disposed.
        //
        private void DataSource_Dispose( object sender, EventArgs e )
        {
            try
            {
                this.isDataSourceDisposing = true;
                this.SetDataBinding( null, null );
            }
            finally
            {
                this.isDataSourceDisposing = false;
            }
        }

        // Returns true while the data source is getting disposed.
        //
        internal bool IsDataSourceDisposing
        {
            get
            {
                return this.isDataSourceDisposing;
            }
        }

        internal BindingInfo BindingInfo
        {
            get
            {
                return this.bindingInfo;
            }
        }

        /// <summary>
        /// There is one manager for each bound root, and all descendant collections share it
        /// through GetRootDataNodesCollection.
        /// </summary>
        internal BindingInfoManager BindingInfoManager
        {
            get
            {
                if ( ! this.IsBoundRoot )
                    throw new InvalidOperationException( "BindingInfoManager can only be accessed on a bound root" );

                if ( null == this.bindingInfoManager )
                    this.bindingInfoManager = new BindingInfoManager( );

                return this.bindingInfoManager;
            }
        }

        internal NodeSparseArray BoundNodeList
        {
            get
            {
                if ( null == this.boundNodeList )
                    this.boundNodeList = new NodeSparseArray( );
                return this.boundNodeList;
            }
        }

        private void DecrementBoundRootDescendantCount( )
        {
            if ( null != this.parentNode )
            {
                this.parentNode.DecrementBoundRootDescendantCount( );
            }
            else if ( null != this.Control )
            {
                this.Control.DecrementBoundRootDescendantCount( );
            }
        }

        private void IncrementBoundRootDescendantCount( )
        {
            if ( null != this.parentNode )
            {
                this.parentNode.IncrementBoundRootDescendantCount( );
            }
            else if ( null != this.Control )
            {
                this.Control.IncrementBoundRootDescendantCount( );
            }
        }

        /// <summary>
        /// Wraps to 0 instead of overflowing past int.MaxValue. Readers only compare for
        /// inequality, so the wrap is harmless.
        /// </summary>
        private void BumpDataListVersion( )
        {
            if ( this.dataListVersion < int.MaxValue )
                this.dataListVersion++;
            else
                this.dataListVersion = 0;
        }

        /// <summary>
        /// Fills the reuse cache. Band nodes are keyed by band name and bound nodes by their row
        /// comparison object. It stops at the first node of an unbound collection, so manual nodes
        /// are never cached.
        /// </summary>
        internal void CacheBoundNodes( bool recursive )
        {
			NodeEnumerator e = this.GetEnumerator();
			try
			{
				while (e.MoveNext())
				{
					UltraTreeNode node = e.Current;

					if ( this.IsBandNodesCollection )
						this.CachedNodesHashtable[ node.BandName ] = node;
					else if ( this.IsBound )
					{
						if ( null != node.listObject )
						{
							object obj = TreeUtils.GetObjectForRowComparision( node.listObject );
							this.CachedNodesHashtable[ obj ] = node;
						}
					}
					else
						return;

					if ( recursive && node.HasNodesCollectionBeenCreated )
						node.Nodes.CacheBoundNodes( true );
				}
			}
			finally
			{
				IDisposable disposable = e as IDisposable;
				if (disposable != null)
					disposable.Dispose();
			}
	        }

        internal Hashtable CachedNodesHashtable
        {
            get
            {
                if ( null == this.cachedNodesHashtable )
                    this.cachedNodesHashtable = new Hashtable( );

                return this.cachedNodesHashtable;
            }
        }

        internal void ResetCachedNodesHashtable( )
        {
            this.cachedNodesHashtable = null;
        }

        internal IList DataList
        {
            get
            {
                return this.dataList;
            }
        }

        [System.Diagnostics.Conditional( "DEBUG_OUTPUT_BINDING_INFO" )]
        private void DebugOutputBandNodeCreated( UltraTreeNode node, bool cached )
        {
            object parent = node.Parent;
        }

        [System.Diagnostics.Conditional( "DEBUG_OUTPUT_BINDING_INFO" )]
        private void DebugOutputBoundNodeCreated( UltraTreeNode node, bool cached )
        {
            object nodes = node.ParentNodesCollection;
            object parent = node.Parent;
            object listObject = node.listObject;
        }

        [System.Diagnostics.Conditional( "DEBUG_OUTPUT_BINDING_INFO" )]
        private void DebugOutputDummyNodeCreated( UltraTreeNode node )
        {
            object nodes = node.ParentNodesCollection;
            object parent = node.Parent;
            object listObject = node.listObject;
        }

        [System.Diagnostics.Conditional( "DEBUG_OUTPUT_BINDING_INFO" )]
        private void DebugVerifyBoundNodes( )
        {
            object o = this.ParentNode;
        }

        [System.Diagnostics.Conditional( "DEBUG_OUTPUT_BINDING_INFO" )]
        private void DebugListChanged( ListChangedType lct,int oldIndex, int newIndex)
        {
        }

        internal UltraTreeNode GetChildBandNode( string bandName )
        {
            if ( ! this.isBandNodesCollection )
                return null;

			NodeEnumerator e = this.GetEnumerator();
			try
			{
				while (e.MoveNext())
				{
					UltraTreeNode node = e.Current;

					if ( node.BandName == bandName )
						return node;
				}
			}
			finally
			{
				IDisposable disposable = e as IDisposable;
				if (disposable != null)
					disposable.Dispose();
			}

            return null;
        }

		private BindingManagerBase GetBindingManager( object dataSource, string dataMember )
		{
            // Do not create a new binding context. Instead just get the binding context
            // of the tree.
            // 
			return this.GetBindingManager( dataSource, dataMember, false );
		}

		private BindingManagerBase GetBindingManager( object dataSource, string dataMember, bool createNewBindingContext )
		{
			BindingContext bindingContext = null;
			
			if ( ! createNewBindingContext )
			{
				if ( null == this.Control )
					return null;

				bindingContext = ((Control)this.Control).BindingContext;
			}
			else
				bindingContext =  new BindingContext( );

			if ( null == bindingContext )
				return null;

			BindingManagerBase bindingManager = null;
			if ( null != dataSource )
			{
				try
				{
					bindingManager = DataBindingUtils.GetCurrencyManager( bindingContext, dataSource, dataMember );
				}
				catch ( Exception )
				{
				}
			}

			return bindingManager;
		}

		private IList GetBoundList( )
		{
            if ( this.IsBoundRoot )
            {
				BindingManagerBase bindingManagerBase = null;
				bindingManagerBase = GetBindingManager( this.dataSource, this.dataMember, false );
                CurrencyManager bindingManager = bindingManagerBase as CurrencyManager;
                return bindingManager.List;
            }
            else if ( this.IsChildOfBoundRootBandNode )
            {
				BindingManagerBase bindingManagerBase = null;
				bindingManagerBase = GetBindingManager( this.parentNode.ParentNodesCollection.DataSource, this.parentNode.PropertyDescriptorInfo.GetFirstChapteredPropertyDescriptorName (this.GetParentDataColumnSet()), false);
				CurrencyManager bindingManager = bindingManagerBase as CurrencyManager;
				return bindingManager.List;
			}
            else if ( this.isBandNodesCollection )
                return null;
			else
			{
				// try to get the currency manager of the parent's listobject 
                // and property
                PropertyDescriptorCollection descriptors = this.GetParentPropertyDescriptorInfo().PropertyDescriptorCollection;
                string name = this.GetParentPropertyDescriptorInfo().GetFirstChapteredPropertyDescriptorName(this.GetParentDataColumnSet());
                if ( null == name )
                    return null;

                PropertyDescriptor descriptor = descriptors[ name ];

                object parentValue = this.GetParentListObject();
                if ( parentValue == UltraTree.dummyListObject )
                    return null;
				
				try
				{
					return descriptor.GetValue( parentValue ) as IList;
				}
				catch ( Exception )
				{
					return null;
				}
            }
		}

        private UltraTreeNode GetBoundActiveNode( )
        {
            if ( this.IsBoundRoot || this.IsChildOfBoundRootBandNode )
                return this.GetNodeFromListIndex( this.bindingInfo.BindingManager.Position );
            else
            {
                 UltraTreeNode parentNode = this.parentNode;
                 if ( parentNode.isBandNode )
                     parentNode = parentNode.Parent;

                 UltraTreeNode activeNode = parentNode.ParentNodesCollection.GetBoundActiveNode();
                 if ( activeNode == parentNode )
                     return this.GetNodeFromListIndex( this.bindingInfo.BindingManager.Position );
            }

            return null;
        }

        private PropertyDescriptorCollection GetItemProperties( object listObject )
		{
			ArrayList list = new ArrayList();
			list.Add( listObject );
			BindingManagerBase currencyManager = this.GetBindingManager( list, null, true );
			return DataBindingUtils.GetItemProperties( currencyManager, new DataBindingUtils.ValuePropertyDescriptorCreator( this.GetItemPropertiesCreator ) );
		} 

		private PropertyDescriptor GetItemPropertiesCreator( Type type, string name )
		{ 
			return new ValuePropertyDescriptor( type, this, name );
		} 

        /// <summary>
        /// Builds a dotted data member path by walking up through the parent collections. Band
        /// nodes are skipped, since they add no path segment of their own.
        /// </summary>
        private string GetFullDataMember( )
        {
            if ( this.IsBoundRoot || this.IsChildOfBoundRootBandNode )
                return this.dataMember;
            
            UltraTreeNode parentNode = this.parentNode;
			if ( null == parentNode.Control )
				return this.dataMember;

			string retVal = string.Empty;

			if ( ! parentNode.isBandNode )
			{
				retVal = parentNode.ParentNodesCollection.GetFullDataMember();
                if ( null != retVal && retVal.Trim().Length > 0 )
					return parentNode.ParentNodesCollection.GetFullDataMember() + "." + this.dataMember;
                else
                    return this.dataMember;
			}

			parentNode = parentNode.Parent;

			if ( null != parentNode )
				retVal = parentNode.ParentNodesCollection.GetFullDataMember();
			else
				retVal = this.Control.DataMember;

            if ( null != retVal && retVal.Trim().Length > 0 )
				return parentNode.ParentNodesCollection.GetFullDataMember() + "." + this.dataMember;
            else
                return this.dataMember;
        }

		private BindingInfo GetParentBindingInfo( )
		{
            if ( this.IsBoundRoot )
                return null;

            UltraTreeNode parentNode = this.parentNode;
            if ( null == parentNode )
                return null;

			if ( ! parentNode.isBandNode || this.IsChildOfBoundRootBandNode )
				return parentNode.ParentNodesCollection.BindingInfo;

			parentNode = parentNode.Parent;
			if ( null == parentNode )
				return null;

			return parentNode.ParentNodesCollection.BindingInfo;
		}

        private object GetParentListObject( )
        {
            if ( null == this.DataSource )
            {
                UltraTreeNode parentNode = this.ParentNode;
                if ( null == parentNode )
                    return null;
			
                return parentNode.ListObjectResolved;
            }

            return this.DataSource;
        }

		private UltraTreeColumnSet GetParentDataColumnSet( )
		{
            if ( this.IsBoundRoot || this.IsChildOfBoundRootBandNode )
                return null;

			UltraTreeNode parentNode = this.parentNode;
            if ( null == parentNode )
                return null;

			if ( ! parentNode.isBandNode )
				return parentNode.DataColumnSetResolved;

			parentNode = parentNode.Parent;
			if ( null == parentNode )
				return null;

			return parentNode.DataColumnSetResolved;
		}

        private PropertyDescriptorInfo GetParentPropertyDescriptorInfo()
        {
            if ( null == this.DataSource )
            {
                UltraTreeNode parentNode = this.ParentNode;
                if ( null == parentNode )
                    return null;
			
                return parentNode.PropertyDescriptorInfo;
            }
            else
                return this.propertyDescriptorInfo;
        }

		/// <summary>
		/// Returns null when the index is out of range, or when the bound list has not been built
		/// or is cleared during verification.
		/// </summary>
		internal UltraTreeNode GetNodeFromListIndex( int listIndex )
		{
			if ( null == this.boundNodeList )
				return null;

			this.VerifyBoundNodes( );
			if ( null == this.boundNodeList )
				return null;

			if ( listIndex < 0 || listIndex >= this.boundNodeList.Count )
				return null;

			UltraTreeNode retVal = (UltraTreeNode)this.boundNodeList[listIndex];

            return retVal;
		}

        internal TreeNodesCollection GetRootDataNodesCollection( )
        {
            if ( this.IsBoundRoot )
                return this;

            if ( null != this.ParentNode && null != this.ParentNode.ParentNodesCollection )
                return this.ParentNode.ParentNodesCollection.GetRootDataNodesCollection( );

            return null;
        }

        internal bool IsBound
        {
            get
            {
                this.VerifyBoundNodes();

                if ( this.isBandNodesCollection )
                    return true;

                return null != this.bindingInfo;
            }
        }

        internal bool IsBoundRoot
        {
            get
            {
                return ( null != DataSource);
            }
        }

        internal bool IsChildOfBoundRootBandNode
        {
            get
            {
                return null != this.parentNode && this.parentNode.isBandNode &&
                    null != this.parentNode.ParentNodesCollection &&
                    null != this.parentNode.ParentNodesCollection.DataSource;
            }
        }

		/// <summary>
		/// A child collection takes its data member from the parent's first chaptered property and
		/// binds through the root data source with the full dotted path.
		/// </summary>
		private void InitializeBindingManager( )
		{
            if ( null != dataSource )
            {
                this.InitializeBindingManager( this.dataSource, this.dataMember );
                return;
            }

            PropertyDescriptorInfo parentPropsWrapper = this.GetParentPropertyDescriptorInfo();
            this.dataMember = parentPropsWrapper.GetFirstChapteredPropertyDescriptorName( this.GetParentDataColumnSet() );

            string fullDataMember = this.GetFullDataMember();
        	TreeNodesCollection rootNodes = this.GetRootDataNodesCollection( );
			object rootDataSource = null != rootNodes ? rootNodes.DataSource : dataSource;
            this.InitializeBindingManager( rootDataSource, fullDataMember );
		}

		/// <summary>
		/// Binding information is shared by binding manager within the bound root, so collections
		/// bound to the same list reuse one BindingInfo.
		/// </summary>
		private void InitializeBindingManager( object dataSource, string dataMember )
		{
			this.ResetBindingManager( false );

			TreeNodesCollection nodesCollection = this.GetRootDataNodesCollection( );
			if ( null == nodesCollection )
				return;

			BindingManagerBase bindingManager = GetBindingManager( dataSource, dataMember );
			if ( null == bindingManager )
				return;

            BindingInfo bindingInfo = nodesCollection.BindingInfoManager.GetBindingInfo( bindingManager );
            
            // Created new binding info
            //
            if ( null == bindingInfo )
            {
                if ( this.IsBoundRoot )
                    bindingInfo = new BindingInfo( this.Control, bindingManager, this, this.dataMember );
                else
                {
                    bindingInfo = new BindingInfo( this.Control, bindingManager, this.GetParentBindingInfo( ), this.parentNode.BandName, this.dataMember);
                }
	
                nodesCollection.BindingInfoManager.Add( bindingManager, bindingInfo );
            }

            this.bindingInfo = bindingInfo;
            this.InitializePropertyDescriptorInfo();
		}

		private void InitializeDataList( )
		{
			// Also unhooks from the ListChanged event of the currently associated data list.
			//
			this.ResetDataList( false );

			this.dataList = this.GetBoundList();
            if ( null == this.dataList )
                return;

            IBindingList list = this.dataList as IBindingList;
            if ( null == list )
                return;

			list.ListChanged += new ListChangedEventHandler( this.dataList_ListChanged );
		}

        private void InitializePropertyDescriptorInfo()
        {
			PropertyDescriptorCollection props = null;
			if ( null == this.bindingInfo || null == this.bindingInfo.BindingManager )
				return;

            props = DataBindingUtils.GetItemProperties(this.bindingInfo.BindingManager, new DataBindingUtils.ValuePropertyDescriptorCreator(this.GetItemPropertiesCreator));
            
            this.propertyDescriptorInfo = this.Control.PropertyDescriptorManager.GetPropDescWrapper( props );
        }

        /// <summary>
        /// Builds one band node for each chaptered column, keyed by column name in the cache. When
        /// a parent data column set exists, only columns that are chaptered, visible and named in
        /// the input become band nodes. If none qualify, the collection stays empty.
        /// </summary>
        private void PopulateBandNodes( string[] chapteredColumnNames )
        {
            // This is cleared first so that the accessors called below do not start another
            // rebuild of this collection.
            this.boundNodesDirty = false;

            this.CacheBoundNodes( false );
            this.ClearHelper( false );

            if ( null == this.Control )
                return;

            PropertyDescriptorCollection properties = null;
            if ( null == dataSource )
                properties = this.parentNode.PropertyDescriptorInfo.PropertyDescriptorCollection;
            else
                properties = this.propertyDescriptorInfo.PropertyDescriptorCollection;
            
            this.ResetBoundNodeList( );

            // Set before the events fire, so that handlers see IsBound and IsBandNodesCollection
            // as true.
            this.isBandNodesCollection = true;

            BeforeDataNodesCollectionPopulatedEventArgs e1 = new BeforeDataNodesCollectionPopulatedEventArgs( this );
			this.Control.FireEvent( TreeEventIds.BeforeDataNodesCollectionPopulated, e1 );

            UltraTreeColumnSet dataColumnSet = this.GetParentDataColumnSet();

            this.InitializeDataList();

            // If we have a column set then only create the band nodes for the chaptered columns
            // that are in the column set.
            //
            if ( null != dataColumnSet )
            {
                ArrayList finalChapteredColumnNames = new ArrayList();
                foreach ( UltraTreeNodeColumn column in dataColumnSet.Columns )
                {
                    if ( column.IsChaptered && column.Visible )
                    {
                        foreach ( string name in chapteredColumnNames )
                        {
                            if ( 0 == string.Compare( name, column.Key ) )
                            {
                                finalChapteredColumnNames.Add( name );
                                break;
                            }
                        }
                    }
                }

                if ( 0 == finalChapteredColumnNames.Count )
                    return;

                chapteredColumnNames = new string[ finalChapteredColumnNames.Count ];
                finalChapteredColumnNames.CopyTo( chapteredColumnNames );
            }

            foreach ( string colName in chapteredColumnNames )
            {
                UltraTreeNode node = null;
                bool cachedNode = false;

                // Check the cache for the existing node
                if ( null != this.cachedNodesHashtable )
                {
                    node = this.cachedNodesHashtable[ colName ] as UltraTreeNode;
                    if ( null != node )
                        cachedNode = true;
                }

                // Need to Create a new node.
                if ( null == node )
                    node = new UltraTreeNode( owningControl, parentNode, (string)null, colName );

                node.isBandNode = true;
                PropertyDescriptor propertyDescriptor = properties.Find( colName, true );
                PropertyDescriptorInfo psWrapper = this.Control.PropertyDescriptorManager.GetPropDescWrapper( propertyDescriptor );
                node.listObject = null;
                node.PropertyDescriptorInfo = psWrapper;
                
                this.BoundNodeList.Add( node );
                this.InsertNodeHelper( List.Count, node, false );

                if ( node.HasNodesCollectionBeenCreated )
                    node.Nodes.SetBoundNodesDirty( true, true );

                InitializeDataNodeEventArgs e2 = new InitializeDataNodeEventArgs( node, cachedNode );
				this.Control.FireEvent( TreeEventIds.InitializeDataNode, e2 );
            }

            AfterDataNodesCollectionPopulatedEventArgs e3 = new AfterDataNodesCollectionPopulatedEventArgs( this );
			this.Control.FireEvent( TreeEventIds.AfterDataNodesCollectionPopulated, e3 );
        }

        /// <summary>
        /// Rebuilds one node per item of the data list. Existing nodes are cached first, keyed by
        /// their row object, and are then reused for the same rows. Because of this, expansion and
        /// other node state survive a rebind.
        /// </summary>
        private void PopulateBoundNodes( )
        {
			// CacheBoundNodes adds the bound nodes to the hashtable before the nodes get
			// wiped out so they can be reused.
			//
			this.CacheBoundNodes( false );
			this.ClearHelper( false );

			if ( null == this.Control )
				return;

			// Set this to false just in case this call is on a band nodes collection.
			//
			this.isBandNodesCollection = false;

			if ( ! this.IsBound )
				return;
            
			PropertyDescriptorCollection properties = DataBindingUtils.GetItemProperties(this.bindingInfo.BindingManager, new DataBindingUtils.ValuePropertyDescriptorCreator(this.GetItemPropertiesCreator) );
            PropertyDescriptorInfo psWrapper = this.Control.PropertyDescriptorManager.GetPropDescWrapper( properties );
			
			this.VerifyAutoGeneratedColumnSet( psWrapper );

			BeforeDataNodesCollectionPopulatedEventArgs e1 = new BeforeDataNodesCollectionPopulatedEventArgs( this );
			this.Control.FireEvent( TreeEventIds.BeforeDataNodesCollectionPopulated, e1 );

			UltraTreeColumnSet dataColumnSet = this.GetColumnSetResolved( true );

			// With no data, show dummy nodes in design mode.
			if ( null == this.dataList || this.dataList.Count == 0 || ( null != this.ParentNode && this.ParentNode.listObject == UltraTree.dummyListObject ) )
			{
				if ( this.Control.IsDesignMode )
				{
					// make sure there are a couple of nodes at each level
                    for ( int i = 0; i < 2; i++ )
					{
                        UltraTreeNode node = new UltraTreeNode( owningControl, this.parentNode );

						node.listObject = UltraTree.dummyListObject;
						node.PropertyDescriptorInfo = psWrapper;
						this.InsertNodeHelper( List.Count, node, false );
					}
				}

				return;
			}

			bool isITypedList = this.dataList is ITypedList;

            // create nodes for each one in the list
			for ( int i = 0; i < this.dataList.Count; i++ ) 
			{
				object data = this.dataList[i];

				UltraTreeNode node = null;
				bool cachedNode = false;
                
				// Check the cache for the existing node
				if ( null != this.cachedNodesHashtable )
				{
					object obj = TreeUtils.GetObjectForRowComparision( data );
					node = this.cachedNodesHashtable[ obj ] as UltraTreeNode;
					// The cache entry is cleared once it is taken, so a second list item that maps
					// to the same comparison object gets a new node instead of sharing one.
					this.cachedNodesHashtable[ obj ] = null; // Get rid of it after we get it
					if ( null != node )
						cachedNode = true;
				}

				if ( null == node )
					node = new UltraTreeNode( owningControl, parentNode );
                
				node.listObject = data;
				node.RefreshMetrics( );

				// Without ITypedList the item properties can differ from row to row, so the
				// descriptors are read from each item. With ITypedList the list-wide descriptors
				// from above apply to every node.
				if ( ! isITypedList )
				{
					properties = this.GetItemProperties( data );
					psWrapper = this.Control.PropertyDescriptorManager.GetPropDescWrapper( properties );
				}

				node.PropertyDescriptorInfo = psWrapper;

				// BoundNodeList mirrors the data list index for index. The nodes are appended in
				// list order, so entry i belongs to dataList[i].
				this.BoundNodeList.Add( node );
				this.InsertNodeHelper( List.Count, node, false );

                // A reused node may carry child nodes from the previous binding. Marking them
                // dirty makes them repopulate against the new row when they are next accessed.
                if ( node.HasNodesCollectionBeenCreated )
                    node.Nodes.SetBoundNodesDirty( true, true );

                // Fire InitializeDataNode event for each node that's being initialized.
                //
				InitializeDataNodeEventArgs e2 = new InitializeDataNodeEventArgs( node, cachedNode );
				this.Control.FireEvent( TreeEventIds.InitializeDataNode, e2 );
			}

			// Dirty the column sort version of this collection if the column set that the
			// nodes are bound to has sorted columns.
			//
			UltraTreeColumnSet columnSet = this.ColumnSetResolved;
			// A new node list has not been through the column sort yet. Bumping the version makes
			// the next VerifySortVersion see a mismatch and sort.
			if ( null != columnSet && columnSet.HasSortedColumns && null != this.owningControl )
				this.DirtyColumnSortVersion();

			AfterDataNodesCollectionPopulatedEventArgs e3 = new AfterDataNodesCollectionPopulatedEventArgs( this );
			this.Control.FireEvent( TreeEventIds.AfterDataNodesCollectionPopulated, e3 );
        }

        internal void RefreshShowBandNode()
        {
			// Walk through all of the nodes and find nodes that have UltraTreeNodeCollection objects.
			//
			foreach(UltraTreeNode childNode in this)
			{
				if ( childNode.HasNodesCollectionBeenCreated && childNode.BoundRootDescendantCount > 0 )
					childNode.Nodes.RefreshShowBandNode();
			}

			// Apply the changes to the root node collection with a full rebind.
			//
			if ( this.IsBoundRoot )
				this.ResetDataBinding( );
	    }

        /// <summary>
        /// The order matters. The whole subtree is marked clean and cached before the bindings and
        /// lists are dropped, so that the clear does not trigger repopulation. It is marked dirty
        /// last, so the next access rebuilds from the cache.
        /// </summary>
        private void ResetDataBinding( )
        {
            // Cache the bound nodes of the whole subtree so that the same nodes are reused after
            // the rebind, then dirty everything and blow away all the nodes.
            //
            this.SetBoundNodesDirty( false, true );
            this.CacheBoundNodes( true );
            this.ResetBindingManager( true );
            this.ResetDataList( true );
            this.ClearHelper( false );
            this.SetBoundNodesDirty( true, true );

            if ( null != this.Control )
            {
                this.Control.EnsureTreeColumnSetsGenerated( );
                this.Control.DirtyTreeElement( );
            }
		}

		/// <summary>
		/// When recursive, children are reset before this collection's own binding manager is
		/// disposed. The tree's property descriptor cache is also reset, because its descriptors
		/// may belong to the old binding.
		/// </summary>
		internal void ResetBindingManager( bool recursive )
		{
			if ( recursive )
			{
				foreach ( UltraTreeNode node in this.List )
				{
					if ( node.HasNodesCollectionBeenCreated )
						node.Nodes.ResetBindingManager( true );
				}
			}

            if ( null != this.bindingInfoManager )
            {
                this.bindingInfoManager.Dispose();
                this.bindingInfoManager = null;
            }

            this.bindingInfo = null;
            this.propertyDescriptorInfo = null;

            if ( null != this.Control )
            	this.Control.ResetPropertyDescriptorManager();
		}

		internal void ResetBoundNodeList( )
		{
			this.ResetBoundNodeList( false );
		}

		internal void ResetBoundNodeList( bool recursive )
		{
            if ( recursive )
            {
                foreach ( UltraTreeNode node in this.List )
                {
                    if ( node.HasNodesCollectionBeenCreated )
                        node.Nodes.ResetBoundNodeList( true );
                }
            }
            
            this.boundNodeList = null;
		}

        /// <summary>
        /// Unhooks ListChanged from the old list before dropping it, so a list that is no longer
        /// bound cannot call back into this collection.
        /// </summary>
        internal void ResetDataList( bool recursive )
        {
            if ( recursive )
            {
                foreach ( UltraTreeNode node in this.List )
                {
                    if ( node.HasNodesCollectionBeenCreated )
                        node.Nodes.ResetDataList( true );
                }
            }

            IBindingList oldList = this.dataList as IBindingList;
            if ( null != oldList )
                oldList.ListChanged -= new ListChangedEventHandler( this.dataList_ListChanged );

			this.ResetBoundNodeList( );
            this.dataList = null;
        }

        /// <summary>
        /// Clearing the band flag here means a collection marked dirty is rebuilt as either bound
        /// or band nodes, not left as both.
        /// </summary>
        internal void SetBoundNodesDirty( bool dirty, bool recursive )
        {
            if ( recursive )
            {
                foreach ( UltraTreeNode node in this.List )
                {
                    if ( node.HasNodesCollectionBeenCreated )
                        node.Nodes.SetBoundNodesDirty( dirty, true );
                }
            }

            this.boundNodesDirty = dirty;
            this.isBandNodesCollection = false;
        }

        /// <summary>
        /// Binds or rebinds this collection. Only the bound root, or an unbound collection, may
        /// change the binding; a bound child throws. The equality test runs in both directions so
        /// that a change between null and non-null is detected either way.
        /// </summary>
        internal void SetDataBindingHelper( object dataSource, string dataMember, bool forceUpdate )
        {
			if ( this.IsBound && ! this.IsBoundRoot )
				throw new InvalidOperationException( SR.GetString( "LE_Exception_55" ) );
            
			
			bool needToUpdateDataSource = false;
			bool needToUpdateDataMember = false;

			needToUpdateDataSource = dataSource != null && !dataSource.Equals(this.dataSource) ||
										this.dataSource != null && !this.dataSource.Equals( dataSource );

			// Some data source changes make the old data member invalid. It is cleared first so
			// that the comparison below sees the change.
			if( Utilities.IsDataMemberChangeRequired( this.Control, dataSource, dataMember ) )
				this.dataMember = string.Empty;

			needToUpdateDataMember = dataMember != this.DataMember;

            if ( !forceUpdate && !needToUpdateDataSource && !needToUpdateDataMember )
                return;

			if ( !forceUpdate && null != this.Control && !this.Control.Initializing )
			{
				DataSourceEventArgs e = new DataSourceEventArgs( dataSource, dataMember );
				this.Control.OnBeforeDataSourceChanged( e );
			}

            // Marked dirty before any early return, so a change made while the control is
            // initializing is applied once VerifyBoundNodes runs.
            this.boundNodesDirty = true;
			// The Disposed handler moves from the old source to the new one, so that disposing the
			// source unbinds this collection.
			if(needToUpdateDataSource)
			{
				// Track whether our data source is being disposed.
				// 				
				if ( this.dataSource is System.ComponentModel.IComponent )
					((System.ComponentModel.IComponent)this.dataSource).Disposed -= 
						new EventHandler( this.DataSource_Dispose );

				this.dataSource = dataSource;

				if ( this.dataSource is System.ComponentModel.IComponent )
					((System.ComponentModel.IComponent)this.dataSource).Disposed += 
						new EventHandler( this.DataSource_Dispose );
			}

			if(needToUpdateDataMember)
				this.dataMember = dataMember;

            // While initializing, only the fields are stored. Counting, events and population wait
            // until initialization ends.
            if ( null != this.Control && this.Control.Initializing )
                return;

			// Binding adds one to the bound root descendant count of the ancestor chain and
			// unbinding removes one. Unbinding also tears down all data nodes.
			if ( needToUpdateDataSource )
			{
				if ( null != this.DataSource )
				{
					// Increment the bound root descendant count because we're binding
					this.IncrementBoundRootDescendantCount( );
				}
				else
				{
					// Decrement the bound root descendant count because we're unbinding
					this.DecrementBoundRootDescendantCount( );

					// and reset the data nodes managed by this collection
					this.ResetDataBinding( );
				}
			}
			
            // If this is the main tree nodes collection then refresh property page to
            // make the change happen.
			//
			if ( null == this.parentNode && null != this.Control && this.Control.IsDesignMode )
				System.ComponentModel.TypeDescriptor.Refresh( this.Control );

            if (needToUpdateDataSource)
                this.NotifyPropChange(PropertyIds.DataSource);

			if (needToUpdateDataMember)
                this.NotifyPropChange(PropertyIds.DataMember);

            this.VerifyBoundNodes();
			
            if ( null != this.Control )
                this.Control.EnsureTreeColumnSetsGenerated();
        }

        /// <summary>
        /// Moves the currency manager to the row of the new active node. For a nested collection
        /// the parent row is positioned first, because this collection's list is a child list of
        /// that row. The reentrancy flag on the control is saved and restored around the change.
        /// </summary>
        internal void SetBindingManagerPosition( UltraTreeNode newActiveNode )
        {
            if ( null == this.Control || null == this.bindingInfo || null == this.bindingInfo.BindingManager )
                 return;

            if ( ! this.Control.SynchronizeCurrencyManager )
                 return;

            bool savedFlag = this.Control.inSetBindingManagerPosition;
            this.Control.inSetBindingManagerPosition = true;

            try
            {
                if ( this.IsBoundRoot || this.IsChildOfBoundRootBandNode )
                    this.bindingInfo.BindingManager.Position = this.BoundNodeList.IndexOf( newActiveNode );
                else
                {
                    UltraTreeNode parentNode = this.ParentNode;
                    if ( this.ParentNode.isBandNode )
                        parentNode = parentNode.Parent;

                    parentNode.ParentNodesCollection.SetBindingManagerPosition( parentNode );
                    this.bindingInfo.BindingManager.Position = this.BoundNodeList.IndexOf( newActiveNode );
                }
            }
            finally
            {
                this.Control.inSetBindingManagerPosition = savedFlag;
            }
        }

		/// <summary>
		/// A bound root gets band nodes only when the data has no non-chaptered columns. A child
		/// below a band node never does. Other children get band nodes when ShowBandNodes is Always
		/// or when more than one chaptered column applies.
		/// </summary>
		private bool ShouldChildrenBeBandNodes( PropertyDescriptorInfo propsWrapper )
        {
            ShowBandNodes value = this.Control.ShowBandNodes;

            if ( ! this.IsBoundRoot )
            {
                if ( this.parentNode.isBandNode )
                    return false;
				
                if ( value == ShowBandNodes.Always )
                    return true;
				
                return propsWrapper.GetChapteredPropertyDescriptorNames( this.GetParentDataColumnSet() ).Length > 1;
            }

            return ! TreeUtils.HasNonChapteredColumns( propsWrapper.PropertyDescriptorCollection );
        }

		/// <summary>
		/// Generates a column set keyed by the data member only when automatic generation is on and
		/// no column set already resolves, so user-defined column sets are never replaced.
		/// </summary>
		private void VerifyAutoGeneratedColumnSet( PropertyDescriptorInfo propWrapper )
		{
			UltraTreeColumnSet columnSet = this.GetColumnSetResolved(false);
			
			if ( this.Control.ColumnSettings.AutoGenerateColumnSets && null == columnSet )
			{
                UltraTreeColumnSet newColumnSet = TreeUtils.GenerateColumnSet( propWrapper.PropertyDescriptorCollection );
                
                newColumnSet.Key = this.dataMember;
                            
                this.Control.ColumnSettings.ColumnSets.Add( newColumnSet );

				ColumnSetGeneratedEventArgs e = new ColumnSetGeneratedEventArgs( newColumnSet );
                this.Control.FireEvent( TreeEventIds.ColumnSetGenerated, e );

			}
		}
		
		/// <summary>
		/// Rebuilds the bound nodes only when needed. It returns at once if a rebuild is already
		/// running or the control is initializing. It also returns when nothing is dirty and
		/// neither the column structure version nor the parent column set has changed since the
		/// last pass.
		/// </summary>
		internal void VerifyBoundNodes( )
		{
            // Prevent recursion.
			// 
            if ( this.inVerifyBoundNodes )
                return;

            // Don't verify these things while the designer is loading.
            //
            if ( null == this.Control || this.Control.Initializing )
                return;

			UltraTreeColumnSet parentColumnSet = null;

            // Fast path. Even when the nodes are not flagged dirty, a new ColumnStructureVersion,
            // a different parent data column set or a changed ListColumnsVersion marks them dirty,
            // so column layout changes cause a repopulate.
            if ( ! this.boundNodesDirty )
            {
                if ( this.lastColumnStructureVersion == this.Control.ColumnStructureVersion )
                    return;

                // Track ColumnStructureVersion
                this.lastColumnStructureVersion = this.Control.ColumnStructureVersion;

                parentColumnSet = this.GetParentDataColumnSet();
                if ( this.lastParentColumnSet != parentColumnSet )
                {
                    this.boundNodesDirty = true;
                    this.lastParentColumnSet = parentColumnSet;

                    // Track Column Set's ListColumnVersion
                    if ( null != parentColumnSet )
                        this.lastListColumnVersion = parentColumnSet.ListColumnsVersion;
                    else
                        this.lastListColumnVersion = 0;
                }
                else if ( null == parentColumnSet )
                    this.lastListColumnVersion = 0;
                else if ( parentColumnSet.ListColumnsVersion != this.lastListColumnVersion )
                {
                    this.boundNodesDirty = true;

                    // Track Column Set's ListColumnVersion
                    this.lastListColumnVersion = parentColumnSet.ListColumnsVersion;
                }

                if ( !this.boundNodesDirty )
                    return;
            }


            UltraTree ownerTree = this.Control;
            

            // Saved before the try so that the finally block can restore the designer notification
            // flag, even when population throws.
            bool oldPreventPropNotification = this.Control.preventPropChangeNotification;

            try
            {
                // This is set before any population work. Every accessor used during the rebuild
                // calls VerifyBoundNodes again, and this flag turns those calls into no-ops
                // instead of recursion.
                this.inVerifyBoundNodes = true;

                this.Control.InternalDesignerChangeNotificationsDisabled = true;

                if ( this.Control.IsDesignMode )
                    this.Control.preventPropChangeNotification = true;

                // A bound root sets up its binding manager before the parent property descriptors
                // are read. GetParentPropertyDescriptorInfo returns this collection's own
                // propertyDescriptorInfo when a data source is set.
                if ( null != this.dataSource )
                {
                    this.InitializeBindingManager( );
                }

                PropertyDescriptorInfo parentPropsWrapper = this.GetParentPropertyDescriptorInfo();
                if ( null == parentPropsWrapper )
                    return;

                string[] chapteredColumns = parentPropsWrapper.GetChapteredPropertyDescriptorNames();

                // Create & Set up all the sub nodes - all the items were gone anyway by now
                bool createBandNodes = this.ShouldChildrenBeBandNodes( parentPropsWrapper );
				// Band nodes stand for chaptered columns rather than list rows. Either path clears
				// the current nodes first, so the collection holds only one kind of node at a
				// time.
				if ( createBandNodes )
					this.PopulateBandNodes( chapteredColumns );
				else
				{
					parentColumnSet = this.GetParentDataColumnSet();
                    this.lastParentColumnSet = parentColumnSet;

					// Track Column Set's ListColumnVersion
					if ( null != parentColumnSet )
                        this.lastListColumnVersion = parentColumnSet.ListColumnsVersion;
                    else
                        this.lastListColumnVersion = 0;

					if ( null != parentColumnSet )
					{
						chapteredColumns = parentPropsWrapper.GetChapteredPropertyDescriptorNames( parentColumnSet );

						string name = chapteredColumns.Length > 0 ? chapteredColumns[0] : null;
						int index = parentColumnSet.Columns.IndexOf( name );
						// The first chaptered column is missing from the parent column set, so
						// this collection should show no children. It is cleared rather than
						// populated.
						if ( index < 0 )
						{
							this.ClearHelper( false );
							return;
						}

						UltraTreeNodeColumn col = parentColumnSet.Columns[index];
						if ( ! col.IsChaptered || ! col.Visible )
						{
							this.ClearHelper( false );
							return;
						}
					}

					this.InitializeDataList( );
                    if ( null == dataSource )
                        this.InitializeBindingManager();

					this.PopulateBoundNodes();
				}
			}
            finally
            {
			    // Cleanup bound node list
			    this.ResetCachedNodesHashtable( );

                // This is cleared even on failure or an early return, so a failing rebuild is not
                // retried on every access until something marks the nodes dirty again.
                this.boundNodesDirty = false;

                this.inVerifyBoundNodes = false;

                ownerTree.InternalDesignerChangeNotificationsDisabled = false;
                if ( ownerTree.IsDesignMode )
                    ownerTree.preventPropChangeNotification = oldPreventPropNotification;
            }
		}

		/// <summary>
		/// Manual nodes in a bound collection would be lost at the next synchronization, so adding
		/// them is refused. Verifying first makes sure IsBound reflects the current binding.
		/// </summary>
		private void VerifyCanAdd()
		{
			this.VerifyBoundNodes();

            // If the collection is bound then cannot allow adding new nodes because those will
            // be overwritten when the node is synchronized. 
            //
            if ( this.IsBound )
                throw new InvalidOperationException( SR.GetString( "LE_Exception_50" ) );
		}

        private void VerifyCanClear()
        {
            this.VerifyBoundNodes();

            // If the collection is bound then cannot allow clearing the nodes because they will
            // be recreated when the node is synchronized. 
            //
            if ( this.IsBound )
                throw new InvalidOperationException( SR.GetString( "LE_Exception_49" ) );
        }

		private void VerifyCanRemove()
		{
			this.VerifyBoundNodes();

            // If the collection is bound then cannot allow removing nodes because they will
            // be recreated when the node is synchronized. 
            //
            if ( this.IsBound )
                throw new InvalidOperationException( SR.GetString( "LE_Exception_51" ) );
		}

        private void dataList_ListChanged( object sender, ListChangedEventArgs e )
        {
            switch ( e.ListChangedType )
            {
                case ListChangedType.ItemAdded:
                    this.dataList_ItemAdded( e );
                    break;
                case ListChangedType.ItemChanged:
                    this.dataList_ItemChanged( e );
                    break;
                case ListChangedType.ItemDeleted:
                    this.dataList_ItemDeleted( e );
                    break;
                case ListChangedType.ItemMoved:
                    this.dataList_ItemMoved( e );
                    break;
                case ListChangedType.PropertyDescriptorAdded:
                    this.dataList_PropertyDescriptorAdded( e );
                    break;
                case ListChangedType.PropertyDescriptorChanged:
                    this.dataList_PropertyDescriptorChanged( e );
                    break;
                case ListChangedType.PropertyDescriptorDeleted:
                    this.dataList_PropertyDescriptorDeleted( e );
                    break;
                case ListChangedType.Reset:
                    this.dataList_Reset( e );
                    break;
            }
        }

        #region Data List Change Handlers

        /// <summary>
        /// Adds one node for a row that was added to the bound list. When the nodes are dirty, the
        /// next verify populates everything, so no single node is added here.
        /// </summary>
        private void dataList_ItemAdded( ListChangedEventArgs e )
        {
            // If the boundNodesDirty flag is set, then we will populate the nodes on the verify. Therefore we should simply
            // return and let that code populate this item along with the other items.
            if (this.boundNodesDirty)
                return;

            // If the number of nodes we have is equal to the number of nodes in the data list then
            // we already contain the newly added node in our collection and we just need to refresh
            // the rows.
            // 
            int nodesCount = null == this.boundNodeList ? 0 : this.boundNodeList.Count;
            int listCount = null == this.dataList ? 0 : this.dataList.Count;
            // The node count already matches the list. For example, 5 nodes and 5 items means the
            // row was already picked up by a full populate. Only a refresh of the existing node is
            // needed.
            if ( nodesCount >= listCount )
            {
                this.dataList_ItemChanged( e );
                return;
            }

            // Make sure to init the binding manager etc if we don't alreay have one.
            //				
            if ( ! this.IsBound )
                this.InitializeBindingManager( );

            object listObject = this.dataList[ e.NewIndex ];
            UltraTreeNode node = new UltraTreeNode( owningControl, parentNode );
            node.listObject = listObject;
            
			this.BumpDataListVersion();

            PropertyDescriptorCollection propertyDescriptors = null;
            if ( this.dataList is ITypedList )
                propertyDescriptors = DataBindingUtils.GetItemProperties( this.bindingInfo.BindingManager, new DataBindingUtils.ValuePropertyDescriptorCreator( this.GetItemPropertiesCreator ) );
            else
                propertyDescriptors = this.GetItemProperties( listObject );

            PropertyDescriptorInfo psWrapper = this.Control.PropertyDescriptorManager.GetPropDescWrapper( propertyDescriptors );
            node.PropertyDescriptorInfo = psWrapper;

            // BoundNodeList always follows data list order. The visible list follows it only when
            // the collection is unsorted.
            this.BoundNodeList.Insert( e.NewIndex, node );
            // In a sorted collection the node is appended at the end. A later sort pass moves it
            // to its place, so its list index is not used as a visible position.
            if ( this.IsSorted )
            	this.InsertNodeHelper( this.List.Count, node, false );
            else
            	this.InsertNodeHelper( e.NewIndex, node, false );

            if ( null != this.Control )
            {
                InitializeDataNodeEventArgs args = new InitializeDataNodeEventArgs( node, false );
                this.Control.FireEvent( TreeEventIds.InitializeDataNode, args );
            }
        }
        
        private void dataList_ItemChanged( ListChangedEventArgs e )
        {
            if ( this.boundNodesDirty )
                return;

            UltraTreeNode node = this.GetNodeFromListIndex( e.NewIndex );
            if ( null == node )
                return;

            // Bump the data list version if the new list object is different than
            // the node's list object.
            //
            if ( this.dataList[ e.NewIndex ] != node.ListObject )
                this.BumpDataListVersion();
            
            node.RecalcSize = true;

            if ( null != this.Control )
            {
                InitializeDataNodeEventArgs args = new InitializeDataNodeEventArgs( node, true );
                this.Control.FireEvent( TreeEventIds.InitializeDataNode, args );
            }

            if ( null == node.UIElement )
                return;

            NodeClientAreaUIElement ncAreaElem = node.UIElement.GetAncestor( typeof( NodeClientAreaUIElement ) ) as NodeClientAreaUIElement;
            if ( null == ncAreaElem )
                return;

            ncAreaElem.DirtyChildElements();
        }
        
        /// <summary>
        /// Removes the node of a deleted row. Any edit on that node or on a descendant is cancelled
        /// first. This happens even when the nodes are dirty, so that no editor stays on a node
        /// that will not be rebuilt.
        /// </summary>
        private void dataList_ItemDeleted( ListChangedEventArgs e )
        {
            UltraTreeNode node = this.GetNodeFromListIndex( e.NewIndex );
			if ( null == node )
				return;

            UltraTree tree = this.Control;
            UltraTreeNode activeNode = null != tree ? tree.ActiveNode : null;
            
            // If the node being deleted is right underneath in edit, then 
            // abort the edit.
            //
            if ( null != activeNode )
            {
                if ( activeNode == node || node.IsAncestorOf( activeNode ) )
                {
                    EmbeddableEditorBase editor = node.EditorResolved;
                    if ( null != editor && editor.IsInEditMode )
                        editor.ExitEditMode( true, false );
                    else if ( tree.IsCellInEditMode )
                    {
                        UltraTreeNodeCell cell = tree.ActiveCell;
                        editor = cell.EditorResolved;
                        if ( null != editor )
                            editor.ExitEditMode( true, false );
                    }
                }
            }

            if ( this.boundNodesDirty )
            	return;
            
            // If the nodes we have are equal or fewer than the number of items in the list
            // then there is nothing to delete.
            // 
            int nodesCount = null == this.boundNodeList ? 0 : this.boundNodeList.Count;
            int listCount = null == this.dataList ? 0 : this.dataList.Count;
            // If the node count is no larger than the list count, the deletion has already been
            // reflected. For example, 4 nodes and 4 items means the node list was rebuilt after
            // the delete.
            if ( nodesCount <= listCount )
                return;

            this.BoundNodeList.Remove( node );
            // verifyBound is false because VerifyCanRemove would throw for a bound collection.
            this.Remove( node, false );
            ((DisposableObject)node).Dispose();

			this.BumpDataListVersion();
        }

        /// <summary>
        /// Moves only the BoundNodeList entry. The visible order is left alone, so a sorted view
        /// keeps its order. When the indices are out of range and the counts differ, the collection
        /// falls back to a full reset.
        /// </summary>
        private void dataList_ItemMoved( ListChangedEventArgs e )
        {
            // If bound nodes are dirty then don't do anything.
            //
            if ( this.boundNodesDirty )
                return;

            int oldIndex = e.OldIndex;
            int newIndex = e.NewIndex;

            int boundNodesCount = null == this.boundNodeList ? 0 : this.boundNodeList.Count;
            if ( oldIndex >= 0 && oldIndex < boundNodesCount &&
                 newIndex >= 0 && newIndex < boundNodesCount )
            {
                UltraTreeNode node = (UltraTreeNode)this.boundNodeList[oldIndex];
                // The entry is moved only when it still belongs at oldIndex, or is empty. This
                // guards against applying the same move twice.
                if ( null == node || node.ListIndex == oldIndex )
                {
                    this.boundNodeList.RemoveAt( oldIndex );
                    this.boundNodeList.Insert( newIndex, node );
                }
            }
            else if ( null != this.boundNodeList && null != this.dataList &&
                boundNodesCount != this.dataList.Count )
            {
                this.dataList_Reset( e );
            }
        }

        /// <summary>
        /// With automatic column sets, new properties become new columns. A column is only added
        /// when no column of that name exists yet. Band collections skip both steps, and only
        /// non-band collections rebind.
        /// </summary>
        private void dataList_PropertyDescriptorAdded( ListChangedEventArgs e )
        {
			// If automatically generating column sets, generate new columns in the associated 
			// columnset.
			//
			if ( null != this.Control && null != this.Control.ColumnSettings && this.Control.ColumnSettings.AutoGenerateColumnSets && ! this.IsBandNodesCollection )
			{
				UltraTreeColumnSet columnSet = this.GetColumnSetResolved( false );
				if ( null != columnSet )
				{
					PropertyDescriptorInfo oldPsWrapper = this.propertyDescriptorInfo;
					this.InitializePropertyDescriptorInfo();
					PropertyDescriptorInfo newPsWrapper = this.propertyDescriptorInfo;

					PropertyDescriptor[] newPropDescs = PropertyDescriptorInfo.FindDifferentPropertyDescriptors( newPsWrapper, oldPsWrapper );
					if ( null != newPropDescs )
					{
						foreach ( PropertyDescriptor pd in newPropDescs )
						{
							// Only add a column if there is no column in the column set
							// whose name matches that of the new property descriptor.
							//
							if ( ! columnSet.Columns.Exists( pd.Name ) )
							{
								UltraTreeNodeColumn newCol = TreeUtils.GenerateColumn( pd );
								columnSet.Columns.Add( newCol );
							}
						}
					}
				}
			}

            // We need to refresh the ColumnSets and the sub nodes. Calling ResetDataBinding
            // which does both.
            //
            if ( ! this.IsBandNodesCollection )
                this.ResetDataBinding( );
        }
        
        /// <summary>
        /// Columns whose property kept its name but whose descriptor changed are regenerated in
        /// place, under both the old and new descriptor sets. The rebind then rebuilds nodes and
        /// column sets.
        /// </summary>
        private void dataList_PropertyDescriptorChanged( ListChangedEventArgs e )
        {
			// If automatically generating column sets, update the columns in the associated 
			// columnset.
			//
			if ( null != this.Control && null != this.Control.ColumnSettings && this.Control.ColumnSettings.AutoGenerateColumnSets && ! this.IsBandNodesCollection )
			{
				UltraTreeColumnSet columnSet = this.GetColumnSetResolved( false );
				if ( null != columnSet )
				{
					// If there are any PropertyDescriptors that have the same names but just different
					// PropertyType's then we need to update the columns in the column set.
					//
					PropertyDescriptorInfo oldPsWrapper = this.propertyDescriptorInfo;
					if ( null != oldPsWrapper )
					{
						foreach ( PropertyDescriptor oldPropDescr in oldPsWrapper.PropertyDescriptorCollection )
						{
							string oldPropName = (string)oldPsWrapper.OriginalPropNames[oldPropDescr];
							if ( oldPropDescr.Name != oldPropName )
							{
								int index = columnSet.Columns.IndexOf( oldPropName );
								if ( index >= 0 )
									TreeUtils.GenerateColumn( oldPropDescr, columnSet.Columns[index] );
							}
						}
					}

					this.InitializePropertyDescriptorInfo();

					PropertyDescriptorInfo newPsWrapper = this.propertyDescriptorInfo;

					PropertyDescriptor[] samePropDescrs = PropertyDescriptorInfo.FindSamePropertyDescriptors( newPsWrapper, oldPsWrapper );
					if ( null != samePropDescrs )
					{
						foreach ( PropertyDescriptor newPropDescr in samePropDescrs )
						{
							int index = columnSet.Columns.IndexOf( newPropDescr.Name );
							if ( index >= 0 )
								TreeUtils.GenerateColumn( newPropDescr, columnSet.Columns[index] );
						}
					}
				}
			}

            // We need to refresh the ColumnSets and the sub nodes. Calling ResetDataBinding
            // which does both.
            //
            this.ResetDataBinding( );
        }
        
        /// <summary>
        /// Columns of removed properties are dropped from the automatic column set before the
        /// rebind.
        /// </summary>
        private void dataList_PropertyDescriptorDeleted( ListChangedEventArgs e )
        {
			// If automatically generating column sets, remove the deleted columns from the
			// associated columnset.
			//
			if ( null != this.Control && null != this.Control.ColumnSettings && this.Control.ColumnSettings.AutoGenerateColumnSets && ! this.IsBandNodesCollection )
			{
				UltraTreeColumnSet columnSet = this.GetColumnSetResolved( false );
				if ( null != columnSet )
				{
					PropertyDescriptorInfo oldPsWrapper = this.propertyDescriptorInfo;
					this.InitializePropertyDescriptorInfo();
					PropertyDescriptorInfo newPsWrapper = this.propertyDescriptorInfo;

					PropertyDescriptor[] deletedPropDescs = PropertyDescriptorInfo.FindDifferentPropertyDescriptors( oldPsWrapper, newPsWrapper );
					if ( null != deletedPropDescs )
					{
						foreach ( PropertyDescriptor pd in deletedPropDescs )
						{
							int index = columnSet.Columns.IndexOf( pd.Name );
							if ( index >= 0 )
							{
								UltraTreeNodeColumn newCol = columnSet.Columns[index];
								columnSet.Columns.Remove( newCol );
							}
						}
					}
				}
			}

            // We need to refresh the ColumnSets and the sub nodes. Calling ResetDataBinding
            // which does both.
            //
            this.ResetDataBinding( );
        }
        
        private void dataList_Reset( ListChangedEventArgs e )
        {
            // We need to refresh the ColumnSets and the sub nodes. Calling ResetDataBinding
            // which does both.
            //
            this.ResetDataBinding( );
        }
        #endregion // Data List Change Handlers

        #endregion

        /// <summary>
        /// Returns the number of nodes in this collection.
        /// </summary>
        public override int Count
        {
            get
            {
				return this.GetCount( true );
            }
        }

        internal int ListCount
        {
            get
            {
                return this.List.Count;
            }
        }

        /// <summary>
        /// Verifies the bound nodes before counting, so the count includes nodes that are created
        /// lazily.
        /// </summary>
        internal int GetCount( bool verifySortVersion )
        {
			this.VerifyBoundNodes();

            // Callers local to the control pass false to prevent an endless recursion.
            // 
            if( verifySortVersion )
                this.VerifySortVersion();

            return base.Count;
        }

        /// <summary>
        /// Called when the collection is disposed.
        /// </summary>
        protected override void OnDispose()
        {
			this.ResetBindingManager( true );
			this.ResetDataList( true );

            base.OnDispose();
        }

        internal void VerifyNodesCollection( )
        {
            this.VerifyBoundNodes( );
            this.VerifySortVersion( );
        }

		#region GetNodeWithoutVerification

		// Avoids unnecessary calls to VerifyBoundNodes and VerifySortVersion etc.
		//
		internal UltraTreeNode GetNodeWithoutVerification( int index )
		{
			return (UltraTreeNode)this.List[index];
		}

		#endregion // GetNodeWithoutVerification

		private bool IsSorted
		{
			get
			{
                UltraTreeColumnSet columnSet = this.ColumnSetResolved;
                if ( null != columnSet && columnSet.HasSortedColumns )
                    return true;
				
				if ( null != this.owningControl &&
					this.owningControl.ViewStyleResolved == ViewStyle.Standard &&
					this.SortResolved != SortType.None )
					return true;

				return false;
			}
		}

        bool IList.Contains(object e)
        {
            return base.Contains ( e );
        }

        /// <summary>
        /// Captures the column set, comparer and sort type once when it is created, so that a
        /// single sort uses the same settings throughout.
        /// </summary>
        internal class TreeNodesCollectionComparer : IComparer
        {
            internal TreeNodesCollectionComparer( TreeNodesCollection owningCollection )
            {
                if ( null == owningCollection )
                    throw new ArgumentNullException( "owningCollection" );

                this.owningCollection = owningCollection;

                this.columnSet = this.owningCollection.ColumnSetResolved;
                this.sortComparer = this.owningCollection.SortComparerResolved;
                this.sort = this.owningCollection.SortResolved;
            }
        
            int IComparer.Compare( object x, object y )
            {
                return TreeNodesCollection.TreeNodesCollectionComparer.CompareHelper( x, y, this.columnSet, this.sortComparer, this.sort );
            }

            /// <summary>
            /// With a column set, the sorted columns are compared in order, and the first non-zero
            /// result is negated for descending columns. Distinct nodes that tie on every column
            /// are ordered by Index, so a merge sort keeps their current order.
            /// </summary>
            internal static int CompareHelper( object x, object y, UltraTreeColumnSet columnSet, IComparer sortComparer, SortType sort )
            {
                if ( null != columnSet && columnSet.HasColumns )
                {
                    UltraTreeNode xNode = x as UltraTreeNode;
                    UltraTreeNode yNode = y as UltraTreeNode;
                    if ( xNode == yNode )
                        return 0;

                    SortedColumnsCollection sortedColumns = columnSet.SortedColumns;
                    int ret = 0;
                    for ( int i = 0; i < sortedColumns.Count; i++ )
                    {
                        UltraTreeNodeColumn col = sortedColumns[i];

                        // Get the corresponding column from the node, and use
                        // that to get the value. 
                        UltraTreeNodeColumn xCol = xNode.GetDataColumnFromDisplayColumn(col);
                        UltraTreeNodeColumn yCol = yNode.GetDataColumnFromDisplayColumn(col );

                        if ( null != col.SortComparer )
                        {
                            UltraTreeNodeCell cell1 = xNode.Cells[xCol];
                            UltraTreeNodeCell cell2 = yNode.Cells[yCol];

                            ret = col.SortComparer.Compare( cell1, cell2 );
                        }
                        else
                        {
                            object v1 = xNode.GetCellValue(xCol);
                            object v2 = yNode.GetCellValue(yCol);

                            // Values of different types are not directly comparable. Both are
                            // turned into their editor's display text first, so the comparison is
                            // text against text.
                            if ( null != v1 && null != v2 && v1.GetType() != v2.GetType() )
                            {
                                UltraTreeNodeCell cell1 = xNode.HasCells && xNode.Cells.HasCell( xCol ) ? xNode.Cells[ xCol ] : null;
                                UltraTreeNodeCell cell2 = yNode.HasCells && yNode.Cells.HasCell( yCol ) ? yNode.Cells[ yCol ] : null;

                                EmbeddableEditorBase editor1 = xCol.SettingsResolved.GetEditor( cell1 );
                                EmbeddableEditorBase editor2 = yCol.SettingsResolved.GetEditor( cell2 );

                                v1 = editor1.DataValueToText( v1, xCol.EditorOwner, xCol );
                                v2 = editor2.DataValueToText( v2, yCol.EditorOwner, yCol );
                            }

                            if ( v1 is IComparable )
                                ret = ((IComparable)v1).CompareTo( v2 );                            
                            else
                                ret = TreeNodesCollection.DefaultCompare( v1, v2 );
                        }

                        if ( 0 != ret )
                        {
                            if ( SortType.Descending == col.SettingsResolved.SortType )
                                ret *= -1;

                            return ret;
                        }
                    }

                    if ( 0 == ret )
                        ret = xNode.Index < yNode.Index ? -1 : 1;

                    return ret;
                }

                // Use the sort comparer if there is one.
                // 
                int val = 0;

                IComparer comp = sortComparer;

                if ( null != comp )
                    val = comp.Compare( x, y );
                else
                {
                    UltraTreeNode xNode = x as UltraTreeNode;
                    UltraTreeNode yNode = y as UltraTreeNode;
                    
                    val = ((IComparable)xNode).CompareTo( yNode );
                }

                // Descending applies only to the comparer-based path. Column sorting uses each
                // column's own sort type instead.
                if ( SortType.Descending == sort )
                    return -val;

                return val;
            }
        
            private TreeNodesCollection owningCollection;
            private UltraTreeColumnSet columnSet;
            private IComparer sortComparer;
            private SortType sort = SortType.None;
        }
	}
}
