using System;


namespace Infragistics.Win.UltraWinTree
{
    internal class ValuePropertyDescriptor : ValuePropertyDescriptorBase
    {
        private TreeNodesCollection nodes = null;

        // Added a constructor that takes in the propertyType parameter because
        // we will not have the property descriptor when dynamically generating
        // cells in auto generated columns.
        //
        internal ValuePropertyDescriptor(Type type, TreeNodesCollection nodes, string name) 
            : base ( type, name )
        {
            this.nodes = nodes;
        }

        // Added IsReadOnly property that overrides the base implemenation and returns whether
        // this instance is read only or not. Made the IsReadOnly property virtual in the
        // base implementation (ValuePropertyDescriptorBase).
        //
        // ------------------------------------------------------------------------------
        public override bool IsReadOnly
        {
            // Reports writable, since SetValue below can write.
            get { return false; }
        }
        // ------------------------------------------------------------------------------

        #region SetValue

        public override void SetValue(object nodeObject, object value)
        {
            UltraTreeNode node = (UltraTreeNode)nodeObject;

            // Writes straight into the parent collection's data list at the node's list index.
            node.ParentNodesCollection.DataList[node.ListIndex] = value;
        }
        #endregion
    }
}
