namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Used to determine when expansion indicators will be hidden.
	/// </summary>
	public enum HideExpansionIndicators
	{
		/// <summary>
		/// Default setting
		/// </summary>
		Default					= 0,
		
		/// <summary>
		/// Never hides expansion indicators
		/// </summary>
		Never					= 1,
				
		/// <summary>
		/// Hideds expansion indicators when the control does
		/// not have focus
		/// </summary>
		OnLostFocus				= 2,

		/// <summary>
		/// Hides expansion indicators when the mouse is not over
		/// any of the nodes
		/// </summary>
		OnMouseLeave			= 3,

		/// <summary>
		/// Hides expansion indicators when the control does not have
		/// focus AND the mouse is not over any node
		/// </summary>
		OnLostFocusAndNotMouseOver			= 4
	}
}
