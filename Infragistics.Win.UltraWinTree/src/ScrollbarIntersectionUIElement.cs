using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;


namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
    /// <p class="body">An element that displays the rectangle where the horizontal and vertical scrollbars intersect. This element is displayed only when both scrollbars are visible.</p>
	/// <p class="body">This element is a child of the <b>ScrollableAreaElement</b>, which you can access by referencing the <see cref="TreeScrollbarsUIElement"/> off of the <see cref="UltraTreeUIElement"/>. You can access the individual scrollbars through the <see cref="Infragistics.Win.UltraWinTree.UltraTree.Scrollbars" /> object of the <see cref="Infragistics.Win.UltraWinTree.UltraTree" />.</p> 
	/// <seealso cref="TreeScrollbarsUIElement"/>
	/// <seealso cref="UltraTree.Scrollbars"/>
	/// <seealso cref="ScrollbarControl"/>
	/// </summary>
	public class ScrollbarIntersectionUIElement : Infragistics.Win.ScrollbarIntersectionUIElement
	{
		/// <summary>
		/// <p class="body">Initializes a new instance of the ScrollbarIntersectionUIElement object with the specified parent.</p>
		/// </summary>
		/// <param name="parent">UltraTreeUIElement associated with this element.</param>
		public ScrollbarIntersectionUIElement( UIElement parent ) : base( parent )
		{
		}
	}
}
