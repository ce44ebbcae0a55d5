namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Used to determine which nodes will be expanded when all nodes are expanded
	/// </summary>
	public enum ExpandAllType
	{
		/// <summary>
		/// A node is simply expanded
		/// </summary>
		Always = 0,

		/// <summary>
		/// A node is only expanded if it has child nodes
		/// </summary>
		OnlyNodesWithChildren = 1
	}
}
