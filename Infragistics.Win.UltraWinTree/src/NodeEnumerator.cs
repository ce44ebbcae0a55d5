namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Enumerator style class used when enumerating over the members of a bound tree nodes collection.
	/// </summary>
	public class NodeEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
	{
		/// <summary>
		/// Initializes a new instance of the NodeEnumerator class
		/// </summary>
		/// <param name="nodes">The nodes whose enumerator is being constructed.</param>
		internal NodeEnumerator(TreeNodesCollection nodes) : base( nodes ) 
		{ 
			// Bound nodes are verified before enumeration starts, so the enumerator walks the
			// current bound contents rather than a stale set. A null collection skips the check.
			if ( nodes != null )
				nodes.VerifyBoundNodes();
		}

        /// <summary>
        /// Selected nodes need no bound-node verification, so this overload only passes the
        /// collection to the base.
        /// </summary>
        internal NodeEnumerator(SelectedNodesCollection nodes)
            : base(nodes)
        {
        }



		/// <summary>
		/// Gets the current element in the collection. (Getting this property does not advance the index).
		/// </summary>
		// Return the explicitly typed 'Current'
		public new UltraTreeNode Current { get { return (UltraTreeNode) ((System.Collections.IEnumerator)this).Current; } }

	}
}
