using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// <para>A <b>UIElement</b> object that displays either the buttons for those nodes that have it
	/// or the lines connecting all of the nodes.</para>
	/// </summary>
	/// <remarks>
	/// <p class="body">This element is either a child of the <see cref="NodeUIElement"/> or the <see cref="Infragistics.Win.UltraWinTree.MultiNodeAreaUIElement.MultiNodeTreesContainerUIElement"/> element. All three can be accessed from the attached <see cref="Infragistics.Win.UltraWinTree.UltraTree.UIElement"/> 
	/// object each <see cref="Infragistics.Win.UltraWinTree.UltraTree"/> object maintains. The following illustration shows its position in the UIElement hierarchy.<br /><br /></p>
	/// <img src="images/UTV_UIElements_MultiVisio.gif" width="348" height="265" style="margin: 6px 0 6px 0;" />
	/// <p class="body">The <see cref="PreNodeAreaUIElement"/> is also the default child element of the <see cref="NodeUIElement"/> whenever the <see cref="Infragistics.Win.UltraWinTree.UltraTreeNode"/> isn't an indented node. In other words, if the <see cref="NodeUIElement"/>
	/// represents a <b>UltraTreeNode</b> that has an indent of 0, then the <b>PreNodeAreaUIElement</b> is the default child of the <b>NodeUIElement</b>.</p>
	/// <p class="body">This element won't be drawn outside of the parent <see cref="NodeUIElement"/> and is only drawn as wide as the indent. Since this object is the child of the <b>NodeUIElement</b> with a default indention of 
	/// <see cref="UltraTree.NodeIndent"/> pixels, this is the area the expansion indicators and the line connectors are drawn.</p>
	/// </remarks>
	public class PreNodeAreaUIElement : UIElement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PreNodeAreaUIElement"/> class.
		/// </summary>
		/// <param name="parent">The parent element for the object.</param>
		public PreNodeAreaUIElement( UIElement parent ) : base( parent )
		{
		}

		/// <summary>
		/// This routine is called before the ui element is drawn to allow the 
		/// UI element to initialize itself.
		/// </summary>
		/// <param name="appearance">The AppearanceData data structure to be initialized</param>
		/// <param name="requestedProps">Specifies the properties that will be resolved</param>
		protected override void InitAppearance(
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedProps )
		{
			// Control can be some other control or null while the element is detached; the
			// connector color is then left as resolved by the base appearance.
			UltraTree tree = this.Control as UltraTree;

			if ( tree == null )
				return;

			// default this to the actual value of the node connector color
			//
			appearance.BorderColor = tree.NodeConnectorColorResolved;
		}


		/// <summary>
		/// Returns the <see cref="UltraTreeNode"/> that this element represents.
		/// </summary>
		public UltraTreeNode Node
		{
			get
			{
				// The node comes from the element context, so this is null when no node is in the
				// context chain; callers below dereference it without a check.
				return ( UltraTreeNode )this.GetContext( typeof( UltraTreeNode ) );
			}
		}

		/// <summary>
		/// Returns the node this element represents when the tree is in full row select mode, otherwise null.
		/// </summary>
		public override ISelectableItem SelectableItem
		{
			get
			{
				UltraTree tree = this.Control as UltraTree;
				// Clicks in the indent area select the node only in full row select mode;
				// otherwise the area belongs to no selectable item.
				return tree.IsInFullRowSelectMode ? this.Node : null;
			}
		}
		
		/// <summary>
		/// This routine is called to position the element's child elements.
		/// The create the element' children and poition them on the screen
		/// this method is called as needed when child elements are invalidated.
		/// </summary>
		protected override void PositionChildElements()
		{
			// Nodes without an indicator keep no children, so a stale indicator from a reused
			// element is dropped.
			if ( !this.Node.HasExpansionIndicator )
			{
				if ( this.childElementsCollection != null &&
					this.childElementsCollection.Count > 0 )
					this.childElementsCollection.Clear( );

				return;
			}

			ExpansionIndicatorUIElement expansionIndicator = null;
			// Reuse the existing indicator element instead of creating one on every layout pass.
			if ( this.childElementsCollection != null && this.childElementsCollection.Count > 0 )
				expansionIndicator = 
					( ExpansionIndicatorUIElement )UIElement.ExtractExistingElement( this.childElementsCollection,
					typeof( ExpansionIndicatorUIElement ), false );

			if ( expansionIndicator == null )
			{
				expansionIndicator = new ExpansionIndicatorUIElement( this );
				this.ChildElements.Add( expansionIndicator );
			}

			Rectangle resolvedRect = this.rectValue;

			// Falls back to a 9 pixel indicator when the node is not attached to a tree.
			int indicatorHeight = Node.Control != null 
				? Node.Control.ExpansionIndicatorSizeResolved.Height 
				: 9;

			// Example: top 10, height 20, indicator 9 gives 10 + 1 + 5 = 16; an odd top moves it
			// up one pixel. This value is computed but the final rectangle comes from the
			// centering below.
			int top = resolvedRect.Top + 1 + (resolvedRect.Height - indicatorHeight) / 2;

			// Odd tops are shifted so the indicator lands on the same pixel parity as the dotted
			// connector lines.
			if ( resolvedRect.Top % 2 > 0 )
				top--;

			Rectangle childRect = new Rectangle( 0, 
				0,
				Node.Control != null ? Node.Control.ExpansionIndicatorSizeResolved.Width : 9,
				Node.Control != null ? Node.Control.ExpansionIndicatorSizeResolved.Height : 9 );
			// Centers the indicator in both directions inside this element's rectangle.
			DrawUtility.AdjustHAlign( HAlign.Center, ref childRect, resolvedRect );
			DrawUtility.AdjustVAlign( VAlign.Middle, ref childRect, resolvedRect );
			expansionIndicator.Rect = childRect;
		}
		
		/// <summary>
		/// Called to draw this element's background.
		/// </summary>
		/// <param name="drawParams">Current drawing parameters.</param>
		/// <remarks>
		/// <para class="body">When an element needs to draw its background, its DrawBackground method is called with a single parameter of type <b>Infragistics.Win.UIElementDrawParams</b>. The <see cref="Infragistics.Win.UIElementDrawParams"/> structure stores valid Graphics and Clipping rectangle references along with various routines for drawing the borders and backcolor of the element. It also contains the appearance data that should be used in its drawing. Once the DrawBackground method draws the backcolor and the borders, it then calls the DrawImageBackground method in the context of the same DrawParams object.</para>
		/// </remarks>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
		}

		/// <summary>
		/// Overridden so that no image background is drawn for this element.
		/// </summary>
		/// <param name="drawParams">Current drawing parameters.</param>
		protected override void DrawImageBackground( ref UIElementDrawParams drawParams )
		{
		}

		/// <summary>
		/// This routine is called to draw the foreground of the element.
		/// </summary>
		/// <param name="drawParams">Current drawing parameters.</param>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			
			UltraTree tree = this.Control as UltraTree;
			if ( tree == null )
				return;

			// IF we shouldn't show connector lines, bail.
			if (!tree.ShowLines)
				return;

			// Determine if the drawing is required, if not then
			// simply exit
			Rectangle clipRect = drawParams.InvalidRect;
			// Skip work when the invalidated region does not touch this element.
			if ( !clipRect.IntersectsWith( this.rectValue ) )
				return;

			Rectangle rect = this.rectValue;

			// Recalculate the vertical coordinate for each pixel to draw the
			// lines at the same relative coordinate for every node irrespective
			// of whether it's odd or even pixel location.
			//
			int y = ( rect.Top + rect.Bottom + 1 ) / 2;
			if ( rect.Top % 2 > 0 )
				y--;

			UltraTreeNode visibleNode = this.Node;
			// The horizontal line starts at the element center, or past the right half of the
			// indicator so it is not drawn over it.
			int x = rect.Left + rect.Width / 2;
			
			if (visibleNode.HasExpansionIndicator)
			{
				// Half of the 9 pixel fallback indicator width, rounded down.
				x += visibleNode.Control != null 
					? visibleNode.Control.ExpansionIndicatorSizeResolved.Width / 2
					: 4;
	
			}
			
			rect.X = x;
			// Line runs from x to the right edge of the element inclusive.
			rect.Width = 1 + this.Rect.Right - rect.Left;
			rect.Y = y;
			rect.Height = 1;

			// The connector is a one pixel tall strip drawn as the top border of that strip.
			Border3DSide sides = Border3DSide.Top;

			UIElementBorderStyle style = tree.NodeConnectorBorderStyle;

			switch( style )
			{
				case	UIElementBorderStyle.Dotted:
				case	UIElementBorderStyle.Dashed:
				case	UIElementBorderStyle.Solid:
				case	UIElementBorderStyle.Inset:
				case 	UIElementBorderStyle.Raised:
					break;

				// Soft 3D styles need a second pixel row drawn as the bottom side to show both
				// shades.
				case	UIElementBorderStyle.InsetSoft:
					rect.Height += 1;
					sides |= Border3DSide.Bottom;
					break;

				// RaisedSoft starts one row higher so its two rows straddle y the other way from
				// InsetSoft.
				case	UIElementBorderStyle.RaisedSoft:
					rect.Y -=1;
					rect.Height += 1;
					sides |= Border3DSide.Bottom;
					break;
			}

			drawParams.DrawBorders( style,
				sides, drawParams.AppearanceData.BorderColor, rect,
				drawParams.InvalidRect);
		}

		/// <summary>
		/// Returns the UIElementBorderStyle that this element should use to draw its border. This is a derived class shadow of <see cref="Infragistics.Win.UIElement.BorderStyle"/>.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				// No border is drawn around the element; connector lines are drawn in
				// DrawForeground instead.
				return Infragistics.Win.UIElementBorderStyle.None;
			}
		}

		/// <summary>
		/// Returns a Border3DSide enumerated value indicating which sides of the element should be drawn. This is a derived class shadow of <see cref="Infragistics.Win.UIElement.BorderSides"/>.
		/// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				return (Border3DSide)0;
			}
		}
	}
}
