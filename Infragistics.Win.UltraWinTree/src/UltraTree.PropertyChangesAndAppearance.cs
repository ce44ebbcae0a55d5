namespace Infragistics.Win.UltraWinTree
{
	#region Using directives

	using System;
	using System.Text;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Reflection;
	using Microsoft.Win32;
	using System.Security.Permissions;
	using System.Runtime.Serialization;
	using System.ComponentModel.Design;
	using System.Configuration;

	using Infragistics.Win;
	using Infragistics.Win.UltraWinTree;
	using Infragistics.Win.UltraWinScrollBar;

	using Infragistics.Shared;
	using Infragistics.Win.UltraWinTree.Design;
	using Infragistics.Win.Layout;
	using Infragistics.Win.UltraWinToolTip;
	using Infragistics.Win.ToolTips;
	using Infragistics.Win.AppStyling;
	using Infragistics.Win.AppStyling.Runtime;

	#endregion // Using directives

	#region UltraTree Class
	public partial class UltraTree : UltraControlBase, IUltraLicensedComponent, 
		ISelectionManager, ISupportInitialize, IScrollableControl, ISilentTextBoxOwner, IImageListProvider,
		ITreeDesignInfo, System.Configuration.IPersistComponentSettings, IValidatorClient
	{
	    #region OnSubObjectPropChanged

	    /// <summary>
		/// Called when one of this object's sub objects raises a SubObjectPropChanged event
		/// </summary>
		protected void OnSubObjectPropChanged(PropChangeInfo propChangeInfo)
		{
			// Changes raised while the control is being initialized are ignored; the layout is
			// computed once initialization ends.
			if (initializing)
				return;

			#region PropertyIds
			if (propChangeInfo.PropId is PropertyIds)
			{
				// Check for column settings changed
				for (PropChangeInfo info = propChangeInfo; null != info; info = info.Trigger)
				{
					if (info.PropId is PropertyIds)
					{
						PropertyIds propId = (PropertyIds)info.PropId;

						if (propId == PropertyIds.Columns ||
							propId == PropertyIds.ColumnSet ||
							propId == PropertyIds.ColumnSets ||
							propId == PropertyIds.ShowColumns)
						{
							// The outer change info is passed on, not the matching inner one, so
							// OnColumnSettingsChanged can still search the full chain for SortType
							// and AllowCellEdit.
							this.OnColumnSettingsChanged(propChangeInfo);

							// no need to check the rest of the infos
							break;
						}
					}
				}

				switch ((PropertyIds)propChangeInfo.PropId)
				{
					case PropertyIds.ItemHeight:
					case PropertyIds.ActiveNodeAppearance:
					case PropertyIds.ExpandedNodeAppearance:
					case PropertyIds.HotTrackingNodeAppearance:
					case PropertyIds.NodeAppearance:
					case PropertyIds.SelectedNodeAppearance:
					case PropertyIds.BorderStyleNode:
					case PropertyIds.LeftImages:
					case PropertyIds.NodeStyle:
					case PropertyIds.ReserveCheckBoxSpace:
					case PropertyIds.ReserveImageSpace:
					case PropertyIds.ImageSize:
					case PropertyIds.ShowExpansionIndicator:
					case PropertyIds.RightImages:
					case PropertyIds.Editor:
					case PropertyIds.MaxLabelWidth:
					case PropertyIds.MaxLabelHeight:
					case PropertyIds.Multiline:
					case PropertyIds.UseEditor:
					case PropertyIds.ShowEditorButtons:
					case PropertyIds.GlyphPadding:				
						this.BumpMetricsVersion();
						break;

					
					case PropertyIds.SortComparer:
					case PropertyIds.Sort:
						this.OnSortCriteriaChanged();
						break;

					case PropertyIds.ShowBandNodes:
						// we need to invalidate all of the visible nodes so they
						// recalc their band node info
						this.Nodes.RefreshShowBandNode();
						break;

					case PropertyIds.DataSource:
					case PropertyIds.DataMember:
						// we need to reset the column set version (to invalidate the cache of
						// all indices)
						this.BumpColumnSetVersion();
						break;
				}
			}
			#endregion // PropertyIds
			
			#region AppearancePropIds			
			// These source checks compare against the exact sub-object instances this control
			// created and hooked, so a change is forwarded under the property id of the sub-object
			// that raised it.
			if (propChangeInfo.Source == this.overrideObj)
			{
				this.NotifyPropChange(PropertyIds.Override, propChangeInfo);
			}
			else if (this.HasAppearance &&
				propChangeInfo.Source == this.appearanceHolder.RootAppearance)
			{
				// A background color change in the root appearance is copied to the control's own
				// BackColor so both stay in agreement.
				if ( (AppearancePropIds)propChangeInfo.PropId == AppearancePropIds.BackColor )
					this.SynchBackColor();

				this.NotifyPropChange(PropertyIds.Appearance, propChangeInfo);
			}
			else if (propChangeInfo.Source == this.appearances)
				this.NotifyPropChange(PropertyIds.Appearances, propChangeInfo); 
			else if (propChangeInfo.Source == this.nodes)
			{
                
				// Only list changes, text, child node or sort changes on the nodes bump the sort
				// version; a change such as an appearance edit leaves the current sort order in
				// place.
				bool tryDirtySort = false;

				// Check if we should update sort version. We don't need to do this
				// if the only change is in Appearance.
				PropChangeInfo changeTrigger = propChangeInfo.FindTrigger(null);
				if (null != changeTrigger &&
					changeTrigger.PropId is SubObjectBase.NotifyId &&
					(SubObjectBase.NotifyId)changeTrigger.PropId == SubObjectBase.NotifyId.ListChanged)
				{
					tryDirtySort = true;
				}
				else if (null != changeTrigger  &&
					changeTrigger.PropId is PropertyIds)
				{
					switch( (PropertyIds)changeTrigger.PropId )
					{
						case PropertyIds.Text:
						case PropertyIds.Nodes:
						case	PropertyIds.Sort:
						case PropertyIds.SortComparer:
							tryDirtySort = true;
							break;
					}
				}
				if (tryDirtySort)
					this.sortVersion++;

				this.NotifyPropChange(PropertyIds.Nodes, propChangeInfo);
			}
			else if (propChangeInfo.Source == this.nodeLevelOverrides)
			{
				PropChangeInfo changeInfo = propChangeInfo.Trigger;
				Override nodeOverride = changeInfo == null ? null : changeInfo.Source as Override;
				if (nodeOverride != null)
				{
					switch ((PropertyIds)changeInfo.PropId)
					{
						case PropertyIds.ItemHeight:
						case PropertyIds.ActiveNodeAppearance:
						case PropertyIds.ExpandedNodeAppearance:
						case PropertyIds.HotTrackingNodeAppearance:
						case PropertyIds.NodeAppearance:
						case PropertyIds.SelectedNodeAppearance:
						case PropertyIds.BorderStyleNode:
						case PropertyIds.NodeStyle:
						case PropertyIds.ReserveCheckBoxSpace:
						case PropertyIds.ReserveImageSpace:
						case PropertyIds.ImageSize:
						case PropertyIds.ShowExpansionIndicator:
						case PropertyIds.Editor:
						case PropertyIds.MaxLabelWidth:
						case PropertyIds.MaxLabelHeight:
						case PropertyIds.Multiline:
						case PropertyIds.UseEditor:
						case PropertyIds.ShowEditorButtons:
							this.BumpMetricsVersion();
							// Unlike the control-level metrics changes above, a per-level override
							// change also dirties the child elements, so nodes at that level are
							// laid out again.
							this.UIElement.DirtyChildElements();
							break;
						
						case PropertyIds.SortComparer:
						case PropertyIds.Sort:
							// Sorting an empty root collection has nothing to reorder, so the
							// scroll and top-node work in OnSortCriteriaChanged is skipped.
							if (null != this.nodes && this.nodes.Count > 0)
							{
								this.OnSortCriteriaChanged();
							}
							break;
						
						case PropertyIds.ColumnSet:
						{
							this.BumpColumnSetVersion();
							break;
						}
					}
				}
 
				this.NotifyPropChange(PropertyIds.NodeLevelOverrides, propChangeInfo);
			}
			#endregion // AppearancePropIds			
			
			else if (propChangeInfo.Source == this.scrollbarLook)
				this.NotifyPropChange(PropertyIds.ScrollBarLook, propChangeInfo);
			else if (propChangeInfo.Source == this.columnSettings)
				this.OnColumnSettingsChanged(propChangeInfo);
		}

        /// <summary>
        /// Called when the column settings change.
        /// </summary>
        /// <param name="propChangeInfo">Property change info</param>
        private void OnColumnSettingsChanged(PropChangeInfo propChangeInfo)
		{
			// Bumping the column set version makes every cached column index stale, so it comes
			// before metrics and element refresh that would read those indices.
			this.BumpColumnSetVersion();
			
			this.VisibleNodesManager.IsScrollSizeDirty = true;

			// A SortType change is passed to BumpMetricsVersion so the metrics refresh can take
			// the changed sort type into account.
			bool sortTypeChanged = null != propChangeInfo.FindPropId(PropertyIds.SortType);

			// Turning off cell editing can leave the active cell on a column that may no longer be
			// activated, so it is checked again.
			if (null != propChangeInfo.FindPropId(PropertyIds.AllowCellEdit))
				this.VerifyActiveCell();

			this.BumpMetricsVersion(sortTypeChanged);
			
			if (this.UIElement != null)
				this.UIElement.DirtyChildElements(true);

			this.NotifyPropChange(PropertyIds.ColumnSettings, propChangeInfo);
		}

        #endregion OnSubObjectPropChanged	

        #region Properties
        /// <summary>
        /// Internal. Returns the version of the columnset
        /// </summary>
        internal int ColumnSetVersion
		{
			// Read often, so this returns the field with no further checks; a changed value means
			// cached column indices must be rebuilt.
			get 
			{
				// Access the column set version field directly. Internally we
				// are frequently accessing this and the overhead of a method 
				// call and all the checks may add up.
				//
				return this.columnSetVersion;
			}
		}
		#endregion Properties

		#region BumpColumnSetVersion
    
		private void BumpColumnSetVersion()
		{
			this.columnSetVersion++;
		}
        #endregion BumpColumnSetVersion

        #region VerifyActiveCell

        /// <summary>
        /// Clears ActiveCell when its column no longer allows activating a cell on the active node;
        /// does nothing when either is null.
        /// </summary>
        internal void VerifyActiveCell()
		{
			if (null != this.activeCellColumn && null != this.ActiveNode &&
				!this.activeCellColumn.SettingsResolved.CanActivateCell(this.ActiveNode))
				this.ActiveCell = null;
		}
        #endregion VerifyActiveCell

        #region OnPropertyChanged
        /// <summary>
		/// Called when one of this object's properties has been changed.
		/// </summary>
		/// <param name="e">Event args describing the change</param>
		protected override void OnPropertyChanged(Infragistics.Win.PropertyChangedEventArgs e) 
		{
			// Set while the control updates itself, so internal changes do not trigger layout work
			// or reach base listeners.
			if (this.preventPropChangeNotification)
				return;

			// The finally block makes sure base listeners are always told of the change, even
			// after the early return for expansion or visibility changes.
			try
			{
				// Before the handle is created or while initializing there is no layout to dirty,
				// so only the base notification runs.
				if (this.Created && !this.initializing)
				{
					PropChangeInfo triggerInfo = e.ChangeInfo.FindTrigger(null);

					// Expanding, collapsing, showing, hiding or enabling a node only needs the
					// child elements rebuilt, so the rest of the checks are skipped.
					if (null != triggerInfo && triggerInfo.PropId is PropertyIds && 
						((PropertyIds)triggerInfo.PropId == PropertyIds.IsExpanded ||
						 (PropertyIds)triggerInfo.PropId == PropertyIds.Visible ||
						 (PropertyIds)triggerInfo.PropId == PropertyIds.Enabled))
					{
						this.UIElement.DirtyChildElements(true);
						return;
					}

					// If certain properties change then we need to invalidate metrics
					if (e.ChangeInfo.Source == this && e.ChangeInfo.PropId is PropertyIds)
					{
						switch ((PropertyIds)e.ChangeInfo.PropId)
						{
							case PropertyIds.ActiveNodeAppearance:
							case PropertyIds.ExpandedNodeAppearance:
							case PropertyIds.HotTrackingNodeAppearance:
							case PropertyIds.NodeAppearance:
							case PropertyIds.SelectedNodeAppearance:
							case PropertyIds.Appearance:
							{
								PropChangeInfo propChangeInfo = e.ChangeInfo.Trigger;

								if ( null != propChangeInfo && propChangeInfo.PropId is AppearancePropIds )
								{
									// Only font, image and image alignment changes affect node
									// size; other appearance changes such as colors just need
									// repainting.
									switch ( (AppearancePropIds)propChangeInfo.PropId )
									{
										case AppearancePropIds.FontData:
										case AppearancePropIds.Image:
										case AppearancePropIds.ImageHAlign:
											this.BumpMetricsVersion();
											break;
									}
								}

								this.VisibleNodesManager.IsDirty = true;
								this.UIElement.DirtyChildElements(true);
							}
							break;

							case PropertyIds.HideExpansionIndicators:
							case PropertyIds.DisplayStyle:
							case PropertyIds.DrawsFocusRect:
							case PropertyIds.ExpansionIndicatorImageCollapsed:
							case PropertyIds.ExpansionIndicatorImageExpanded:
							case PropertyIds.ExpansionIndicatorImageCollapsedHotTracked:
							case PropertyIds.ExpansionIndicatorImageExpandedHotTracked:
							case PropertyIds.ExpansionIndicatorSize:
							case PropertyIds.ExpansionIndicatorPadding:							
							case PropertyIds.ExpansionIndicatorColor:
							case PropertyIds.ImageTransparentColor:
							case PropertyIds.NodeConnectorColor:
							case PropertyIds.NodeConnectorStyle:

								// Cached resolved values from the application style must be
								// dropped before the expansion indicators are rebuilt, or the old
								// values would be reused.
								this.ComponentRole.ClearCachedPropertyValues();
								this.RefreshExpansionIndicators();
								this.VisibleNodesManager.IsDirty = true;
								this.UIElement.DirtyChildElements(true);
								break;

							// These changes are handled where they happen, so no general layout
							// refresh is done here.
							case PropertyIds.ActiveNode:
							case PropertyIds.ActiveCell:
							case PropertyIds.LabelEdit:
							case PropertyIds.PathSeparator:
							case PropertyIds.TopNode:
								break;

							// Showing or hiding the selection when unfocused only changes
							// painting, not layout.
							case PropertyIds.HideSelection:
								this.UIElement.Invalidate();
								break;

							case PropertyIds.ColumnSettings:
							{
								// When column overlap is prevented, a column that was shown or
								// resized by span is moved so it does not cover another item in
								// the layout.
								if ( ((ITreeDesignInfo)this).PreventColumnOverlap )
								{
									PropChangeInfo triggerInfo2 = e.ChangeInfo.FindTrigger( null );
									UltraTreeNodeColumn column = null;

									if ( triggerInfo2.PropId is PropertyIds )
									{
										switch ( (PropertyIds)triggerInfo2.PropId )
										{
											case PropertyIds.Visible:
												column = triggerInfo2.Source as UltraTreeNodeColumn;
												break;
											case PropertyIds.SpanX:
											case PropertyIds.SpanY:
												UltraTreeNodeLayoutInfo ltInfo = triggerInfo2.Source as UltraTreeNodeLayoutInfo;
												column = null != ltInfo ? ltInfo.Column : null;
												break;
										}
									}

									if ( null != column && column.Visible )
										this.GridBagLayoutDragManager.EnsureItemDoesntOverlap( column, 
											true, true, (PropertyIds)triggerInfo2.PropId == PropertyIds.SpanY );
								}
								break;
							}

							case PropertyIds.ViewStyle:
							{
								// Switching the view style changes which columns apply, so cached
								// column indices are made stale.
								this.columnSetVersion++;
								this.VisibleNodesManager.IsDirty = true;
								this.UIElement.DirtyChildElements(true);
								break;
							}

							default:
								this.VisibleNodesManager.IsDirty = true;
								this.UIElement.DirtyChildElements(true);
								break;
						}
					}
					else 
					{
						// Changes from other sources only rebuild child elements; the UIElement
						// null check guards this path.
						if ( null != this.UIElement )
							this.UIElement.DirtyChildElements(true);
					}

					// Check if certain properties changed and reset border styles of
					// visible nodes, if so ...
					//
					PropChangeInfo triggerInfo3 = e.ChangeInfo.FindTrigger( null );

					if ( triggerInfo3.PropId is PropertyIds )
					{
						PropertyIds propId3 = (PropertyIds)triggerInfo3.PropId;

						if ( propId3 == PropertyIds.AllowCellEdit ||
							propId3 == PropertyIds.AllowEdit )
						{
							this.VerifyActiveCell();
						}
						
						// Any Override change may change node border styles, so their cached
						// version is dirtied; a ColumnSet change on the control or a level
						// override also changes the column structure.
						if ( triggerInfo3.Source is Override )
						{
							this.DirtyBorderStyleNodeVersion();

							if ( ( e.ChangeInfo.Source is NodeLevelOverridesCollection ||
								e.ChangeInfo.Source == this.Override ) &&
								propId3 == PropertyIds.ColumnSet )
							{
								this.BumpColumnStructureVersion();
							}
						}
						else if ( triggerInfo3.Source is UltraTreeNodeColumn )
						{
							// Showing, hiding or chaptering a column changes the column structure
							// used for layout.
							if ( propId3 == PropertyIds.Visible ||
								propId3 == PropertyIds.IsChaptered )
							{
								this.BumpColumnStructureVersion();
							}
						}
						else if ( triggerInfo3.Source is TreeColumnsCollection )
						{
							if ( propId3 == PropertyIds.Columns )
							{
								this.BumpColumnStructureVersion();
							}
						}
						else if (triggerInfo3.Source is ColumnSetsCollection)
						{
							if (PropertyIds.ColumnSets == propId3)
								this.BumpColumnStructureVersion();
						}

						// Runs for every property trigger so cached results of whether nodes can
						// be selected are refreshed.
						this.DirtyCanBeSelectedVersion( triggerInfo3 );
					}
				}
			}
			finally
			{
				base.OnPropertyChanged(e);
			}
		}
        #endregion OnPropertyChanged

        #region OnSortCriteriaChanged
     
	    private void OnSortCriteriaChanged()
		{
			// Make sure to increment the version as well.
			this.sortVersion ++;
            // Stores the vertical scroll origin offset before sorting changes the order.
            int topVisibleChildIndex = this.VScrollOriginOffSet;
			// Refresh the sorting
			//
			this.RefreshNodesSort( this.Nodes, true );

			// After resorting, the first visible node becomes the top node so the view starts from
			// the beginning of the new order.
			if ( this.VisibleNodesArray.Count > 0 )
				this.TopNode = this.VisibleNodesArray[ 0 ] as UltraTreeNode;

			// When the nodes do not all fit, the view scrolls back so the active node stays
			// visible in its new position.
			if ( ! this.AllVisibleNodesAreInView && null != this.ActiveNode )
			{
				// Set the vertical scroll value to 0 before we make the call to ScrollNodeIntoView
				// so that when ScrollNodeIntoView resizes the scrollbar if the bounds change, we 
				// don't end up in a state where only part of the last node is visible.
				// 
				this.ScrollbarControl.VerticalScroll.Value = 0;

				this.ScrollNodeIntoView( this.ActiveNode, false );
            }

			this.UIElement.DirtyChildElements( true );
		}
        #endregion OnSortCriteriaChanged

	    #region RefreshSort

	    /// <summary>
		/// Refreshes the sort order of all collections
		/// </summary>
		public void RefreshSort()
		{
			this.RefreshSort( this.Nodes, true );
		}

		/// <summary>
		/// Refreshes the sort order of all items in the specified collection
		/// </summary>
		/// <param name="nodes">Nodes whose sort is to be refreshed</param>
		public void RefreshSort( TreeNodesCollection nodes )
		{
			this.RefreshSort( nodes, true );
		}

		/// <summary>
		/// Refreshes the sort order of items in the specified collection
		/// </summary>
		/// <param name="nodes">Nodes whose sort is to be refreshed</param>
		/// <param name="recursive">True to refresh the sort order of child items</param>
		public void RefreshSort( TreeNodesCollection nodes, bool recursive )
		{
			this.RefreshNodesSort( nodes, recursive );	
		}

		/// <summary>
		/// Refreshes the sort order of all collections at the specified control level
		/// </summary>
		/// <param name="level"></param>
		public void RefreshSort( int level )
		{
			this.RefreshNodesSort( this.Nodes, level );

			if ( null != nodes.Control && null != nodes.Control.UIElement )
				nodes.Control.UIElement.DirtyChildElements( true );

		}

		// RefreshSort
		private void RefreshNodesSort( TreeNodesCollection nodes, bool recursive )
		{
			// Collections that resolve to no sort keep their order, but their children are still
			// visited since child levels may sort.
			if ( nodes.SortResolved != SortType.None )
			{
				nodes.DirtySortVersion( );
				nodes.ApplySort( );
			}

			// A non-recursive refresh only sorts this collection, then dirties the elements and
			// returns before visiting children.
			if ( !recursive )
			{
				nodes.Control.UIElement.DirtyChildElements( true );
				return;
			}

			for( int i=0; i<nodes.Count; i++ )
			{
				if ( nodes[i].HasNodes )
					this.RefreshNodesSort( nodes[i].Nodes, recursive );
			}

			if ( null != nodes.Control && null != nodes.Control.UIElement )
				nodes.Control.UIElement.DirtyChildElements( true );
		}

		// RefreshSort
		private void RefreshNodesSort( TreeNodesCollection nodes, int level )
		{
			// Only collections at the requested level are sorted; all nodes in one collection
			// share a level, so the first node stands for all.
			if ( nodes.Count > 0 && nodes[0].Level == level &&
				nodes.SortResolved != SortType.None )
			{
				nodes.ApplySort( );
			}

			for( int i=0; i<nodes.Count; i++ )
			{
				if ( nodes[i].HasNodes )
					this.RefreshNodesSort( nodes[i].Nodes, level );
			}
		}
        #endregion RefreshSort

        #region OnPaint

        protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);

			// hasPainted is set before OnResizeHelper runs, because that sizing depends on the
			// control having painted.
			bool isFirstPaint = !hasPainted;

			hasPainted = true;


			if ( isFirstPaint )
			{
				// We need to call this method on the first paint to ensure that the scroll bar and other
				// things are sized correctly. Call this method after we set this.hasPainted to true.
				// 
				this.OnResizeHelper( );

				// A bring-into-view request made before the first paint is carried out now, once
				// sizes are known.
				this.VerifyPendingBringIntoViewInfo( );
			}
		}
		#endregion OnPaint

		#region HasPainted

			
		/// <summary>
		/// False until the first OnPaint; lets other code put off size-dependent work until then.
		/// </summary>
		internal bool HasPainted
		{
			get{ return this.hasPainted; }
		}

		#endregion HasPainted

		#region ControlUIElement

		/// <summary>
		/// Returns the main element of the control.
		/// </summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get { return this.UIElement; }
		}

		#endregion ControlUIElement

		#region UIElement

		/// <summary>
		/// Returns the main element of the tree.
		/// </summary>
		[Browsable(false)]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public UltraTreeUIElement UIElement
		{
			// The element is made on first use, and given the control bounds when its own rect is
			// still empty, so it is never returned unsized once the control has bounds.
			get
			{
				if ( null == this.element )
					this.element = new UltraTreeUIElement( this );

				Rectangle bounds = this.Bounds;

				if ( !bounds.IsEmpty && this.element.Rect.IsEmpty )
					this.element.Rect = bounds;

				return this.element;
			}
		}

		#endregion UIElement

        #region UI Override Runtime properties

        #region Fore/BackColor
        /// <summary>
        /// Hidden.
        /// </summary>
        [Browsable(false)]
		[EditorBrowsable( EditorBrowsableState.Never)]	
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary>
        /// Hidden. Returns Color.Empty.
        /// </summary>
        [Browsable(false)]
		[EditorBrowsable( EditorBrowsableState.Never)]	
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
        public Color ForeColor
        {
            // ForeColor always reads as Color.Empty and cannot be set; text color comes from
            // appearances.
            get { return Color.Empty; }
            set { throw new NotSupportedException(Infragistics.Shared.SR.GetString("LE_NotSupportedException_22")); }
        }
		#endregion Fore/BackColor

		#region Text

		/// <summary>
		/// Hidden. Returns/Sets value of type System.String
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable( EditorBrowsableState.Never)]	
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
		public string Text
		{
			// Text always reads as an empty string and cannot be set; node text lives on the
			// nodes.
			get{	return "";	}
			set	{throw new NotSupportedException( Infragistics.Shared.SR.GetString("LE_NotSupportedException_23") );}
		}
		#endregion Text												 

		#region Cursor

		/// <summary>
		/// Hidden. Returns/Sets value of type Cursor.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable( EditorBrowsableState.Never)]	
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
        public override Cursor Cursor
		{
			get{	return base.Cursor;	}
			set	{ base.Cursor = value;	}
		}

		#endregion Cursor

		#region BackgroundImage

		/// <summary>
		/// Hidden. Returns/Sets value of type System.Drawing.Image defining the UltraTree control's background image.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable( EditorBrowsableState.Never)]	
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
        public override Image BackgroundImage
		{
			get{	return base.BackgroundImage;	}
			set	{	base.BackgroundImage = value;	}
		}
		#endregion BackgroundImage     

		#region DefaultSize

		/// <summary>
		/// Hidden. Returns/Sets The size the control should be sized to when it is added to a designer.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable( EditorBrowsableState.Never)]	
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        protected override Size DefaultSize
		{
			// Default designer size of 121 by 97 pixels.
			get { return new Size(121,97); }
		}
		#endregion DefaultSize

		#region Appearance
		/// <summary>
		/// Accesses the <see cref="Appearance"/> object that will be used when displaying UltraTree elements. 
		/// </summary>
		/// <remarks>
		/// <p class="note">You can implement the 'visual cascading of controls' feature for UltraTree controls by taking advantage of the Appearance objects' parent/child relationship. You can set the UltraTree control's appearance attributes, bind it to the UltraToolbarManager's Appearances collection and then modify only those appearance attributes that need to differ from the UltraTree's own appearance attributes in other Appearances in the Appearances collection.</p>
		/// <seealso cref="Infragistics.Win.AppearanceBase.AlphaLevel"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.BackColor"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.BackColor2"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.BackGradientStyle"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.BorderAlpha"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.BorderColor"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.FontData"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.ForeColor"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.ImageBackAlpha"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.ImageBackground"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.ImageBackgroundOrigin"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.ImageBackgroundStyle"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.ImageHAlign"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.ImageVAlign"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.TextHAlign"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.TextTrimming"/>
		/// <seealso cref="Infragistics.Win.AppearanceBase.TextVAlign"/>
		/// </remarks>
		[ LocalizedDescription("LD_UltraTree_P_Appearance") ]
		[ LocalizedCategory("LC_Appearance") ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase Appearance
		{
			get
			{
				// The holder is made on first use and its change event is hooked so appearance
				// edits reach OnSubObjectPropChanged.
				if ( null == this.appearanceHolder )
				{
					this.appearanceHolder = new AppearanceHolder( );
					this.appearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
				}

				// The holder is pointed at the Appearances collection on each read so an
				// appearance given by key resolves from it.
				this.appearanceHolder.Collection = this.Appearances;

				return this.appearanceHolder.Appearance;
			}
			set
			{
				// Nothing happens when the same appearance object is set again while one is
				// already held.
				if ( null == this.appearanceHolder ||
					! this.appearanceHolder.HasAppearance ||
					value != this.appearanceHolder.Appearance )
				{
					if ( null == this.appearanceHolder )
					{
						this.appearanceHolder = new AppearanceHolder( );
						this.appearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
					}

					this.appearanceHolder.Collection = this.Appearances;
					this.appearanceHolder.Appearance = value;

					// BackColor is synchronized before notifying so listeners see the new
					// background color.
					this.SynchBackColor();

					this.NotifyPropChange( PropertyIds.Appearance );
				}
			}
		}
		#endregion Appearance								

		#region Appearances
		/// <summary>
		/// The <see cref="AppearancesCollection"/> objects containing <see cref="Appearance"/> objects.
		/// </summary>
		[ LocalizedDescription("LD_UltraTree_P_Appearances") ]
		[ LocalizedCategory("LC_Appearance") ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public AppearancesCollection Appearances
		{
			get
			{
				if ( null == this.appearances )
				{
					// The collection gets this control as its image list provider so appearance
					// images can come from the control's images.
					this.appearances = new AppearancesCollection( (IImageListProvider)this );
					this.appearances.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
				}

				return this.appearances;
			}
		}

		/// <summary>
		/// Indicates whether extra Appearance information is being used.
		/// </summary>
		[Browsable(false)]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasAppearance
		{
			get
			{
				return null != this.appearanceHolder && this.appearanceHolder.HasAppearance;
			}
		}
		#endregion Appearances

        #region ShouldSerializeAppearance
		/// <summary>
		/// Returns true if the Appearance object has changed from it's default state and needs to be serialized.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeAppearance()
		{
			// Nothing is serialized when no appearance has been set.
			return this.HasAppearance && this.appearanceHolder.ShouldSerialize( );
		}
		#endregion ShouldSerializeAppearance

		#region ResetAppearance
		/// <summary>
		/// Resets the appearance property to its default state.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetAppearance()
		{
			// Reset does nothing when there is no appearance, and sends no notification then.
			if ( this.HasAppearance )
			{
				this.appearanceHolder.Reset( );

				this.SynchBackColor();

				this.NotifyPropChange( PropertyIds.Appearance );
			}
		}
        #endregion ResetAppearance

		#region ResolveBorderProperties
		/// <summary>
		/// Resolves the border properties for the control
		/// </summary>
		internal void ResolveBorderProperties( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			// grab the specified border colors
			requestedProps = requestedProps & ApplicationStylingUtilities.BorderPropFlags;
            
			this.ResolveClientAreaAppearance(ref appData, ref requestedProps);
		}
		#endregion ResolveBorderProperties

		#region ResolveClientAreaAppearance

		internal void ResolveClientAreaAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			// Defaults the third argument to true.
			this.ResolveClientAreaAppearance( ref appData, ref requestedProps, true );
		}
		#endregion ResolveClientAreaAppearance

		#endregion UI Override Runtime properties

		#region BorderStyle

		/// <summary>
		/// Returns true if the BorderStyle property needs to be serialized.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeBorderStyle()
		{
            // Serialized only when set to something other than Default.
            return this.borderStyle != UIElementBorderStyle.Default;
		}

		/// <summary>
		/// Resets the BorderStyle property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetBorderStyle()
		{
			this.BorderStyle = UIElementBorderStyle.Default;
		}

        /// <summary>
        /// Indicates how the tree's borders are drawn.
        /// </summary>
		[ LocalizedDescription("LD_Ultratree_P_BorderStyle") ]
		[ LocalizedCategory("LC_Appearance") ]
		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set
			{
				if ( value != this.borderStyle )
				{
					// Undefined enum values are rejected before the field is changed, so the field
					// keeps only defined values.
					if ( !System.Enum.IsDefined( typeof(UIElementBorderStyle), value ) )
						throw new System.ComponentModel.InvalidEnumArgumentException( "BorderStyle", (int)value, typeof(UIElementBorderStyle) );

					this.borderStyle = value;

					// The border is redrawn immediately before listeners are told.
					this.Refresh();
					
                    this.NotifyPropChange( PropertyIds.BorderStyle );
				}
			}
		}

		internal UIElementBorderStyle BorderStyleResolved
		{
			get
			{
				UltraTreeRole role = this.ComponentRole as UltraTreeRole;

				// Without a role, the application style is used first and the control setting
				// second.
				ResolutionOrderInfo order = null != role
					? role.GetResolutionOrderInfo( )
					: new ResolutionOrderInfo( ResolutionOrder.StyleThenControl );

				UIRole controlAreaRole = null != role
					? role.GetRole( UltraTreeRoleInfo.ToInteger( UltraTreeApplicationStylingRole.TreeControlArea ) )
					: null;

				UIElementBorderStyle styleBorderStyle = null != controlAreaRole
					? controlAreaRole.BorderStyle
					: UIElementBorderStyle.Default;

				UIElementBorderStyle controlBorderStyle = this.BorderStyle;
				UIElementBorderStyle resolved = UIElementBorderStyle.Default;

				// Each source is used only while the result is still Default, so the first
				// non-Default value in resolution order wins; for example style Default and
				// control Solid gives Solid under StyleThenControl.
				if ( order.UseStyleBefore )
					resolved = styleBorderStyle;

				if ( resolved == UIElementBorderStyle.Default && order.UseControlInfo )
					resolved = controlBorderStyle;

				if ( resolved == UIElementBorderStyle.Default && order.UseStyleAfter )
					resolved = styleBorderStyle;

				// If neither the style nor the control sets a border, Inset is used.
				if ( resolved == UIElementBorderStyle.Default )
					return UIElementBorderStyle.Inset;

				return resolved;
			}
		}
		#endregion BorderStyle
	}
	#endregion UltraTree Class
}
