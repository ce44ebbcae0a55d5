using System;

namespace Infragistics.Win.UltraWinTree
{
	using System.Drawing;
	using Infragistics.Win.Layout;
	using Infragistics.Win;
	using System.Windows.Forms;

	/// <summary>
	/// Represents a descendant of the UltraTreeUIElement which is parent to <see cref="UltraTreeNodeColumnHeaderUIElement"/> instances.
	/// </summary>
	public class ColumnHeaderAreaUIElement : UIElement
	{
		#region Private Members

		private UltraTreeColumnSet				columnSet;

		/// <summary>
		/// Header rectangles cached per column; cleared each time child elements are positioned.
		/// </summary>
		private System.Collections.Generic.Dictionary<UltraTreeNodeColumn, Rectangle> headerRects;

		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Creates the <see cref="ColumnHeaderAreaUIElement"/>.
		/// </summary>
		/// <param name="parent">The UltraTreeUIElement parent of this element.</param>
		/// <param name="columnSet">The column set whose headers are displayed.</param>
		public ColumnHeaderAreaUIElement( UltraTreeUIElement parent, UltraTreeColumnSet columnSet ) : base( parent )
		{
			this.Initialize(columnSet);
		}

		//Scenario where the headers are in a separate area.
		public ColumnHeaderAreaUIElement( NodeClientAreaUIElement parent, UltraTreeColumnSet columnSet ) : base( parent )
		{
			this.Initialize(columnSet);
		}

		/// <summary>
		/// The column set becomes the primary context so header descendants resolve it through
		/// GetContext.
		/// </summary>
		public void Initialize(UltraTreeColumnSet columnSet)
		{
			this.columnSet = columnSet;
			this.PrimaryContext = this.columnSet;
		}

		#endregion // Constructor

		#region ColumnSet

		/// <summary>
		/// Returns the <see cref="UltraTreeColumnSet"/> associated with this element.
		/// </summary>
		public UltraTreeColumnSet ColumnSet
		{
			get { return this.columnSet; }
		}

		#endregion //ColumnSet

		#region UltraTree

		/// <summary>
		/// Returns the <see cref="UltraTree"/>.
		/// </summary>
		public UltraTree UltraTree
		{
			// GetContext is not used since this element may be created
			// before the GridBagLayoutManager is set.
			// 
			get { return Control as UltraTree; }
		}
		#endregion //UltraTree

		#region DesignMode

		internal bool DesignMode
		{
			get 
			{ 
				return this.UltraTree.IsDesignMode; 
			}
		}
		#endregion //DesignMode

		#region IsInNodeClientArea

		internal bool IsInNodeClientArea
		{
			get 
			{ 
				return this.Parent is NodeClientAreaUIElement; 
			}
		}
		#endregion //IsInNodeClientArea

		#region BorderStyle

		/// <summary>
		/// Overridden. Returns the border sides for the element. No sides are returned.
		/// </summary>
		public override Border3DSide BorderSides
		{
			// No border sides are drawn for this area.
			get { return (Border3DSide)0; }
		}

		/// <summary>
		/// Overridden. Returns the border style for the element.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get 
			{ 
				return UIElementBorderStyle.None; 
			}
		}
		#endregion BorderStyle

		#region ClipSelf

		/// <summary>
		/// Overridden. Done to optimize redrawing of this element
		/// </summary>
		protected override bool ClipSelf
		{
			get { return true; }
		}

		#endregion //ClipSelf

		#region PositionChildElements

