namespace Infragistics.Win.UltraWinTree
{
	///<summary>
	/// Determines how a cell responds to a mouse click
	///</summary>
	public enum CellClickAction
	{
		///<summary>
		///Default mouse click action
		///</summary>
		Default					= 0,

		///<summary>
		/// When clicked, cell becomes active and immediately enters edit mode
		///</summary>
		EditCell				= 1,

		///<summary>
		/// When clicked, cell becomes active, enters edit mode and its
		/// text is selected
		///</summary>
		EditCellSelectText		= 2,

		///<summary>
		/// When clicked, cell becomes active but is not put into edit mode
		///</summary>
		ActivateCell			= 3,

		///<summary>
		/// When clicked, neither cell or node become active, only node
		/// becomes selected
		///</summary>
		SelectNodeOnly			= 4
	}
}
