using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Shared;


namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Base class for all controls which need a vertical and horizontal scroll bar.
	/// </summary>
	public class ScrollbarControl : IDisposable
	{
		/// <summary>
		/// Both scrollbars are created lazily by VerticalScroll and HorizontalScroll, so these stay
		/// null until first use.
		/// </summary>
		private Infragistics.Win.UltraWinScrollBar.ScrollBarInfo hscrollBar = null;			// Native horizontal scrollbar
		private Infragistics.Win.UltraWinScrollBar.ScrollBarInfo vscrollBar = null;			// Native vertical scrollbar
		private IScrollableControl control  = null;				// control interface
		/// <summary>
		/// Cached copy of the position; the VScrollPosition getter pushes it back into the
		/// scrollbar when they differ.
		/// </summary>
		private int vscrollPos;						// Position of the vertical scroll, scrollbar also internally maintains the value of the scroll position
		private int hscrollPos;						// Position of the horizontal scroll, scrollbar also internally maintains the value of the scroll position
		private bool isVScrollBarVisible;			// Indicates the current state of the Vertical Scrollbar.
		private bool isHScrollBarVisible;			// Indicates the current state of the Horizontal Scrollbar.
		/// <summary>
		/// Start dirty so the first VScrollRect or HScrollRect call recalculates the metrics.
		/// </summary>
		private bool dirtyVScrollBar = true;		// Indicates that vertical scrollbar properties needs to be recalcuated.
		private bool dirtyHScrollBar = true;		// Indicates that horizontal scrollbar properties needs to be recalculated.
        		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="control">The control that this scrollbar will work with. It must support IScrollableControl</param>
		internal ScrollbarControl (IScrollableControl control)
		{
			// Make sure that we have a valid control that supports the interface
			if (control == null)
				throw new System.ArgumentNullException ();
			
			// Save reference
			this.control = control;
		} // Scrollbar		

		/// <summary>
		/// Shows or hides the vertical scrollbar, recalculating the other scrollbar since the
		/// visible area changes width.
		/// </summary>
		internal void ShowVerticalScroll (bool show)
		{
			// If we don't have a control, bail
			if (control == null)
				return;
			
			// Even if the scrollbar is not made visible, we need to remove the dirty flag
			// Specify that we don't need to recalculate the vertical scrollbar
			SetVScrollbarDirty (false);
			
			// Req for showing scrollbars has not change, so just return.
			if (show == this.isVScrollBarVisible)
				return;
			
			// Showing clears the dirty flag first, then recalculates; hiding resets the position
			// to 0 so content is not left scrolled off.
			if (show)
			{
				// Make sure the scrollbar exists so the visibility setter applies the change
				Infragistics.Win.UltraWinScrollBar.ScrollBarInfo createdScrollBar = this.VerticalScroll;

				// Don't reset scrollpositions
				if (!VScrollVisible)
					VScrollVisible = true;

				// Tell the control to recalc the vertical scroll
				RecalcVScroll();
				
			} // if
			else if (this.vscrollBar != null)
			{
				// Reset Scroll Position and Visibility
				VScrollPosition = 0;
				// Hiding only applies when the scrollbar exists; the VScrollVisible setter ignores
				// changes before creation.
				VScrollVisible = false;
			} // else

			
			// The horizontal scrollbar widens into the space the vertical one occupied, so its
			// large change must be recomputed.
			if (HScrollVisible)
				RecalcHScroll();		// This is required since the area where vertical scroll was displayed has to be occupied
									    // by the horizontal scrollbar, if horizontal scrollbar is visible

			// Tell the control to redraw itself
			control.DirtyControl();
		} // ShowVerticalScroll

			
		/// <summary>
		/// Used internally to show/hide the horizontal scroll bar.
		/// </summary>
		/// <param name="show">if true show the horizontal scroll bar, otherwise hide.</param>
		internal void ShowHorizontalScroll( bool show )
		{
			// If we don't have a control, bail
			if (control == null)
				return;

			// Even if the scrollbar is not made visible, we need to remove the dirty flag
			// Specify that we don't need to recalculate the horizontal scrollbar
			SetHScrollbarDirty (false);

			// Req for showing scrollbars has not change, so just return.
			if (show == this.isHScrollBarVisible)
				return;

			
			if (show)
			{
				// Recalculating first creates the scrollbar through HorizontalScroll, so the
				// visibility setter below finds it non-null.
				RecalcHScroll();
				HScrollVisible = true;
			} // if
			else if (this.hscrollBar != null)
			{
				// Reset Scroll Position and Visibility
				HScrollPosition = 0;
				HScrollVisible = false;
			} // else


			// The vertical scrollbar loses or gains height equal to the horizontal scrollbar, so
			// its metrics change.
			if (VScrollVisible)
				RecalcVScroll();	// This is required since the area where vertical scroll was displayed has to be occupied
									// by the horizontal scrollbar, if horizontal scrollbar is visible
 
			//Tell the control to redraw itself
			control.DirtyControl();
		} // ShowHorizontalScroll

		/// <summary>
		/// Retuns the reference to the ScrollBarInfo class associated with the vertical
		/// scroll bar in this control.
		/// </summary>
		internal Infragistics.Win.UltraWinScrollBar.ScrollBarInfo VerticalScroll
		{
			get
			{
				// Vertical Scrollbar is not created till it is used
				if (this.vscrollBar == null && control != null)
				{
                    // Assumes the control is an UltraTree; the scrollbar takes its appearances and
                    // look from it.
                    this.vscrollBar = new Infragistics.Win.UltraWinScrollBar.ScrollBarInfo((Control)this.control, Orientation.Vertical, ((UltraTree)this.control).Appearances);
					this.vscrollBar.ScrollBarLook = ((UltraTree)this.control).ScrollBarLook;
					this.vscrollBar.Scroll += new ScrollEventHandler (this.OnVerticalScroll);
					
					// The client doesn't have to worry about handling calculating or handling scrollbar visibility
					this.vscrollBar.AutoDisable = true;
				} // if

				// Return scrollbar
				return this.vscrollBar;
			} // get
		} // VerticalScroll

		/// <summary>
		/// Called when a user changes the scroll position of the vertical scroll bar.
		/// </summary>
		/// <param name="sender">Vertical scrollbar</param>
		/// <param name="arg">ScrollEventArgs</param>
		internal void OnVerticalScroll (object sender, ScrollEventArgs arg)
		{
			// Scrolling is refused while an edit cannot be ended: the new value is reset to the
			// current one and the scroll cancelled.
			if (this.vscrollBar != null && control != null) 
			{
				UltraTree tree = this.control as UltraTree;
				if (false == tree.VerifyEditModeExited())
				{
					arg.NewValue = this.vscrollBar.Value;
					this.vscrollBar.CancelScroll();
					return;
				}

				// The flag is reset in finally so an exception in OnScroll does not leave the tree
				// marked as scrolling.
				try
				{
					if (null != tree)
						tree.IsScrollingVertically = true;

					// Update the control's scole position
					int position = this.VScrollPosition;
					// The control may adjust the position, for example to snap to a node; the
					// adjusted value is written back.
					control.OnScroll (ScrollBarType.vertical, arg, ref position); 
					this.VScrollPosition = position;
				}
				finally
				{
					// set the flag back to false in any case
					if (null != tree)
						tree.IsScrollingVertically = false;
				}
				
			} // if
		} // OnVerticalScroll


		/// <summary>
		/// Retuns the reference to the ScrollBarInfo class associated with the horizontal
		/// scroll bar in this control.
		/// </summary>
		internal Infragistics.Win.UltraWinScrollBar.ScrollBarInfo HorizontalScroll
		{
			get
			{
				// Horizontal Scrollbar is not created till it is used
				if (this.hscrollBar == null && control != null)
				{
                    this.hscrollBar = new Infragistics.Win.UltraWinScrollBar.ScrollBarInfo((Control)this.control, Orientation.Horizontal, ((UltraTree)this.control).Appearances);
					this.hscrollBar.ScrollBarLook = ((UltraTree)this.control).ScrollBarLook;
					this.hscrollBar.Scroll += new ScrollEventHandler (this.OnHorizontalScroll);
					
					// The client doesn't have to worry about handling calculating or handling scrollbar visibility
					this.hscrollBar.AutoDisable = true;
				} // if

				// Return scrollbar
				return this.hscrollBar;
			} // get
		} // HorizontalScroll


		/// <summary>
		/// Routine called when the user modifies the horizontal scrollbar.
		/// </summary>
		/// <param name="obj">The scrollbar sending the event.</param>
		/// <param name="arg">ScrollEventArgs.</param>
		internal void OnHorizontalScroll (object obj, ScrollEventArgs arg) 
		{
			if (this.hscrollBar != null && control != null) 
			{
				UltraTree tree = this.control as UltraTree;
				if (false == tree.VerifyEditModeExited())
				{
					arg.NewValue = this.hscrollBar.Value;
					this.hscrollBar.CancelScroll();
					return;
				}

				// Update the control's scole position
				int position = this.HScrollPosition;
				// Unlike the vertical path, no scrolling flag is set here.
				control.OnScroll (ScrollBarType.horizontal, arg, ref position);
				this.HScrollPosition = position;
			} // if
		} // OnHorizontalScroll
	
		#region Vertical Scroll Bar Methods
		
		//*******************************************
		//			RecalcVScroll
		//*******************************************
	
		/// <summary>
		/// Recalculated properties for the vertical scrollbar.
		/// The vertical scrollbar needs to be diplayed first, for this to work.
		/// </summary>
		internal void RecalcVScroll ()
		{
			// The visible area is read but not used in this method.
			Rectangle visibleArea = control.RectInsideBorders;

			// Set parameters for the scrollbar
			this.VerticalScroll.Maximum = control.MaxSize (ScrollBarType.vertical);
			
			// Smallchange needs to be atleast 1
			// The thumb can become really small if the large change is bigger than the area where the thumb
			// can be dragged
			if (this.vscrollPos > this.VerticalScroll.MaximumDragValue)
				this.vscrollPos = this.VerticalScroll.MaximumDragValue;

			// Small and large change are clamped to at least 1 so keyboard and arrow scrolling
			// always move.
			int minSize = control.MinSize (ScrollBarType.vertical);
			int largeChange = control.LargeChange (ScrollBarType.vertical);

			this.VerticalScroll.SmallChange = Math.Max (1, minSize);
			this.VerticalScroll.LargeChange = Math.Max (1, largeChange);
		} // RecalcVScroll
		#endregion
		
		#region Horizontal Scrollbar Methods

		//*******************************************
		//			RecalcHScroll
		//*******************************************
	
		/// <summary>
		/// Method to setup the scrollbar properties.
		/// </summary>
		internal void RecalcHScroll ()
		{
			UltraTree tree = this.control as UltraTree;
			bool isViewStyleStandard = tree.IsViewStyleStandard;

			// Extra bit of space at the end is added for better display.
			int extraPixelsAfterScroll = isViewStyleStandard ? 5 : 0;

			// Get the visible area of the control
			Rectangle visibleArea = control.RectInsideBorders;

			// Set parameters for the scrollbar
			this.HorizontalScroll.Maximum = control.MaxSize (ScrollBarType.horizontal) + extraPixelsAfterScroll;

			// Example: visible width 300 with the vertical scrollbar shown and a 17 pixel
			// scrollbar width gives 283; times 0.9 in standard view gives 255 as the large change.
			int largeChange = (null != this.vscrollBar && this.isVScrollBarVisible)
				? visibleArea.Width - SystemInformation.VerticalScrollBarWidth : visibleArea.Width;

			float factor = tree.IsViewStyleStandard ? .9f : 1;

			this.HorizontalScroll.LargeChange = Math.Max (Convert.ToInt32 (largeChange * factor), 0);

			// Unlike the vertical scrollbar, the small change is not clamped to 1 here.
			this.HorizontalScroll.SmallChange = control.MinSize (ScrollBarType.horizontal);
		} // RecalcHScroll
		#endregion
	
		//*******************************************
		//			SetVScrollbarDirty
		//*******************************************
	
		internal void SetVScrollbarDirty (bool dirty)
		{
			this.dirtyVScrollBar = dirty;
		} // SetVScrollbarDirty

		//*******************************************
		//			SetHScrollbarDirty
		//*******************************************
	
		internal void SetHScrollbarDirty (bool dirty)
		{
			this.dirtyHScrollBar = dirty;
		} // SetHScrollbarDirty
	
		//=============================================
		//
		// Properties to access scroll bar properties.
		//
		//=============================================
		
		/// <summary>
		/// Given the size of the borders, the visibility of the vertical scroll is determined.
		/// </summary>
		internal bool VScrollVisible
		{
			get
			{
				// A scrollbar that was never created counts as hidden regardless of the flag.
				return (this.vscrollBar != null && this.isVScrollBarVisible);
			} // get

			set 
			{
				// Nothing to be done if scroll bar not created, scroll bar not enabled or was not wanted to be visible
				if (this.vscrollBar == null || value == this.isVScrollBarVisible)
					return;

				// Save the visibility
				this.isVScrollBarVisible = value;
				
				// Have to recalculate the hscrollbar since width of the scrollable area will change
				if (this.isHScrollBarVisible)
					RecalcHScroll();
                				
				UltraTree tree = this.control as UltraTree;

                // Auto-fit columns depend on the available width, so the metrics version is bumped
                // to force relayout.
                if ( tree.ColumnSettings.SettingsResolved.AutoFitColumns )
                {
                    tree.BumpMetricsVersion();
                }
			} // set
		} // VScrollVisible

		internal bool HScrollVisible
		{
			get	
			{
				return (this.hscrollBar != null && this.isHScrollBarVisible);
			} // get

			set 
			{
				// If we don't have a scrollbar or the value hasn't changed, 
				// we don't have to do anything.
				if (this.hscrollBar == null || value == this.isHScrollBarVisible)
					return;

				// Save the visibility
				this.isHScrollBarVisible = value;

				UltraTree tree = this.control as UltraTree;

				// Horizontal scrollbar height changes how many nodes fit, so the cached maximum
				// top node index is invalidated.
				tree.VisibleNodesManager.DirtyMaxTopNodeVisibleIndex( );


				// Have to recalculate the vscrollbar since height of the scrollable area will change
				if (this.isVScrollBarVisible)
					RecalcVScroll();
			} // set
		} // HScrollVisible

		/// <summary>
		/// Horizontal Scroll Position.
		/// </summary>
		internal int HScrollPosition
		{
			get 
			{ 
				// Return the position only if the scrollbar exists, else return 0
				if (this.hscrollBar != null) 
					return this.hscrollBar.Value; 

				return 0;
			} // get
			// Positions are clamped to Minimum..MaximumDragValue; example: min 0, max 200, value
			// 250 gives 200.
			set
			{ 
				// Set the scrollbar only if it is visible
				if (this.hscrollBar != null) 
				{

					// If we need a horizontal scroll bar (there are dirty columns to the right)
					// or the horzantial scroll bar is visible but not needed (it may have been
					// displayed because the control was auto sized) then allow it to be set.
					//
					if ( this.isHScrollBarVisible || ((UltraTree)control).AutoScrollHorizontalResolved )
					{
						// If ever a control needs to be scrolled a negative amount, this routine will have to be modified
						// I am using this because the HScroll property takes negative values
						int min = this.hscrollBar.Minimum;
						int max = this.hscrollBar.MaximumDragValue;
						int newPos = value < min? min: value > max? max: value;
						this.hscrollPos = newPos;
						this.hscrollBar.Value = newPos;

						// Tell the source grid control to redraw itself
						control.DirtyControl();
					} // if
				} // if
			} // set
		} // HScrollPosition

		
		internal int VScrollPosition
		{
			// Reading also resynchronizes the scrollbar with the cached position.
			get 
			{ 
				// The scrollbar internally maintains the scroll position. Return that value
				if (this.vscrollBar != null) 
				{
					// This will ensure that scrollbar appears in the correct place
					if (this.vscrollPos != this.vscrollBar.Value)
						this.vscrollBar.Value = this.vscrollPos;

					return this.vscrollBar.Value; 
				} // if
				else
					return 0;
			} // get
			set
			{ 
				// Set the scrollbar only if it exists, the value is not beyond
				// the max drag value and the value has changed.
                                 
				if (this.vscrollBar != null && value <= this.vscrollBar.MaximumDragValue && this.vscrollPos != value)
				{
					// Sanity check
					if (value < 0) value = 0;

					this.vscrollPos = value;

					// Set the value in the scrollbar, we need this in case the
					// VScrollPosition is queried before the OnPaint call is made to this control.
					this.vscrollBar.Value = value;

					// Tell the control to redraw itself
					this.control.DirtyControl();
				} // if
			} // set
		} // VScrollPosition

		/// <summary>
		/// Returns the rectangle where the vertical scroll bar needs to be.
		/// </summary>
		internal Rectangle VScrollRect
		{
			get
			{
				// If the vertical scroll bar is not visible, then return rectangle with all zeroes
				// as the rectangle
				if (this.isVScrollBarVisible == false)
					return new Rectangle( 0, 0, 0, 0 );

				// Recalculate the measurements of the scrollbar properties if they need 
				// to be recalculated
				if (this.dirtyVScrollBar)
				{
					// Remove dirty flag
					SetVScrollbarDirty (false);
					RecalcVScroll();
				}

				// Get visible area in the control
				Rectangle borders = control.RectInsideBorders;
				// Example: borders right 400, scrollbar width 17 gives a strip starting at x 383;
				// height shrinks by the horizontal scrollbar height when that bar is visible.
				Rectangle rect = new Rectangle (borders.Right - SystemInformation.VerticalScrollBarWidth,
					borders.Top, SystemInformation.VerticalScrollBarWidth,
					this.isHScrollBarVisible? borders.Height - SystemInformation.HorizontalScrollBarHeight
					: borders.Height);

				return rect;
			} // get
		} // VScrollRect

		/// <summary>
		/// Returns rectangle where the horizontal scroll bar needs to be.
		/// </summary>
		internal Rectangle HScrollRect
		{
			get
			{
				// If the horizontal scroll bar is not visible, then return rectangle with all zeroes
				// as the rectangle
				if (this.isHScrollBarVisible == false)
					return new Rectangle (0, 0, 0, 0);

				//Specify that we don't need to recalculate the scrollbars.
				if (this.dirtyHScrollBar)
				{
					// Here the recalculation runs before the flag is cleared, the reverse of
					// VScrollRect; either way the metrics are fresh before use.
					RecalcHScroll();
					SetHScrollbarDirty (false);
				}

				// Get visible area in the control
				Rectangle borders = control.RectInsideBorders;

				// Width excludes the vertical scrollbar so the two bars do not overlap at the
				// corner.
				Rectangle rect = new Rectangle (borders.Left, borders.Bottom - SystemInformation.HorizontalScrollBarHeight,
					this.isVScrollBarVisible? borders.Width - SystemInformation.VerticalScrollBarWidth 
					: borders.Width, SystemInformation.HorizontalScrollBarHeight);
				return rect;
			} // get
		} // HScrollRect
		
		/// <summary>
		/// Scoll a logical ScrollUnit vertically
		/// </summary>
		/// <param name="type">type of scroll operation</param>
		internal void ScrollVertical (ScrollEventType type) 
		{
			// Assumes the vertical scrollbar has been created; a null scrollbar throws here.
			int newVal = this.CalculateNewScrollBarValue (this.vscrollBar, type);

			if (newVal != this.vscrollBar.Value) 
			{
				ScrollEventArgs scrollEvent = new ScrollEventArgs (type, newVal);
				// Routed through OnVerticalScroll so edit mode checks and the control's scroll
				// handling apply.
				this.OnVerticalScroll (null, scrollEvent);
			}
		} // ScrollVertical

		/// <summary>
		/// Computes the new value of the scroll when the specified scroll type occurs.
		/// </summary>
		/// <param name="scrollbar">ScrollBar for which the new value of the scroll has to be calculated.</param>
		/// <param name="type">Scroll event type</param>
		/// <returns>Calculated value of the scroll bar.</returns>
		private int CalculateNewScrollBarValue (Infragistics.Win.UltraWinScrollBar.ScrollBarInfo scrollbar, ScrollEventType type) 
		{
			// Results are clamped to Minimum..MaximumDragValue; example: value 5, small change 10
			// decrements to Minimum.
			switch (type) 
			{
				case ScrollEventType.SmallDecrement :
					return Math.Max (scrollbar.Minimum, scrollbar.Value - scrollbar.SmallChange);
				case ScrollEventType.SmallIncrement :
					return Math.Min (scrollbar.MaximumDragValue, scrollbar.Value + scrollbar.SmallChange);
				case ScrollEventType.LargeDecrement :
					return Math.Max (scrollbar.Minimum, scrollbar.Value - scrollbar.LargeChange);
				case ScrollEventType.LargeIncrement :
					return Math.Min (scrollbar.MaximumDragValue, scrollbar.Value + scrollbar.LargeChange);
			} // switch

			// Other event types such as ThumbTrack leave the value unchanged, so callers treat
			// them as no scroll.
			return scrollbar.Value;
		} // CalculateNewScrollBarValue


	
		// Scoll a logical ScrollUnit horizontally
		/// <summary>
		/// Scrolls horizontally a specified amount.
		/// </summary>
		/// <param name="type">event arg</param>
		internal void ScrollHorizontal (ScrollEventType type) 
		{
			// Calculate the new hscroll value.
			int newVal = this.CalculateNewScrollBarValue (this.hscrollBar, type);

			if (newVal != this.hscrollBar.Value) 
			{
				// calculate the pixel offset of the scroll value.
				this.HScrollPosition = newVal;

				ScrollEventArgs scrollEvent = new ScrollEventArgs (type, newVal);
				this.OnHorizontalScroll (null, scrollEvent);
			}
		} // ScrollHorizontal

		#region LargeVerticalChange

		internal int LargeVerticalChange
		{
			get
			{
				// Assumes the vertical scrollbar exists.
				return this.vscrollBar.LargeChange;
			}
		}
		#endregion LargeVerticalChange

		#region ShowIntersectionElement

		/// <summary>
		/// Determines whether the intersection element of the scrollbar shoud be visible.
		/// </summary>
		internal bool ShowIntersectionElement
		{
			get
			{
				// if the horizontal or vertical is missing return false
				if (null == this.hscrollBar || null == this.vscrollBar)
					return false;

				// return true if both scrollbars are visible
				return this.isHScrollBarVisible && this.isVScrollBarVisible;
			}
		}
		#endregion ShowIntersectionElement

		#region IntersectionElementRect

		/// <summary>
		/// The bounding rectangle for the intersecitn element of the scrollbar.
		/// </summary>
		internal Rectangle IntersectionElementRect
		{
			get
			{
				// if the intersection element isn't visible return an empty rectangle
				if (false == this.ShowIntersectionElement)
					return new Rectangle(0,0,0,0);

				// get the visible area of the control
				Rectangle borders = this.control.RectInsideBorders;

				// create the rectangle based on the scrollbar sizes
				Rectangle rect = new Rectangle (borders.Right - SystemInformation.VerticalScrollBarWidth,
					borders.Bottom - SystemInformation.HorizontalScrollBarHeight, 
					SystemInformation.VerticalScrollBarWidth, SystemInformation.HorizontalScrollBarHeight);

				return rect;
			}
		}
		#endregion IntersectionElementRect

		#region Dispose

		/// <summary>
		/// Disposes of the resources used by this instance.
		/// </summary>
		public void Dispose( )
		{
			// References are dropped after disposing so later getters recreate fresh scrollbars.
			if ( null != this.hscrollBar )
			{
				this.hscrollBar.Dispose();

				// remove references
				this.hscrollBar = null;				
			}

			if ( null != this.vscrollBar )
			{
				this.vscrollBar.Dispose();

				this.vscrollBar = null;
				
			}
		}
		#endregion Dispose
	} // ScrollbarControl
}
