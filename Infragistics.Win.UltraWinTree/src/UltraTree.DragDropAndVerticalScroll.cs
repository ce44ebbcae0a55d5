using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using System.Configuration;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinTree.Design;
using Infragistics.Win.UIElementWrapper;



namespace Infragistics.Win.UltraWinTree
{
	#region UltraTree
	/// <summary>
	/// A powerful control that displays a hierarchical collection of items in the same manner as the tree control in Windows Explorer.
	/// </summary>
	///	<remarks>
    /// <para class="body">The <b>UltraTree</b> control inherits from <see cref="Infragistics.Win.UltraWinTree.UltraTreeBase"/>.
	/// The <b>UltraTree</b> control can display a hierarchical collection of items in the same manner as the Tree Control in Windows Explorer.
	/// Stores a collection of objects, known as UltraTreeNodes, which are derived from the ISelectableItem interface.
	/// Supports multiple nodeStyles that are defined by the control and node levels.
    /// Manages mouse and Keyboard events for each node, triggers appropriate events.
    /// Provides a scalable solution to dealing with hierarchically stored data as indefinitely expandable branches/nodes.
	/// </para>
	/// </remarks>
	public partial class UltraTree 
        : UltraControlBase, IUltraLicensedComponent, ISelectionManager, ISupportInitialize, 
            IScrollableControl, ISilentTextBoxOwner, IImageListProvider, ITreeDesignInfo, IPersistComponentSettings, IValidatorClient
	{
		#region Multiple Node Selection handling

		#region SelectNode
		// Added a three state selection method to tie into the 
		// SelectionStrategy and Multi Selection.
		//
		internal bool SelectNode( UltraTreeNode node, bool shift, bool control )
		{
			if(node != null)
			{
				ISelectionStrategy selectionStrategy = this.GetSelectionManager().GetSelectionStrategy(node);
				if(selectionStrategy != null)
				{
					// Exact type comparison is used, so classes derived from the single strategies
					// take the four-argument overload.
					if ( selectionStrategy.GetType() == typeof( SelectionStrategySingle ) || selectionStrategy.GetType() == typeof( SelectionStrategySingleAutoDrag ) )
						return selectionStrategy.ProcessKeyBoardItem(node, shift, control);
					else
						return selectionStrategy.ProcessKeyBoardItem(node, shift, control, control );				
				}
			}

			return false;
		}
		#endregion //SelectNode
		
		#endregion	// Multiple Node Selection handling

		#region OnDragEnter

		protected override void OnDragEnter( DragEventArgs drgevent )
		{
			// This flag lets the hover-expand tick recognise a drag that started outside this
			// control.
			this.isInExternalDragDropOperation = true;
			base.OnDragEnter( drgevent );
		}

		#endregion OnDragEnter

		#region OnDragLeave

		protected override void OnDragLeave( EventArgs e )
		{
			try
			{
				base.OnDragLeave( e );
			}
			finally
			{
				// Cleared in finally so that a throwing handler cannot leave the control thinking
				// a drag is still active.
				this.isInExternalDragDropOperation = false;
			}
		}

		#endregion OnDragLeave

		#region OnDragDrop

		protected override void OnDragDrop( DragEventArgs drgevent )
		{
			try
			{
				base.OnDragDrop( drgevent );
			}
			finally
			{
				this.isInExternalDragDropOperation = false;
			}
		}

		#endregion OnDragDrop 
	
		#region OnDragOver
		//searches for the node where this TreeView DragOver is happening so it can expand it if
		//expandonDragOver is true. It also scrolls the treeview if the drag is happenning on its
		//top or bottom edge 
		//
		/// <summary>
		/// OnDragOver event listener
		/// </summary>
		/// <param name="drgevent"></param>
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			if (this.HotTrackingNode != null)
				this.HotTrackingNode = null;

			if (this.allowAutoDragScrolling)
			{
				Rectangle all = this.DisplayRectangle;
				// Drag event coordinates are in screen space and must be converted to client
				// coordinates.
				Point clientPoint = base.PointToClient(new Point(drgevent.X, drgevent.Y));

				// This is dependent on whether we're showing the scrollbar or not not whether or not the
				// control is scrollable or not.
				//
				if (this.IsVerticalScrollShown && clientPoint.Y >= 0 && 
					clientPoint.Y < all.Height  / 2 &&
					clientPoint.Y < all.Top + UltraTree.autoDragScrollThreshold)
				{
					this.ScrollbarControl.ScrollVertical(ScrollEventType.SmallDecrement);
				}
				else if (this.IsVerticalScrollShown && clientPoint.Y <= all.Bottom && 
						 clientPoint.Y > all.Bottom - UltraTree.autoDragScrollThreshold)
				{
					this.ScrollbarControl.ScrollVertical(ScrollEventType.SmallIncrement);					
				}

				if (this.IsHorizontalScrollShown)
				{
					if (clientPoint.X >= 0 && clientPoint.X < all.Width / 2 &&
						clientPoint.X < all.Left + UltraTree.autoDragScrollThreshold)
					{
						this.ScrollbarControl.ScrollHorizontal(ScrollEventType.SmallDecrement);
					}
					else if (clientPoint.X < all.Right && clientPoint.X > all.Right - UltraTree.autoDragScrollThreshold)
					{
						this.ScrollbarControl.ScrollHorizontal(ScrollEventType.SmallIncrement);
					}
				}
			}

			//search for the node where the drop is happenning. 
			Point clientpt = new Point(drgevent.X, drgevent.Y);
			clientpt = base.PointToClient(clientpt);

			// This is null over empty space, and null still counts as a new hover target.
			UltraTreeNode node = this.GetNodeFromPoint(clientpt);						

			// now check whether the node returned, if any, is different from the last one
			// if it is different then check if node expansion behaviour is set to OnDragHover
			//
			if (node != this.lastHoverNode) 
			{
				// create a timer if it does not exist.
				//
				if (dragHoverTimer == null)
				{
					dragHoverTimer = Utilities.CreateTimer();
					dragHoverTimerTickHandler = new EventHandler(OnDragHoverTimerTick);
					dragHoverTimer.Tick += dragHoverTimerTickHandler;
					// The delay is read only when the timer is created. The tick handler discards
					// the timer, so a later change of the delay applies to the next timer.
					dragHoverTimer.Interval = this.autoDragExpandDelay;
				}

				//start the timer if the setting is set to OnDragHover.
				//
				lastHoverNode = node;
				dragHoverTimer.Enabled = true;
			}									
			
			base.OnDragOver(drgevent);
															
		}//end OnDragOver
		#endregion OnDragOver