		/// <summary>
		/// Positions the child elements of the ColumnHeaderAreaUIElement.
		/// </summary>
		protected override void PositionChildElements()
		{
			UltraTreeColumnSet columnSet = this.columnSet;

			Rectangle rect = this.RectInsideBorders;

			UIElementsCollection elements = this.ChildElements;

			// The existing elements are handed to the layout container so that
			// all header elements are created again as needed.
			//
			this.childElementsCollection = null;

			headerRects = null;

			ColumnSetLayoutManager colSetLM = columnSet.LayoutManager;
			GridBagLayoutManager gridBagLayoutManager = colSetLM.HeaderAreaLayoutManager;

			// The content rectangle has the layout manager's header area size, anchored at the
			// inner top-left, not the element's own size.
			Rectangle contentRect = new Rectangle(new Point(rect.Left, rect.Top), colSetLM.HeaderAreaSize);
			HeaderAreaLayoutContainer layoutContainer = new HeaderAreaLayoutContainer(this,contentRect, elements);

			// The grid bag layout manager places headers through the container, which receives the
			// old elements for reuse.
			gridBagLayoutManager.LayoutContainer( layoutContainer, null );

		}

		#endregion //PositionChildElements

		#region GetContext

		/// <summary>
		/// Returns the associated context object from this element or any parent element based on the type of context specified.
		/// </summary>
		/// <param name="type">The type of the context object to retrieve.</param>
		/// <param name="checkParentElementContexts">Indicates if the <see cref="UIElement.PrimaryContext"/> value of a parent element can be used.</param>
		/// <returns>Returns a context object of the specified type which is associated with this element or a parent element.</returns>
		public override object GetContext(System.Type type, bool checkParentElementContexts)
		{
			// Column set context answers directly for that type and its subclasses before looking
			// at parents.
			if (type != null)
			{
				if (type == typeof(UltraTreeColumnSet) || type.IsSubclassOf(typeof(UltraTreeColumnSet)))
					return this.columnSet;
			}

			return base.GetContext(type, checkParentElementContexts);
		}

		#endregion //GetContext

		#region Not Used

		#region DrawBackColor

		/// <summary>
		/// Overridden. Not Used.
		/// </summary>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
		}

		#endregion // DrawBackColor

		#region DrawImageBackground

		/// <summary>
		/// Overridden. Not Used.
		/// </summary>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
		}

		#endregion //DrawImageBackground

		#endregion // Not Used

		#region ClipChildren

		/// <summary>
		/// Overridden. Returns true so that when drawing the areaui element will only draw to the clip rect
		/// determined by the ClipRectChildren property.
		/// </summary>
		protected override bool ClipChildren
		{
			get 
			{ 
				return true;
			}
		}

		/// <summary>
		/// Overridden. Returns a rect to use when querying the child element of an element for clipping purposes. Returns Rectangle.Empty if umimplemented.
		/// </summary>
		protected override Rectangle ClipRectChildren
		{
			get
			{
				// Children are clipped to the inside of the control element; the base rect is used
				// when that is empty or missing.
				UIElement controlElement = ControlElement;
				Rectangle rect = null != controlElement ? controlElement.RectInsideBorders : Rectangle.Empty;
				return rect.IsEmpty ? base.ClipRectChildren : rect;
			}
		}
		#endregion //ClipChildren

		#region GetHeaderRect

		// The header rects are cached per column.
		//
		internal Rectangle GetHeaderRect( UltraTreeNodeColumn column )
		{
			// Child elements are verified first so the cache and the header elements reflect the
			// current layout.
			this.VerifyChildElements();

			if (null == this.headerRects)
				this.headerRects = new System.Collections.Generic.Dictionary<UltraTreeNodeColumn, Rectangle>();

			Rectangle headerRect = Rectangle.Empty;
			if(this.headerRects.TryGetValue(column, out headerRect))
				return headerRect;

			UltraTreeNodeColumnHeaderUIElement headerElem = this.GetDescendant(typeof(UltraTreeNodeColumnHeaderUIElement), column) as UltraTreeNodeColumnHeaderUIElement;
			// A column with no header element gives Rectangle.Empty, and that result is not cached
			// so a later call can find the element.
			headerRect = headerElem != null ? headerElem.Rect : Rectangle.Empty;

			// Only cache the data if there is an element for the column.
			if (null != headerElem)
				this.headerRects.Add(column, headerRect);

			return headerRect;
		}
		#endregion //GetHeaderRect

	}
}
