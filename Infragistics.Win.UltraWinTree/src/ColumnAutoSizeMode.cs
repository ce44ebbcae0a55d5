namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Specifies an automatic resizing mode for the TreeNode elemetns
	/// </summary>
	public enum ColumnAutoSizeMode	
	{		
		/// <summary>
		/// Default autosizing mode
		/// </summary>
		Default		= 0,

		/// <summary>
		/// No autosizing is performed
		/// </summary>
		None		= 1,

		/// <summary>
		/// Column resize occurs based on visible TreeNodes
		/// </summary>
		VisibleNodes = 2,

		/// <summary>
		/// Column resize should be considered for all tree nodes
		/// </summary>
		AllNodes		= 3,

		/// <summary>
		/// Column resize should be considered for all tree nodes including their descendants
		/// </summary>
		AllNodesWithDescendants		= 4
	}
}
