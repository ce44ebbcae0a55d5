namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Interface implemented by controls whose scrollbars are managed for them.
	/// </summary>
	internal interface IScrollableControl
	{
		/// <summary>
		/// Marks the control as needing to be redrawn.
		/// </summary>
		void DirtyControl( );

		/// <summary>
		/// Returns whether the specified scrollbar is shown.
		/// </summary>
		bool IsScrollShown( ScrollBarType scrollBarType );

		/// <summary>
		/// Returns the rectangle inside the borders of the control.
		/// </summary>
		System.Drawing.Rectangle RectInsideBorders { get; }

		/// <summary>
		/// Returns the control.
		/// </summary>
		System.Windows.Forms.Control Control { get; }

		/// <summary>
		/// Returns the maximum value of the specified scrollbar.
		/// </summary>
		int MaxSize( ScrollBarType scrollBarType );

		/// <summary>
		/// Returns the minimum value of the specified scrollbar.
		/// </summary>
		int MinSize( ScrollBarType scrollBarType );

		/// <summary>
		/// Invoked when the specified scrollbar is scrolled.
		/// </summary>
		void OnScroll( ScrollBarType scrollBarType, System.Windows.Forms.ScrollEventArgs arg, ref int newPostion );

		/// <summary>
		/// Returns the large change of the specified scrollbar.
		/// </summary>
		int LargeChange( ScrollBarType scrollBarType );
	}
}
