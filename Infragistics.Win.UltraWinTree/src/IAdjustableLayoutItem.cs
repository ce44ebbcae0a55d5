using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Interface implemented by layout items that can be adjusted, like the tree's node layout items.
	/// </summary>
	internal interface IAdjustableLayoutItem
	{
		/// <summary>
		/// Checks if adjusting in left right direction of a given point is supported.
		/// </summary>
		/// <param name="point">Point that's to be checked for whether adjustments are supported.</param>
		/// <param name="header">true if the point is over a node's header.</param>
		/// <returns>true if left/right adjustments are supported.</returns>
		bool SupportsLeftRightAdjustmentsFromPoint( System.Drawing.Point point, bool header );

		/// <summary>
		/// Checks if adjusting in up down direction of a given point is supported.
		/// </summary>
		/// <param name="point">Point that's to be checked for whether adjustments are supported.</param>
		/// <param name="header">true if the point is over a node's header.</param>
		/// <returns>true if up/down adjustments are supported.</returns>
		bool SupportsUpDownAdjustmentsFromPoint( System.Drawing.Point point, bool header );

		/// <summary>
		/// Applies adjustments to the node.
		/// </summary>
		/// <param name="delta">Adjustment amount to be applied to the cell.</param>
		/// <param name="dragElement">The element over which mouse is currently hovering (only the elements under the mouse are allow to be adjusted).</param>
		void ApplyAdjustment( System.Drawing.Point delta, UIElement dragElement );
		
		/// <summary>
		/// Gets the range within which it is valid to adjust the element.
		/// </summary>
		/// <param name="point">The point at which mouse down occured.</param>
		/// <param name="range">Used for getting back a range into which we can resize the columns.</param>
		/// <param name="element">The element for which the adjustment range is requested. Only the elements under the mouse are allow to be adjusted.</param>
		/// <param name="resizeDirection">What direction to resize in.</param>
		void GetAdjustmentRange( System.Drawing.Point point, out UIElementAdjustmentRangeParams range, UIElement element, LayoutItemResizeDirection resizeDirection );

		/// <summary>
		/// Checks whether an adjustment can be started based on the mouse event and the mode.
		/// </summary>
		/// <param name="e">Mouse event that we check to see if adjustment needs to be started.</param>
		/// <param name="allowSpanResizing">Flag that specifies whether span resizing is allowed.</param>
		/// <param name="resizeDirection">Direction in which adjustments are allowed.</param>
		/// <param name="element">The UIElement that we are checking to see if adjustment can be started.</param>
		/// <returns>true if adjustments can be started.</returns>
		bool CanStartAdjustment( MouseEventArgs e, bool allowSpanResizing, System.Windows.Forms.Orientation resizeDirection, UIElement element );

		/// <summary>
		/// Invoked when the delta is calculated.
		/// </summary>
		void OnNewDeltaX( int newDeltaX, UIElement element );

		/// <summary>
		/// Invoked when the delta is calculated.
		/// </summary>
		void OnNewDeltaY( int newDeltaX, UIElement element );

		/// <summary>
		/// Returns the adjustment cursor.
		/// </summary>
		/// <param name="point">Point over which the mouse is.</param>
		/// <param name="resizeDirection">Direction in which adjustments is occurring.</param>
		/// <param name="allowSpanResizing">Flag that specifies whether span resizing is allowed.</param>
		System.Windows.Forms.Cursor GetAdjustableCursor( System.Drawing.Point point, bool allowSpanResizing, LayoutItemResizeDirection resizeDirection );

		/// <summary>
		/// Called to indicate to adjustable elements that a mouse element adjustment was aborted.
		/// </summary>
		void OnElementAdjustmentAborted( );
	}
}
