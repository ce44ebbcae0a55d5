using System;
using System.Windows.Forms;
using System.ComponentModel;


using Infragistics.Win;
using Infragistics.Win.UltraWinTree;



namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A utility class which encapsulates some of the relevant information
	/// for a particular Tree band within a hierarchical data source.
	/// </summary>
	internal class BindingInfo
        : Infragistics.Shared.DisposableObject
	{
		// The BindingManager for the particular band
		//
		private BindingManagerBase bindingManager = null;

		// A cached instance to the parent's BindingInfo object
        // Non-null for child-bands, null for root bands.
		//
		private BindingInfo parentBindingInfo = null;

		// The UltraTree instance
		//
		private UltraTree treeControl = null;

		// If this is a top-level band, this is not null. 
		//
		private TreeNodesCollection boundRootNodesCollection = null;

        // Non-null for child-bands, null for root bands.
		//
		private string parentBandName = null;
		
		// The name of the band which matches the Key of the ColumnSet.
		//
		private string bandName = null;

		private PropertyDescriptorInfo propertyDescriptorInfo;

		// Constructor used for retrieving BindingInfo objects which are children
		// in the hierarchical data source.
		//
		public BindingInfo( UltraTree treeControl,
			BindingManagerBase bindingManager, 
			BindingInfo parentBindingInfo, 
			string parentBandName,
			string bandName )
		{
			if(null == parentBindingInfo)
				throw new ArgumentNullException("parentBindingInfo");

			this.Initialize(treeControl, bindingManager, parentBindingInfo, parentBandName, null, bandName);
		}

		// Constructor used for retrieving BindingInfo objects for 
		// root nodes - i.e. not to be associated with a particular parent.
		//
		public BindingInfo( UltraTree treeControl,
			BindingManagerBase bindingManager, 
			TreeNodesCollection boundRootNodesCollection,
			string bandName )
		{
			// Root-band constructor. The root nodes collection is required because it ends the
			// parent chain.
			if( null == boundRootNodesCollection)
				throw new ArgumentNullException("boundRootNodesCollection");

			this.Initialize(treeControl, bindingManager, null, null, boundRootNodesCollection, bandName);
		}

		// Returns the BandName for the band
		//
		public string BandName
		{
			get { return this.bandName; }
		}

		// Returns the BindingManager for the band
		//
		public BindingManagerBase BindingManager
		{
			get 
			{
				return this.bindingManager; 
			}
		}

		// Returns the parent BindingInfo object.
		//
		public BindingInfo ParentBindingInfo
		{
			get { return this.parentBindingInfo; }
		}

		// Returns the UltraTree instance to which this band belongs.
		//
		public UltraTree TreeControl
		{
			get { return this.treeControl; }
		}

        // Will determine the currently active node in this band.
        //
		public UltraTreeNode GetActiveNode( string childBandName )
		{
			// If this is the root-most band, simply get the
			// current node from its Nodes collection.
			//
			if ( null != this.boundRootNodesCollection )
			{
                // For a root band, the binding manager's position is mapped straight to a node
                // through its list index.
                return this.boundRootNodesCollection.GetNodeFromListIndex(this.bindingManager.Position);
			}
			else 
			{
				// Retrieve the current node from the parent BindingInfo
				//
				UltraTreeNode parentNode = this.ParentBindingInfo.GetActiveNode(this.parentBandName);

				// If this is the first time, it will be null, so just return.
				//
				if ( null == parentNode )
					return null;

				TreeNodesCollection nodes = parentNode.Nodes;

				// Get the current list item,
				// and find the corresponding node in the child nodes collection.
				//
				if ( nodes.IsBandNodesCollection )
				{
					UltraTreeNode childBandNode = nodes.GetChildBandNode( childBandName );

					if ( null == childBandNode )
						return null;

					nodes = childBandNode.Nodes;
				}
				
				return nodes.GetNodeFromListIndex( this.bindingManager.Position );
			}
		}

		// Private method used to match the band name against a column set.
		//
		private UltraTreeColumnSet FindColumnSet()
		{
			ColumnSetsCollection columnSets = 
				this.TreeControl.ColumnSettings.ColumnSets;

			// A null or empty band name marks the root, which matches the first column set with an
			// empty key.
			bool isRoot = 
				null == this.bandName || 
				this.bandName.Length == 0;
			
			if ( isRoot )
			{
				for ( int i = 0, count = columnSets.Count; i < count; i++ )
				{
					UltraTreeColumnSet columnSet = columnSets[ i ];

					if ( null == columnSet.Key || columnSet.Key.Length == 0 )
						return columnSet;
				}
			}
			else
			{
				int bandIndex = columnSets.IndexOf( this.bandName );
				
				if ( -1 != bandIndex  )
					return columnSets[ bandIndex ];	
			}

			return null;
		}

		internal TreeNodesCollection GetBoundRootNodesCollection( )
		{
			if ( null != this.boundRootNodesCollection )
				return this.boundRootNodesCollection;

			// Child bands have a null root collection, so this climbs until it reaches the root
			// band.
			return this.parentBindingInfo.GetBoundRootNodesCollection( );
		}


		
		#region Initialize

		private void Initialize( UltraTree treeControl, 
			BindingManagerBase bindingManager, 
			BindingInfo parentBindingInfo, 
			string parentBandName,
			TreeNodesCollection boundRootNodesCollection,
			string bandName )
		{
			if(null == treeControl)
				throw new ArgumentNullException("treeControl");

			if(null == bindingManager)
				throw new ArgumentNullException("bindingManager");

			this.bandName = bandName;
			this.treeControl = treeControl;

			// Store the binding manager and hook onto its
			// PositionChanged event.
			//
			this.bindingManager = bindingManager;
			this.bindingManager.PositionChanged += new EventHandler(OnPositionChanged);

            // Hook the ItemChanged event, so we can resynchronize the UI if needed
            // for any root bands.           
            CurrencyManager currencyManager = (CurrencyManager)bindingManager;
			currencyManager.ItemChanged += new ItemChangedEventHandler(OnItemChanged);

			#region Subscribe to DataSource Events
			IBindingList list = currencyManager.List as IBindingList;
			// At design time, hook into the datasource changed events so we always
			// update the column settings when the datasource changes.
			//
			if ( null != list && this.treeControl.IsDesignMode )
			{
				// The baseline descriptor snapshot is taken before ListChanged is hooked, so the
				// first change has something to compare against.
				this.InitializePropertyDescriptorInfo( );
				list.ListChanged += new ListChangedEventHandler( this.dataList_ListChanged );
			}
			#endregion //Subscribe to DataSource Events

			// Store the parent-related info.
			//
			this.parentBandName = parentBandName;
			this.parentBindingInfo = parentBindingInfo;

			this.boundRootNodesCollection = boundRootNodesCollection;
		}

		#endregion // Initialize

		#region InitializePropertyDescriptorInfo

		private void InitializePropertyDescriptorInfo( )
		{
			PropertyDescriptorCollection props = 
				this.bindingManager.GetItemProperties( );

			this.propertyDescriptorInfo = this.treeControl.PropertyDescriptorManager.GetPropDescWrapper( props );
		}

		#endregion // InitializePropertyDescriptorInfo

		#region OnPositionChanged

		private bool inPositionChanged = false;

		private void OnPositionChanged( object sender, EventArgs e )
		{
			// Don't synchronize while the tree itself is setting the binding manager
			// position or while in design mode.
			//
			if ( this.treeControl.SynchronizeCurrencyManager && ! this.inPositionChanged 
				&& ! this.treeControl.inSetBindingManagerPosition && ! this.treeControl.IsDesignMode )
			{
                try
                {
                    this.inPositionChanged = true;
					this.treeControl.ActiveNode = this.GetActiveNode( this.bandName );
                }
                finally
                {
                    this.inPositionChanged = false;
                }
			}
		}

		#endregion // OnPositionChanged

		#region OnItemChanged
		
		void OnItemChanged(object sender, ItemChangedEventArgs e)
		{
            // Perform the logic here only for our root band.
            if (null != this.boundRootNodesCollection)
            {
                // Indicate that the bound data has changed - will
                // force the nodes to be synchronized in the Verify.
                if (-1 == e.Index)
                    this.boundRootNodesCollection.SetBoundNodesDirty(true, true);

                 // Since the bound data has changed, invalidate the UI
			     // element heirarchy - otherwise positioning on a 
			     // completely different row than the last one may activate
			     // the wrong node and scroll us to the wrong place.
                 this.treeControl.UIElement.DirtyChildElements();
            }		
        }

		#endregion // OnItemChanged

		#region Column Auto Generation

		#region dataList_ListChanged

		private void dataList_ListChanged( object sender, ListChangedEventArgs e )
		{
			switch ( e.ListChangedType )
			{
				case ListChangedType.PropertyDescriptorAdded :
					this.dataList_PropertyDescriptorAdded( e );
					return;
				case ListChangedType.PropertyDescriptorChanged :
					this.dataList_PropertyDescriptorChanged( e );
					return;
				case ListChangedType.PropertyDescriptorDeleted :
					this.dataList_PropertyDescriptorDeleted( e );
					return;
			}
		}

		#endregion // dataList_ListChanged

		#region dataList_PropertyDescriptorAdded

		internal void dataList_PropertyDescriptorAdded( ListChangedEventArgs e )
		{
			if ( null != this.TreeControl.ColumnSettings && this.TreeControl.ColumnSettings.AutoGenerateColumnSets )
			{
				UltraTreeColumnSet columnSet = this.FindColumnSet( );
				if ( null != columnSet )
				{
					// Keep the old snapshot before refreshing so the added descriptors can be
					// found by difference.
					PropertyDescriptorInfo oldPropsDesc = this.propertyDescriptorInfo;
					this.InitializePropertyDescriptorInfo( );
					PropertyDescriptorInfo newPropsDesc = this.propertyDescriptorInfo;

					PropertyDescriptor[] newPropertyDescriptor = 
						PropertyDescriptorInfo.FindDifferentPropertyDescriptors( newPropsDesc, oldPropsDesc );
					
					if (newPropertyDescriptor != null)
					{
						foreach ( PropertyDescriptor propertyDescriptor in newPropertyDescriptor )
						{
							// A column is generated only when none with that name exists, so
							// columns the user already defined are left as they are.
							if ( !columnSet.Columns.Exists( propertyDescriptor.Name ) )
							{
								UltraTreeNodeColumn column = TreeUtils.GenerateColumn( propertyDescriptor );
								columnSet.Columns.Add( column );
							}
						}
					}
				}
			}
		}

		#endregion // dataList_PropertyDescriptorAdded

		#region dataList_PropertyDescriptorChanged

		private void dataList_PropertyDescriptorChanged( ListChangedEventArgs e )
		{
			if ( null != this.TreeControl.ColumnSettings && this.TreeControl.ColumnSettings.AutoGenerateColumnSets )
			{
				UltraTreeColumnSet columnSet = this.FindColumnSet( );
				if ( null != columnSet )
				{
					PropertyDescriptorInfo oldPropsDesc = this.propertyDescriptorInfo;

					// First check to see if any of the PropertyDescriptors have been
					// renamed.
					//
					if ( null != oldPropsDesc )
					{
						foreach ( PropertyDescriptor desc  in oldPropsDesc.PropertyDescriptorCollection )
						{
							// The old snapshot recorded each descriptor's name when it was taken,
							// so a different current name shows a rename. The column is found by
							// its old name and regenerated from the descriptor.
							string origName = (string)oldPropsDesc.OriginalPropNames[ desc ];
							if ( desc.Name != origName )
							{
								int index = columnSet.Columns.IndexOf( origName );
								if ( index >= 0 )
									TreeUtils.GenerateColumn( desc, columnSet.Columns[ index ] );
							}
						}
					}

					// Now update the columns matching description with new property descriptors.
					//
					this.InitializePropertyDescriptorInfo( );
					PropertyDescriptorInfo newPropsDesc = this.propertyDescriptorInfo;
					PropertyDescriptor[] existingInNewDescriptors =
						PropertyDescriptorInfo.FindSamePropertyDescriptors( newPropsDesc, oldPropsDesc );

					if ( null != existingInNewDescriptors )
					{
						foreach ( PropertyDescriptor propertyDescriptor in existingInNewDescriptors )
						{
							int index = columnSet.Columns.IndexOf( propertyDescriptor.Name );
							if ( index >= 0 )
								TreeUtils.GenerateColumn( propertyDescriptor, columnSet.Columns[ index ] );
						}
					}
				}
			}
		}

		#endregion // dataList_PropertyDescriptorChanged

		#region dataList_PropertyDescriptorDeleted

		private void dataList_PropertyDescriptorDeleted( ListChangedEventArgs e)
		{
			if ( null != this.TreeControl.ColumnSettings && this.TreeControl.ColumnSettings.AutoGenerateColumnSets )
			{
				UltraTreeColumnSet columnSet = this.FindColumnSet( );
				if ( null != columnSet )
				{
					PropertyDescriptorInfo oldPropsDesc = this.propertyDescriptorInfo;

					this.InitializePropertyDescriptorInfo( );
					PropertyDescriptorInfo newPropsDesc = this.propertyDescriptorInfo;

					// The arguments are reversed from the Added handler, so this finds descriptors
					// that were in the old snapshot but are gone now.
					PropertyDescriptor[] descriptorToRemove = 
						PropertyDescriptorInfo.FindDifferentPropertyDescriptors( oldPropsDesc, newPropsDesc );

					if ( descriptorToRemove != null )
					{
						foreach ( PropertyDescriptor propertyDescriptor in descriptorToRemove )
						{
							int index = columnSet.Columns.IndexOf( propertyDescriptor.Name );
							if ( index >= 0 )
							{
								UltraTreeNodeColumn column = columnSet.Columns[ index ];

								columnSet.Columns.Remove( column );
							}
						}    
					}

				}
			}
		}

		#endregion // dataList_PropertyDescriptorDeleted

		#endregion // Column Auto Generation

		#region IDisposable implementation

		protected override void OnDispose()
		{
			// Unhooks the same three handlers that Initialize hooked, so the data source holds no
			// reference to this object after disposal.
			this.bindingManager.PositionChanged -= new EventHandler(OnPositionChanged);

			CurrencyManager currencyManager = (CurrencyManager)bindingManager;
			currencyManager.ItemChanged -= new ItemChangedEventHandler( this.OnItemChanged );     

			IBindingList list =  currencyManager.List as IBindingList;

			if ( list != null && this.treeControl.IsDesignMode ) 
				list.ListChanged -= new ListChangedEventHandler( this.dataList_ListChanged );


		}

		#endregion // IDisposable implementation
	}
}
