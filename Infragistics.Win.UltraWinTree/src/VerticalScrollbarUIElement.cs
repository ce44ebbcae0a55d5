/*
 * Provides a vertical scrollbar element for a tree, adding only a tree link to the base scrollbar
 * element. The constructor passes the parent and scroll info to the base. initialize must then be
 * called to record the tree and make it the PrimaryContext.
 */
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Class for vertical scrollbars.
	/// </summary>
	public class VerticalScrollbarUIElement : ScrollBarUIElement
	{
		#region Private Vars

		private UltraTree	ultraTree;

		#endregion

		#region Constructor

		internal VerticalScrollbarUIElement(UIElement parent, ScrollBarInfo scrollInfo) : base(parent, scrollInfo)
		{
		}
		#endregion // Constructor
		#region initialize
		internal void initialize(UltraTree ultraTree)
		{
			this.ultraTree		= ultraTree;
			this.PrimaryContext	= ultraTree;
		}
		#endregion //initialize
		#region UltraTree
		/// <summary>
		///The UltraTree associated with this VerticalScrollbarUIElement.
		/// </summary>
		public UltraTree UltraTree { get { return ultraTree; } } 
		#endregion // UltraTree

		#region ResetScrollInfo

		internal void ResetScrollInfo()
		{
			// Passes null to the base Reset.
			this.Reset( null );
		}

		#endregion 
	}
}
