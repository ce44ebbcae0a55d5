namespace Infragistics.Win.UltraWinTree
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Drawing.Design;
	using System.Collections;
	using System.Data;
	using System.Security.Permissions;
	using System.Reflection; 
	using System.Configuration;
	using Infragistics.Shared;
	using Infragistics.Win;

	public partial class UltraTree : UltraControlBase,
		Infragistics.Shared.IUltraLicensedComponent,
		ISelectionManager,
		System.ComponentModel.ISupportInitialize,
		IScrollableControl,
		ISilentTextBoxOwner,
		IImageListProvider,
		Design.ITreeDesignInfo,
		System.Configuration.IPersistComponentSettings,
		IValidatorClient
	{ 
		#region Properties

		#region Public

		#region ExpansionIndicatorColor
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeExpansionIndicatorColor()
		{
			return this.expansionIndicatorColor != defaultExpansionIndicatorColor;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetExpansionIndicatorColor()
		{
			this.ExpansionIndicatorColor = defaultExpansionIndicatorColor;
		}

		internal System.Drawing.Color ExpansionIndicatorColorResolved
		{
			get
			{
				Color baseColor = this.ExpansionIndicatorColor;

				UltraTreeRole wr = this.ComponentRole as UltraTreeRole;

				// Application styling gets the chance to override. The control's own color is
				// passed as the fallback value.
				object appStyling = wr.GetPropertyValue( UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorColor, baseColor);
				
				if (appStyling is Color)
					return (Color)appStyling;
				
				if (baseColor.IsEmpty)
				{
					if (this.ExpansionIndicatorColor == Color.Empty)
						return Color.Empty;

				}

				return this.ExpansionIndicatorColor;
			}
		}
		#endregion // ExpansionIndicatorColor

		#region NodeConnectorColor
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeNodeConnectorColor()
		{
			return !this.nodeConnectorColor.IsEmpty;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNodeConnectorColor()
		{
			this.NodeConnectorColor = Color.Empty;
		}

		internal System.Drawing.Color NodeConnectorColorResolved
		{
			get 
			{
				Color baseColor = this.NodeConnectorColor;

				UltraTreeRole wr = this.ComponentRole as UltraTreeRole;

				object appStyling = wr.GetPropertyValue( UltraTreeApplicationStylingCustomProperty.NodeConnectorColor, baseColor );
				if (appStyling is Color)
					return (Color)appStyling;

				// An empty connector color resolves to the default color rather than Empty.
				if (NodeConnectorColor.IsEmpty)
					return UltraTree.defaultNodeConnectorColor;

				return NodeConnectorColor;
			}
		}
		/// <summary>
		/// Gets or sets the color of node connector lines, expansion indicator and other miscellaneous lines.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_P_NodeConnectorColor")]
		[LocalizedCategory("LC_Appearance")]
		public System.Drawing.Color NodeConnectorColor
		{
			get
			{
				return this.nodeConnectorColor;
			}
			set
			{
				if (value != this.nodeConnectorColor )
				{
					this.nodeConnectorColor = value;
				
					this.NotifyPropChange( PropertyIds.NodeConnectorColor );
				}
			}
		}
		#endregion // NodeConnectorColor

		#region NodeConnectorStyle
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeNodeConnectorStyle()
		{
			return this.nodeConnectorStyle != NodeConnectorStyle.Default;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNodeConnectorStyle()
		{
			this.NodeConnectorStyle = NodeConnectorStyle.Default;
		}

		internal NodeConnectorStyle NodeConnectorStyleResolved
		{
			get
			{
				UltraTreeRole wr = this.ComponentRole as UltraTreeRole;

				NodeConnectorStyle defaultValue;
				switch (this.DisplayStyleResolved)
				{
					case UltraTreeDisplayStyle.Standard:
						defaultValue = UltraTree.defaultNodeConnectorStyle;
						break;
					case UltraTreeDisplayStyle.WindowsVista:
						defaultValue = NodeConnectorStyle.None;
						break;
					default:
						defaultValue = UltraTree.defaultNodeConnectorStyle;
						break;
				}

				// An explicit style wins. Otherwise the default depends on the display style, with
				// no connectors in the Vista style.
				object baseStyle	= (this.NodeConnectorStyle != NodeConnectorStyle.Default) ? (object)this.NodeConnectorStyle : (object)defaultValue;
				object appStyling	= wr.GetPropertyValue( UltraTreeApplicationStylingCustomProperty.NodeConnectorStyle, baseStyle);
				
				if (appStyling is NodeConnectorStyle)
					return (NodeConnectorStyle)appStyling;
				
				// If styling returns something other than a NodeConnectorStyle, the resolved
				// default from above is ignored and the static default is used.
				return UltraTree.defaultNodeConnectorStyle;
			}
		}

		internal UIElementBorderStyle NodeConnectorBorderStyle
		{
			get
			{
				NodeConnectorStyle connectorStyle = this.NodeConnectorStyleResolved;
				// Styles with no case below are mapped by casting the enum value directly, so
				// those members must keep their values aligned with UIElementBorderStyle.
				UIElementBorderStyle borderStyle = (UIElementBorderStyle)connectorStyle;

				switch (connectorStyle)
				{
					case NodeConnectorStyle.Dotted:
						borderStyle = UIElementBorderStyle.Dotted;
						break;
					
					case NodeConnectorStyle.Dashed:
						borderStyle = UIElementBorderStyle.Dashed;
						break;

					case NodeConnectorStyle.Default:
						borderStyle = UIElementBorderStyle.Solid;
						break;
				}

				return borderStyle;
			}
		}
		/// <summary>
		/// Gets or sets a NodeConnectorStyle that determines how node connectors are drawn. 
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraTree_P_NodeConnectorStyle")]
		public NodeConnectorStyle NodeConnectorStyle
		{
			get
			{
				return this.nodeConnectorStyle;
			}
			set
			{
				if (value != this.nodeConnectorStyle)
				{
					// Undefined enum values are rejected only when the value differs from the
					// current one.
					if (!Enum.IsDefined(typeof(NodeConnectorStyle), value))
					{
						throw new InvalidEnumArgumentException(SR.GetString("LE_V3_Exception_45"),
							(int)value, typeof(NodeConnectorStyle));
					}

					this.nodeConnectorStyle = value;

					this.NotifyPropChange( PropertyIds.NodeConnectorStyle );
				}
			}
		}
		#endregion // NodeConnectorStyle

		#region NextNodeIndex

		internal int NextNodeIndex
		{
			get { return this.nextNodeIndex; }
			set { this.nextNodeIndex = value; }
		}
		#endregion // NextNodeIndex

		#region ResetNextNodeIndex
		internal void ResetNextNodeIndex( )
		{
			this.nextNodeIndex = 0;
		}
		#endregion // ResetNextNodeIndex

		#endregion // Public

		#region Internal

		#region OnLeave

		/// <summary>
		/// Processes the leave event.
		/// </summary>
		/// <param name="e">Supplies additional information for the event.</param>
		protected override void OnLeave( EventArgs e )
		{
			// Guard against reentrance into this method.
			if ( this.isInOnLeave )
				return;

			try
			{
				this.isInOnLeave = true;

				// The reentrance flag is set before base.OnLeave, so handlers that cause another
				// leave do not repeat the cleanup.
				base.OnLeave( e );

				// To reset the mouse wheel buffer in case the application loses and 
				// then gains focus in the middle of wheel scrolling so as to not mess
				// up the buffer.
				//
				this.mouseWheelBuffer = 0;

				if ( this.IsCellInEditMode )
					this.ActiveNode.EndCellEdit( false );

				// The commit runs after the cell edit has ended, so the value committed is the
				// final one.
				this.OnCommitCellValue( CellValueCommittedEventType.LostFocus );
				
				// Call the InternalLostFocus method.
                
				this.InternalLostFocus();
			}
			finally
			{
                this.isInOnLeave = false;
			}
		}
		#endregion OnLeave

		#region OnMouseDown

		/// <summary>
		/// Processes a mouse down event
		/// </summary>
		/// <param name="e">data associated with the event</param>
		protected override void OnMouseDown( System.Windows.Forms.MouseEventArgs e )
		{              
			try
			{
				// If we are in edit mode and the mouse down is not on a cell then exit
				// the edit mode.
				//
				if ( this.IsCellInEditMode )
				{
					UltraTreeNodeCellUIElement cellUi = null;
					// Clicks on a scrollbar are skipped, so the cell edit stays open while
					// scrolling.
					UIElement element = this.UIElement.ElementFromPoint( new Point( e.X, e.Y ) );

					if ( null != element && null == element.GetAncestor( typeof(Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement )) )
					{
						// Look for a cell UI element.
						//
						while ( null != element )
						{
							cellUi = element as UltraTreeNodeCellUIElement;
							if ( null != cellUi )
								break;

							element = element.Parent;
						}

						// If didn't find a cell UI element then exit the edit mode.
						//
						if ( null == cellUi )
							this.ActiveNode.EndCellEdit( false );
					}
				}

				UIElement mouseDownElement = this.UIElement.ElementFromPoint( new Point( e.X, e.Y ) );
				if ( null != mouseDownElement )
				{
					bool changedToEditMode = false;

					// It is necessary to obtain the node portion of this element before 
					// doing the End Edit, because the OnMouseDown may actually do
					// something that will cause this UIElement to no longer be valid, and 
					// the below statement won't get the info correctly.
					NodeSelectableAreaUIElement nodeSelectableAreaUIElement = mouseDownElement.GetAncestor( typeof( NodeSelectableAreaUIElement ) ) as NodeSelectableAreaUIElement;
					UltraTreeNode newMouseDownNode = null;

					if ( nodeSelectableAreaUIElement != null )
						newMouseDownNode = nodeSelectableAreaUIElement.Node;

					if ( this.ActiveNode != null && this.ActiveNode.IsEditing )
					{
						// Editing ends when the click is outside any node or on a different node.
						if ( nodeSelectableAreaUIElement == null || newMouseDownNode != this.ActiveNode )
						{
							UltraTreeNode oldMouseDownNode = this.ActiveNode;
							// if editing complete then set node to nonedit state
							if ( oldMouseDownNode.IsBound() && oldMouseDownNode.UseEditorResolved )
								oldMouseDownNode.EditorResolved.ExitEditMode( false, true );
							else
								this.EndEdit( oldMouseDownNode, false ); // returns bool if successful

							// If the end-edit was refused, for example by validation,
							// cancelNextActivation blocks activating the clicked node. It is
							// cleared again in the finally block after the base handler runs.
							if ( null != oldMouseDownNode && oldMouseDownNode.IsEditing )
							{
								// If the node is still in edit mode after trying to end it,
								// set this flag so that we don't activate another node.
								cancelNextActivation = true;
							}
							changedToEditMode = true;
						}
					}

					if ( nodeSelectableAreaUIElement != null )
					{
						if ( newMouseDownNode != this.ActiveNode || ! changedToEditMode )
						{
							if ( mouseDownElement.GetAncestor( typeof( NodeTextUIElement ) ) != null || mouseDownElement.GetAncestor( typeof( EmbeddableUIElementBase ) ) != null )
							{
								// The timer arms only for a single plain click, with neither Ctrl
								// nor Shift held, on text or an editor of a node that is already
								// selected. Any other click stops the timer.
								if ( this.selectedNodes != null && this.selectedNodes.Contains( newMouseDownNode ) && 
									e.Clicks == 1 && ( Control.ModifierKeys & Keys.Control ) != Keys.Control && ( Control.ModifierKeys & Keys.Shift ) != Keys.Shift )
									newMouseDownNode.OKToStartTimer = true;
								else
									newMouseDownNode.StopMouseTimer( );
							}
						}
					}
				}
			}
			finally
			{
				// Call base on class after the activation code.
				//
				base.OnMouseDown( e );

				// The flag must outlive base.OnMouseDown, since activation happens inside it, and
				// is cleared afterwards whether or not an exception occurred.
				cancelNextActivation = false;
			}
		}
		#endregion OnMouseDown

		#region OnMouseMove

		/// <summary>
		/// Invoked when the mouse moves.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove( System.Windows.Forms.MouseEventArgs e )
		{
			// Reset to false so that it gets set to true appropriately in the MouseDown.
			//
			this.dragInProgress = false;
											
			// Check to see if we need to horizontally scroll to the location where there is the nearest node
			// within the control.
			//
			if ( this.AutoScrollHorizontalResolved )
			{
				UIElement nonNodeElement = this.UIElement.ElementFromPoint( new Point( e.X, e.Y ) );
				if ( null != nonNodeElement && ! (nonNodeElement is TreeNodeUIElement ) && null == nonNodeElement.GetAncestor( typeof( TreeNodeUIElement ) ) )
				{
					NodeClientAreaUIElement clientAreaElement = nonNodeElement is NodeClientAreaUIElement ? (NodeClientAreaUIElement)nonNodeElement : (NodeClientAreaUIElement)nonNodeElement.GetAncestor( typeof( NodeClientAreaUIElement ) );
					if ( null != clientAreaElement )
					{
						// Iterate over the children and find the closest left node to the mouse-x 
						// and make it the top-left visible node.
						//
						foreach( UIElement childElem in clientAreaElement.ChildElements )
						{
							TreeNodeUIElement node = childElem as TreeNodeUIElement;
							// This matches only nodes on the mouse's row that start to the right
							// of the pointer.
							if ( null != node && e.X < node.Rect.X 
								&& e.Y >= node.Rect.Y && e.Y <= node.Rect.Bottom )
							{
								// Pass true for ignoreVScroll paramter because we only need to 
								// scroll horizontally. Pass true for onlyScrollIfNecessary so that
								// it does nothing if the node is already completely visible within 
								// the tree. What we are trying to do above is to scroll to the closest
								// left node to the mouse that's not visible.
								//
								node.Node.BringIntoViewHelper( false, true, false, false );
							}
						}
					}
				}
			}
			
			base.OnMouseMove( e );
		}

		#endregion

		#region ExpandAll

		/// <summary>
		/// Expands or collapses all nodes in the collapsable portion of the tree 
		/// to their fullest extents.
		/// </summary>
		/// <param name="expand">
		/// If true, nodes are expanded. Otherwise all nodes are collapsed.
		/// </param>
		/// <param name="expandAllType">
		/// Specifies which nodes get expanded or collapsed.
		/// </param>
		private void ExpandCollapseAllHelper( bool expand, ExpandAllType expandAllType )
		{
			TreeNodesCollection n = this.Nodes;
			
			// An empty tree returns at once, with no repaint, scrollbar update or notification.
			if (n.Count == 0)
				return;

			UltraTreeNode node;

			foreach(UltraTreeNode currentNode in n)
			{
				node = currentNode;
				node.ExpandCollapseAllHelper( expand, expandAllType );
			}
			
			// Elements are dirtied before Update, so the expanded or collapsed layout is painted
			// first.
			this.UIElement.DirtyChildElements( true );

			// Make sure to call update so that nobody calls DirtyChildElements with
			// a true and messes up the VisibleNodes which we are about to reset below.
			//
			this.Update( );

			// Set the scroll position to the TopNode's visible index to ensure that the
			// vscrollbar has the correct VScrollPosition. That is because when we collapse
			// all we want TopNode to remain and the scrollbars should reflect that.
			//
			if ( null != this.TopNode )
				this.ScrollbarControl.VScrollPosition = this.TopNode.VisibleIndex;

			// Reset visible nodes list.
			//
			this.VisibleNodesManager.IsDirty = true;

			this.ScrollbarControl.RecalcVScroll();

			this.NotifyPropChange( PropertyIds.IsExpanded );

			this.AccessibilityNotifyClientsInternal( AccessibleEvents.StateChange, 0 );
		}
		/// <summary>
		/// Collapses all nodes.
		/// </summary>
		public void CollapseAll()
		{
			this.ExpandCollapseAllHelper( false, ExpandAllType.Always );
		}
		/// <summary>
		/// Expands all nodes.
		/// </summary>
		/// <param name="expand">Specifies which nodes get expanded.</param>
		public void ExpandAll(ExpandAllType expand)
		{
			this.ExpandCollapseAllHelper( true, expand );
		}
		/// <summary>
		/// Expands all nodes that have child nodes.
		/// </summary>
		public void ExpandAll()
		{
			this.ExpandAll(ExpandAllType.OnlyNodesWithChildren);
		}
		#endregion ExpandAll

		#region OnGotFocus
		/// <summary>
		/// Called when input focus is obtained via the mouse or keyboard.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnGotFocus(EventArgs e)
		{
			if (this.hideSelection && null != this.selectedNodes && this.SelectedNodes.Count > 0 )
			{
				// Call Invalidate so the selected nodes get redrawn now that the tree
				// has focus.
				//
				this.Invalidate();
			}

			if (this.HideExpansionIndicatorsResolved == HideExpansionIndicators.OnLostFocus || this.HideExpansionIndicatorsResolved == HideExpansionIndicators.OnLostFocusAndNotMouseOver)
				this.RefreshExpansionIndicators();

			// Fire the focus accessibility event so accessibility clients know what's going on.
			//
			if ( base.ContainsFocus && null != this.activeNode )
			{
				// The focus event is raised only for an active node that is actually shown, which
				// means one with a non-negative visible index.
				int visibleIndex = this.activeNode.VisibleIndex;
				if ( visibleIndex >= 0 )
					this.AccessibilityNotifyClientsInternal( AccessibleEvents.Focus, visibleIndex );
			}

			// Call base so the event is fired.
			//
			base.OnGotFocus(e);
		}
		#endregion OnGotFocus

		#region OnLostFocus
		/// <summary>
		/// Called when input focus is lost.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnLostFocus(EventArgs e)
		{
			// Call base so the event is fired.

			base.OnLostFocus(e);

			// Don't process the focus loss while entering edit mode, for example when
			// a message box steals the focus.
			// 
			if ( this.inBeginEdit )
				return;

			bool isRelatedControlActiveForm = true;
			try 
			{
				// Form.ActiveForm may throw an exception if control hasn't finished loading.
				// 
				isRelatedControlActiveForm = Utilities.IsActiveFormRelated( this, true );
			}
			catch {}

			// Editing ends only when focus moves outside the active form's related controls.
			// Moving to a dropdown or owned window keeps the edit.
			if ( ! isRelatedControlActiveForm )			
				this.InternalLostFocus(); 

			this.Invalidate();

			if (this.HideExpansionIndicatorsResolved == HideExpansionIndicators.OnLostFocus || this.HideExpansionIndicatorsResolved == HideExpansionIndicators.OnLostFocusAndNotMouseOver)
				this.RefreshExpansionIndicators();
		}
		internal void InternalLostFocus()
		{
			// Don't end edit if we are already in it. Possibly we are here because EndEdit 
			// in turn called MessageBox.Show which in turn called this resulting in EndEdit
			// being called when the first call never yet returned.
			//
			if ( ! this.InEndEdit )
			{
				UltraTreeNode node = this.ActiveNode;
				if ( node != null && node.IsEditing )
				{
					this.EndEdit( node, false ); // returns bool if successful
				}
			}

			// Call Invalidate so the selected nodes get drawn in HideSelection style now
			// that the tree doesn't have focus.
			//
			if ( this.hideSelection && null != this.selectedNodes && this.SelectedNodes.Count > 0 )
			{
				this.Invalidate();
			}
		}
		#endregion OnLostFocus

		#region HasNodeLevelOverride
		internal Size ImageSizeResolved
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeImageSize( ) )
					return this.overrideObj.ImageSize;
				
				// With no override setting, images are 16 by 16 pixels.
				return new Size( 16, 16 );
			}
		}

		internal bool ReserveCheckBoxSpaceResolved
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeReserveCheckBoxSpace( ) )
				{
					if ( this.overrideObj.ReserveCheckBoxSpace == DefaultableBoolean.True )
						return true;
					return false;
				}
				return false;
			}
		}

		internal bool ReserveImageSpaceResolved
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeReserveImageSpace( ) )
				{
					if ( this.overrideObj.ReserveImageSpace == DefaultableBoolean.True )
						return true;
					return false;
				}
				return false;
			}
		}

		internal SortType SortResolved
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeSort( ) )
					return this.overrideObj.Sort;

				return SortType.None;
			}
		}

		internal System.Collections.IComparer SortComparerResolved
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeSort( ) )
					return this.overrideObj.SortComparer;

				return null;
			}
		}

		internal NodeStyle NodeStyleResolved
		{
			get
			{
				if( this.HasOverride && this.overrideObj.ShouldSerializeNodeStyle( ) )
					return this.overrideObj.NodeStyle;

				return NodeStyle.Standard;
			}
		}
		#endregion HasNodeLevelOverride

		#region RightMostNodePosition

		// Called from VisibleNodesManager when it is verifying its Bounds.
		//
		internal int RightMostNodePosition
		{
			get { return this.VisibleNodesManager.ScrollSize.Width; }
		}
		#endregion RightMostNodePosition

		#region IsVerticalScrollShown

		/// <summary>
		/// Show and ShowVertical always show the vertical bar, and Hide never does. Any other
		/// setting shows it only when some visible node is out of view.
		/// </summary>
		internal bool IsVerticalScrollShown
		{
			get
			{
				switch ( this.ScrollableResolved )
				{
					case Scrollbar.Show:
					case Scrollbar.ShowVertical:
						return true;
					case Scrollbar.Hide:
						return false;
					default:
						break;
				}

				// At this point, Scrollable is ShowVerticalIfNeeded
				// or ShowIfNeeded.
				//
				// if all visible nodes
				// aren't in view then return true, otherwise return false.
				//
				if ( ! this.AllVisibleNodesAreInView )
					return true;

				return false;
			}
		}

		#endregion IsVerticalScrollShown

		#region IsHorizontalScrollShown

		internal bool IsHorizontalScrollShown
		{
			get
			{
				// No horizontal scrollbar when the columns are auto-fitted in a
				// non-standard view style.
				//
				if ( ! this.IsViewStyleStandard && 
					 this.ColumnSettings.SettingsResolved.AutoFitColumns )
					 return false;

				switch ( this.ScrollableResolved )
				{
					case Scrollbar.Show:
						return true;
					case Scrollbar.Hide:
					case Scrollbar.ShowVertical:
					case Scrollbar.ShowVerticalIfNeeded:
						return false;
					default:
						break;
				}

				// At this point, Scrollable is ShowIfNeeded.
				// 
				if ( this.ScrollableResolved == Scrollbar.ShowIfNeeded )
				{
					// Add the vertical scrollbar's width to the rightmost node position.
					// 
					int scrollbarHeight = 0;

					// Call this only if the vscrollbar is supposed to  be shown
					// so as to avoid infinite recursive calls between IsHorizontal-
					// ScrollShown and IsVerticalScrollShown.
					//
					if ( this.IsVerticalScrollShown )
					{
						Rectangle r = this.ScrollbarControl.VScrollRect;
						scrollbarHeight = r.Width;
					}

					// The vertical scrollbar's width is added because it takes away horizontal
					// room. Because it is compared with >=, exact fit still shows the scrollbar.
					if ( this.RightMostNodePosition + scrollbarHeight >= this.UIElement.RectInsideBorders.Width )
						return true;
				}

				return false;
			}
		}


		internal void ShowScrollBar( ScrollBarType scrollBarType, bool show )
		{
			if ( ScrollBarType.vertical == scrollBarType )
			{
				if ( this.recalcVScrollbars )
					this.ScrollbarControl.ShowVerticalScroll( show );
			}
			else if ( ScrollBarType.horizontal == scrollBarType )
			{
				if ( this.recalcHScrollbars )
					this.ScrollbarControl.ShowHorizontalScroll( show );
			}
			else
				throw new System.ArgumentException( SR.GetString("LE_ArgumentException_27") );
		}

		#endregion IsHorizontalScrollShown

		#region IsScrollShown
		bool IScrollableControl.IsScrollShown( ScrollBarType scrollBarType )
		{
			if ( scrollBarType == ScrollBarType.vertical )
				return this.IsVerticalScrollShown;
			else if ( scrollBarType == ScrollBarType.horizontal )
				return this.IsHorizontalScrollShown;
			
			throw new System.ArgumentException( SR.GetString("LE_ArgumentException_27") );
		}
		#endregion IsScrollShown

		#region DirtyControl
		void IScrollableControl.DirtyControl()
		{
			// Child elements are dirtied recursively only when no vertical scroll is in progress.
			this.UIElement.DirtyChildElements( !this.IsScrollingVertically );
		}
		#endregion DirtyControl

		#region RectInsideBorders

		System.Drawing.Rectangle IScrollableControl.RectInsideBorders
		{
			get
			{
				Rectangle rectInsideBorders = this.UIElement.RectInsideBorders;
				// Before the element has been laid out its rectangle may be empty, so the control
				// bounds are used instead.
				if ( rectInsideBorders.Height > 0 && rectInsideBorders.Width > 0 )
					return rectInsideBorders;
				
				return this.Bounds;
			}
		}
		#endregion RectInsideBorders

		#region MaxSize
		int IScrollableControl.MaxSize(ScrollBarType scrollBarType)
		{
			if ( scrollBarType == ScrollBarType.vertical )
			{
				if ( this.VisibleNodesArray != null && this.VisibleNodesArray.Count > 0 )
				{
					// When every node fits in view there is nothing to scroll, so 0 is returned.
					if ( this.AllVisibleNodesAreInView )
						return 0;

					int topNodeMaxVisibleIndex = this.VisibleNodesManager.MaxTopNodeVisibleIndex;

					// The maximum is the highest index the top node may have plus one page, less
					// one, so the thumb can reach the end. For example, a maximum top index of 40
					// and a large change of 9 gives 48. The result is never below 1.
					int result = topNodeMaxVisibleIndex +
						((IScrollableControl)this).LargeChange( ScrollBarType.vertical ) - 1;
					return Math.Max( result, 1 );
				}

				return 0;
			}
			else if ( scrollBarType == ScrollBarType.horizontal )
				return this.VisibleNodesManager.ScrollSize.Width;
		
			throw new System.ArgumentException( SR.GetString("LE_ArgumentException_27") );
		}

		private bool CanScrollDown
		{
			get
			{
				UltraTreeNode topNode = this.TopNode;
				if ( null == topNode )
					return false;

				// Scrolling down is possible only while the top node is above the highest index
				// allowed for a top node.
				return topNode.VisibleIndex < this.VisibleNodesManager.MaxTopNodeVisibleIndex;
			}
		}

		#endregion MaxSize

		#region MinSize

		int IScrollableControl.MinSize(ScrollBarType scrollBarType)
		{
			if ( scrollBarType == ScrollBarType.vertical )
				return 1;
		
			// The vertical minimum is counted in nodes, so it is 1. The horizontal minimum is in
			// pixels, 16.
			return 16;
		}
		#endregion MinSize

		#region LargeChange

		int IScrollableControl.LargeChange( ScrollBarType scrollBarType )
		{
			if ( scrollBarType == ScrollBarType.vertical )
				// Use the average node height to calculate the vertical large change.
				// The average node height is ScrollSize.Height / VisibleNodes.Count.
				// Note that we are rounding down.
				//
				{
					int viewableAreaHeight = this.ViewableArea.Height;
					if ( 0 == viewableAreaHeight )
						return 0;

					// This is really the number of whole average-height nodes that fit in the
					// viewable area. For example, 200 / 18 gives 11.
					int averageNodeHeight = 0 == this.AverageNodeHeight ? 
						0 : viewableAreaHeight / this.AverageNodeHeight;

					// One node is held back so a page scroll keeps a row of overlap. For example,
					// 11 becomes 10, while 0 and 1 are returned unchanged.
					return averageNodeHeight <= 1 ? averageNodeHeight : averageNodeHeight - 1;
				}

			return 0;
		}

		internal int AverageNodeHeight
		{
			get
			{
				// Integer division rounds down, and an empty list gives 0, which keeps LargeChange
				// from dividing by zero.
				return 0 == this.VisibleNodesArray.Count ? 
					0 : this.VisibleNodesManager.ScrollSize.Height / this.VisibleNodesArray.Count;
			}
		}

		#endregion LargeChange

		#region OnScroll
		void IScrollableControl.OnScroll(ScrollBarType scrollBarType, ScrollEventArgs arg, ref int newPosition)
		{
			this.FireEvent( TreeEventIds.Scroll, new TreeScrollEventArgs( scrollBarType, arg ) );

			if ( null != this.ActiveNode && this.ActiveNode.IsEditing )
			{
				//get end edit to stop checking the state
				this.ActiveNode.EndEdit(false);//don't force it
			}

			// Check for vertical scrolling.
			//
			if ( scrollBarType == ScrollBarType.vertical )
			{
				UltraTreeNode oldTopNode = this.topNode;

				UltraTreeNode oldBottomNode = this.BottomVisibleNode;

				// Determine the type of scroll operation.
				//
				switch ( arg.Type )
				{
					case ScrollEventType.SmallDecrement:
					case ScrollEventType.SmallIncrement:
					case ScrollEventType.LargeDecrement:		
					case ScrollEventType.LargeIncrement:		
					case ScrollEventType.ThumbTrack:
					case ScrollEventType.First:
					case ScrollEventType.Last:
					{
						// Positions outside the visible node list are ignored. The position is
						// still synced to TopNode below.
						if ( arg.NewValue >= 0 && arg.NewValue < this.VisibleNodesArray.Count )
						{
							int oldScrollPosition = this.ScrollbarControl.VScrollPosition;
							
							// Pending paints are flushed before TopNode changes, so the scroll
							// starts from an up-to-date screen.
							this.Update( );

							this.TopNode = (UltraTreeNode)this.VisibleNodesArray[ arg.NewValue ];

							// DoVerticalScroll runs only when the position actually changed. The
							// old scroll position is read before TopNode is set, because setting
							// TopNode can change it.
							if ( arg.NewValue != oldScrollPosition )
								this.DoVerticalScroll( arg, oldTopNode, oldScrollPosition );
						}
						break;
					}
				}

				// Set the new position to the TopNode's visible index.
				//
				newPosition = this.TopNode.VisibleIndex;
			}
		}
	
		internal void ScrollLargeChange( ScrollEventType eventType )
		{
			UltraTreeNode scrollTo = null;

			if ( eventType == ScrollEventType.LargeDecrement )
			{
				int topNodeVisibleIndex = this.TopNode.VisibleIndex;

				int nextNodeHeight;
				int prevNodesHeight = this.TopNode.Bounds.Height;
				
				// This walks upward from the node just above the top node and adds up heights,
				// starting from the top node's own height. It stops at the first node that would
				// push the total past the viewable height.
				for ( int i = topNodeVisibleIndex - 1; i >= 0; i-- )
				{
					scrollTo = (UltraTreeNode)this.VisibleNodesArray[ i ];
					nextNodeHeight = scrollTo.ItemHeightResolvedWithSpacing;

					if ( (prevNodesHeight += nextNodeHeight) > this.ViewableArea.Height )
					{
						// If even the nearest node above does not fit, the loop stops on that
						// node, so a large decrement still moves up by at least one node.
						if ( i == (topNodeVisibleIndex - 1) )
							break;
							
						// This steps back to the last node that still fit, so the old top node
						// ends up at or near the bottom of the view.
						scrollTo = (UltraTreeNode)this.VisibleNodesArray[ i + 1 ];
						break;
					}
				}
			}
			else if ( eventType == ScrollEventType.LargeIncrement )
			{
				// On a large increment the current bottom visible node becomes the new top node.
				scrollTo = this.BottomVisibleNode;
			}
			else
			{
				throw new System.ArgumentException( SR.GetString("LE_ArgumentException_26") );
			}

			// If the loop above never ran because the top node is already first, scrollTo stays
			// null and the TopNode setter receives null.
			this.TopNode = scrollTo;
		}
		#endregion OnScroll

		#region Control
		Control IScrollableControl.Control
		{
			get
			{
				return this;
			}
		}
		#endregion Control

		#region GetScrollPosition
		internal int GetScrollPosition( ScrollBarType scrollBarType )
		{
			if ( scrollBarType == ScrollBarType.vertical )
				return this.ScrollbarControl.VScrollPosition;
			else if ( scrollBarType == ScrollBarType.horizontal )
				return this.ScrollbarControl.HScrollPosition;

			throw new System.ArgumentException( SR.GetString("LE_ArgumentException_27") );
		}
		#endregion GetScrollPosition

		#region VScrollOriginOffSet
		internal int VScrollOriginOffSet
		{
			get
			{
                System.Collections.ArrayList vn = this.VisibleNodesArray;
                UltraTreeNode firstNode = vn.Count > 0 ? vn[0] as UltraTreeNode : null;

				// Return 0 if there is no first node or TopNode.
				//
				UltraTreeNode topNode = this.TopNode;
				if ( null == firstNode || null == topNode )
					return 0;
                
				// This is the pixel distance from the first visible node down to the top node,
				// which equals the vertical scroll offset.
				return topNode.Bounds.Top - firstNode.Bounds.Top;
			}
		}
		#endregion VScrollOriginOffSet
		#endregion // Internal

		#region Public

		#region TopNode

		internal UltraTreeNode InternalTopNode
		{
			get
			{
				// When no top node is set yet, the first visible node becomes the top node and is
				// stored.
				if ( null == this.topNode && this.VisibleNodesArray.Count > 0 )
					this.topNode = this.VisibleNodesArray[ 0 ] as UltraTreeNode;

				return this.topNode;
			}
			set
			{
				this.topNode = value;
			}
		}

		/// <summary>
		/// Uppermost node visible in the tree control.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraTreeNode TopNode
		{
			get
			{
				return this.InternalTopNode;
				
			}
			set 
			{
				// If the specified node is not visible then throw an exception.
				//
				if ( null != value && ! value.VisibleResolved )
					throw new Exception( SR.GetString("UltraTree_Exception_CannotSetTopNodeToHiddenNode") );

				// Check to ensure that the node's ancestor's are expanded.
				//
				UltraTreeNode tempNode = value;
				// Every ancestor must be expanded. A node under a collapsed parent is not in the
				// visible list and cannot be the top node.
				while( tempNode != null && tempNode.Parent != null )
				{
					if ( ! tempNode.Parent.Expanded )
						throw new ArgumentException(SR.GetString("LE_ArgumentException_32") );
				
					tempNode = tempNode.Parent;
				}

				if ( value != this.InternalTopNode )
				{
					// The scrollbar position is pushed only when the change did not come from the
					// scrollbar itself. Otherwise it would feed back into the scroll in progress.
					if ( null != value && ! this.IsScrollingVertically )
					{
						// Set the scrollbar position so the scrollbar's VTracker position gets 
						// aligned properly.
						//
						this.ScrollbarControl.VScrollPosition = value.VisibleIndex;
					}

					this.topNode = value;	
					// The new top node may be pulled back, for example so that space is not left
					// empty below the last node.
					this.VisibleNodesManager.VerifyScrollBoundsForTopNode( this.ScrollBoundsResolved );
					this.NotifyPropChange( PropertyIds.TopNode );
				}
			}
		}
		#endregion TopNode
		
		#region BottomVisibleNode
		internal UltraTreeNode BottomVisibleNode
		{
			get 
			{
				// Special case TopNode larger than the viewable area.
				//
				int accum;

				// If the top node alone is at least as tall as the viewable area, it is also the
				// bottom node, so no further nodes are counted.
				if ( ( accum = this.TopNode.ItemHeightResolvedWithSpacing ) >= this.ViewableArea.Height )
					return this.TopNode;

				UltraTreeNode nextVisibleNode = this.TopNode;

				// Bottom visible node is the point where the accumulated height of the list of preceding visible
				// nodes exceeds the height of the viewable area. Starting with the top node, iterate over successive
				// visible siblings accumulating their height (including their spacing). When the accumulated height
				// exceeds the viewable area height, return the last node we examined.
				//
				int yVal = this.ViewableArea.Top + accum; // y position of the next item to be evaluated.

				for ( int j = this.TopNode.VisibleIndex + 1; j < this.VisibleNodesArray.Count ; j++ )  
				{
					nextVisibleNode = this.VisibleNodesArray[ j ] as UltraTreeNode;
						
					yVal += nextVisibleNode.ItemHeightResolvedWithSpacing;

					// The first node whose bottom edge passes the viewable area is only partly
					// shown, so the node before it is returned. For example, with a viewable area
					// from 0 to 100 and nodes 30 high, the fourth node ends at 120 and the third
					// node is returned.
					if ( yVal > this.ViewableArea.Bottom )
						return (UltraTreeNode)this.VisibleNodesArray[ j - 1 ];
				}

				// When the list runs out before the area is filled, the last node in the list is
				// returned. If the top node is itself the last one, the top node is returned.
				return nextVisibleNode;
			}
		}
		#endregion BottomNode

		#region LastOrdinalVisibleNode
		internal UltraTreeNode LastVisibleNode
		{
			get 
			{
				UltraTreeNode node = null;
				if ( VisibleNodesArray != null && VisibleNodesArray.Count > 0 )
					node = (UltraTreeNode)VisibleNodesArray[VisibleNodesArray.Count - 1];
				return node;
			}
		}
		#endregion LastOrdinalVisibleNode

		#region FirstOrdinalVisibleNode
		internal UltraTreeNode FirstVisibleNode
		{
			get 
			{
                return VisibleNodesArray != null && VisibleNodesArray.Count > 0 ?
                    (UltraTreeNode)VisibleNodesArray[0] :
                    null;
			}
		}
		#endregion FirstOrdinalVisibleNode
	
		#region ScrollbarControl
		/// <summary>
		/// Object that encapsulates ScrollBar object and its other functionality.
		/// </summary>
		internal ScrollbarControl ScrollbarControl
		{
			get
			{
				// Lazily allocate the ScrollbarControl.
				//
				if ( null == this.scrollbarControl )
					this.scrollbarControl = new ScrollbarControl( this );

				return this.scrollbarControl;
			}
		}
		#endregion ScrollbarControl

		#region ShouldIndentRootLevel
		/// <summary>
		/// For Internal Use
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ShouldIndentRootLevel
		{
			get
			{
				return this.ShowRootLinesResolved;
			}
		}
		#endregion // ShouldIndentRootLevel

		#region HasNodeLevelOverride
		/// <summary>
		/// Determines level overrides has been created.
		/// </summary>
		/// <param name="index">index of the node object</param>
		/// <returns>true if the node has a levle override.</returns>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasNodeLevelOverride( int index )
		{
			// There could be levelOvr elements which are returning null, so check for that
			// which is quick
			// 
			if ( this.nodeLevelOverrides != null && 
				this.nodeLevelOverrides.Count > index &&
				this.nodeLevelOverrides[ index ] != null )
				return true;
			return false;
		}
		#endregion //HasNodeLevelOverride

		#region GetKeyActionMappings
		internal Infragistics.Win.KeyActionMappingsBase GetKeyActionMappings( )
		{
			return this.KeyActionMappings;
		}
		#endregion

		#region GetCurrentState
		internal long GetCurrentState( )
		{
			return (long)this.CurrentState;
		}
		#endregion

		#region PerformKeyAction
		internal bool PerformKeyAction( Enum actionCode, bool shiftKeyDown, bool ctlKeyDown )
		{
			return this.PerformAction( (UltraTreeAction)actionCode, shiftKeyDown, ctlKeyDown );
		}
		#endregion
		#endregion // Public

		#endregion Properties
	}
}