		#region OnMouseWheel

		protected override void OnMouseWheel( MouseEventArgs e )
		{
			// The base call runs first so other handlers, such as the tooltip manager, can claim
			// the wheel before the tree scrolls.
			base.OnMouseWheel( e );

			HandledMouseEventArgs handledArgs = e as HandledMouseEventArgs;

			if (handledArgs != null)
			{
				// The UltraToolTipManager will also handle scroll wheel to change the active tool tip
				// so we should not.
				//
				if (handledArgs.Handled)
					return;
				
				// Claims the event so it is not processed again elsewhere.
				handledArgs.Handled = true;
			}

			// Allow the mouse wheel to function only if we have focus. 
			// We can't rely only on the MouseEvenArgs object because it 
			// doesn't tell us if the control is focused. Therefore we need
			// to explicitly check. 
			if (!this.Focused)
				return;

			if (AllVisibleNodesAreInView)
				return;

			// At the bottom, only downward wheel movement is ignored. Scrolling up still works.
			if (!this.CanScrollDown && e.Delta < 0)
				return;

			int multiplier = GetMouseWheelScrollUnits(handledArgs);

			// Use multiplier to ensure that we don't get out of sync with the actual mouse wheel scroll
			int newPosition = this.TopNode.VisibleIndex - multiplier; 

			// Fire a VScroll Event
			//
			ScrollEventType scrollAction = (multiplier < 0) ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement;

			// Create the event args
			ScrollEventArgs args = new ScrollEventArgs( scrollAction, newPosition );

			// The computed position is fed to the vertical scroll handler as a synthetic scroll
			// event.
			this.ScrollbarControl.OnVerticalScroll(null, args);
		}
		#endregion //OnMouseWheel

		#region GetMouseWheelScrollUnits

		/// <summary>
		/// Collects wheel movement across events so that fine-grained wheels scroll exactly one
		/// unit per full notch. With MouseWheelScrollDelta 120 and three events of +40 each, the
		/// first two return 0 and leave 40, then 80, in the buffer. The third gets 120, so it
		/// returns 1 and the buffer goes back to 0. A null args value returns 0.
		/// </summary>
		private int GetMouseWheelScrollUnits(HandledMouseEventArgs args)
		{
			if (args == null)
				return 0;

			int mwDelta = SystemInformation.MouseWheelScrollDelta;
			int delta = args.Delta;
			int sign = Math.Sign(delta);

			// A change of direction drops the leftover buffer. Otherwise earlier upward movement
			// would cancel part of a downward one.
			if (Math.Sign(this.mouseWheelBuffer) != sign)
				this.mouseWheelBuffer = 0;

			int remainder = 0;
			// DivRem truncates toward zero, so the remainder keeps the sign of the delta. For
			// example, -200 / 120 gives -1 with remainder -80.
			int multiplier = Math.DivRem(delta, mwDelta, out remainder);
			remainder += this.mouseWheelBuffer;

			// The carried buffer plus the new remainder can reach a whole notch. For example, -80
			// + -80 = -160 gives one more unit down (-2 in all) and leaves -40.
			if (Math.Abs(remainder) >= mwDelta)
			{
				multiplier += sign;
				remainder -= mwDelta * sign;
			}

			this.mouseWheelBuffer = remainder;

			// The event is marked consumed when the movement was only buffered and nothing will
			// scroll.
			if (this.mouseWheelBuffer != 0 && multiplier == 0)
			{
				args.Handled = true;
			}

			return multiplier;
		}

		#endregion //GetMouseWheelScrollUnits
		#region OnResize

		
		protected override void OnResize( EventArgs e )
		{
			base.OnResize(e);

            // Moved code into a separate method that could be called by the OnResize method
            // of the SAUtree
            //
            OnResizeHelper();
		}

