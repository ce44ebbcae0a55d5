using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Enum used to determine when ellipsis or drop down buttons on tree nodes
	/// or check boxes on tree nodes are should be visible.
	/// </summary>
	public enum ButtonDisplayStyle
	{	
		/// <summary>
		/// The buttons are always visible
		/// </summary>
		Always			= 0,

		/// <summary>
		/// The buttons are visible only while the mouse is hovering over the node
		/// </summary>
		OnMouseEnter	= 1,

		/// <summary>
		/// The buttons are visible only for nodes that have active cell owned by them
		/// </summary>
        OnCellActivate  = 2,

        /// <summary>
        /// The buttons are visible only for nodes that are active
        /// </summary>
        OnNodeActivate  = 3


	}

}
