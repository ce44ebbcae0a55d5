using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// UIElement for a node's checkbox
    /// </summary>
    public class NodeCheckBoxUIElement : CheckBoxUIElement
    {
        /// <summary>
        /// NodeCheckBoxUIElement constructor
        /// </summary>
        /// <param name="parent"></param>
        public NodeCheckBoxUIElement(UIElement parent)
            : base(parent)
        {
            // CheckAlign is used to align the check box. Set it to MiddleCenter so that the check box
            // is in the middle of width and height of the cell element.
            // 
            this.CheckAlign = ContentAlignment.MiddleCenter;
        }

        #region OnClick
        /// <summary>
        /// Toggles the node's check state when the left mouse button was pressed on the element.
        /// </summary>
        protected override void OnClick()
        {
            // A click only toggles when the press began on this element; the flag is cleared
            // afterwards so a later release without a matching press does nothing.
            if (this.leftButtonDown)
            {
                this.DoClick();
            }

            this.leftButtonDown = false;
        }

        /// <summary>
        /// Raises BeforeCheck, applies the value unless cancelled, then raises AfterCheck. A
        /// cancelled BeforeCheck returns early, so AfterCheck is raised only when the check was not
        /// cancelled.
        /// </summary>
        private void DoClick()
        {
            if (null != this.Control && this.Node.EnabledResolved)
            {
                BeforeCheckEventArgs e = new BeforeCheckEventArgs(this.Node);
                // Handlers may replace NewValue; the value stored on the node is whatever the
                // event args hold after BeforeCheck returns.
                e.NewValue = this.Node.NewCheckValue;

                ((UltraTree)this.Control).FireEvent(TreeEventIds.BeforeCheck, e);

                if (e.Cancel)
                {
                    return;
                }
                // The element's own state is set before the node's so both show the same value
                // when the node reacts to the change.
                this.CheckState = e.NewValue;
                this.Node.InternalSetCheckedState(e.NewValue);

                // Only fire Click events if the check state reflects the desired value.
                // 
                if (e.NewValue == this.Node.NewCheckValue)
                {
                    base.OnClick();
                }
            }

            // AfterCheck is raised only for an enabled node, as long as the element belongs to a
            // control.
            if (null != this.Control && this.Node.EnabledResolved)
            {
                NodeEventArgs e = new NodeEventArgs(this.Node);
                ((UltraTree)this.Control).FireEvent(TreeEventIds.AfterCheck, e);
            }
        }
        #endregion OnClick

        #region DrawItem
        /// <summary>
        /// Draws the item border, if needed.
        /// </summary>
        /// <param name="drawParames">Valid UIElementDrawParams instance with all the needed information for drawing the item </param>
        protected override void DrawFocus(ref UIElementDrawParams drawParames)
        {
            // Nothing is drawn here since the check box is painted
            // along side with the node's label and we don't want
            // to paint focus around that element here.
        }
        #endregion DrawItem

        #region Node

        /// <summary>
        /// Returns the Node this UI element is associated with, if any.
        /// </summary>
        public UltraTreeNode Node
        {
            // Null when the element has no node in its context; DoClick dereferences it, so it
            // must only run on an element attached to a node.
            get { return (UltraTreeNode)this.GetContext(typeof(UltraTreeNode)); }
        }
        #endregion Node

        #region Not Used

        /// <summary>
        /// Not draws any background since the background is painted by the text element.
        /// </summary>
        /// <param name="drawParams">Draw params.</param>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            // Do not do anything.
            // The background is actually painted by the text element. Since text element is
            // drawn under the check box element, the text bg will show through.
        }

        /// <summary>
        /// Not used. Just don't paint anything.
        /// </summary>
        /// <param name="drawParams">Draw params.</param>
        protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
        {
        }
        #endregion Not Used

        /// <summary>
        /// Runs the same check toggle as a mouse click, without needing the left button flag.
        /// </summary>
        internal void InternalOnClick()
        {
            this.DoClick();
        }

        internal void ResetLeftButtonDown()
        {
            this.leftButtonDown = false;
        }
    }
}