        // Moved code into a separate method that could be called by the OnResize method
        // of the SAUtree
        //
        private void OnResizeHelper()
        {
            // In Outlook Express view style, we need to refresh the metrics on resize as
            // we support auto-fit columns
            if (this.IsViewStyleOutlookExpress &&
                this.ColumnSettings.SettingsResolved.AutoFitColumns)
                this.BumpMetricsVersion();

            // The scrollbars are marked dirty even while initializing, so that the recalculation
            // after initialization picks them up.
            this.ScrollbarControl.SetVScrollbarDirty(true);
            this.ScrollbarControl.SetHScrollbarDirty(true);

            // Don't recalc if we are still initializing. 
            // We will recalc when initialization is complete. 
            //
            if (!initializing)
            {
                // dirty the maximum top node visible index
                //
                this.VisibleNodesManager.DirtyMaxTopNodeVisibleIndex();

                // recalculate the scrollbars
                //
                this.ScrollbarControl.RecalcHScroll();
                this.ScrollbarControl.RecalcVScroll();

                bool wereAllNodesInView = this.AllVisibleNodesAreInView;

                // when we resize the list and we have all nodes in view, reset the top node.
                //
                if (this.VisibleNodesArray.Count > 0)
                {
                    // When everything fits, the top is reset to the first visible node. Otherwise,
                    // after the control grows, the list would stay scrolled with empty space below
                    // it.
                    if (wereAllNodesInView)
                        this.TopNode = this.VisibleNodesArray[0] as UltraTreeNode;
                    else
                        // verify the scroll bounds for TopNode to see if we need to scroll 
                        // anything into view.
                        this.VisibleNodesManager.VerifyScrollBoundsForTopNode();
                }                
            }
        }
		#endregion //Resize

		#region IsPointDesignTimeActive
		
		protected override bool IsPointDesignTimeActive(Point pt)
		{
			// At design time, reports the points whose mouse input the control handles itself.
			// Ancestors are walked so that a child of an indicator, check box, option button,
			// header or cell also counts.
			UIElement uiElement = ((UIElement)this.ControlUIElement).ElementFromPoint(pt);

			while (uiElement != null)
			{
				if (uiElement is ExpansionIndicatorUIElement)
					return true;
				
				if (uiElement is OptionButtonUIElement)
					return true;

				if (uiElement is CheckBoxUIElement)
					return true;

				if (uiElement is UltraTreeNodeColumnHeaderUIElement)
					return true;


				if (uiElement is UltraTreeNodeCellUIElement)
				{
					// The flags are combined so that an element responding to either drag or click
					// can be found.
					UIElementInputType inputType = (UIElementInputType)( (uint)UIElementInputType.Drag | (uint)UIElementInputType.Click );

					// An element such as a spin button may lie below another element that
					// responds to clicks. Only if the adjustable element at the specified
					// position is itself a cell element is the point active; otherwise we
					// are in a spin button or similar situation and must not report it.
					//
					if (this.ControlUIElement.AdjustableElementFromPoint(pt, inputType) is UltraTreeNodeCellUIElement)
						return true;
				}

				// go up one ancestor level to continue our search.
				//
				uiElement = uiElement.Parent;
			}

		
			return base.IsPointDesignTimeActive(pt);
		}
		#endregion // IsPointDesignTimeActive

		#region ScrollBarLook

