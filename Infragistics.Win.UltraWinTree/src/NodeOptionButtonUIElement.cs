using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.Layout;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// UltraTreeNode option button UIElement class. This class represent the UI element for the option button in a UltraTreeNode.
	/// </summary>
	public class NodeOptionButtonUIElement : OptionButtonUIElement
	{
		#region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent UIElement</param>
		public NodeOptionButtonUIElement( UIElement parent ) : base(parent)
		{
			// The glyph is centered in whatever rect the parent gives it.
			this.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
		}
		#endregion Constructor

		#region OnClick
		/// <summary>
		/// Empty override of the protected OnClick method. Called when a UIElement is clicked.
		/// </summary>
		protected override void OnClick()
		{
			// If the option button isn't checked yet, fire the BeforeCheck event, check the
			// option button unless the event was canceled, and fire the AfterCheck event.
			// 
			if ( System.Windows.Forms.CheckState.Checked != this.Node.CheckedState )
			{
				// Clicking an already checked option button does nothing, so it can only be
				// checked, never unchecked, by a click.
				BeforeCheckEventArgs e = new BeforeCheckEventArgs( this.Node );
				e.NewValue = System.Windows.Forms.CheckState.Checked;
			
				if( null != this.Control )
					((UltraTree)this.Control).FireEvent( TreeEventIds.BeforeCheck, e );

				// A cancelled BeforeCheck skips both the state change and AfterCheck.
				if ( e.Cancel )
					return;

                // Send the OnClick notification before we fire the AfterCheck event so
                // that the checked state is updated before the AfterCheck notification.
                if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                {
                    // The check is only applied if handlers left NewValue at Checked; AfterCheck
                    // still fires either way.
                    base.OnClick();

                    OnCheckStateChanged();
                }

				if( null != this.Control )
				{
					NodeEventArgs e2 = new NodeEventArgs( this.Node );
					((UltraTree)this.Control).FireEvent( TreeEventIds.AfterCheck, e2 );
				}
			}
		}
		#endregion OnClick

		/// <summary>
		/// Draws the focus for the UIElement. Empty override.
		/// </summary>
		/// <param name="drawParames">UIElementDrawParams structure that contains drawing information</param>
		/// <remarks>
		/// <seealso cref="Infragistics.Win.UIElementDrawParams"/>
		/// </remarks>
		protected override void DrawFocus(ref UIElementDrawParams drawParames)
		{
			// Don't draw focus since check boxes and option buttons contain only one
			// way of indicating whether option button( or checkbox ) is checked: check.
			//
		}

		#region OnCheckStateChanged

		/// <summary>
		/// The collection records this node's index as the checked one, which lets it track one
		/// checked option button per sibling collection.
		/// </summary>
		private void OnCheckStateChanged( )
		{
			// Keep track of the current check index for the option buttons.
			Node.ParentNodesCollection.CheckedOptionButtonIndex = this.Node.Index;
			
			// Notify prop change so that the colleciton can be updated.
			this.Node.NotifyPropChange( PropertyIds.CheckedState, null );
		}
		#endregion // OnCheckStateChanged


        ///<summary>
        /// Returns the Node with which this UI element is associated
        ///</summary>
        ///<value>The UltraTreeNode object associated with this element</value>
        [Browsable(false), 
        EditorBrowsable(EditorBrowsableState.Never)]
        public UltraTreeNode Node
        {
            get
            {
                return (UltraTreeNode)this.GetContext(typeof(UltraTreeNode));
            }
        }

        #region DrawBackColor
        /// <summary>
        /// Draws the back color of the element. Empty override.
        /// </summary>
        /// <param name="drawParams">UIElementDrawParams structure that contains drawing information</param>
        /// <remarks>
        /// <seealso cref="Infragistics.Win.UIElementDrawParams"/>
        /// </remarks>
        protected override void DrawBackColor ( ref UIElementDrawParams drawParams )
        {
        }
        #endregion DrawBackColor

        #region DrawImageBackground
        /// <summary>
        /// Draws the image background of the element. Empty override.
        /// </summary>
        /// <param name="drawParams">UIElementDrawParams structure that contains drawing information</param>
        /// <remarks>
        /// <seealso cref="Infragistics.Win.UIElementDrawParams"/>
        /// </remarks>
        protected override void DrawImageBackground ( ref UIElementDrawParams drawParams )
        {
        }
        #endregion DrawImageBackground
    }
}
