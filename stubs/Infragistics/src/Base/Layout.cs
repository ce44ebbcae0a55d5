// Stand-in for the vendor's grid-bag layout (cells of a column set placed by origin/span/weight): written from this project's callers.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Layout
{
	public enum FillType { None = 0, Horizontal, Vertical, Both }
	public enum AnchorType { Center = 0, Left, Right, Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight }
	public enum GridBagLayoutAllowMoving { Default = 0, None, AllowAll, AllowRow, AllowColumn }
	public enum GridBagLayoutAllowSpanSizing { Default = 0, None, AllowAll }

	[Serializable]
	public class Insets
	{
		private int left, top, right, bottom;

		public Insets() { }
		public Insets( int left, int top, int right, int bottom ) { this.left = left; this.top = top; this.right = right; this.bottom = bottom; }

		public int Left { get { return this.left; } set { this.left = value; } }
		public int Top { get { return this.top; } set { this.top = value; } }
		public int Right { get { return this.right; } set { this.right = value; } }
		public int Bottom { get { return this.bottom; } set { this.bottom = value; } }

		public bool ShouldSerialize() { return this.left != 0 || this.top != 0 || this.right != 0 || this.bottom != 0; }
		public void Reset() { this.left = this.top = this.right = this.bottom = 0; }
	}

	public interface ILayoutItem
	{
		Size PreferredSize { get; }
		Size MinimumSize { get; }
		bool IsVisible { get; }
	}

	public interface IGridBagConstraint
	{
		int OriginX { get; }
		int OriginY { get; }
		int SpanX { get; }
		int SpanY { get; }
		float WeightX { get; }
		float WeightY { get; }
		Insets Insets { get; }
		FillType Fill { get; }
		AnchorType Anchor { get; }
	}

	public interface ILayoutContainer
	{
		Rectangle GetBounds( object containerContext );
		void PositionItem( ILayoutItem item, Rectangle rect, object containerContext );
	}

	public interface ILayoutGroup
	{
	}

	public interface ILayoutChildItem
	{
	}

	/// <summary>A plain constraint: origin and span.</summary>
	public class GridBagConstraint : IGridBagConstraint
	{
		private int originX, originY, spanX, spanY;

		public GridBagConstraint( int originX, int originY, int spanX, int spanY )
		{
			this.originX = originX; this.originY = originY; this.spanX = spanX; this.spanY = spanY;
		}

		public int OriginX { get { return this.originX; } set { this.originX = value; } }
		public int OriginY { get { return this.originY; } set { this.originY = value; } }
		public int SpanX { get { return this.spanX; } set { this.spanX = value; } }
		public int SpanY { get { return this.spanY; } set { this.spanY = value; } }
		public float WeightX { get { return 0; } }
		public float WeightY { get { return 0; } }
		public Insets Insets { get { return null; } }
		public FillType Fill { get { return FillType.Both; } }
		public AnchorType Anchor { get { return AnchorType.Center; } }
	}

	/// <summary>The items of a layout with their constraints.</summary>
	public class LayoutItemsCollection
	{
		private ArrayList items = new ArrayList();
		private Hashtable constraints = new Hashtable();

		public int Count { get { return this.items.Count; } }
		public ILayoutItem this[ int index ] { get { return (ILayoutItem)this.items[ index ]; } }

		public void Add( ILayoutItem item, object constraint )
		{
			if ( !this.constraints.ContainsKey( item ) )
				this.items.Add( item );
			this.constraints[ item ] = constraint;
		}

		public void Remove( ILayoutItem item ) { this.items.Remove( item ); this.constraints.Remove( item ); }

		public void Clear() { this.items.Clear(); this.constraints.Clear(); }

		public object GetConstraint( ILayoutItem item ) { return this.constraints[ item ]; }

		public bool Contains( ILayoutItem item ) { return this.constraints.ContainsKey( item ); }
	}

	/// <summary>Where an item was placed: its rectangle and grid cells.</summary>
	public class GridBagLayoutItemDimensions
	{
		private Rectangle bounds;
		private int originX, originY, spanX, spanY;

		public GridBagLayoutItemDimensions( int originX, int originY, int spanX, int spanY, Rectangle bounds )
		{
			this.originX = originX; this.originY = originY; this.spanX = spanX; this.spanY = spanY; this.bounds = bounds;
		}

		public Rectangle Bounds { get { return this.bounds; } }
		public int OriginX { get { return this.originX; } }
		public int OriginY { get { return this.originY; } }
		public int SpanX { get { return this.spanX; } }
		public int SpanY { get { return this.spanY; } }
	}

	public class GridBagLayoutItemDimensionsCollection
	{
		private Hashtable table = new Hashtable();

		internal void Set( ILayoutItem item, GridBagLayoutItemDimensions dims ) { this.table[ item ] = dims; }

		public bool Exists( ILayoutItem item ) { return item != null && this.table.ContainsKey( item ); }
		public GridBagLayoutItemDimensions this[ ILayoutItem item ] { get { return (GridBagLayoutItemDimensions)this.table[ item ]; } }
	}

	/// <summary>
	/// Lays out items on a grid: each item takes the cells of its constraint; a column is as wide as the widest
	/// single-span item in it (spanning items widen their last column if needed), the same for rows; spare room goes to
	/// the columns and rows by the items' weights.
	/// </summary>
	public class GridBagLayoutManager
	{
		private LayoutItemsCollection layoutItems = new LayoutItemsCollection();

		public GridBagLayoutManager() { }

		public LayoutItemsCollection LayoutItems { get { return this.layoutItems; } }

		private struct Placed
		{
			public ILayoutItem Item;
			public int X, Y, SX, SY;
			public Size Preferred;
			public float WX, WY;
		}

		private ArrayList Place()
		{
			ArrayList placed = new ArrayList();
			int nextX = 0;
			for ( int i = 0; i < this.layoutItems.Count; i++ )
			{
				ILayoutItem item = this.layoutItems[ i ];
				if ( !item.IsVisible )
					continue;
				IGridBagConstraint gc = this.layoutItems.GetConstraint( item ) as IGridBagConstraint;
				Placed p = new Placed();
				p.Item = item;
				p.X = gc == null || gc.OriginX < 0 ? nextX : gc.OriginX;
				p.Y = gc == null || gc.OriginY < 0 ? 0 : gc.OriginY;
				p.SX = gc == null ? 1 : Math.Max( 1, gc.SpanX );
				p.SY = gc == null ? 1 : Math.Max( 1, gc.SpanY );
				p.WX = gc == null ? 0 : gc.WeightX;
				p.WY = gc == null ? 0 : gc.WeightY;
				Size pref = item.PreferredSize;
				if ( gc != null && gc.Insets != null )
					pref = new Size( pref.Width + gc.Insets.Left + gc.Insets.Right, pref.Height + gc.Insets.Top + gc.Insets.Bottom );
				p.Preferred = pref;
				nextX = p.X + p.SX;
				placed.Add( p );
			}
			return placed;
		}

		private static void Measure( ArrayList placed, out int[] widths, out int[] heights, out float[] wx, out float[] wy )
		{
			int cols = 0, rows = 0;
			foreach ( Placed p in placed )
			{
				cols = Math.Max( cols, p.X + p.SX );
				rows = Math.Max( rows, p.Y + p.SY );
			}
			widths = new int[ cols ];
			heights = new int[ rows ];
			wx = new float[ cols ];
			wy = new float[ rows ];
			foreach ( Placed p in placed )
			{
				if ( p.SX == 1 ) widths[ p.X ] = Math.Max( widths[ p.X ], p.Preferred.Width );
				if ( p.SY == 1 ) heights[ p.Y ] = Math.Max( heights[ p.Y ], p.Preferred.Height );
				wx[ p.X + p.SX - 1 ] = Math.Max( wx[ p.X + p.SX - 1 ], p.WX );
				wy[ p.Y + p.SY - 1 ] = Math.Max( wy[ p.Y + p.SY - 1 ], p.WY );
			}
			foreach ( Placed p in placed )
			{
				int w = 0;
				for ( int i = p.X; i < p.X + p.SX; i++ ) w += widths[ i ];
				if ( w < p.Preferred.Width ) widths[ p.X + p.SX - 1 ] += p.Preferred.Width - w;
				int h = 0;
				for ( int i = p.Y; i < p.Y + p.SY; i++ ) h += heights[ i ];
				if ( h < p.Preferred.Height ) heights[ p.Y + p.SY - 1 ] += p.Preferred.Height - h;
			}
		}

		private static int Sum( int[] values )
		{
			int s = 0;
			foreach ( int v in values ) s += v;
			return s;
		}

		private static void Distribute( int[] sizes, float[] weights, int extra )
		{
			if ( extra <= 0 || sizes.Length == 0 )
				return;
			float total = 0;
			foreach ( float w in weights ) total += w;
			if ( total <= 0 )
				return;
			int given = 0;
			int last = -1;
			for ( int i = 0; i < sizes.Length; i++ )
			{
				if ( weights[ i ] <= 0 ) continue;
				int add = (int)( extra * weights[ i ] / total );
				sizes[ i ] += add;
				given += add;
				last = i;
			}
			if ( last >= 0 ) sizes[ last ] += extra - given;
		}

		public Size CalculatePreferredSize( ILayoutContainer container, object containerContext )
		{
			int[] widths, heights;
			float[] wx, wy;
			Measure( this.Place(), out widths, out heights, out wx, out wy );
			return new Size( Sum( widths ), Sum( heights ) );
		}

		/// <summary>Computes the rectangle of each item within the container's bounds.</summary>
		public GridBagLayoutItemDimensionsCollection GetLayoutItemDimensions( ILayoutContainer container, object containerContext )
		{
			ArrayList placed = this.Place();
			int[] widths, heights;
			float[] wx, wy;
			Measure( placed, out widths, out heights, out wx, out wy );
			Rectangle bounds = container == null ? new Rectangle( 0, 0, Sum( widths ), Sum( heights ) ) : container.GetBounds( containerContext );
			Distribute( widths, wx, bounds.Width - Sum( widths ) );
			Distribute( heights, wy, bounds.Height - Sum( heights ) );
			int[] xs = new int[ widths.Length + 1 ];
			int[] ys = new int[ heights.Length + 1 ];
			xs[ 0 ] = bounds.X;
			for ( int i = 0; i < widths.Length; i++ ) xs[ i + 1 ] = xs[ i ] + widths[ i ];
			ys[ 0 ] = bounds.Y;
			for ( int i = 0; i < heights.Length; i++ ) ys[ i + 1 ] = ys[ i ] + heights[ i ];
			GridBagLayoutItemDimensionsCollection result = new GridBagLayoutItemDimensionsCollection();
			foreach ( Placed p in placed )
			{
				Rectangle r = Rectangle.FromLTRB( xs[ p.X ], ys[ p.Y ], xs[ p.X + p.SX ], ys[ p.Y + p.SY ] );
				IGridBagConstraint gc = this.layoutItems.GetConstraint( p.Item ) as IGridBagConstraint;
				if ( gc != null && gc.Insets != null )
					r = Rectangle.FromLTRB( r.Left + gc.Insets.Left, r.Top + gc.Insets.Top, r.Right - gc.Insets.Right, r.Bottom - gc.Insets.Bottom );
				result.Set( p.Item, new GridBagLayoutItemDimensions( p.X, p.Y, p.SX, p.SY, r ) );
			}
			return result;
		}

		/// <summary>Lays the items out and has the container position each one.</summary>
		public void LayoutContainer( ILayoutContainer container, object containerContext )
		{
			GridBagLayoutItemDimensionsCollection dims = this.GetLayoutItemDimensions( container, containerContext );
			for ( int i = 0; i < this.layoutItems.Count; i++ )
			{
				ILayoutItem item = this.layoutItems[ i ];
				if ( dims.Exists( item ) )
					container.PositionItem( item, dims[ item ].Bounds, containerContext );
			}
		}
	}

	/// <summary>What a control offers to the drag strategy that moves and span-sizes its layout items.</summary>
	public interface IGridBagLayoutDragManager
	{
		Control Control { get; }
		object GetContainerElementContext();
		Type GetContainerElementType();
		UIElement[] GetLayoutItemElementsFromPoint( Point point );
		ILayoutItem GetLayoutItemFromElement( UIElement element );
		ILayoutItem ItemBeingDragged { get; }
		Hashtable GetResolvedGCs();
		void SetResolvedGCs( Hashtable hash, ILayoutGroup newGroup );
		ILayoutItem[] GetVisibleLayoutItems();
		void GetDragItemSpans( out int spanX, out int spanY );
		GridBagLayoutItemDimensionsCollection GetLayoutItemDimensions( ILayoutContainer layoutContainer, object containerContext );
		Rectangle GetLayoutContainerRect( UIElement layoutContainerElement );
		Size GetPreferredSize( ILayoutItem layoutItem );
		void SetConstraintsOfDragItem( GridBagConstraint newConstraint );
		bool SetSpanGC( ILayoutItem itemBeingDragged, int spanX, int spanY, int labelSpanX, int labelSpanY, int preferredLabelWidth, int preferredLabelHeight, int preferredCellWidth, int preferredCellHeight );
		GridBagLayoutAllowMoving GetAllowMovingResolved( ILayoutItem layoutItem );
		GridBagLayoutAllowSpanSizing GetAllowSpanSizingResolved( ILayoutItem layoutItem );
		bool IsDropAreaValid( Point point );
		ILayoutGroup GetGroupFromPoint( Point point );
		bool ShouldAllowParentGroupChange( ILayoutChildItem item );
	}

	/// <summary>Moves a layout item to the grid cell under the mouse, or changes its span, through the drag manager.</summary>
	public class GridBagLayoutDragStrategy : IDisposable
	{
		private IGridBagLayoutDragManager manager;
		private UIElement[] dragElements;
		private Point mouseOffset;
		private bool spanHorizontal;

		public GridBagLayoutDragStrategy( IGridBagLayoutDragManager manager )
		{
			this.manager = manager;
		}

		public IGridBagLayoutDragManager GridBagLayoutDragManager { get { return this.manager; } }

		public bool DragStart( UIElement[] elements, Point mouseOffset )
		{
			if ( elements == null || elements.Length == 0 || this.manager.ItemBeingDragged == null )
				return false;
			if ( this.manager.GetAllowMovingResolved( this.manager.ItemBeingDragged ) == GridBagLayoutAllowMoving.None )
				return false;
			this.dragElements = elements;
			this.mouseOffset = mouseOffset;
			return true;
		}

		public void DragMove( Point point ) { }

		/// <summary>Drops the item at the cell under the point: its origin moves there and overlapped items move aside.</summary>
		public bool DragEnd( Point point )
		{
			if ( this.dragElements == null || !this.manager.IsDropAreaValid( point ) )
				return false;
			ILayoutItem target = null;
			UIElement[] elements = this.manager.GetLayoutItemElementsFromPoint( point );
			if ( elements != null && elements.Length > 0 )
				target = this.manager.GetLayoutItemFromElement( elements[ 0 ] );
			if ( target == null || target == this.manager.ItemBeingDragged )
				return false;
			Hashtable gcs = this.manager.GetResolvedGCs();
			GridBagConstraint targetGc = gcs[ target ] as GridBagConstraint;
			GridBagConstraint dragGc = gcs[ this.manager.ItemBeingDragged ] as GridBagConstraint;
			if ( targetGc == null || dragGc == null )
				return false;
			int x = targetGc.OriginX, y = targetGc.OriginY;
			targetGc.OriginX = dragGc.OriginX;
			targetGc.OriginY = dragGc.OriginY;
			dragGc.OriginX = x;
			dragGc.OriginY = y;
			this.manager.SetResolvedGCs( gcs, null );
			this.dragElements = null;
			return true;
		}

		public bool DragSpanStart( bool horizontal, bool headersInSeparateArea, bool isHeader, bool isLabelOnly, bool isLabelSideways )
		{
			if ( this.manager.ItemBeingDragged == null || this.manager.GetAllowSpanSizingResolved( this.manager.ItemBeingDragged ) == GridBagLayoutAllowSpanSizing.None )
				return false;
			this.spanHorizontal = horizontal;
			return true;
		}

		public void DragSpanMove( Point point, UIElement dragElement, ILayoutItem headerItem, ILayoutItem cellItem ) { }

		/// <summary>Sets the span so that the item reaches the grid column (or row) under the point.</summary>
		public void DragSpanEnd( Point point, UIElement dragElement, ILayoutItem headerItem, ILayoutItem cellItem )
		{
			if ( dragElement == null )
				return;
			int spanX, spanY;
			this.manager.GetDragItemSpans( out spanX, out spanY );
			Rectangle r = dragElement.Rect;
			if ( this.spanHorizontal && r.Width > 0 )
				spanX = Math.Max( 1, (int)Math.Round( spanX * (double)( point.X - r.Left ) / r.Width ) );
			else if ( !this.spanHorizontal && r.Height > 0 )
				spanY = Math.Max( 1, (int)Math.Round( spanY * (double)( point.Y - r.Top ) / r.Height ) );
			ILayoutItem item = this.manager.ItemBeingDragged;
			Size pref = this.manager.GetPreferredSize( item );
			this.manager.SetSpanGC( item, spanX, spanY, spanX, spanY, pref.Width, pref.Height, pref.Width, pref.Height );
		}

		public void HideDropIndicator() { }

		public void Dispose() { this.dragElements = null; }

		/// <summary>Moves the items that overlap the dragged item to the right of it (or below it).</summary>
		public static void EnsureItemDoesntOverlap( ILayoutItem item, ILayoutItem[] items, Hashtable gcs, bool right, bool below, bool belowFirst )
		{
			GridBagConstraint gc = gcs[ item ] as GridBagConstraint;
			if ( gc == null || items == null )
				return;
			Rectangle me = new Rectangle( gc.OriginX, gc.OriginY, gc.SpanX, gc.SpanY );
			foreach ( ILayoutItem other in items )
			{
				if ( other == item )
					continue;
				GridBagConstraint o = gcs[ other ] as GridBagConstraint;
				if ( o == null )
					continue;
				Rectangle r = new Rectangle( o.OriginX, o.OriginY, o.SpanX, o.SpanY );
				if ( !r.IntersectsWith( me ) )
					continue;
				if ( ( belowFirst && below ) || !right )
					o.OriginY = me.Bottom;
				else
					o.OriginX = me.Right;
			}
		}

		/// <summary>Removes empty grid columns and rows between the items.</summary>
		public static void PackLayout( Hashtable gcs )
		{
			ArrayList list = new ArrayList();
			foreach ( object v in gcs.Values )
				if ( v is GridBagConstraint )
					list.Add( v );
			PackAxis( list, true );
			PackAxis( list, false );
		}

		private static void PackAxis( ArrayList list, bool x )
		{
			int max = 0;
			foreach ( GridBagConstraint gc in list )
				max = Math.Max( max, x ? gc.OriginX + gc.SpanX : gc.OriginY + gc.SpanY );
			for ( int cell = max - 1; cell >= 0; cell-- )
			{
				bool used = false;
				foreach ( GridBagConstraint gc in list )
				{
					int o = x ? gc.OriginX : gc.OriginY, s = x ? gc.SpanX : gc.SpanY;
					if ( cell >= o && cell < o + s ) { used = true; break; }
				}
				if ( used )
					continue;
				foreach ( GridBagConstraint gc in list )
				{
					if ( x && gc.OriginX > cell ) gc.OriginX--;
					if ( !x && gc.OriginY > cell ) gc.OriginY--;
				}
			}
		}
	}
}
