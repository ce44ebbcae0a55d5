using Infragistics.Win;
using Infragistics.Shared;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// This class represents the text area of a UltraTreeNode.  
	/// </summary>
	public class NodeTextUIElement : TextUIElement
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public NodeTextUIElement( UIElement parent, string text ) : base( parent, text )
		{
		}

		/// <summary>
		/// Positions the UIElements contained by this UIElement. For performance, re-positions the UIElements owned by this 
		/// UIElement only if the needReposition flag is set to true. This function is called from within PositionChildElements.
		/// </summary>
		protected override void PositionChildElements()
		{
			// The text element has no child elements to position.
		}

		/// <summary>
		/// Initializes appearance information for the element.
		/// </summary>
		/// <param name="appearance">AppearanceData structure to initialize properties on.</param>
		/// <param name="requestedProps"> Indicates which properties are required.</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// Get the Node pointed at by the UIElement. This is a pointer to the context object for this element.
			this.Node.ResolveAppearance( ref appearance, ref requestedProps );

			// Call the base implementation
			base.InitAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>
		/// Indicates whether the UI element draws its background
		/// </summary>
		protected override bool DrawsBackColor
		{
			get 
			{
				// We only want to draw the back color on the entire element in standard style
				// In the Vista style, the selectable area of the node frequently does not 
				// represent the full range of the node's actual area since it is the width of the 
				// longest node in the row
				UltraTree tree = this.Control as UltraTree;

				// Only the standard display style draws the text element's back color; Vista style
				// draws it on the selectable area instead.
				return null != tree && tree.DisplayStyleResolved == UltraTreeDisplayStyle.Standard;
			}
		}

        /// <summary>
        /// The node under the mouse. Null if no node is under the mouse.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public UltraTreeNode Node
        {
            // The node context is found through an ancestor element.
            get { return (UltraTreeNode)this.GetContext(typeof(UltraTreeNode)); }
        }
 
		/// <summary>
		/// Indicates whether the UI element should draw its focus rectangle
		/// </summary>
		protected override bool DrawsFocusRect
		{
			get 
			{
				// Only draw the focus rect if the appropriate resolved flag is true.
				// 
                UltraTree tree = this.Control as UltraTree; 

				// The tree is dereferenced without a null check, so this element must belong to an
				// UltraTree.
				if ( !tree.DrawsFocusRectResolved )
					return false;

				// If the node is active but not in full row select mode then we have to
				// draw the focus rect around the node text ui element.
				//
				return this.Node.IsActive && ! tree.IsInFullRowSelectMode;
			}
		}

		#region DrawBackColor

		/// <summary>
		/// Draws the background color of the element
		/// </summary>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			// If the node is in edit mode, then the editing elements will
			// be used to draw the background
			//
			if ( this.Node.IsEditing )
				return;

            // A null tree falls back to base drawing.
            UltraTree tree = this.Control as UltraTree;

			// When full row select is on in OE/Grid modes, we want to show the back color
			// over the entire node rather than just the text UI element alone since the 
			// text UI element doesn't cover the entire width of nodes being full row alignged.
			//
			if ( null == tree || ! tree.IsInFullRowSelectMode )
				base.DrawBackColor (ref drawParams);
		}

		#endregion // DrawBackColor

		#region DrawImageBackground

		/// <summary>
		/// Draws the image behind the element
		/// </summary>
		protected override void DrawImageBackground( ref UIElementDrawParams drawParams )
		{
            // Follows the same full-row-select rule as DrawBackColor, so the image background and
            // back color always cover the same area.
            UltraTree tree = this.Control as UltraTree;

			// When full row select is on in OE/Grid modes, we want to show the back color
			// over the entire node rather than just the text UI element alone since the 
			// text UI element doesn't cover the entire width of nodes being full row alignged.
			//
			if  ( null == tree || ! tree.IsInFullRowSelectMode )
				base.DrawImageBackground( ref drawParams );
		}

		#endregion // DrawImageBackground
	}
}
