using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Runtime.Serialization;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Drawing.Design;
using System.Reflection;
using System.ComponentModel.Design.Serialization;
using System.Security.Permissions;

using Infragistics.Shared;
using Infragistics.Win.UltraWinTree.Design;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinTree
{
	#region UltraTree
	public partial class UltraTree : UltraControlBase, IUltraLicensedComponent, ISelectionManager, ISupportInitialize, IScrollableControl, ISilentTextBoxOwner, IImageListProvider, ITreeDesignInfo, System.Configuration.IPersistComponentSettings, IValidatorClient
	{
		#region Information About Object State

		/// <summary>
		/// Passes the specified nodes and the information about how the nodes should be pasted to the PasteNode event
		/// of the tree. This allows the developer to use the information provided by the the event args passed to the
		/// PasteNode event to customize the process of pasting nodes to the tree. This method returns a boolean value
		/// that will be <b>true</b> if the PasteNode event was not cancelled, <b>false</b> otherwise.
		/// </summary>
		/// <param name="relativeNode">The node used in conjunction with the relativePosition parameter to determine the position to add the nodes.</param>
		/// <param name="relativePosition">The inherited paste operation uses this position to determine where to paste the node.</param>
		/// <exception cref="System.ArgumentNullException">Thrown if the relativeNode parameter is <b>null</b>.</exception>
		/// <exception cref="System.ArgumentException">Thrown if the node is not in this tree.</exception>
		public bool PasteNodes( UltraTreeNode relativeNode, NodePosition relativePosition)
		{
			if ( null == relativeNode )
			{
				throw new ArgumentNullException(SR.GetString("LE_V3_Exception_47"));
			}
			else if ( relativeNode.Control != this )
			{
				throw new ArgumentException(SR.GetString("LE_V3_Exception_48"));
			}

			// For Last the index is whatever GetNodeCollectionNextIndex returns for the parent's
			// collection. For Next it is the slot after the relative node, and for Previous it is
			// the node's own slot, so the pasted nodes push it down. For example, with a relative
			// node at index 3, Next pastes at 4 and Previous pastes at 3. Any other enum value
			// leaves the index at -1, which is passed on unchanged.
			int index = -1;
			switch (relativePosition) 
			{
				case NodePosition.First:
					index = 0;
					break;
				case NodePosition.Last:
					index = GetNodeCollectionNextIndex( relativeNode.Parent );
					break;
				case NodePosition.Next:
					index = relativeNode.Index + 1;
					break;
				case NodePosition.Previous:
					index = relativeNode.Index;
					break;
			}

			// A null Parent means the relative node is a root node, so the paste goes into the
			// root collection.
			return this.PasteNodes( relativeNode.Parent, index );
		}


		/// <summary>
		/// Forces recalculation of cached metrics.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void RefreshMetrics( )
		{
			BumpMetricsVersion( );

			if ( null != this.UIElement )
				this.UIElement.DirtyChildElements( true );
		}

		#endregion Information About Object State

		#region OnCreateControl

		/// <summary>
		/// The container is the control that editor controls are hosted in. It defaults to the
		/// outermost ancestor of this tree.
		/// </summary>
		internal Control EditorControlContainer
		{
			get
			{
				if ( null != this.editorControlForm && this.editorControlForm.IsAlive )
					return this.editorControlForm.Target as Control;

				// This walks up to the top-level ancestor when no container has been set
				// explicitly. It assumes the control already has a Parent, because a control with
				// no parent fails on the first dereference.
				Control container = this.Parent;
				while ( null != container.Parent )
					container = container.Parent;

				return container;
			}
			set
			{
				// The container is held weakly so this control does not keep it alive. Once the
				// target is collected, the getter falls back to the top-level parent.
				this.editorControlForm = null == value ? null : new WeakReference( value );
			}
		}

		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new TreeAccessibleObject(this);
		}

		/// <summary>
		/// Creates an instance of the AccessibleObject for the specified UltraTreeNode.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method creates an instance of the NodeAccessibleObject class. Derived controls can override this method to customize the accessibility support of the control.</p>
		/// </remarks>
		/// <param name="node">An instance of UltraTreeNode whose accessibility object instance is to be retrieved.</param>
		/// <returns>An instance of the component's accessibility object.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown if the node is <b>null</b>.</exception>
		protected internal virtual AccessibleObject CreateNodeAccessibilityInstance( UltraTreeNode node )
		{
			return (new UltraTreeNode.NodeAccessibleObject(node)).AccessibleObject;
		}

		// Allows UltraTreeNode.NodeAccessibleObject to call AccessibilityNotifyClients.
		//
		internal void AccessibilityNotifyClientsInternal( System.Windows.Forms.AccessibleEvents accEvent, int childID )
		{
			// Since we are the ones who are in charge of blocking events on an as needed
			// basis, bail out here so the UltraControlBase doesn't have to care about 
			// these. Since the NotifyClients is protected, we have to wrap it in AccessibilityNotifyClientsInternal
			// method.
			// 
			if ( this.IsDisposed || this.Disposing || ! this.IsHandleCreated )
				return;

			// Focus events are suppressed unless the tree itself has focus, so accessibility
			// clients are not told about focus on a node in an unfocused control.
			if ( accEvent == AccessibleEvents.Focus && ! this.Focused )
				return;

			base.AccessibilityNotifyClients( accEvent, childID );
		}

		#endregion // OnCreateControl

		#region Save Settings Implementation

		#region SaveSettingsFormat

		/// <summary>
		/// Returns or sets the format to use for serializing and deserializiing property settings.
		/// </summary>
		/// <remarks>
		/// The SaveSettingsFormat property is used to describe the format to use for storing application settings.
		/// The following formats are supported
		/// <ui>
		/// <li><b>Binary</b></li>
		/// <li><b>Xml</b></li>
		/// </ui>
		/// </remarks>
		[LocalizedDescription("LD_UltraTree_P_SaveSettingsFormat")	]
		[LocalizedCategory		("LC_Serialization")	]
		public SaveSettingsFormat	SaveSettingsFormat
		{
			get
			{
				return this.saveSettingsFormat;
			}
			set
			{
				// This early return means that assigning the current value skips both validation
				// and the change notification.
				if (this.saveSettingsFormat == value)
					return;

				if( !Enum.IsDefined( typeof(SaveSettingsFormat), value ) ) 
					throw new InvalidEnumArgumentException("SaveSettingsFormat", (int)value, typeof(SaveSettingsFormat));

				this.saveSettingsFormat = value;
				NotifyPropChange( PropertyIds.SaveSettingsFormat );
			}
		}

		/// <summary>
		/// Indicates if the property has been modified from its default state
		/// </summary>
		protected bool ShouldSerializeSaveSettingsFormat()
		{
			// Binary is the default format, so only Xml is written to the designer code.
			return ( this.SaveSettingsFormat != SaveSettingsFormat.Binary ); 
		}

		/// <summary>
		/// Resets the SaveSettingsFormat property to its default state
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetSaveSettingsFormat( )
		{
			this.SaveSettingsFormat = SaveSettingsFormat.Binary; 
		}

		#endregion SaveSettingsFormat

		#region Implementation of IPersistComponentSettings interface

		private UltraTreeApplicationSettings Settings
		{
			get
			{
				// The settings object is created lazily using the SettingsKey value at first
				// access. Changing SettingsKey afterwards does not rebuild an object that already
				// exists.
				if ( null == this.settings )
					this.settings = new UltraTree.UltraTreeApplicationSettings( this, this.settingsKey );
				return this.settings;
			}
		}


		/// <summary>
		/// Restores the component settings from the appropriate persistence store.
		/// </summary>
		/// <remarks>
		/// <p class="body">LoadComponentSettings restores all the persisted property values from either the registry or from the .config file.</p>
		/// </remarks>
		public void LoadComponentSettings()
		{
			bool loadBinary = false;
			bool loadBinaryAttempted = false;

			bool loadXml = false;
			bool loadXmlAttempted = false;

			switch (this.saveSettingsFormat)
			{
				case SaveSettingsFormat.Binary:
						
					loadBinaryAttempted = true;
				
					// create a stream and write the data to it
					byte[] streamData = this.Settings.BinaryData;

					if ( streamData != null && streamData.Length != 0 )
					{
						using ( MemoryStream ms = new MemoryStream() )
						{
							ms.Write( streamData, 0, streamData.Length );
							// The stream has to be rewound after writing, otherwise LoadFromBinary
							// would start reading at the end and find no data.
							ms.Position = 0;

							// Exceptions from a corrupt or incompatible stored layout are
							// swallowed, so restoring settings never throws. Any property values
							// already applied before the failure stay in effect.
							try
							{
								this.LoadFromBinary( ms );
								loadBinary = true;
							}
							catch
							{
							} // gobble exception
						}
					}

					// A Binary load that fails or finds no data falls through to the Xml store, so
					// settings saved under the other format can still be restored.
					if (!loadBinary && !loadXmlAttempted)
						goto case SaveSettingsFormat.Xml;

					break;

				case SaveSettingsFormat.Xml:
	
					loadXmlAttempted = true;

					// Read and set other properties
					String textData = (String)this.Settings.XmlData;

					if ( textData != null && textData.Length != 0 )
					{
						using ( MemoryStream ms = new MemoryStream() )
						{
							StreamWriter tw = new StreamWriter( ms );
							tw.Write( textData );
							// The writer has to be flushed before the stream is rewound, because
							// buffered characters would otherwise never reach the MemoryStream and
							// LoadFromXml would read a truncated document.
							tw.Flush();

							ms.Position = 0;

							try
							{
								this.LoadFromXml( ms );
								loadXml = true;
							}
							catch
							{
							} // gobble exception
						}
					}

					// The same fallback in the other direction. When Xml was the first choice and
					// fails, the Binary store is tried once.
					if (!loadXml && !loadBinaryAttempted)
						goto case SaveSettingsFormat.Binary;
						
					break;

			}

			return;
		}			

		/// <summary>
		/// Resets the component settings to their default values.
		/// </summary>
		/// <remarks>
		/// <p class="body">ResetComponentSettings clears all the persisted property values from either the registry or from the .config file.</p>
		/// </remarks>
		public void ResetComponentSettings()
		{
			this.Settings.Reset();
		}


		/// <summary>
		/// Saves the component settings from the appropriate persistence store.
		/// </summary>
		/// <remarks>
		/// <p class="body">SaveComponentSettings persists all the property values to either the registry or to the .config file.</p>
		/// </remarks>
		public void SaveComponentSettings()
		{
			using (MemoryStream ms = new MemoryStream())			
			{
				switch (this.saveSettingsFormat)
				{
					case SaveSettingsFormat.Binary:
	
						// save the layout as a binary stream
						this.SaveAsBinary( ms );						
						// Rewinding is required because SaveAsBinary leaves the position at the
						// end of the written data. The cast to int limits the saved layout to what
						// fits in a single byte array.
						ms.Position = 0;
						
						byte[] ba = new byte [ ms.Length ];
						ms.Read( ba, 0, (int)ms.Length );

						this.Settings.BinaryData = ba;
						this.Settings.Save();
										
						break;

					case SaveSettingsFormat.Xml:
						
						this.SaveAsXml( ms );
						
						// The stream is rewound so ReadToEnd returns the whole XML document rather
						// than an empty string.
						ms.Position = 0;
						StreamReader sr = new StreamReader( ms );

						this.Settings.XmlData = sr.ReadToEnd();
						this.Settings.Save();

						break;
				}
			}
		}

		#endregion Implementation of IPersistComponentSettings interface

		#region SaveSettings property

		/// <summary>
		/// Indicates if the component settings need to be saved to the backing store.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_P_SaveSettings")	]
		[LocalizedCategory		("LC_Serialization")	]
		public bool SaveSettings
		{
			get
			{
				return this.saveSettings;
			}
		
			set
			{
				if( this.saveSettings == value ) return; //optimization

				this.saveSettings = value;
				
				NotifyPropChange( PropertyIds.SaveSettings );
				return;
			}
		}

		protected bool ShouldSerializeSaveSettings()
		{
			return SaveSettings;
		}

		/// <summary>
		/// Resets the SaveSettings property to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetSaveSettings()
		{
			this.SaveSettings = false;
		}

		#endregion SaveSettings

		#region SettingsKey property

		/// <summary>
		/// Indicates the section name to be used to identify the app setting section name for the component 
		/// </summary>
		[LocalizedDescription("LD_UltraTree_P_SettingsKey")	]
		[LocalizedCategory		("LC_Serialization")	]
		public string SettingsKey
		{
			get
			{
				return this.settingsKey;
			}

			set
			{
				if (this.settingsKey == value) return; //optimization

				this.settingsKey = value;

				NotifyPropChange( PropertyIds.SettingsKey );			
			}
		}

		protected bool ShouldSerializeSettingsKey()
		{
			return ( this.SettingsKey != string.Empty );
		}

		/// <summary>
		/// Resets the SettingsKey property to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetSettingsKey()
		{
			this.SettingsKey = string.Empty;
		}

		#endregion SettingsKey

		#endregion Save Settings Implementation

		#region ColumnSettings


		/// <summary>
		/// Allows access to column settings.
		/// </summary>
		/// <remarks>
		/// <p class="body">Click on this property to access the properties that relate to the individual columns of the tree.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_UltraTree_P_ColumnSettings")	]
		public UltraTreeColumnSettings ColumnSettings
		{
			get
			{
				// The settings object is created on first access and hooked so its sub-property
				// changes flow through SubObjectPropChangeHandler. The serializer checks the field
				// directly so that it does not force this allocation.
				if ( null == this.columnSettings )
				{
					this.columnSettings = new UltraTreeColumnSettings( this );

					this.columnSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// since ColumSettings doesn't have obect back pointer we use 
				// this trick to set a control pointer
				if ( null == this.columnSettings.Control )
					this.columnSettings.InitControl( this );
				
				return this.columnSettings;
			}
		}

		/// <summary>
		/// Returns true if the ColumnSettings is set to non default value.
		/// </summary>
		/// <returns>True if the ColumnSettings is set to other then the defalt value.</returns>		
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public bool ShouldSerializeColumnSettings()
		{
			// This checks the field rather than the property, because the getter would create an
			// empty settings object merely to answer the question.
			return ( null != this.columnSettings && this.columnSettings.ShouldSerialize() );
		}
		
		/// <summary>
		/// Resets the ColumnSettings property to its default state
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetColumnSettings( )
		{
			if ( null != this.columnSettings )
				this.columnSettings.Reset( );
		}
	

		#endregion ColumnSettings

		#region DataSource and DataMember
		
		/// <summary>
		/// Gets/Setts the datasource of control.
		/// </summary>
		[AttributeProvider( typeof(IListSource) )]
		[LocalizedDescription("LD_UltraTree_P_DataSource")	]
		[LocalizedCategory		("LC_Behavior")]
		[RefreshProperties(RefreshProperties.All)]
		public object DataSource
		{
			get
			{
				// DataSource and DataMember are stored on the root Nodes collection, and the tree
				// only forwards them.
				return this.Nodes.DataSource;
			}

			set
			{
				this.Nodes.DataSource = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeDataSource()
		{
			return this.Nodes.ShouldSerializeDataSource();
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDataSource()
		{
			this.Nodes.ResetDataSource();
		}
		
		/// <summary>
		/// Gets/Setts the DataMember.
		/// </summary>
		[ LocalizedCategory		("LC_Behavior")]
		[ LocalizedDescription	("LD_UltraTree_P_DataMember")	]
		[ Editor  ("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing") ]
		[ RefreshProperties(RefreshProperties.All) ]
		public string DataMember
		{
			get
			{
				return this.Nodes.DataMember;
			}
			set
			{
				this.Nodes.DataMember = value;
			}
		}

		/// <summary>
		/// Returns true if the DataMember has to be serialized.
		/// </summary>
		/// <returns>True of DataMember needs serialization.</returns>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public bool ShouldSerializeDataMember()
		{
			return this.Nodes.ShouldSerializeDataMember();
		}

		/// <summary>
		/// Resets the DataMember to the default state.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetDataMember()
		{
			this.Nodes.ResetDataMember();
		}


		/// <summary>
		/// Gets/Sets a value indicating wether the CurrencyManager is synchrozizd with the control
		/// </summary>
		[LocalizedCategory		(	"LC_Behavior" )]
		[ LocalizedDescription	("LD_UltraTree_P_SynchronizeCurrencyManager")	]
		public bool SynchronizeCurrencyManager
		{
			get
			{
				return this.synchronizeCurrencyManager;
			}

			set
			{
				if ( value!= this.synchronizeCurrencyManager )
				{
					synchronizeCurrencyManager = value;
					this.NotifyPropChange( PropertyIds.SynchronizeCurrencyManager );
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeSynchronizeCurrencyManager()
		{
			return this.synchronizeCurrencyManager;
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSynchronizeCurrencyManager()
		{
			this.SynchronizeCurrencyManager = false;
		}

		#endregion DataSource and DataMember

		#region ViewStyle

		/// <summary>
		/// Determines how to style the view.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property allows to specify the view style. <see cref="Infragistics.Win.UltraWinTree.ViewStyle"/> enumeration 
		/// lists the possible view styles.
		/// </p>
		/// </remarks>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_UltraTree_P_ViewStyle" )]
		public ViewStyle ViewStyle
		{
			get
			{
				return this.viewStyle;
			}

			set
			{
				// Setting the same value does nothing, so no metrics bump or notification occurs.
				if ( value != this.viewStyle )
				{
					if ( !Enum.IsDefined( typeof( ViewStyle ), value ) )
						throw new System.ComponentModel.InvalidEnumArgumentException( "ViewStyle", (int)value, typeof( ViewStyle ) );

					this.viewStyle = value;
                    // Changing the view style changes node geometry, so cached metrics and border
                    // styles have to be invalidated before anything is redrawn.
                    this.BumpMetricsVersion();

					this.DirtyBorderStyleNodeVersion( );
					// Scroll state is rebuilt here only in Default scroll-bounds mode, because in
					// that mode the resolved scroll behaviour depends on the view style.
					if ( Infragistics.Win.UltraWinTree.ScrollBounds.Default == this.ScrollBoundsResolved )
					{
						this.VisibleNodesManager.IsDirty = true;
						this.ScrollbarControl.SetVScrollbarDirty( true );

						// Verify the bounds to make sure visible nodes cache gets 
						// recreated if the top node has changed.
						//
						this.VisibleNodesManager.VerifyScrollBoundsForTopNode( );

						if ( null != this.UIElement )
						{
							// Force a complete scan so all the geometry is real
							//
							this.UIElement.DirtyChildElements( false );
							// Elements are dirtied and then verified immediately so that positions
							// are recalculated now rather than at the next paint.
							this.UIElement.VerifyChildElements(true);
						}
					}
					this.NotifyPropChange( PropertyIds.ViewStyle );
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeViewStyle()
		{
			return ViewStyle.Default != this.viewStyle;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetViewStyle()
		{
			this.ViewStyle = ViewStyle.Default;
		}

		/// <summary>
		/// Returns the view style computed based on the ViewStyle property value and the other properties of the control.
		/// </summary>
		/// <seealso cref="ViewStyle"/>
		/// <seealso cref="ViewStyle.Standard"/>
		/// <seealso cref="ViewStyle.Grid"/>
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public ViewStyle ViewStyleResolved
		{
			get
			{
				// Only use the grid view style if the ViewStyle property is set to Default.
				//
				ViewStyle viewStyle = this.ViewStyle;
				if ( ViewStyle.Default != viewStyle )
					return viewStyle;

				// With ViewStyle set to Default, the tree uses the Grid style when it has column
				// sets, a data source, or bound descendants, and uses Standard otherwise. For
				// example, a tree with a DataSource assigned and no explicit ViewStyle resolves to
				// Grid.
				if (ColumnSettings.ColumnSets.Count > 0 || 
					(Nodes.DataSource != null) || (this.BoundRootDescendantCount > 0) )
					return ViewStyle.Grid;
			
				return ViewStyle.Standard;
			}
		}

		internal bool IsViewStyleStandard
		{
			get
			{
				return this.ViewStyleResolved == ViewStyle.Standard;
			}
		}

		internal bool IsViewStyleGrid
		{
			get
			{
				return this.ViewStyleResolved == ViewStyle.Grid;
			}
		}

		internal bool IsViewStyleOutlookExpress
		{
			get
			{
				return this.ViewStyleResolved == ViewStyle.OutlookExpress;
			}
		}

		internal bool IsViewStyleFreeForm
		{
			get
			{
				return this.ViewStyleResolved == ViewStyle.FreeForm;
			}
		}

		#endregion // ViewStyle

		#region ScrollBounds

		/// <summary>
		/// Specifies what mode the scrollbars use, Tree or Columns.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The ScrollBounds property specifies how to show the scrollbar ticks on the scrollbars. The default value of this 
		/// property (ScrollBounds.Default) uses the optimal scroll bounds mode based on what other properties are set of the
		/// control. Please refer to the ScrollBounds.Default member of this enumeration for more information on what 
		/// optimal scroll bounds mode means.
		/// </p>
		/// </remarks>
        [ LocalizedDescription( "LD_UltraTree_P_ScrollBounds" ) ]
        [ LocalizedCategory( "LC_Behavior" ) ]
		public ScrollBounds ScrollBounds
		{
			get 
			{
				return this.scrollBounds;
			}

			set
			{
				if ( value != this.scrollBounds )
				{
					if ( !Enum.IsDefined( typeof(ScrollBounds), value ) )
						throw new System.ComponentModel.InvalidEnumArgumentException( "ScrollBounds", (int)value, typeof(ScrollBounds) );

					this.scrollBounds = value;
                    
                    // Invalidate visible nodes cache
                    this.VisibleNodesManager.IsDirty = true;

					this.NotifyPropChange( PropertyIds.ScrollBounds );
				}
			}
		}


		/// <summary>
		/// Indicates if the property value is something other than the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeScrollBounds()
		{
			return this.scrollBounds != ScrollBounds.Default;
		}

        /// <summary>
        /// Resets the property to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetScrollBounds()
		{
			this.ScrollBounds = ScrollBounds.Default;
		}
		#endregion // ScrollBounds

		#region ThemesActive

		internal bool ThemesActive
		{
			get 
			{	
				// All four conditions have to hold: the control's OS-themes setting, OS support,
				// an active theme, and theming being enabled for the application's controls.
				return this.UseOsThemesResolved &&
					XPThemes.ThemesSupported &&
					XPThemes.IsThemeActive &&
					XPThemes.AppControlsThemeThemed;
			}
		}
		#endregion //ThemesActive

		#region GetAssociatedNodesCollections

		// Collects the node collections whose resolved column set is the specified column set.
		// 
		internal void GetAssociatedNodesCollections( ref ArrayList list,
			UltraTreeNode node, UltraTreeColumnSet columnSet, 
			bool includeDescendantsOfCollapsedNodes )
		{
			// If list is null then we don't need to do anything
			if ( list == null || this.Nodes.GetCount( false ) == 0 )
                return;

 			TreeNodesCollection nodes = null == node ? this.Nodes : 
				( node.HasNodes ? node.Nodes : null );

			if ( null == nodes )
				return;

			bool found = false;

			if ( nodes.ColumnSetResolved == columnSet )
			{
				found = true;
				list.Add( nodes );
			}

			bool processDescendants = includeDescendantsOfCollapsedNodes
				|| null != node && node.Expanded;

			if ( processDescendants || ( ! found && ! includeDescendantsOfCollapsedNodes ) )
			{
				// Loop through each node in the current collection
				//
				for ( int nodeIndex = nodes.GetCount( false ), i = 0; i < nodeIndex; i++ )
				{
					UltraTreeNode nd = nodes.GetItem( i ) as UltraTreeNode;

                    // Recursively call this method for each node in the collection
                    GetAssociatedNodesCollections( ref list, nd, columnSet, includeDescendantsOfCollapsedNodes );
                }
            }
        }

		// Collects the nodes whose override specifies the given column set.
		// 
		internal void GetAssociatedNodes( ref ArrayList list, UltraTreeNode node, UltraTreeColumnSet columnSet )
		{
			// If list is null then we don't need to do anything
			if (list == null || this.Nodes.Count == 0)
				return;
            
			// Check for the node's ColumnSet Override and add it to the list if it matches the columnSet.
			// 
			if ( null != node && node.HasOverride 
				&& node.Override.HasColumnSet && node.Override.ColumnSet == columnSet )
				list.Add( node );

			TreeNodesCollection nodes = null == node ? this.Nodes : 
				( node.HasNodes ? node.Nodes : null );

			if ( null == nodes )
				return;
			
			// Loop through each node in the current collection
			//
			for ( int nodeIndex = nodes.Count, i = 0; i < nodeIndex; i++ )
			{
				UltraTreeNode nd = nodes[i];

				// Recursively call this method for each node in the collection
				GetAssociatedNodes( ref list, nd, columnSet );
			}
		}

		#endregion // GetAssociatedNodesCollections

		#region Column Swapping UI

		internal void SetSelectedColumn( UltraTreeNodeColumn column )
		{
			selectedColumn = column;
		}

		internal UltraTreeGridBagLayoutDragManager GridBagLayoutDragManager
		{
			get
			{
				if ( null == gridBagLayoutDragManager )
					gridBagLayoutDragManager = new UltraTreeGridBagLayoutDragManager( this );
				return gridBagLayoutDragManager;
			}
		}

		internal Cursor SpanResizeCursorHorz
		{
			get
			{
				if ( null == spanResizeCursorHorz )
				{
					System.IO.Stream stream = typeof( UltraTree ).Module.Assembly.GetManifestResourceStream( typeof( UltraTree ), "SpanResizeHorz.cur" );
					// The cursor is loaded once from an embedded resource and then cached. The
					// stream is closed once the Cursor has been constructed. If no cursor is
					// cached, the standard SizeWE cursor is returned instead.
					spanResizeCursorHorz = new Cursor( stream );
					stream.Close( );					
				}

				return null == spanResizeCursorHorz ? Cursors.SizeWE : spanResizeCursorHorz;
			}
		}

		internal Cursor SpanResizeCursorVert
		{
			get
			{
				if ( null == spanResizeCursorVert )
				{
					System.IO.Stream stream = typeof( UltraTree ).Module.Assembly.GetManifestResourceStream( typeof( UltraTree ), "SpanResizeVert.cur" );
					// This follows the same lazy load as the horizontal cursor, with SizeNS as the
					// standard cursor returned when none is cached.
					spanResizeCursorVert = new Cursor( stream );
					stream.Close( );
				}

				return null == spanResizeCursorVert ? Cursors.SizeNS : spanResizeCursorVert;
			}
		}


		#endregion // Column Swapping UI

		#region Hide/Show UI

		/// <summary>
		/// When ToggleKeyStates( ToggleKeys.ControlKey ) is called and the mouse is over an adjustable element then
		/// simulate a mouse move to reflect the chanages.
		/// </summary>
		private void OnToggleControlKey( )
		{
			// Calling GetCursorPos when the control's window isn't created
			// will implicitly create the  the window. Therefore check for the
			// window creation first.
			//
			if ( !this.ContainsFocus || !this.IsHandleCreated )
				return;

			UltraTreeUIElement mainElement = this.UIElement;
			if ( null != mainElement )
			{
				Point p = this.PointToClient( System.Windows.Forms.Control.MousePosition );
				AdjustableUIElement element = mainElement.AdjustableElementFromPoint( p ) as AdjustableUIElement;

				// Putting the cursor back at its current position produces a mouse move, so hover
				// feedback reflects the new Control-key state.
				if ( null != element )
					TreeUtils.SetCursorPosition( System.Windows.Forms.Cursor.Position );
			}
		}

		#endregion // OnToggleControlKey

		#region SetDataBinding

		#region SetDataBinding
		/// <summary>
		///  Sets the object that this control is displaying data for.
		/// </summary>
		public void SetDataBinding(object dataSource, string dataMember)
		{
			SetDataBindingHelper(dataSource, dataMember, false);
		}
		#endregion // SetDataBinding

		#endregion //SetDataBinding

		#region Private/Internal Methods Or Properties

		#region InternalDesignerChangeNotificationsDisabled

		internal bool InternalDesignerChangeNotificationsDisabled
		{
			get
			{
                return this.DesignerChangeNotificationsDisabled;
			}
			set
			{
				// This is a nesting counter. Every true has to be balanced by a false, and
				// notifications stay disabled until the count returns to zero, so nested disable
				// and enable pairs work. An extra false drives the count negative, and because the
				// check is "not zero", notifications are disabled again.
				if ( value )
					internalDesignerChangeNotificationsDisabled++;
				else
					internalDesignerChangeNotificationsDisabled--;

				this.DesignerChangeNotificationsDisabled = 0 != internalDesignerChangeNotificationsDisabled;
			}
		}

		#endregion // InternalDesignerChangeNotificationsDisabled

		#region GetDragScrollTimerIntervalHorz

		private static int GetDragScrollTimerIntervalHorz( int delta )
		{
			int maxInterval = HORIZONTAL_SCROLL_TIMER_MAX_INTERVAL;
			double minPosition = 5;

			double maxPosition = Utilities.GetPrimaryScreen( ).WorkingArea.Width * 0.4f;
			// The interval decays exponentially with the drag distance. It equals maxInterval at
			// zero distance and maxInterval/5 at 40% of the working-area width. For example, if
			// maxInterval were 100 and the screen width 1000, a delta of 400 gives 100/e^ln(20) =
			// 5. Larger distances go below that, clamped to at least 1.
			double x = Math.Log( (double)( maxInterval / minPosition ) );
			double position = (double)delta / maxPosition;
			position = Math.Abs( (double)( position * x ) );

			int interval = (int)( (double)maxInterval / Math.Pow( Math.E, position ) );

			if ( interval < 1 )
				interval = 1;

			return interval;
		}

		#endregion // GetDragScrollTimerIntervalHorz

		#region BoundRootDescendantCount

		internal int BoundRootDescendantCount
		{
			get
			{
				return boundRootDescendantCount;
			}
			set
			{
				if ( boundRootDescendantCount == value )
					return;

				// Negative counts from unbalanced decrements are clamped to 0 rather than
				// rejected.
				if ( value < 0 )
				{
					// Shouldn't send an exception. We do handle it.
					// 
					boundRootDescendantCount = 0;
					return;
				}

				// Bump the metrics version when the bound descendant count changes
				// from or to 0.
				//
				if ( 0 == value || 0 == boundRootDescendantCount )
					this.BumpMetricsVersion( );

				boundRootDescendantCount = value;
			}
		}

		internal void DecrementBoundRootDescendantCount( )
		{
			this.DecrementBoundRootDescendantCount( 1 );
		}

		internal void DecrementBoundRootDescendantCount( int count )
		{
			if ( 0 == count )
				return;

			this.BoundRootDescendantCount = this.BoundRootDescendantCount - count;
		}

		internal void IncrementBoundRootDescendantCount( )
		{
			this.BoundRootDescendantCount = this.BoundRootDescendantCount + 1;
		}

		#endregion // BoundRootDescendantCount

		#region ColumnStructureVersion

		internal int ColumnStructureVersion
		{
			get
			{
				return columnStructureVersion;
			}
		}

		private void BumpColumnStructureVersion( )
		{
			// Wrap
			//
			if ( int.MaxValue == columnStructureVersion )
				columnStructureVersion = 0;
			else
				columnStructureVersion++;
		}

		#endregion // ColumnStructureVersion

		#region PropertyDescriptorManager

		internal PropertyDescriptorManager PropertyDescriptorManager
		{
			get
			{
				if ( null == this.propertyDescriptorManager )
					this.propertyDescriptorManager = new PropertyDescriptorManager( );

				return this.propertyDescriptorManager;
			}
		}

		internal void ResetPropertyDescriptorManager( )
		{
			if ( null != this.propertyDescriptorManager )
			{
				// The manager is disposed and the field cleared, so the next access creates a
				// fresh instance.
				propertyDescriptorManager.Dispose();

				this.propertyDescriptorManager = null;
			}
		}

		#endregion // PropertyDescriptorManager

		#region SetDataBindingHelper

		private void SetDataBindingHelper( object dataSource, string dataMember, bool forceUpdate)
		{
			Nodes.SetDataBindingHelper( dataSource, dataMember, forceUpdate );
		}

		#endregion // SetDataBindingHelper

		#region ShowBandNodes
		
		internal ShowBandNodes ShowBandNodes
		{
			get
			{
				return this.ColumnSettings.ShowBandNodes;
			}
		}

		#endregion // ShowBandNodes

		#region DesignerHostLoaded

		private void HookDesignerHostLoaded( )
		{
			if( ! base.DesignMode )
				return;

			IDesignerHost host = this.GetService( typeof( IDesignerHost ) ) as IDesignerHost;
			if ( null == host )
				return;

			// Data binding is initialized after the designer has finished. That happens when the
			// current transaction closes, or when the host finishes loading. If neither is
			// pending, nothing is hooked.
			if ( host.InTransaction )
				host.TransactionClosing += new DesignerTransactionCloseEventHandler(this.OnDesignerTransactionClosing);				
			else if( host.Loading )
				host.LoadComplete += new EventHandler(this.OnDesignerHostLoadComplete);
		}

		private void OnDesignerTransactionClosing(object sender, DesignerTransactionCloseEventArgs e )
		{
			this.DesignTimeDataSourceInitialization( );

			IDesignerHost host = this.GetService( typeof( IDesignerHost ) ) as IDesignerHost;
			// Each handler unsubscribes itself so initialization runs once per hook. Removing a
			// newly created delegate works because delegates are compared by target and method.
			if ( null != host )
				host.TransactionClosing -= new DesignerTransactionCloseEventHandler(this.OnDesignerTransactionClosing);
		}

		private void DesignTimeDataSourceInitialization( )
		{
			// Property-change notifications are suppressed while rebinding, so restoring
			// design-time state does not mark the designer dirty. The finally block makes sure
			// they are re-enabled even if binding throws.
			this.preventPropChangeNotification = true;

			try
			{
				SetDataBindingHelper( this.DataSource, this.DataMember, true );
				// The count is set to 1, not the real number of descendants. This only marks
				// whether bound data exists, which is enough for ViewStyleResolved.
				this.BoundRootDescendantCount = null == this.DataSource ? 0 : 1;
			}
			finally
			{
				this.preventPropChangeNotification = false;
			}
		}

		private void OnDesignerHostLoadComplete( object sender, EventArgs e )
		{
			this.DesignTimeDataSourceInitialization( );

			IDesignerHost host = this.GetService( typeof( IDesignerHost ) ) as IDesignerHost;
			if ( null != host )
				host.LoadComplete -= new EventHandler(this.OnDesignerHostLoadComplete);
		}

		#endregion // DesignerHostLoaded

		#region EnsureTreeColumnSetsGenerated

		internal void EnsureTreeColumnSetsGenerated( )
		{
			if ( !this.ColumnSettings.AutoGenerateColumnSets )
				return;

			if ( !this.IsDesignMode )
				return;

			ArrayList columnSets = new ArrayList( );
			EnsureTreeColumnSetsGeneratedHelper( this.Nodes, columnSets );
		}

		private void EnsureTreeColumnSetsGeneratedHelper( TreeNodesCollection nodes, ArrayList processedColumnsets )
		{
			foreach ( UltraTreeNode node in nodes )
			{
				UltraTreeColumnSet columnSet = node.DataColumnSetResolved;

				// If the column set has already been processed then continue.
				//
				if ( processedColumnsets.Contains( columnSet ) )
					continue;

				processedColumnsets.Add( columnSet );
                
				// Recursively process the decendants of each node
				this.EnsureTreeColumnSetsGeneratedHelper( node.Nodes, processedColumnsets );
			}
		}

		#endregion // EnsureTreeColumnSetsGenerated

		#region OnCreateControl / OnVisibleChanged

		/// <summary>
		/// Responsible for executing actions.
		/// </summary>
		protected override void OnCreateControl( )
		{
			base.OnCreateControl( );

			// The data binding is re-established with forceUpdate once the control exists. The
			// metrics version is then bumped to replace the reset value that was set before
			// creation.
			this.SetDataBindingHelper( this.DataSource, this.DataMember, true );
			this.BoundRootDescendantCount = null == this.DataSource ? 0 : 1;

			// Clear any cached property values so that accessing them while the host
			// control is being designed as a user control doesn't fail.
			// 
			this.ComponentRole.ClearCachedPropertyValues( );

			// Bump the metrics version in oncreate control because we reset it to -1 in
			// the showvbar/showhbar property set methods if the control is not created.
			//
			this.BumpMetricsVersion( );
		}

		/// <summary>
		/// Overridden. Raises the VisibleChanged event.
		/// </summary>
		/// <param name="e">A System.EventArgs that contains the event data.</param>
		protected override void OnVisibleChanged( EventArgs e )
		{
			if ( this.Visible && null != this.UIElement )
				this.UIElement.DirtyChildElements( );

			base.OnVisibleChanged( e );
		}

		#endregion // OnCreateControl / OnVisibleChanged

		#endregion //Private/Internal Methods Or Properties

		#region ITreeDesignInfo Implementation

		bool ITreeDesignInfo.ForceSpanResizeMode
		{
			get{return this.forceSpanResizeMode;}
			set{this.forceSpanResizeMode = value;}
		}

		bool ITreeDesignInfo.PreventColumnOverlap
		{
			get{return this.preventColumnOverlap;}
			set{this.preventColumnOverlap = value;}
		}

		event DataSourceEventHandler ITreeDesignInfo.BeforeDataSourceChanged
		{
			add
			{
				this.EventsOptimized.AddHandler( EVENT_BEFOREDATASOURCECHANGED, value );
			}
			remove
			{
				this.EventsOptimized.RemoveHandler( EVENT_BEFOREDATASOURCECHANGED, value );
			}
		}
		#endregion // ITreeDesignInfo Implementation
		#region ActiveCell

		/// <summary>
		/// Gets/Sets the active UltraTreeNodeCell. Returns null if there is no active cell.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(
		 DesignerSerializationVisibility.Hidden)]
		public UltraTreeNodeCell ActiveCell
		{
			get
			{
				UltraTreeNode activeNode = this.ActiveNode;
				// There is an active cell only when both an active node and an active column
				// exist.
				if ( null != activeNode && null != this.activeCellColumn )
					return activeNode.Cells[this.activeCellColumn];

				return null;
			}
			set
			{
				// Pass the node and column of the cell to SetActiveCellHelper, or null
				// if the cell is being set to null.
				// 
				if ( null != value )
					this.SetActiveCellHelper( value.Node, value.Column );
				else
					this.SetActiveCellHelper( null, null );
			}
		}

		#endregion // ActiveCell
	}
	#endregion UltraTree
}
