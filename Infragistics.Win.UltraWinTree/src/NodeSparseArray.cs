namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Sparse array implementation that will be used to resolve tree nodes wrt
	/// ListIndex properties.
	/// </summary>
	internal class NodeSparseArray : Infragistics.Shared.SparseArray
	{
		#region SetOwnerData

		/// <summary>
		/// Stores the sparse array's bookkeeping on the node itself, so each node can belong to
		/// only one NodeSparseArray at a time.
		/// </summary>
		protected override void SetOwnerData( object item, object ownerData )
		{
			((UltraTreeNode)item).SparseArrayOwnerData = ownerData;
		}

		#endregion // SetOwnerData

		#region GetOwnerData

		protected override object GetOwnerData( object item )
		{
			return ((UltraTreeNode)item).SparseArrayOwnerData;
		}

		#endregion // GetOwnerData
	}
}
