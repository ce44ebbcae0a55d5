using System;

namespace Infragistics.Win.UltraWinTree
{

	/// <summary>
    /// Enum used to determine if a node should auto expand when hovered over during a drag operation
	/// </summary>
	public enum AllowAutoDragExpand
	{
		/// <summary>
        /// Uses the default setting
		/// </summary>
		Default						= 0,

        /// <summary>
        /// Forces expansion of the node always
        /// </summary>
        ExpandOnDragHover           = 1,

        /// <summary>
        /// Never expands the node
        /// </summary>
        Never                       = 2,

		/// <summary>
		/// Causes the node to expand when it is droppable and has its expansion indicator visible
		/// </summary>
		ExpandOnDragHoverWhenExpansionIndicatorVisible				= 3
    }
}
