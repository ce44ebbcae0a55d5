using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Base class for all UIElements associated with an <see cref="UltraTree"/>
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// This class represents a basic UIElement which can be associated with a
	/// specialized object model.
	/// </para>
	/// </remarks>
	public partial class UltraTreeUIElement : ControlUIElementBase
	{
		#region Private Vars

		private UltraTree	treeControl;
		private	NodeClientAreaUIElement nodeClientAreaUIElement;

        #endregion // Private Vars

		#region Constructor
		internal UltraTreeUIElement( UltraTree control ) : base( control, control )
		{
			this.treeControl = control;			
		}
		#endregion Constructor	
		
		#region TreeControl
		internal UltraTree TreeControl
		{
			get
			{
				return this.treeControl;
			}
		}
		#endregion TreeControl		
		
		#region BorderStyle
		
		/// <summary>
		/// Returns the resolved border style.
		/// </summary>
		public override UIElementBorderStyle BorderStyle 
		{
			get 
			{
				UIElementBorderStyle borderStyle = this.treeControl.BorderStyle;

				// With an OS theme drawing the border, any style other than None is reported as
				// Solid, whatever the resolved style would be.
				if ( this.IsBorderThemed &&
					borderStyle != UIElementBorderStyle.None )
					return UIElementBorderStyle.Solid;
								
				return this.treeControl.BorderStyleResolved;
			}
		}
		#endregion // BorderStyle

		#region IsBorderThemed

		private bool IsBorderThemed
		{
			get
			{
				UltraTree tree = this.treeControl;

				// Theming only applies when the tree asks for OS themes and a theme is active.
				if ( !tree.UseOsThemesResolved || !XPThemes.IsThemeActive )
					return false;

				AppearanceData appData = new AppearanceData();
				AppearancePropFlags flags = AppearancePropFlags.ThemedElementAlpha;

				tree.ResolveBorderProperties( ref appData ,  ref flags );

				// Only ThemedElementAlpha is requested; the border counts as unthemed only when
				// nothing was resolved for it and the resolved alpha is Transparent.
				if ( flags == (AppearancePropFlags)0 &&
					appData.ThemedElementAlpha == Alpha.Transparent )
					return false;

				return true;
			}
		}

		#endregion // IsBorderThemed

		#region DrawBackColor

		/// <summary>
		/// Overridden. Nops.
		/// </summary>
		/// <param name="drawParams">Object containing information used for drawing the UIElement.</param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			// do nothing
		}
		#endregion DrawBackColor

		#region DrawImageBackground
		/// <summary>
		/// Does nothing.
		/// </summary>
		/// <param name="drawParams">Object containing information used for drawing the UIElement.</param>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
		}
		#endregion DrawImageBackground

		#region InitAppearance
		///	<summary>
		///	Overridden. Resolves the appearance for this element.
		///	</summary>
		/// <param name="appearance">AppearanceData structure passed in by reference to be initialized.</param>
		/// <param name="requestedProps">Flags value passed by reference indicating properties requested by reference.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{			
			this.treeControl.ResolveBorderProperties( ref appearance, ref requestedProps );
		}
		#endregion InitAppearance

		#region PositionChildElements
		/// <summary>
		/// Overriden. Reinserts/repositions the <see cref="NodeClientAreaUIElement"/> child element(s).
		/// </summary>
		protected override void PositionChildElements()
		{
			// The existing children are captured before the collection is cleared so reused
			// elements can be extracted from it below.
			UIElementsCollection childElements = this.ChildElements;
			
			// Since we are adding the child elements directly to the 
			// oos below we need to reset the allready initialized
			// collection to null so that the next call to ChildElements
			// below will rebuild and use the new oos created below.
			//
			this.childElementsCollection = null;

			// if we do
			// not have a node client area element then create a new one
			//
			NodeClientAreaUIElement nodeClientAreaUIElement = 
					(NodeClientAreaUIElement)UIElement.ExtractExistingElement( childElements, typeof( NodeClientAreaUIElement  ), true );

			// Reusing the existing node area element keeps its state across layout passes; a new
			// one is made only on the first pass.
			if ( null == nodeClientAreaUIElement )
				nodeClientAreaUIElement = new NodeClientAreaUIElement( this );

			this.nodeClientAreaUIElement = nodeClientAreaUIElement;

			// The borders aren't reset because they've already been created
			// above.
			//
			nodeClientAreaUIElement.DirtyChildElements(false);
			
			// set the nodeClientAreaUIElement rect to exclude the scrollbar
			// rows
			//
			Rectangle nodeClientAreaUIElementRect = this.RectInsideBorders;

			// adjust for the vertical scrollbar width.
			try
			{
				// Any exception from the scrollbar measurement is swallowed, leaving the rect at
				// its full inside-borders size.
				if (((IScrollableControl)this.Control).IsScrollShown(ScrollBarType.vertical))
					nodeClientAreaUIElementRect.Width =
						nodeClientAreaUIElementRect.Width -
						this.TreeControl.ScrollbarControl.VScrollRect.Width;
            
				// adjust for the horizontal scrollbar height.
				if (((IScrollableControl)this.Control).IsScrollShown(ScrollBarType.horizontal))
					nodeClientAreaUIElementRect.Height =
						nodeClientAreaUIElementRect.Height -
						this.TreeControl.ScrollbarControl.HScrollRect.Height;
			}
			catch
			{
			}

            #region Column header area
            // We need to create the column header area before
            // setting the rect of the child nodes ui element because it 
            // will have to adjust for the column header area.
            //
            UltraTree tree = this.Control as UltraTree;
            UltraTreeColumnSet columnSetObj;

            // The header area is placed before the node area rect is set, because the node area is
            // pushed down by the header height.
            if (tree.ColumnSettings.SettingsResolved.HasSeparateHeaderAreaInOutlookExpressViewStyle)
            {
                columnSetObj = tree.ColumnSettings.OutlookExpressDisplayColumnSet;

                if (columnSetObj != null)
                {
                    ColumnHeaderAreaUIElement headerElement = (ColumnHeaderAreaUIElement)
                        UIElement.ExtractExistingElement(childElements, typeof(ColumnHeaderAreaUIElement), true);

                    if (null == headerElement)
                        headerElement = new ColumnHeaderAreaUIElement(this, columnSetObj);
                    else
                        headerElement.Initialize(columnSetObj);

                    ColumnSetLayoutManager layoutManager = columnSetObj.LayoutManager;
                    Size size = layoutManager.HeaderAreaSize;

                    // The header is shifted left by the horizontal scroll position so it scrolls
                    // with the node columns.
                    Point location = new Point(nodeClientAreaUIElementRect.Left - tree.GetScrollPosition(ScrollBarType.horizontal),
                        nodeClientAreaUIElementRect.Top);

                    // don't allow it to be wider than necessary
                    Rectangle rectInsideBorders = this.RectInsideBorders;
                    // Example: inside width 300 and location X -40 give 340 available, so a
                    // 500-wide header is cut to 340.
                    int availableWidth = rectInsideBorders.Width - location.X;
                    size.Width = Math.Min(size.Width, availableWidth);

                    headerElement.Rect = new Rectangle(location, size);
                    this.ChildElements.Add(headerElement);
                    // The node area starts below the header and loses the same height, so the two
                    // never overlap.
                    nodeClientAreaUIElementRect.Y += size.Height;
                    nodeClientAreaUIElementRect.Height -= size.Height;                    
                }
            }
            #endregion //Column header area
            
			nodeClientAreaUIElement.Rect = nodeClientAreaUIElementRect;
			
			// add the node client area to the child array
			//
				this.ChildElements.Add( nodeClientAreaUIElement );

			// Children of the node area are built only after its final rect is set.
			nodeClientAreaUIElement.VerifyChildElements();

            // create and position the scrollbar elements if necessary
			//
			Win.UltraWinScrollBar.ScrollBarViewStyle scrollBarViewStyle;

			// Only WindowsVista maps to a distinct scrollbar style; every other value, including
			// unknown ones, uses the default.
			switch (this.TreeControl.DisplayStyleResolved)
			{
				case UltraTreeDisplayStyle.WindowsVista:
					scrollBarViewStyle = Win.UltraWinScrollBar.ScrollBarViewStyle.WindowsVista;
					break;
				case UltraTreeDisplayStyle.Standard:
				case UltraTreeDisplayStyle.Default:
				default:
					scrollBarViewStyle = Win.UltraWinScrollBar.ScrollBarViewStyle.Default;
					break;
			}

			this.TreeControl.ScrollbarControl.VerticalScroll.ViewStyle = scrollBarViewStyle;
			this.TreeControl.ScrollbarControl.HorizontalScroll.ViewStyle = scrollBarViewStyle;

			// The scrollbar element is added and the tree told to show the bar in one step; when
			// hidden, any leftover element has its scroll info reset.
			if (((IScrollableControl)this.Control).IsScrollShown(ScrollBarType.vertical))
			{
				VerticalScrollbarUIElement elem = 
					(VerticalScrollbarUIElement)
					UIElement.ExtractExistingElement( childElements, typeof( VerticalScrollbarUIElement ), true );
				
				if (null == elem)
					elem = new VerticalScrollbarUIElement (this, this.TreeControl.ScrollbarControl.VerticalScroll);

				elem.initialize((UltraTree)this.Control);
				
				Rectangle vScrollbarRect = ((UltraTree)this.Control).ScrollbarControl.VScrollRect;

				elem.Rect = vScrollbarRect;
				this.ChildElements.Add( elem );
				this.TreeControl.ShowScrollBar(ScrollBarType.vertical,true);
			}
			else
			{
				this.TreeControl.ShowScrollBar(ScrollBarType.vertical,false);
				VerticalScrollbarUIElement vScroll = 
					(VerticalScrollbarUIElement)UIElement.ExtractExistingElement(childElements, typeof(VerticalScrollbarUIElement), true);

				if (null != vScroll)
					vScroll.ResetScrollInfo();
			}

			if (((IScrollableControl)this.Control).IsScrollShown(ScrollBarType.horizontal))
			{
				HorizontalScrollbarUIElement elem = (HorizontalScrollbarUIElement)UIElement.ExtractExistingElement( childElements, typeof( HorizontalScrollbarUIElement ), true );
				
				if (null == elem)
					elem = new HorizontalScrollbarUIElement (this, this.TreeControl.ScrollbarControl.HorizontalScroll);

				elem.initialize((UltraTree)this.Control);	
							
				elem.Rect = ((UltraTree)this.Control).ScrollbarControl.HScrollRect;
				this.ChildElements.Add( elem );
				this.TreeControl.ShowScrollBar( ScrollBarType.horizontal,true);
			}
			else
			{
				this.TreeControl.ShowScrollBar(ScrollBarType.horizontal,false);
				HorizontalScrollbarUIElement hscrollbarUIElement = 
					(HorizontalScrollbarUIElement)UIElement.ExtractExistingElement(childElements, typeof(HorizontalScrollbarUIElement), true );

				if ( null != hscrollbarUIElement )
					hscrollbarUIElement.ResetScrollInfo();
			}

			// Add the intersection element if needed.
			//
			if (this.treeControl.ScrollbarControl.ShowIntersectionElement)
			{
				Rectangle intersectionRect = this.treeControl.ScrollbarControl.IntersectionElementRect;

				ScrollbarIntersectionUIElement intersectionElement =
					(ScrollbarIntersectionUIElement)UIElement.ExtractExistingElement(childElements, typeof(ScrollbarIntersectionUIElement), true);
				
				// Only the intersection rect is reused from the scrollbar control; the element
				// itself is recycled like the scrollbars.
				if (null == intersectionElement)
					intersectionElement = new ScrollbarIntersectionUIElement(this);

				this.ChildElements.Add( intersectionElement );
				intersectionElement.Rect = intersectionRect;
			}
		}
		#endregion PositionChildElements

		#region OnPreMouseDown
		/// <summary>
		/// Overridden. Called when the mouse button is pressed but before the mouse down
		/// processing is done by any child elements.
		/// </summary>
		/// <param name="msgInfo">More information about the mouse message.</param>
		/// <returns>True if the message should be processed as a postprocessed mousedown</returns>
		protected override bool OnPreMouseDown(ref MouseMessageInfo msgInfo)
		{
			// Check the enabled state of the control
			//
			if ( this.Enabled && 
				 // get the focus if we don't already have the input focus
				 //
				 !this.Control.ContainsFocus )
			{							
				// Focus is taken only when the control is enabled and does not already hold focus.
				TreeUtils.FocusControl( this.Control );
			}

			// always return false so that our children get a chance to
			// process the mouse down
			//
			return false;
		}		
		#endregion OnPreMouseDown
		
		#region KeyActionMappings
		/// <summary>
		/// Returns or sets the KeyActionMappings object used by this control
		/// </summary>		
		protected override KeyActionMappingsBase KeyActionMappings
		{
			get
			{
				return this.treeControl.GetKeyActionMappings();
			}
		}
		#endregion KeyActionMappings

		#region PerformKeyAction
		/// <summary>
		/// Performs the specified action action
		/// </summary>
		/// <param name="actionCode">Specifies the action to be performed</param>
		/// <param name="shiftKeyDown">True if the shift is currently pressed down</param>
		/// <param name="ctlKeyDown">True if the ctl key is currently pressed down</param>		
		/// <returns>True if the action was successfully performed or false otherwise</returns>
		protected override bool PerformKeyAction(Enum actionCode, bool shiftKeyDown, bool ctlKeyDown)
		{
			return this.treeControl.PerformKeyAction( actionCode, shiftKeyDown, ctlKeyDown );
		}
		#endregion



		#region CurrentState
		//--------------------------------------------------------------------------
		/// <summary>
		/// Returns a long that can be compared with the CurrentState value to determine
		/// when the UIElement needs to be regenerated.
		/// </summary>
		protected override long CurrentState
		{
			get
			{
				return this.treeControl.GetCurrentState();
			}
		}
		#endregion CurrentState

		#region OnFontChanged
		/// <summary>
		/// Called when the font changes.
		/// </summary>
		protected override void OnFontChanged()
		{
			// Font changes alter node metrics, so the version is bumped before the base handler
			// runs.
			this.treeControl.BumpMetricsVersion();
            base.OnFontChanged();
		}
		#endregion OnFontChanged

		#region SupportsVerticalMousePanning
		/// <summary>
		/// overridable; returns  a boolean indicating whether the element supports auto mouse panning vertically
		/// </summary>
		protected override bool SupportsVerticalMousePanning
		{
			get 
			{ 
				UltraTree tree = this.Control as UltraTree;

				return !tree.AllVisibleNodesAreInView;
			}
		}
		#endregion SupportsVerticalMousePanning

		#region SupportsHorizontalMousePanning
		/// <summary>
		/// overridable; returns  a boolean indicating whether the element supports auto mouse panning horizontally
		/// </summary>
		protected override bool SupportsHorizontalMousePanning
		{
			get 
			{ 
				// Horizontal panning is offered only while a horizontal scrollbar element is
				// present in the element tree.
				UIElement element = ((UIElement)this.ControlElement).GetDescendant( typeof(HorizontalScrollbarUIElement) );
			
				if ( element != null )
					return true;

				return false;
			}
		}
		#endregion SupportsHorizontalMousePanning

		#region OnMousePanHorizontal
		/// <summary>
		/// Perform any required horizontal mouse panning
		/// </summary>
		/// <param name="delta">the amount of horizontal scrolling required in pixels</param>
		protected override void OnMousePanHorizontal(int delta)
		{
			int currentValue	= this.TreeControl.ScrollbarControl.HScrollPosition;
			int newValue		= currentValue + delta;

			// Despite the name this is the horizontal scrollbar's info.
			ScrollBarInfo vScrollBar  = this.TreeControl.ScrollbarControl.HorizontalScroll;

			int max = vScrollBar.MaximumDragValue;

			// The new position is clamped to 0..MaximumDragValue; nothing is raised when the clamp
			// leaves it unchanged.
			if ( newValue > max )
				newValue = max;
			else if ( newValue < 0 )
				newValue = 0;
	
			if ( newValue != currentValue )
			{
				// The position is set before the scroll event is raised so handlers see the new
				// value.
				this.TreeControl.ScrollbarControl.HScrollPosition = newValue;
				ScrollEventType et = delta > 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement;
				ScrollEventArgs scrollEventArgs = new ScrollEventArgs(et, newValue );

				this.TreeControl.ScrollbarControl.OnHorizontalScroll(null, scrollEventArgs);
			}
		}
		#endregion OnMousePanHorizontal

		#region OnMousePanVertical
		/// <summary>
		/// Perform any required vertical mouse panning
		/// </summary>
		/// <param name="delta">the amount of vertical scrolling required in pixels</param>
		protected override void OnMousePanVertical(int delta)
		{
			// Pixel delta is turned into whole rows at 12 pixels each; a delta of -30 moves up 2
			// rows, and any delta under 12 in size does nothing.
			int deltaToUse = delta / 12;

			int newTopNodeVisibleIndex = this.TreeControl.TopNode.VisibleIndex + deltaToUse;

			// The top node index is clamped to 0..MaxTopNodeVisibleIndex.
			if ( newTopNodeVisibleIndex < 0 )
				newTopNodeVisibleIndex = 0;
			else
			{
				int max = this.TreeControl.VisibleNodesManager.MaxTopNodeVisibleIndex;
				if ( newTopNodeVisibleIndex > max )
					newTopNodeVisibleIndex = max;
			}

			if ( newTopNodeVisibleIndex != this.TreeControl.TopNode.VisibleIndex )
			{
				ScrollEventType et = deltaToUse > 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement;
				ScrollEventArgs scrollEventArgs = new ScrollEventArgs(et, newTopNodeVisibleIndex );

				// Unlike horizontal panning, no position is set here; the scroll handler moves the
				// top node to the index carried in the event.
				this.TreeControl.ScrollbarControl.OnVerticalScroll(null, scrollEventArgs);
			}
		}
		#endregion OnMousePanVertical

		#region OnInkProviderRegistrationChanged
		/// <summary>
		/// Notification that is sent whenever an ink provider is registered.
		/// </summary>
		/// <param name="inkProvider">The new ink provider being registered.</param>
		/// <param name="inkProviderListVersion">The version of the ink provider list.</param>
		protected override void OnInkProviderRegistrationChanged(IInkProvider inkProvider, int inkProviderListVersion)
		{
			// we change our requirements based on this highly insider knowledge that only Step Down uided editors can
			// become the ink provider.
			this.TreeControl.BumpMetricsVersion();
			base.OnInkProviderRegistrationChanged(inkProvider, inkProviderListVersion);
		}
		#endregion OnInkProviderRegistrationChanged

		#region OnInkProviderStateChange
		/// <summary>
		/// Notification that is sent whenever a the ink provider changes from either guided to not guided or vice versa
		/// </summary>
		/// <param name="invalidate">True to invalidate the metrics.</param>
		protected override void OnInkProviderStateChange(bool invalidate)
		{
			// we change our requirements based on this highly insider knowledge that only Step Down uided editors can
			// become the ink provider.
			this.TreeControl.BumpMetricsVersion();
			base.OnInkProviderStateChange(invalidate);
		}

		#endregion //OnInkProviderStateChange

		#region DrawTheme
		/// <summary>
		/// Overridden. Draws the element using themes from the operating system.
		/// </summary>
		/// <param name="drawParams">The parameter class used to draw this type of element.</param>
		/// <returns>True if the themed drawing was successful.</returns>
		protected override bool DrawTheme(ref UIElementDrawParams drawParams)
		{
			// With no border nothing themed is drawn and false is returned.
			if ( UIElementBorderStyle.None == this.BorderStyle )
				return false;

			// Fill the area with the back color explicity so when we draw our transparent border, 
			// we don't see the non-existent children underneath.
			this.DrawBackColor( ref drawParams );
			this.DrawImageBackground( ref drawParams );

			// The theme background fills the whole element rect, clipped to the invalid area.
			return XPThemes.TreeView.DrawBackground(true, ref drawParams, this.Rect, drawParams.InvalidRect );
		}
		#endregion DrawTheme

		#region GetGlyphInfo

		/// <summary>
		/// Used to retrieve glyph information for this element.
		/// </summary>
		/// <param name="glyphType">Type of glyph to retrieve</param>
		/// <param name="glyphInfo">An out value for retrieving the GlyphInfoBase that is being requested.</param>
		/// <returns>False if this element does not support retrieving glyphs of this type.</returns>
		protected override bool GetGlyphInfo(GlyphType glyphType, out GlyphInfoBase glyphInfo)
		{
			AppStyling.ComponentRole componentRole = this.ComponentRole;

			// Check if we are configured to look at a supplied Style
			if ( componentRole != null )
			{
				AppStyling.ResolutionOrderInfo resolveInfo = componentRole.GetResolutionOrderInfo();

				// If we have an editor style set to use, fetch the glyph from that
				if ( resolveInfo.UseStyleAfter || resolveInfo.UseStyleBefore )
				{
					// get the appropriate glyph info from the editor
					switch ( glyphType )
					{
						case GlyphType.CheckBoxGlyph:
							glyphInfo = componentRole.CheckBoxGlyphInfo;
							break;
						case GlyphType.RadioButtonGlyph:
							glyphInfo = componentRole.RadioButtonGlyphInfo;
							break;
						default :
							glyphInfo = null;
							break;
					}

					// If the glyphInfo is null the editor didn't have anything, so
					// let the based class take care of the task, else return success
					if ( glyphInfo != null )
						return true;
					else
					{
						// Provide defaults based on the viewstyle
						switch ( componentRole.ViewStyle )
						{
							case AppStyling.ViewStyle.Office2007:
							{
								switch ( glyphType )
								{
										// Return the appropriate Office2007Glyphs for the type of Glyph Requested
									case GlyphType.CheckBoxGlyph:
										glyphInfo = UIElementDrawParams.Office2007CheckBoxGlyphInfo;
										break;
									case GlyphType.RadioButtonGlyph:
										glyphInfo = UIElementDrawParams.Office2007RadioButtonGlyphInfo;
										break;
									default :
										glyphInfo = null;
										break;
								}
								break;
							}
							case AppStyling.ViewStyle.Windows7:
							{
								switch ( glyphType )
								{
										// Return the appropriate ScenicRibbonGlyphs for the type of Glyph Requested
									case GlyphType.CheckBoxGlyph:
										glyphInfo = UIElementDrawParams.ScenicRibbonCheckBoxGlyphInfo;
										break;
									case GlyphType.RadioButtonGlyph:
										glyphInfo = UIElementDrawParams.ScenicRibbonRadioButtonGlyphInfo;
										break;
									default :
										glyphInfo = null;
										break;
								}
								break;
							}
						}

						// If we have a glyphInfo we can return success
						return ( glyphInfo != null );
					}
				}
			}

			return base.GetGlyphInfo( glyphType, out glyphInfo );		
		}
		#endregion //GetGlyphInfo

		#region InternalSetElementsChanged

		/// <summary>
		/// Calls the base implementation.
		/// </summary>
		protected override void InternalSetElementsChanged()
		{
			base.InternalSetElementsChanged();
		}
		#endregion InternalSetElementsChanged

		#region Rect

		/// <summary>
		/// Gets/sets the rectangle the element uses for drawing.
		/// </summary>
		public override Rectangle Rect
		{
			get
			{
				return base.Rect;
			}
			set
			{
				// Bump the metrics version whenever the control element's rect is set so the
				// node image rects are recalculated based that on the refreshed rects 
				// after the control has been resized.
				// 
				// --------------------------------------------------------------
				if ( value != this.Rect )
					this.treeControl.BumpMetricsVersion( );
				// --------------------------------------------------------------

				base.Rect = value;
			}
		}

		#endregion // Rect
		
		#region NodeClientAreaUIElement

		internal NodeClientAreaUIElement NodeClientAreaUIElement
		{
			get { return this.nodeClientAreaUIElement; }
		}

		#endregion // NodeClientAreaUIElement
	}
}