		/// <summary>
		/// Returns or sets the scrollbar look for this UltraTree
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraTree_P_ScrollBarLook")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public UltraWinScrollBar.ScrollBarLook ScrollBarLook
		{
			get
			{	
				// A disposed look is replaced as if none existed.
				if (this.scrollbarLook == null || this.scrollbarLook.Disposed)
				{
					this.scrollbarLook = new ScrollBarLook( this.Appearances );

					if ( this.scrollbarControl != null )
					{
						if ( null != this.ScrollbarControl.VerticalScroll )
							this.ScrollbarControl.VerticalScroll.ScrollBarLook = this.scrollbarLook;
						if ( null != this.ScrollbarControl.HorizontalScroll )
							this.ScrollbarControl.HorizontalScroll.ScrollBarLook = this.scrollbarLook;
						// Cache off the return value of the getter because it is slow.
						ScrollBarLook cachedScrollbarLook = this.scrollbarLook;
						cachedScrollbarLook.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
						cachedScrollbarLook.InitializeAppearances( this.Appearances );
					}
				}

				return this.scrollbarLook;
			}
			set
			{	
				// Assigning the same instance neither rewires handlers nor raises a change
				// notification.
				if ( this.scrollbarLook == value )
					return;

				// Unhooks the old look so it stops pushing its changes into this control. Removal
				// by a new delegate works because delegates compare by target and method.
				if ( null != this.scrollbarLook )
					this.scrollbarLook.SubObjectPropChanged -= new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );

				this.scrollbarLook = value;

				if ( this.scrollbarControl != null )
				{
					if ( null != this.ScrollbarControl.VerticalScroll )
						this.ScrollbarControl.VerticalScroll.ScrollBarLook = this.scrollbarLook;
					if ( null != this.ScrollbarControl.HorizontalScroll )
						this.ScrollbarControl.HorizontalScroll.ScrollBarLook = this.scrollbarLook;
				}

				if ( this.scrollbarLook != null )
				{
					// Cache off the return value of the getter because it is slow.
					ScrollBarLook cachedScrollbarLook = this.scrollbarLook;
					cachedScrollbarLook.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
					cachedScrollbarLook.InitializeAppearances( this.Appearances );
				}

				this.NotifyPropChange( PropertyIds.ScrollBarLook ); 
			}
		}
	
		/// <summary>
		/// Indicates whether the <see cref="ScrollBarLook"/> property should be persisted
		/// </summary>
		/// <returns>True if a scrollbar look has been set</returns>
		protected bool ShouldSerializeScrollBarLook()
		{
			return ( null != this.scrollbarLook && this.scrollbarLook.ShouldSerialize() );
		}	

		/// <summary>
		/// Resets the ScrollBarLook property to its default settings.
		/// </summary>
		/// <seealso cref="ScrollBarLook"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetScrollBarLook()
		{
			if ( null != this.scrollbarLook )
                this.scrollbarLook.Reset();
		}	
		#endregion	// ScrollBarLook

		#region ResetExpansionIndicator

		/// <summary>
		/// Completely resets the expansion indicator on all the nodes by setting the 
		/// ForceSuppresionOfExpansionIndicator to false for all the Nodes and their descendants.
		/// </summary>
		public void ResetExpansionIndicator()
		{
			this.ResetExpansionIndicator( this.Nodes,true );
		}	
	
		/// <summary>
		/// Resets the Expansion Indicator on all the Nodes and its descendants up to the specified level
		/// so that for those nodes the ExpansionIndicator is displayed in accordance with the 
		/// default rules. Default rules are:
		/// 1.ExpansionIndicator is shown when node has Nodes and the Nodes have subnodes that
		/// can be expanded(Visible).
		/// 2. ExpansionIndicator is shown when node has been set to be Expanded.
		/// </summary>
		/// <param name="level">Indicates up to which level the ExpansionIndicator property should be set</param>
		public void ResetExpansionIndicator( int level )
		{
			// Level 0 clears only the root nodes' own flags. A higher level is passed down for the
			// node to apply to its descendants.
			if ( level < 0 )
				throw new ArgumentException( SR.GetString( "LE_ArgumentException_29" ) );

			for ( int i = 0; i < this.Nodes.Count; i++ )
			{
				UltraTreeNode node = this.nodes[i];
				
				if ( level > 0 )
					node.ResetForceSuppresionOfExpansionIndicator( level );
				else
					node.ForceSuppresionOfExpansionIndicator = false;
			}

			// Dirties the elements so the indicators are redrawn under the default rules.
			this.UIElement.DirtyChildElements( );
		}	
	
		/// <summary>
		/// This method resets the ForceSuppresionOfExpansionIndicator to false for the specified node.
		/// </summary>
		/// <param name="node">The node for which the ExpansionIndicator needs to be reset.</param>
		public void ResetExpansionIndicator( UltraTreeNode node )
		{
			if ( node == null )
				throw new ArgumentException( SR.GetString( "LE_ArgumentException_30" ) );

			node.ForceSuppresionOfExpansionIndicator = false;

			this.UIElement.DirtyChildElements();
		}	

		/// <summary>
		/// Resets the Expansion Indicator on all the Nodes in the nodes collection 
		/// so that for those nodes the ExpansionIndicator is displayed in accordance with the 
		/// default rules. Default rules are:
		/// 1.ExpansionIndicator is shown when node has Nodes and the Nodes have subnodes that
		/// can be expanded(Visible).
		/// 2. ExpansionIndicator is shown when node has been set to be Expanded.
		/// </summary>
		/// <param name="nodesCollection">The collection of nodes on which the Expansion indicator needs 
		/// to be reset.</param>
		/// <param name="resetAllDescendants">Indicate whether to reset all the descentant nodes.</param>
		public void ResetExpansionIndicator( TreeNodesCollection nodesCollection, bool resetAllDescendants )
		{
			if ( nodesCollection == null )
				throw new ArgumentException( SR.GetString( "LE_ArgumentException_31" ) );

			for ( int i = 0; i < nodesCollection.Count; i++ )
			{
				UltraTreeNode node = nodesCollection[i];

				// True resets each node together with all its descendants. False clears only the
				// nodes in this collection.
				if ( resetAllDescendants )
					node.ResetForceSuppresionOfExpansionIndicator(  );
				else
					node.ForceSuppresionOfExpansionIndicator = false;
			
			}

			this.UIElement.DirtyChildElements();
		}
		
		#endregion	// ResetExpansionIndicator

		#region Keyboard Timer

		private void OnKeyboardTimerTick( object sender, EventArgs args )
		{
			// The search timer is one-shot. After the idle interval it goes away and the typed
			// prefix starts over.
			keyboardTimer.Enabled = false;
			keyboardTimer.Tick -= keyboardTimerTickHandler;
			keyboardTimer = null;
			keyboardSearchString = "";
		}

		#endregion // Keyboard Timer

		#region DragHover Timer

		/// <summary>
		/// The timer is one-shot. It is stopped, unhooked and dropped here, so that OnDragOver
		/// creates a fresh one for the next node.
		/// </summary>
		private void OnDragHoverTimerTick( object sender, EventArgs args )
		{
			dragHoverTimer.Enabled = false;
			dragHoverTimer.Tick -= dragHoverTimerTickHandler;
			dragHoverTimerTickHandler = null;
			dragHoverTimer = null;

			// The drag may have ended by a drop or by leaving the control before the tick.
			// Expansion happens only while an internal or external drag is active.
			if ( false == this.dragInProgress && false == this.isInExternalDragDropOperation )
				return;

			// Uses the current cursor position, not the last drag event. The node expands only if
			// the pointer is still over the node that started the timer.
			Point clientPt = Cursor.Position;
			clientPt = this.PointToClient( clientPt );
			UltraTreeNode node = this.GetNodeFromPoint( clientPt );

			if ( node != null && node == this.lastHoverNode && node.ShouldExpandOnHover() )
				node.Expanded = true;
		}

		#endregion // DragHover Timer

		#region ToolTip

		internal ToolTip ToolTip
		{
			get
			{
				// Created once on first use. The display style and shadow are reapplied on every
				// get so that a changed DisplayStyle takes effect on the next tip.
				if ( this.toolTip == null )
				{
					this.toolTip = new ToolTip(this);

					// These delays make the tooltip more responsive. 
					//
					this.toolTip.AutoPopDelay = 5000;
					this.toolTip.InitialDelay = 0;
					this.toolTip.TopMost = false;

					// Set the right margin to 2 so that it has enough room on the 
					// right hand side for the header image.
					//
					this.toolTip.RightMargin = 2;
				}

				// set the display style and shadow
				switch ( this.DisplayStyleResolved )
				{
					case UltraTreeDisplayStyle.Standard:

						this.toolTip.DisplayStyle = ToolTipDisplayStyle.Standard;
						this.toolTip.DisplayShadow = false;

						break;

					case UltraTreeDisplayStyle.WindowsVista:
						
						this.toolTip.DisplayStyle = ToolTipDisplayStyle.WindowsVista;
						this.toolTip.DisplayShadow = true;

						break;

					case UltraTreeDisplayStyle.Default:
					default:
						
						this.toolTip.DisplayStyle = ToolTipDisplayStyle.Standard;
						this.toolTip.DisplayShadow = false;

						break;
				}

				// return the tooltip
				return this.toolTip;
			}
		}
		#endregion	// ToolTip

		#region IsInFullRowSelectMode

		internal bool IsInFullRowSelectMode
		{
			get 
			{ 
				// Full-row select applies only in the standard view style with no lines and no
				// root lines.
				return this.IsViewStyleStandard && 
					   this.FullRowSelect &&
					   !this.ShowLinesResolved &&
					   !this.ShowRootLinesResolved; 
			}
		}

		#endregion	// IsInFullRowSelectMode

		#region OnKeyDownForwarded

		internal void OnKeyDownForwarded( KeyEventArgs e )
		{
			this.OnKeyDown( e );
		}

		#endregion // OnKeyDownForwarded

		#region VisibleNodesManagerReference

		internal VisibleNodesManager VisibleNodesManager
		{
			get
			{
				// Created on first access.
				if ( this.visibleNodesManager == null )
					this.visibleNodesManager = new VisibleNodesManager(this);

				return this.visibleNodesManager;
			}
		}
		#endregion //VisibleNodesManagerReference

		#region AllVisibleNodesAreInView

		internal bool AllVisibleNodesAreInView
		{
			get
			{
				// Fewer than two visible nodes are treated as all in view without measuring.
				if (this.VisibleNodesArray.Count < 2)
					return true;

				Rectangle rect = this.ViewableArea;

				return rect.Height >= this.VisibleNodesManager.ScrollSize.Height;
			}
		}

		#endregion //AllVisibleNodesAreInView

		#region ISilentTextBoxOwner Members

		void ISilentTextBoxOwner.OnKeyDown( KeyEventArgs e )
		{
			this.OnKeyDown( e );
		}

		void ISilentTextBoxOwner.OnKeyPress( KeyPressEventArgs e )
		{
			this.OnKeyPress( e );
		}

		void ISilentTextBoxOwner.OnKeyUp( KeyEventArgs e )
		{
			this.OnKeyUp( e );
		}

		bool ISilentTextBoxOwner.ShouldProcessDialogKey( Keys keyData )
		{
			// Keys the tree accepts as input are not handled as dialog keys.
			return ( this.IsInputKey( keyData ) == false );
		}

		#endregion ISilentTextBoxOwner

		#region IImageListProvider Members

		ImageList IImageListProvider.ImageList
		{
			get { return this.imageList; }
		}

		#endregion

		#region HasUnmanageCodeRights

		internal static bool HasUnmanagedCodeRights
		{
			get
			{
				// Asserting first makes the demand check only this assembly's grant rather than
				// every caller's. Any failure is reported as false.
				try
				{
					SecurityPermission permission = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);

					if (Utilities.CanAssert)
						permission.Assert();

					permission.Demand();
					return true;
				}
				catch
				{
					return false;
				}
			}
		}

		#endregion //HasUnmanagedCodeRights

		#region ApplyTransparentColor

		internal static  void ApplyTransparentColor(ImageUIElement imageElement, Color transparentColor)
		{
			// Color.Transparent means no transparent color, so no color map is applied.
			if ( transparentColor != Color.Transparent )
			{
				ColorMap[] colorMap = new ColorMap[1];
				colorMap[0]          = new ColorMap();
				colorMap[0].NewColor = Color.Transparent;
				colorMap[0].OldColor = transparentColor;

				imageElement.ColorMaps = colorMap;
			}
		}
		#endregion //ApplyTransparentColor

		#region VisibleNodesArray
		
		internal ArrayList VisibleNodesArray
		{
			get
			{
				return this.VisibleNodesManager.VisibleNodes;
			}
		}
		#endregion //VisibleNodesArray

		#region TopRootNode
		
		//this returns the top node if the top node is any of the root node. Otherwise this
		//this loops through the top node's ancestors till it reached the root and returns the
		//root node. This node is really used only for the purpose of scrolling purposes. This
		//way we can maintain the fact that the the first root node always has to be visible.
		internal UltraTreeNode TopRootNode
		{
			get
			{
				if (this.TopNode == null || this.TopNode.Level == 0)
					return this.TopNode;

				// Walks up to the level-0 ancestor so scrolling can keep track of the root that
				// contains the top node.
				UltraTreeNode parent = this.TopNode.Parent;
				while (parent != null)
				{
					if (parent.Level == 0)
						return parent;

					parent = parent.Parent;
				}
				return this.TopNode;

			}

		}
		#endregion //TopRootNode

		#region VerticalPositionVersion
		internal uint VerticalPositionVersion 
		{
			get
			{
				return this.verticalPositionVersion;
			}
			set
			{
				this.verticalPositionVersion = value;
			}

		}
		#endregion //VerticalPositionVersion

		#region GetOverallTop

		/// <summary>
		/// A cachedOverallTop of -1 means not yet computed. A single miss fills the cache for every
		/// visible node in one pass. With 2 + 16 + 2 = 20 pixels per node, the third node's top is
		/// 40. A node that is not in the visible list keeps -1, and that value is returned.
		/// </summary>
		internal int GetOverallTop(UltraTreeNode node)
		{
			if (node.cachedOverallTop != -1)
				return node.cachedOverallTop;

			ArrayList visibleNodes = this.VisibleNodesManager.VisibleNodes;

			int currentTop = 0;
			for (int i = 0, count = visibleNodes.Count; i < count; i++)
			{				
				UltraTreeNode tmpNode = visibleNodes[i] as UltraTreeNode;
				tmpNode.cachedOverallTop = currentTop;
				int itemHeight = tmpNode.NodeSpacingBeforeResolved + tmpNode.ItemHeightResolved + tmpNode.NodeSpacingAfterResolved;
				currentTop += itemHeight;
				
			}
			
			return node.cachedOverallTop;
		}
		#endregion //GetOverallTop

		#region IsScrollingVertically

		internal  bool IsScrollingVertically 
		{
			get 
			{
				return isScrollingVertically;
			}
			set
			{
				isScrollingVertically = value; 
			}
		}

		#endregion //IsScrollingVertically

		#region DoVerticalScroll
		/// <summary>
		/// Scrolls by moving the pixels already on screen and repainting only the exposed strip.
		/// Where this is not possible, it dirties everything. It does nothing when the position did
		/// not change.
		/// </summary>
		private void DoVerticalScroll(ScrollEventArgs arg, UltraTreeNode prevTopNode, int prevScrollPos)
		{
			if (arg.NewValue == prevScrollPos)
				return;

			// An image background or a gradient that varies vertically would move along with the
			// shifted pixels, so it needs a full repaint.
			if (!this.CanOptimizeVerticalScroll)
			{
				this.UIElement.DirtyChildElements(true);
				return;
			}

			switch (arg.Type)
			{
				// The position here was already set from TopNode, so no repaint is forced.
				case ScrollEventType.ThumbPosition:
				case ScrollEventType.EndScroll:
					//do nothing since the position was set by setting the vscroll 
					//position from the TopNode => post vscroll position needs to be recalced
					break;
				case ScrollEventType.First:
				case ScrollEventType.Last:
					this.UIElement.DirtyChildElements(true);
					return;                   
                default:
                    {
                        // Near either end, the whole area is repainted instead of shifted. With
                        // 100 visible nodes and LargeVerticalChange 10, scrolling down to 88 or
                        // beyond, or up to 12 or below, takes the full repaint.
                        bool scrollingDownNearEnd = arg.NewValue > prevScrollPos &&
                            arg.NewValue >= this.VisibleNodesArray.Count - this.ScrollbarControl.LargeVerticalChange - 2;

                        bool scrollingUpNearEnd = arg.NewValue < prevScrollPos &&
                            arg.NewValue <= this.ScrollbarControl.LargeVerticalChange + 2;

                        if ((scrollingDownNearEnd && arg.NewValue > prevScrollPos) ||
                            (scrollingUpNearEnd && arg.NewValue < prevScrollPos))
                        {
                            this.UIElement.DirtyChildElements(true);
                            break;
                        }

                        if (prevTopNode == null)
                            prevTopNode = this.VisibleNodesArray[0] as UltraTreeNode;

                        this.UIElement.DirtyChildElements(false);

                        // Flushes pending painting before the pixels are shifted, so that the
                        // moved image is current.
                        this.Update();

                        Rectangle rect = this.ViewableArea;
                        Rectangle clipRect = rect;
                        Rectangle excludeRect = rect;

                        // Initialize the excludeRect to an empty rect
                        //
                        excludeRect = new Rectangle();

                        int offset = 0;

                        int itemHeight = 0;
                        UltraTreeNode node = null;

                        if (arg.NewValue > prevScrollPos)
                        {
                            // Sums the heights, including spacing, of the nodes scrolled past.
                            // Scrolling down from index 5 to 7 over 20-pixel nodes gives 40. The
                            // offset is then -40, so the content moves up 40 and a 40-pixel strip
                            // is exposed.
                            for (int x = prevScrollPos; x < arg.NewValue; x++)
                            {
                                node = this.VisibleNodesArray[x] as UltraTreeNode;
                                itemHeight += node.ItemHeightResolvedWithSpacing;
                            }
                        }
                        else
                        {
                            for (int x = arg.NewValue; x < prevScrollPos; x++)
                            {
                                node = this.VisibleNodesArray[x] as UltraTreeNode;
                                itemHeight += node.ItemHeightResolvedWithSpacing;
                            }
                        }

                        offset = itemHeight;
                        offset = arg.NewValue > prevScrollPos ? offset * -1 : offset;

                        clipRect.Offset(0, offset);
                        clipRect = Rectangle.Intersect(clipRect,rect);

                        //exclude the empty rect below
                        if (offset < 0)
                            excludeRect.Y = this.ViewableArea.Bottom - itemHeight;

                        excludeRect.Height = itemHeight;

                        base.ScrollControl(0, offset, rect, clipRect, ref excludeRect, true, true, true, 0);

                        // Invalidates and updates right away, so the exposed strip is painted
                        // before the next scroll step.
                        this.Invalidate(rect);
                        this.Update();
                    }
                    break;            
			} // end switch

		}//end DoVerticalScroll
		#endregion //DoVerticalScroll

		#region CanOptimizeVerticalScroll

		internal bool CanOptimizeVerticalScroll
		{
			get 
			{
				// Only the standard view style can use the pixel-shift scroll. Gradients that vary
				// only horizontally look the same after a vertical shift. Any other gradient
				// qualifies only when it has no second color.
				if (!this.IsViewStyleStandard)
					return false;

				if (!this.HasAppearance)
					return true;

				if (this.Appearance.ImageBackground != null)
					return false;

				switch (this.Appearance.BackGradientStyle)
				{
					case GradientStyle.Default:
					case GradientStyle.None:
					case GradientStyle.Horizontal:
					case GradientStyle.HorizontalBump:
						return true;
					default:
						return this.Appearance.BackColor2 == Color.Empty;
				}
			}
		}
		#endregion //CanOptimizeVerticalScroll
		
		#region IsOnNodePropertyEditor

		internal bool IsOnNodePropertyEditor
		{
			get 
			{
				return this.isOnNodePropertyEditor;
			}
			set
			{
				this.isOnNodePropertyEditor = value;
			}
		}

		#endregion //IsOnNodePropertyEditor

		#region ShowingTipForNode
		internal UltraTreeNode ShowingTipForNode 
		{
			get
			{
				return showingTipForNode;
			}
			set
			{
				showingTipForNode = value;
			}
		}
		#endregion ShowingTipForNode

		#region SerializationHelper

		/// <summary>
		/// Helper method for serialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
        protected internal virtual void SerializationHelper( SerializationInfo info, StreamingContext context )
		{
			// Only properties that report non-default values are written. The string names are the
			// keys used when reading the data back, so renaming them makes saved data unreadable.
			if ( this.ShouldSerializeAllowAutoDragScrolling() )
				Utils.SerializeProperty( info, "AllowAutoDragScrolling", this.allowAutoDragScrolling );
		
			if ( this.ShouldSerializeAllowKeyboardSearch() )
				Utils.SerializeProperty( info, "AllowKeyboardSearch", this.allowKeyboardSearch );

			if ( this.ShouldSerializeAppearance() )
				Utils.SerializeProperty( info, "Appearance", this.appearanceHolder );

			if ( this.ShouldSerializeAppearances() )
				Utils.SerializeProperty( info, "Appearances", this.appearances );

			if ( this.ShouldSerializeAutoDragExpandDelay() )
				Utils.SerializeProperty( info, "AutoDragExpandDelay", this.autoDragExpandDelay );

			if ( this.ShouldSerializeBorderStyle() )
				Utils.SerializeProperty( info, "BorderStyle", this.borderStyle );

			if ( this.ShouldSerializeExpansionIndicatorColor() )
				Utils.SerializeProperty( info, "ExpansionIndicatorColor", this.expansionIndicatorColor );

			if ( this.ShouldSerializeFullRowSelect() )
				Utils.SerializeProperty( info, "FullRowSelect", this.fullRowSelect );

			if ( this.ShouldSerializeHideSelection() )
				Utils.SerializeProperty( info, "HideSelection", this.hideSelection );

			if ( this.ShouldSerializeImagePadding() )
				Utils.SerializeProperty( info, "ImagePadding", this.imagePadding );

			if ( this.ShouldSerializeImageTransparentColor() )
				Utils.SerializeProperty( info, "ImageTransparentColor", this.imageTransparentColor );

			if ( this.ShouldSerializeIndent() )
				Utils.SerializeProperty( info, "Indent", this.indent );

			if ( this.ShouldSerializeLeftImagesSize() )
				Utils.SerializeProperty( info, "LeftImagesSize", this.leftImagesSize );

			if ( this.ShouldSerializeNodeConnectorColor() )
				Utils.SerializeProperty( info, "NodeConnectorColor", this.nodeConnectorColor );

			if ( this.ShouldSerializeNodeConnectorStyle() )
				Utils.SerializeProperty( info, "NodeConnectorStyle", this.nodeConnectorStyle );

			if ( this.ShouldSerializeNodeLevelOverrides() )
				Utils.SerializeProperty( info, "NodeLevelOverrides", this.nodeLevelOverrides );

			if ( this.ShouldSerializeNodes() )
				Utils.SerializeProperty( info, "Nodes", this.nodes );

            if (this.ShouldSerializeOverride())
                Utils.SerializeProperty(info, "Override", this.overrideObj);

			if ( this.ShouldSerializePathSeparator() )
				Utils.SerializeProperty( info, "PathSeparator", this.pathSeparator );

			if ( this.ShouldSerializeRightImagesSize() )
				Utils.SerializeProperty( info, "RightImagesSize", this.rightImagesSize );

			if ( this.ShouldSerializeScrollable() )
				Utils.SerializeProperty( info, "Scrollable", this.scrollable );

			if ( this.ShouldSerializeScrollBarLook() )
				Utils.SerializeProperty( info, "ScrollBarLook", this.scrollbarLook );

			if ( this.ShouldSerializeShowLines() )
				Utils.SerializeProperty( info, "ShowLines", this.showLines );

			if ( this.ShouldSerializeShowRootLines() )
				Utils.SerializeProperty( info, "ShowRootLines", this.showRootLines );

            if (this.ShouldSerializeColumnSettings())
                Utils.SerializeProperty(info, "ColumnSettings", this.columnSettings);

			if ( this.ShouldSerializeSynchronizeCurrencyManager() )
				Utils.SerializeProperty( info, "SynchronizeCurrencyManager", this.synchronizeCurrencyManager );

			if ( this.ShouldSerializeViewStyle() )
				Utils.SerializeProperty( info, "ViewStyle", this.viewStyle );

			if ( this.ShouldSerializeUpdateMode() )
				Utils.SerializeProperty( info, "UpdateMode", this.updateMode );

			if ( this.ShouldSerializeScrollBounds() )
				Utils.SerializeProperty( info, "ScrollBounds", this.scrollBounds );

			if ( this.ShouldSerializeSelectionBehavior() )
				Utils.SerializeProperty( info, "SelectionBehavior", this.selectionBehavior );

			if ( this.ShouldSerializeIncludeCollapsedDescendantsOnRangeSelection() )
				Utils.SerializeProperty( info, "IncludeCollapsedDescendantsOnRangeSelection", this.includeCollapsedDescendantsOnRangeSelection );

			if ( this.ShouldSerializeAutoScrollHorizontal() )
				Utils.SerializeProperty( info, "AutoScrollHorizontal", this.autoScrollHorizontal );

			if ( this.ShouldSerializeDisplayStyle() )
				Utils.SerializeProperty( info, "DisplayStyle", this.displayStyle );

			if ( this.ShouldSerializeDrawsFocusRect() )
				Utils.SerializeProperty( info, "DrawsFocusRect", this.drawsFocusRect );


			// The expansion indicator images go through SerializeObjectProperty instead of
			// SerializeProperty.
			if ( this.ShouldSerializeExpansionIndicatorImageCollapsed() )
				Utils.SerializeObjectProperty( info, "ExpansionIndicatorImageCollapsed", this.expansionIndicatorImageCollapsed );

			if ( this.ShouldSerializeExpansionIndicatorImageCollapsedHotTracked() )
				Utils.SerializeObjectProperty( info, "ExpansionIndicatorImageCollapsedHotTracked", this.expansionIndicatorImageCollapsedHotTracked );

			if ( this.ShouldSerializeExpansionIndicatorImageExpanded() )
				Utils.SerializeObjectProperty( info, "ExpansionIndicatorImageExpanded", this.expansionIndicatorImageExpanded );

			if ( this.ShouldSerializeExpansionIndicatorImageExpandedHotTracked() )
				Utils.SerializeObjectProperty( info, "ExpansionIndicatorImageExpandedHotTracked", this.expansionIndicatorImageExpandedHotTracked );

			if ( this.ShouldSerializeExpansionIndicatorPadding() )
				Utils.SerializeProperty( info, "ExpansionIndicatorPadding", this.expansionIndicatorPadding );

			if ( this.ShouldSerializeExpansionIndicatorSize() )
				Utils.SerializeProperty( info, "ExpansionIndicatorSize", this.expansionIndicatorSize );

			if ( this.ShouldSerializeHideExpansionIndicators() )
				Utils.SerializeProperty( info, "HideExpansionIndicators", this.hideExpansionIndicators );
		}

		#endregion //Serialization

		#region MouseDownTimer

		internal System.Windows.Forms.Timer MouseDownTimer
		{
			get
			{
				// Created on first access and kept for the life of the control.
				if ( this.mouseDownTimer == null )
                    this.mouseDownTimer = Utilities.CreateTimer();

				return this.mouseDownTimer;
			}

		}
		#endregion //MouseDownTimer
	}
	#endregion UltraTree
}
