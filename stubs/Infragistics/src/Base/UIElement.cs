// Stand-in for the vendor's UI element core (element tree, layout, painting, hit-testing): written from this project's callers.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Shared;
using Border3DSide = System.Windows.Forms.Border3DSide;

namespace Infragistics.Win
{
	public enum UIElementBorderStyle { Default = 0, None, Solid, Inset, Raised, InsetSoft, RaisedSoft, Dotted, Dashed, Etched, Rounded1, Rounded1Etched, Rounded4, Rounded4Thick, TwoColor, WindowsVista, RoundedSolid }


	public enum HeaderStyle { Default = 0, Standard, XPThemed, WindowsXPCommand, UltraFlat, WindowsVista }
	public enum UIElementButtonStyle { Default = 0, Flat, Button, Button3D, UltraFlatPanel, WindowsXPCommandButtonEtched }
	public enum UIElementButtonState { Normal = 0, MouseOver = 1, Pressed = 2 }
	public enum GlyphType { CheckBox, OptionButton, CheckBoxGlyph, RadioButtonGlyph }
	public enum AlphaBlendMode { Disabled = 0, Optimized, Standard, Enabled }
	public enum UIElementInputType { Click, Drag, MouseDown }

	public struct UIElementBorderWidths
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public UIElementBorderWidths( int left, int top, int right, int bottom )
		{
			this.Left = left; this.Top = top; this.Right = right; this.Bottom = bottom;
		}
	}

	public class UIElementEventArgs : EventArgs
	{
		private UIElement element;
		public UIElementEventArgs( UIElement element ) { this.element = element; }
		public UIElement Element { get { return this.element; } }
	}

	public delegate void UIElementEventHandler( object sender, UIElementEventArgs e );

	/// <summary>A mouse message as the element tree receives it.</summary>
	public struct MouseMessageInfo
	{
		public int X;
		public int Y;
		public MouseButtons Buttons;
		public int Clicks;

		public MouseMessageInfo( MouseEventArgs e )
		{
			this.X = e.X; this.Y = e.Y; this.Buttons = e.Button; this.Clicks = e.Clicks;
		}
	}

	public struct UIElementAdjustmentRangeParams
	{
		public int maxDeltaUp;
		public int maxDeltaDown;
		public int maxDeltaLeft;
		public int maxDeltaRight;
		public Rectangle leftRightAdjustmentBar;
		public Rectangle upDownAdjustmentBar;
	}

	public abstract class GlyphInfoBase
	{
		/// <summary>The size of a check box or option button glyph.</summary>
		public static Size DefaultGlyphSize { get { return new Size( 13, 13 ); } }
	}

	public interface IInkProvider
	{
	}

	public interface IUltraControlElement
	{
		ControlUIElementBase MainUIElement { get; }
	}

	/// <summary>Cache of pens and brushes.</summary>
	public class DrawCache
	{
		public enum PenType { SolidFill, Dotted, Dashed }
	}

	/// <summary>The child elements of an element.</summary>
	public class UIElementsCollection : IEnumerable
	{
		private ArrayList list;

		public UIElementsCollection( int capacity ) { this.list = new ArrayList( capacity ); }

		public int Count { get { return this.list.Count; } }
		public UIElement this[ int index ] { get { return (UIElement)this.list[ index ]; } set { this.list[ index ] = value; } }
		public void Add( UIElement element ) { this.list.Add( element ); }
		public void Insert( int index, UIElement element ) { this.list.Insert( index, element ); }
		public void Remove( UIElement element ) { this.list.Remove( element ); }
		public void RemoveAt( int index ) { this.list.RemoveAt( index ); }
		public void Clear() { this.list.Clear(); }
		public bool Contains( UIElement element ) { return this.list.Contains( element ); }
		public int IndexOf( UIElement element ) { return this.list.IndexOf( element ); }
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>
	/// An element of a control's element tree: a rectangle with children, an appearance, borders and foreground,
	/// and virtual hooks for mouse input.
	/// </summary>
	public abstract class UIElement : IDisposable
	{
		private UIElement parent;
		protected Rectangle rectValue;
		protected UIElementsCollection childElementsCollection;
		private object primaryContext;
		private bool childElementsDirty = true;
		private bool disposed;

		protected UIElement( UIElement parent )
		{
			this.parent = parent;
		}

		#region Tree

		public UIElement Parent { get { return this.parent; } }

		public UIElementsCollection ChildElements
		{
			get
			{
				if ( this.childElementsCollection == null )
					this.childElementsCollection = new UIElementsCollection( 4 );
				return this.childElementsCollection;
			}
		}

		public virtual ControlUIElementBase ControlElement
		{
			get { return this.parent == null ? null : this.parent.ControlElement; }
		}

		public virtual Control Control
		{
			get
			{
				ControlUIElementBase root = this.ControlElement;
				return root == null ? null : root.Control;
			}
		}

		public object PrimaryContext
		{
			get { return this.primaryContext; }
			set
			{
				if ( this.primaryContext == value )
					return;
				this.primaryContext = value;
				this.childElementsDirty = true;
			}
		}

		public virtual Rectangle Rect
		{
			get { return this.rectValue; }
			set
			{
				if ( this.rectValue == value )
					return;
				bool sizeChanged = this.rectValue.Size != value.Size;
				Point offset = new Point( value.X - this.rectValue.X, value.Y - this.rectValue.Y );
				this.rectValue = value;
				if ( sizeChanged )
					this.childElementsDirty = true;
				else if ( this.childElementsCollection != null && ( offset.X != 0 || offset.Y != 0 ) )
				{
					foreach ( UIElement child in this.childElementsCollection )
						child.Offset( offset.X, offset.Y );
				}
			}
		}

		internal void Offset( int dx, int dy )
		{
			this.rectValue.Offset( dx, dy );
			if ( this.childElementsCollection != null )
				foreach ( UIElement child in this.childElementsCollection )
					child.Offset( dx, dy );
		}

		public virtual UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.None; } }

		public virtual Border3DSide BorderSides { get { return Border3DSide.All; } }

		public Rectangle RectInsideBorders
		{
			get
			{
				Rectangle rect = this.Rect;
				UIElementBorderWidths widths = DrawUtility.CalculateBorderWidths( this.BorderStyle, this.BorderSides, this );
				rect.X += widths.Left;
				rect.Y += widths.Top;
				rect.Width = Math.Max( 0, rect.Width - widths.Left - widths.Right );
				rect.Height = Math.Max( 0, rect.Height - widths.Top - widths.Bottom );
				return rect;
			}
		}

		public virtual Region Region { get { return null; } }

		private bool disabled;

		public virtual bool Enabled
		{
			set { this.disabled = !value; }
			get
			{
				if ( this.disabled )
					return false;
				if ( this.parent != null )
					return this.parent.Enabled;
				Control c = this.Control;
				return c == null || c.Enabled;
			}
		}

		public bool Disposed { get { return this.disposed; } }

		public void Dispose()
		{
			if ( this.disposed )
				return;
			this.disposed = true;
			if ( this.childElementsCollection != null )
			{
				foreach ( UIElement child in this.childElementsCollection )
					child.Dispose();
				this.childElementsCollection = null;
			}
			this.OnDispose();
		}

		protected virtual void OnDispose() { }

		/// <summary>Finds an element of the type (and optionally the same primary context) in old child elements for reuse.</summary>
		public static UIElement ExtractExistingElement( UIElementsCollection elements, Type type, bool remove )
		{
			if ( elements == null )
				return null;
			for ( int i = 0; i < elements.Count; i++ )
			{
				UIElement element = elements[ i ];
				if ( element != null && element.GetType() == type && !element.Disposed )
				{
					if ( remove )
						elements.RemoveAt( i );
					return element;
				}
			}
			return null;
		}

		public static UIElement ExtractExistingElement( UIElementsCollection elements, Type type, bool remove, object context )
		{
			if ( elements == null )
				return null;
			for ( int i = 0; i < elements.Count; i++ )
			{
				UIElement element = elements[ i ];
				if ( element != null && element.GetType() == type && Equals( element.PrimaryContext, context ) )
				{
					if ( remove )
						elements.RemoveAt( i );
					return element;
				}
			}
			return null;
		}

		#endregion Tree

		#region Layout

		protected virtual void PositionChildElements() { }

		public void DirtyChildElements() { this.DirtyChildElements( true ); }

		public void DirtyChildElements( bool invalidate )
		{
			this.childElementsDirty = true;
			if ( invalidate )
				this.Invalidate();
		}

		public void VerifyChildElements() { this.VerifyChildElements( false ); }

		public void VerifyChildElements( bool recursive )
		{
			if ( this.childElementsDirty )
			{
				this.childElementsDirty = false;
				this.PositionChildElements();
				// Reused children may now stand for other items or places: they lay themselves out again.
				if ( this.childElementsCollection != null )
					foreach ( UIElement child in this.childElementsCollection )
						if ( child != null )
							child.childElementsDirty = true;
			}
			if ( recursive && this.childElementsCollection != null )
			{
				foreach ( UIElement child in this.childElementsCollection.Cast() )
					child.VerifyChildElements( true );
			}
		}

		public void VerifyChildElements( ControlUIElementBase controlElement, bool recursive )
		{
			this.VerifyChildElements( recursive );
		}

		#endregion Layout

		#region Contexts and search

		public virtual object GetContext( Type type, bool checkParentElementContexts )
		{
			if ( type == null )
				return this.primaryContext;
			if ( this.primaryContext != null && type.IsInstanceOfType( this.primaryContext ) )
				return this.primaryContext;
			if ( checkParentElementContexts && this.parent != null )
				return this.parent.GetContext( type, true );
			Control control = this.Control;
			if ( checkParentElementContexts && control != null && type.IsInstanceOfType( control ) )
				return control;
			return null;
		}

		public object GetContext( Type type ) { return this.GetContext( type, true ); }

		public object GetContext() { return this.primaryContext; }

		public UIElement GetAncestor( Type type )
		{
			for ( UIElement element = this; element != null; element = element.parent )
			{
				if ( type.IsInstanceOfType( element ) )
					return element;
			}
			return null;
		}

		protected virtual bool ContinueDescendantSearch( Type type, object[] contexts ) { return true; }

		public virtual UIElement GetDescendant( Type type ) { return this.GetDescendant( type, (object[])null ); }

		public virtual UIElement GetDescendant( Type type, object context )
		{
			return this.GetDescendant( type, context == null ? null : new object[] { context } );
		}

		public virtual UIElement GetDescendant( Type type, params object[] contexts )
		{
			this.VerifyChildElements();
			if ( type.IsInstanceOfType( this ) && this.MatchesContexts( contexts ) )
				return this;
			if ( this.childElementsCollection == null || !this.ContinueDescendantSearch( type, contexts ) )
				return null;
			foreach ( UIElement child in this.childElementsCollection.Cast() )
			{
				UIElement found = child.GetDescendant( type, contexts );
				if ( found != null )
					return found;
			}
			return null;
		}

		private bool MatchesContexts( object[] contexts )
		{
			if ( contexts == null )
				return true;
			foreach ( object context in contexts )
			{
				if ( context == null )
					continue;
				if ( this.GetContext( context.GetType(), true ) != context )
					return false;
			}
			return true;
		}

		/// <summary>The deepest element under the point (later children lie on top).</summary>
		public UIElement ElementFromPoint( Point point )
		{
			return this.ElementFromPoint( point, false );
		}

		public UIElement ElementFromPoint( Point point, bool ignoreClipping )
		{
			if ( !this.Rect.Contains( point ) )
				return null;
			this.VerifyChildElements();
			if ( this.childElementsCollection != null )
			{
				for ( int i = this.childElementsCollection.Count - 1; i >= 0; i-- )
				{
					UIElement found = this.childElementsCollection[ i ].ElementFromPoint( point, ignoreClipping );
					if ( found != null )
						return found;
				}
			}
			return this;
		}

		/// <summary>The accessible object of the element at the screen point (the nearest accessible element up from it).</summary>
		public AccessibleObject HitTest( int x, int y )
		{
			Control c = this.Control;
			if ( c == null )
				return null;
			Point client = c.PointToClient( new Point( x, y ) );
			for ( UIElement e = this.ElementFromPoint( client ); e != null; e = e.parent )
				if ( e.IsAccessibleElement && e.AccessibilityInstance != null )
					return e.AccessibilityInstance;
			return null;
		}

		public AccessibleObject Navigate( AccessibleNavigation navdir ) { return this.Navigate( navdir, new Type[] { this.GetType() } ); }

		/// <summary>The accessible object of the element of one of the types lying in the direction given.</summary>
		public AccessibleObject Navigate( AccessibleNavigation navdir, Type[] types )
		{
			UIElement element = this.NavigateElement( navdir, types );
			return element == null ? null : element.AccessibilityInstance;
		}

		/// <summary>The element of one of the types lying in the direction given, found among the control's elements.</summary>
		public UIElement NavigateElement( AccessibleNavigation navdir, Type[] types )
		{
			UIElement root = this.ControlElement;
			if ( root == null )
				return null;
			ArrayList candidates = new ArrayList();
			root.CollectDescendants( types, candidates );
			UIElement best = null;
			int bestDistance = int.MaxValue;
			Rectangle me = this.Rect;
			foreach ( UIElement e in candidates )
			{
				if ( e == this )
					continue;
				Rectangle r = e.Rect;
				int distance;
				switch ( navdir )
				{
					case AccessibleNavigation.Left: if ( r.Right > me.Left || r.Bottom <= me.Top || r.Top >= me.Bottom ) continue; distance = me.Left - r.Right; break;
					case AccessibleNavigation.Right: if ( r.Left < me.Right || r.Bottom <= me.Top || r.Top >= me.Bottom ) continue; distance = r.Left - me.Right; break;
					case AccessibleNavigation.Up: if ( r.Bottom > me.Top || r.Right <= me.Left || r.Left >= me.Right ) continue; distance = me.Top - r.Bottom; break;
					case AccessibleNavigation.Down: if ( r.Top < me.Bottom || r.Right <= me.Left || r.Left >= me.Right ) continue; distance = r.Top - me.Bottom; break;
					case AccessibleNavigation.Next: if ( candidates.IndexOf( e ) != candidates.IndexOf( this ) + 1 ) continue; distance = 0; break;
					case AccessibleNavigation.Previous: if ( candidates.IndexOf( e ) != candidates.IndexOf( this ) - 1 ) continue; distance = 0; break;
					case AccessibleNavigation.FirstChild: return this.FirstOfTypes( types );
					default: continue;
				}
				if ( distance < bestDistance )
				{
					bestDistance = distance;
					best = e;
				}
			}
			return best;
		}

		private UIElement FirstOfTypes( Type[] types )
		{
			ArrayList list = new ArrayList();
			foreach ( UIElement child in this.ChildElements.Cast() )
				child.CollectDescendants( types, list );
			return list.Count > 0 ? (UIElement)list[ 0 ] : null;
		}

		internal void CollectDescendants( Type[] types, ArrayList list )
		{
			this.VerifyChildElements();
			foreach ( Type t in types )
			{
				if ( t.IsInstanceOfType( this ) )
				{
					list.Add( this );
					break;
				}
			}
			if ( this.childElementsCollection != null )
				foreach ( UIElement child in this.childElementsCollection.Cast() )
					child.CollectDescendants( types, list );
		}

		#endregion Contexts and search

		#region Invalidate

		public void Invalidate() { this.Invalidate( false ); }

		public void Invalidate( bool invalidateChildren )
		{
			Control c = this.Control;
			if ( c != null && c.IsHandleCreated && !this.disposed )
				c.Invalidate( this.Rect, invalidateChildren );
			else if ( c != null )
				c.Invalidate();
		}

		#endregion Invalidate

		#region Appearance and drawing

		/// <summary>Fills the appearance data with the values this element uses (requested bits are cleared as they are set).</summary>
		protected virtual void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( this.parent != null )
				this.parent.InitAppearance( ref appearance, ref requestedProps );
		}

		protected virtual bool DrawsBackColor { get { return true; } }
		protected virtual bool DrawsFocusRect { get { return false; } }
		protected virtual bool ClipSelf { get { return false; } }
		protected virtual bool ClipChildren { get { return false; } }
		protected virtual Rectangle ClipRectChildren { get { return this.RectInsideBorders; } }

		public Rectangle ClipRect
		{
			get
			{
				Rectangle rect = this.Rect;
				for ( UIElement p = this.parent; p != null; p = p.parent )
					if ( p.ClipChildren )
						rect.Intersect( p.ClipRectChildren );
				return rect;
			}
		}

		protected virtual void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			AppearanceData app = drawParams.AppearanceData;
			Color back = app.BackColor;
			if ( back.IsEmpty || back.A == 0 )
				return;
			Rectangle rect = this.Rect;
			if ( app.BackGradientStyle != GradientStyle.None && app.BackGradientStyle != GradientStyle.Default && !app.BackColor2.IsEmpty && rect.Width > 0 && rect.Height > 0 )
			{
				LinearGradientMode mode = app.BackGradientStyle == GradientStyle.Horizontal || app.BackGradientStyle == GradientStyle.HorizontalBump ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
				using ( LinearGradientBrush brush = new LinearGradientBrush( rect, back, app.BackColor2, mode ) )
					drawParams.Graphics.FillRectangle( brush, rect );
				return;
			}
			using ( SolidBrush brush = new SolidBrush( back ) )
				drawParams.Graphics.FillRectangle( brush, rect );
		}

		protected virtual void DrawImageBackground( ref UIElementDrawParams drawParams )
		{
			Image image = drawParams.AppearanceData.ImageBackground;
			if ( image != null )
				drawParams.Graphics.DrawImage( image, this.Rect );
		}

		protected virtual bool DrawTheme( ref UIElementDrawParams drawParams ) { return false; }

		protected virtual void DrawBorders( ref UIElementDrawParams drawParams )
		{
			UIElementBorderStyle style = this.BorderStyle;
			if ( style == UIElementBorderStyle.None || style == UIElementBorderStyle.Default )
				return;
			drawParams.DrawBorders( style, this.BorderSides, drawParams.AppearanceData.BorderColor, this.Rect, drawParams.InvalidRect );
		}

		protected virtual void DrawForeground( ref UIElementDrawParams drawParams ) { }

		protected virtual void DrawFocus( ref UIElementDrawParams drawParams )
		{
			drawParams.DrawFocusRectangle( this.RectInsideBorders );
		}

		public void Draw( Graphics graphics, Rectangle invalidRect, bool doubleBuffer, AlphaBlendMode alphaBlendMode )
		{
			Control c = this.Control;
			this.Draw( graphics, invalidRect, c != null ? c.Font : Control.DefaultFont );
		}

		/// <summary>Draws this element and its children into the graphics, within the invalid rectangle.</summary>
		public void Draw( Graphics graphics, Rectangle invalidRect, Font font )
		{
			if ( this.disposed || this.rectValue.Width <= 0 || this.rectValue.Height <= 0 || !this.rectValue.IntersectsWith( invalidRect ) )
				return;
			this.VerifyChildElements();

			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.AllRender;
			this.InitAppearance( ref appearance, ref flags );

			UIElementDrawParams drawParams = new UIElementDrawParams( this, graphics, invalidRect, appearance, font );
			GraphicsState state = graphics.Save();
			try
			{
				if ( this.ClipSelf )
				{
					Region region = this.Region;
					if ( region != null )
						graphics.SetClip( region, CombineMode.Intersect );
					else
						graphics.SetClip( this.Rect, CombineMode.Intersect );
				}
				if ( this.DrawsBackColor )
					this.DrawBackColor( ref drawParams );
				this.DrawImageBackground( ref drawParams );
				if ( !this.DrawTheme( ref drawParams ) )
					this.DrawBorders( ref drawParams );
				this.DrawForeground( ref drawParams );

				if ( this.childElementsCollection != null && this.childElementsCollection.Count > 0 )
				{
					GraphicsState childState = graphics.Save();
					if ( this.ClipChildren )
						graphics.SetClip( this.ClipRectChildren, CombineMode.Intersect );
					foreach ( UIElement child in this.childElementsCollection.Cast() )
						child.Draw( graphics, invalidRect, font );
					graphics.Restore( childState );
				}

				if ( this.DrawsFocusRect )
					this.DrawFocus( ref drawParams );
			}
			finally
			{
				graphics.Restore( state );
			}
		}

		#endregion Appearance and drawing

		#region Mouse

		public virtual ISelectableItem SelectableItem { get { return null; } }

		public virtual bool Adjustable { get { return false; } }

		protected virtual bool WantsMouseHoverNotification { get { return false; } }

		/// <summary>Mouse down on the element; return true when handled (the parents are not asked).</summary>
		protected virtual bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			return false;
		}

		protected virtual bool OnMouseUp( MouseEventArgs e ) { return false; }
		protected virtual void OnMouseMove( MouseEventArgs e ) { }
		protected virtual void OnMouseEnter() { }
		protected virtual void OnMouseLeave() { }
		protected virtual void OnMouseHover() { }
		protected virtual void OnClick() { }
		protected virtual void OnDoubleClick( bool adjustableArea ) { }

		internal bool RaiseMouseDown( MouseEventArgs e, ref UIElement capture ) { return this.OnMouseDown( e, false, ref capture ); }
		internal bool RaiseMouseUp( MouseEventArgs e ) { return this.OnMouseUp( e ); }
		internal void RaiseMouseMove( MouseEventArgs e ) { this.OnMouseMove( e ); }
		internal void RaiseMouseEnter() { this.OnMouseEnter(); }
		internal void RaiseMouseLeave() { this.OnMouseLeave(); }
		internal void RaiseMouseHover() { this.OnMouseHover(); }
		internal bool RaiseWantsHover { get { return this.WantsMouseHoverNotification; } }
		internal void RaiseDoubleClick() { this.OnDoubleClick( false ); }

		#endregion Mouse

		#region Accessibility

		public virtual bool IsAccessibleElement { get { return false; } }

		public virtual AccessibleObject AccessibilityInstance
		{
			get { return null; }
		}

		#endregion Accessibility

		#region UI role

		public virtual AppStyling.UIRole UIRole { get { return null; } }

		#endregion UI role
	}

	internal static class UIElementsCollectionExtensions
	{
		/// <summary>A snapshot of the collection so that elements may be repositioned while it is walked.</summary>
		public static UIElement[] Cast( this UIElementsCollection collection )
		{
			UIElement[] array = new UIElement[ collection.Count ];
			for ( int i = 0; i < array.Length; i++ )
				array[ i ] = collection[ i ];
			return array;
		}
	}

	/// <summary>What an element is drawn with: the graphics, the invalid area, its resolved appearance and font.</summary>
	public struct UIElementDrawParams
	{
		private UIElement element;
		private Graphics graphics;
		private Rectangle invalidRect;
		private AppearanceData appearanceData;
		private Font font;

		public UIElementDrawParams( UIElement element, Graphics graphics, Rectangle invalidRect, AppearanceData appearanceData, Font font )
		{
			this.element = element;
			this.graphics = graphics;
			this.invalidRect = invalidRect;
			this.appearanceData = appearanceData;
			this.font = font;
		}

		public UIElement Element { get { return this.element; } }
		public Graphics Graphics { get { return this.graphics; } }
		public Rectangle InvalidRect { get { return this.invalidRect; } }
		public AppearanceData AppearanceData { get { return this.appearanceData; } }

		/// <summary>The font: the control's font with the appearance's font data applied.</summary>
		public Font Font
		{
			get
			{
				Font baseFont = this.font ?? Control.DefaultFont;
				Font created = this.appearanceData.CreateFont( baseFont );
				return created ?? baseFont;
			}
		}

		public Pen GetPen( DrawCache.PenType penType, Color color )
		{
			Pen pen = new Pen( color );
			if ( penType == DrawCache.PenType.Dotted ) pen.DashStyle = DashStyle.Dot;
			else if ( penType == DrawCache.PenType.Dashed ) pen.DashStyle = DashStyle.Dash;
			return pen;
		}

		public static Size GetGlyphSize( GlyphType glyphType, UIElement element ) { return GlyphInfoBase.DefaultGlyphSize; }

		public static Size GetGlyphSize( GlyphType glyphType, GlyphInfoBase checkBoxInfo, GlyphInfoBase radioInfo, UIElement element ) { return GlyphInfoBase.DefaultGlyphSize; }

		public void DrawFocusRectangle( Rectangle rect )
		{
			if ( rect.Width <= 0 || rect.Height <= 0 )
				return;
			using ( Pen pen = new Pen( Color.Black ) )
			{
				pen.DashStyle = DashStyle.Dot;
				this.graphics.DrawRectangle( pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1 );
			}
		}

		/// <summary>Draws the element's borders of the style on the sides given.</summary>
		public void DrawBorders( UIElementBorderStyle style, Border3DSide sides, Color color, Rectangle rect, Rectangle invalidRect )
		{
			if ( style == UIElementBorderStyle.None || style == UIElementBorderStyle.Default || rect.Width <= 0 || rect.Height <= 0 )
				return;
			if ( color.IsEmpty )
				color = SystemColors.ControlDark;
			Graphics g = this.graphics;
			switch ( style )
			{
				case UIElementBorderStyle.Inset:
				case UIElementBorderStyle.Raised:
				case UIElementBorderStyle.InsetSoft:
				case UIElementBorderStyle.RaisedSoft:
				case UIElementBorderStyle.Etched:
					{
						Border3DStyle s3 = style == UIElementBorderStyle.Inset ? Border3DStyle.Sunken : style == UIElementBorderStyle.Raised ? Border3DStyle.Raised : style == UIElementBorderStyle.InsetSoft ? Border3DStyle.SunkenInner : style == UIElementBorderStyle.RaisedSoft ? Border3DStyle.RaisedInner : Border3DStyle.Etched;
						ControlPaint.DrawBorder3D( g, rect, s3, sides );
						return;
					}
			}
			using ( Pen pen = new Pen( color ) )
			{
				if ( style == UIElementBorderStyle.Dotted ) pen.DashStyle = DashStyle.Dot;
				else if ( style == UIElementBorderStyle.Dashed ) pen.DashStyle = DashStyle.Dash;
				if ( style == UIElementBorderStyle.RoundedSolid || style == UIElementBorderStyle.Rounded1 || style == UIElementBorderStyle.Rounded4 || style == UIElementBorderStyle.Rounded4Thick )
				{
					using ( GraphicsPath path = DrawUtility.RoundedPath( new Rectangle( rect.X, rect.Y, rect.Width - 1, rect.Height - 1 ), style == UIElementBorderStyle.Rounded1 ? 1 : 3 ) )
						g.DrawPath( pen, path );
					return;
				}
				int l = rect.Left, t = rect.Top, r = rect.Right - 1, b = rect.Bottom - 1;
				if ( ( sides & Border3DSide.Left ) != 0 ) g.DrawLine( pen, l, t, l, b );
				if ( ( sides & Border3DSide.Top ) != 0 ) g.DrawLine( pen, l, t, r, t );
				if ( ( sides & Border3DSide.Right ) != 0 ) g.DrawLine( pen, r, t, r, b );
				if ( ( sides & Border3DSide.Bottom ) != 0 ) g.DrawLine( pen, l, b, r, b );
			}
		}

		public void DrawBorders( UIElementBorderStyle style, Border3DSide sides, Rectangle rect )
		{
			this.DrawBorders( style, sides, this.appearanceData.BorderColor, rect, this.invalidRect );
		}

		public static GlyphInfoBase Office2007CheckBoxGlyphInfo { get { return null; } }
		public static GlyphInfoBase Office2007RadioButtonGlyphInfo { get { return null; } }
		public static GlyphInfoBase ScenicRibbonCheckBoxGlyphInfo { get { return null; } }
		public static GlyphInfoBase ScenicRibbonRadioButtonGlyphInfo { get { return null; } }
	}

	/// <summary>Drawing helpers: borders, alignment, text measuring.</summary>
	public static class DrawUtility
	{
		[ThreadStatic]
		private static int cachingLevel;

		public static UIElementBorderWidths CalculateBorderWidths( UIElementBorderStyle style )
		{
			return CalculateBorderWidths( style, Border3DSide.All, null );
		}

		public static UIElementBorderWidths CalculateBorderWidths( UIElementBorderStyle style, Border3DSide sides )
		{
			return CalculateBorderWidths( style, sides, null );
		}

		public static UIElementBorderWidths CalculateBorderWidths( UIElementBorderStyle style, Border3DSide sides, UIElement element )
		{
			int w;
			switch ( style )
			{
				case UIElementBorderStyle.None:
				case UIElementBorderStyle.Default:
					w = 0; break;
				case UIElementBorderStyle.Inset:
				case UIElementBorderStyle.Raised:
				case UIElementBorderStyle.Etched:
				case UIElementBorderStyle.Rounded4Thick:
					w = 2; break;
				default:
					w = 1; break;
			}
			return new UIElementBorderWidths(
				( sides & Border3DSide.Left ) != 0 ? w : 0,
				( sides & Border3DSide.Top ) != 0 ? w : 0,
				( sides & Border3DSide.Right ) != 0 ? w : 0,
				( sides & Border3DSide.Bottom ) != 0 ? w : 0 );
		}

		public static UIElementBorderWidths CalculateButtonBorderWidths( UIElementButtonStyle style, UIElementButtonState state, Border3DSide sides, Control control, bool includeSpacing )
		{
			int w = style == UIElementButtonStyle.UltraFlatPanel || style == UIElementButtonStyle.Flat ? 1 : 2;
			return new UIElementBorderWidths(
				( sides & Border3DSide.Left ) != 0 ? w : 0,
				( sides & Border3DSide.Top ) != 0 ? w : 0,
				( sides & Border3DSide.Right ) != 0 ? w : 0,
				( sides & Border3DSide.Bottom ) != 0 ? w : 0 );
		}

		public static void AdjustHAlign( HAlign align, ref Rectangle rect, Rectangle within )
		{
			switch ( align )
			{
				case HAlign.Center: rect.X = within.X + ( within.Width - rect.Width ) / 2; break;
				case HAlign.Right: rect.X = within.Right - rect.Width; break;
				default: rect.X = within.X; break;
			}
		}

		public static void AdjustVAlign( VAlign align, ref Rectangle rect, Rectangle within )
		{
			switch ( align )
			{
				case VAlign.Middle: rect.Y = within.Y + ( within.Height - rect.Height ) / 2; break;
				case VAlign.Bottom: rect.Y = within.Bottom - rect.Height; break;
				default: rect.Y = within.Y; break;
			}
		}

		internal static GraphicsPath RoundedPath( Rectangle rect, int radius )
		{
			GraphicsPath path = new GraphicsPath();
			int d = Math.Max( 1, radius * 2 );
			if ( rect.Width < d || rect.Height < d )
			{
				path.AddRectangle( rect );
				return path;
			}
			path.AddArc( rect.X, rect.Y, d, d, 180, 90 );
			path.AddArc( rect.Right - d, rect.Y, d, d, 270, 90 );
			path.AddArc( rect.Right - d, rect.Bottom - d, d, d, 0, 90 );
			path.AddArc( rect.X, rect.Bottom - d, d, d, 90, 90 );
			path.CloseFigure();
			return path;
		}

		public static Region CreateBorderRegion( Rectangle rect, UIElementBorderStyle style )
		{
			if ( style == UIElementBorderStyle.RoundedSolid || style == UIElementBorderStyle.Rounded1 || style == UIElementBorderStyle.Rounded4 || style == UIElementBorderStyle.Rounded4Thick )
			{
				using ( GraphicsPath path = RoundedPath( rect, style == UIElementBorderStyle.Rounded1 ? 1 : 3 ) )
					return new Region( path );
			}
			return new Region( rect );
		}

		public static void BeginGraphicsCaching() { cachingLevel++; }
		public static void EndGraphicsCaching() { if ( cachingLevel > 0 ) cachingLevel--; }

		/// <summary>A graphics object for measuring: the control's when it has a handle, else one of a small bitmap.</summary>
		public static Graphics GetCachedGraphics( Control control )
		{
			if ( control != null && control.IsHandleCreated )
				return control.CreateGraphics();
			return Graphics.FromImage( new Bitmap( 1, 1 ) );
		}

		public static void ReleaseCachedGraphics( Graphics graphics )
		{
			if ( graphics != null )
				graphics.Dispose();
		}

		public static TextFormatFlags GetGdiDrawStringFlags( Control control )
		{
			return TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;
		}

		public static SizeF MeasureString( Graphics graphics, string text, Font font, TextFormatFlags flags )
		{
			if ( string.IsNullOrEmpty( text ) )
				return new SizeF( 0, font.Height );
			return TextRenderer.MeasureText( graphics, text, font, new Size( int.MaxValue, int.MaxValue ), flags );
		}

		public static SizeF MeasureString( Graphics graphics, string text, Font font, int width, TextFormatFlags flags )
		{
			if ( string.IsNullOrEmpty( text ) )
				return new SizeF( 0, font.Height );
			return TextRenderer.MeasureText( graphics, text, font, new Size( Math.Max( 1, width ), int.MaxValue ), flags | TextFormatFlags.WordBreak );
		}

		internal static void DrawText( Graphics graphics, string text, Font font, Color color, Rectangle rect, HAlign hAlign, VAlign vAlign, bool wrap )
		{
			if ( string.IsNullOrEmpty( text ) || rect.Width <= 0 || rect.Height <= 0 )
				return;
			TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;
			flags |= hAlign == HAlign.Center ? TextFormatFlags.HorizontalCenter : hAlign == HAlign.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
			flags |= vAlign == VAlign.Top ? TextFormatFlags.Top : vAlign == VAlign.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
			flags |= wrap ? TextFormatFlags.WordBreak : ( TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis );
			TextRenderer.DrawText( graphics, text, font, rect, color.IsEmpty ? SystemColors.ControlText : color, flags );
		}
	}

	/// <summary>Operating system themes: not used on this host (plain drawing).</summary>
	public static class XPThemes
	{
		public static bool IsThemeActive { get { return false; } }
		public static bool ThemesSupported { get { return false; } }
		public static bool AppControlsThemeThemed { get { return false; } }

		public static readonly ThemedPart TreeView = new ThemedPart();

		public class ThemedPart
		{
			public bool DrawBackground( bool enabled, ref UIElementDrawParams drawParams, Rectangle rect, Rectangle invalidRect ) { return false; }
		}
	}

	/// <summary>An element that draws text with the resolved appearance.</summary>
	public class TextUIElement : UIElement
	{
		private string text;
		private HAlign textHAlign = HAlign.Default;
		private VAlign textVAlign = VAlign.Default;
		private bool multiLine;
		private bool wrapText;

		public TextUIElement( UIElement parent, string text ) : base( parent )
		{
			this.text = text;
		}

		public virtual string Text { get { return this.text; } set { if ( this.text != value ) { this.text = value; } } }
		public HAlign TextHAlign { get { return this.textHAlign; } set { this.textHAlign = value; } }
		public VAlign TextVAlign { get { return this.textVAlign; } set { this.textVAlign = value; } }
		public bool MultiLine { get { return this.multiLine; } set { this.multiLine = value; } }
		public bool WrapText { get { return this.wrapText; } set { this.wrapText = value; } }

		protected override bool DrawsBackColor { get { return false; } }

		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			AppearanceData app = drawParams.AppearanceData;
			HAlign h = this.textHAlign != HAlign.Default ? this.textHAlign : app.TextHAlign;
			VAlign v = this.textVAlign != VAlign.Default ? this.textVAlign : app.TextVAlign;
			Color color = this.Enabled ? app.ForeColor : ( app.ForeColorDisabled.IsEmpty ? SystemColors.GrayText : app.ForeColorDisabled );
			DrawUtility.DrawText( drawParams.Graphics, this.Text, drawParams.Font, color, this.RectInsideBorders, h, v, this.multiLine || this.wrapText );
		}
	}

	/// <summary>An element that draws an image.</summary>
	public class ImageUIElement : UIElement
	{
		private Image image;
		private bool scaled;
		private System.Drawing.Imaging.ColorMap[] colorMaps;

		public ImageUIElement( UIElement parent, Image image ) : base( parent )
		{
			this.image = image;
		}

		public Image Image { get { return this.image; } set { this.image = value; } }
		public bool Scaled { get { return this.scaled; } set { this.scaled = value; } }
		public System.Drawing.Imaging.ColorMap[] ColorMaps { get { return this.colorMaps; } set { this.colorMaps = value; } }

		protected override bool DrawsBackColor { get { return false; } }

		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			if ( this.image == null )
				return;
			Rectangle rect = this.RectInsideBorders;
			if ( !this.scaled )
				rect = new Rectangle( rect.X + ( rect.Width - this.image.Width ) / 2, rect.Y + ( rect.Height - this.image.Height ) / 2, this.image.Width, this.image.Height );
			if ( this.colorMaps != null )
			{
				using ( System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes() )
				{
					attributes.SetRemapTable( this.colorMaps );
					drawParams.Graphics.DrawImage( this.image, rect, 0, 0, this.image.Width, this.image.Height, GraphicsUnit.Pixel, attributes );
				}
				return;
			}
			drawParams.Graphics.DrawImage( this.image, rect );
		}
	}

	/// <summary>The plus/minus box that expands or collapses the item in its context (an object with a bool Expanded property).</summary>
	public class ExpansionIndicatorUIElement : UIElement
	{
		public ExpansionIndicatorUIElement( UIElement parent ) : base( parent ) { }

		private object Owner
		{
			get
			{
				for ( UIElement e = this; e != null; e = e.Parent )
					if ( e.PrimaryContext != null && e.PrimaryContext.GetType().GetProperty( "Expanded" ) != null )
						return e.PrimaryContext;
				return null;
			}
		}

		private bool Expanded
		{
			get
			{
				object owner = this.Owner;
				return owner != null && (bool)owner.GetType().GetProperty( "Expanded" ).GetValue( owner, null );
			}
			set
			{
				object owner = this.Owner;
				if ( owner != null )
					owner.GetType().GetProperty( "Expanded" ).SetValue( owner, value, null );
			}
		}

		protected override bool DrawsBackColor { get { return false; } }

		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			Rectangle r = this.Rect;
			r.Width -= 1; r.Height -= 1;
			if ( r.Width < 4 || r.Height < 4 )
				return;
			Graphics g = drawParams.Graphics;
			g.FillRectangle( SystemBrushes.Window, r );
			g.DrawRectangle( SystemPens.ControlDark, r );
			int cy = r.Y + r.Height / 2, cx = r.X + r.Width / 2;
			g.DrawLine( SystemPens.ControlText, r.X + 2, cy, r.Right - 2, cy );
			if ( !this.Expanded )
				g.DrawLine( SystemPens.ControlText, cx, r.Y + 2, cx, r.Bottom - 2 );
		}

		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			if ( e.Button != MouseButtons.Left )
				return false;
			this.Expanded = !this.Expanded;
			return true;
		}
	}

	/// <summary>A check or option glyph element: a left press and release inside it is a click (OnClick).</summary>
	public abstract class GlyphUIElement : UIElement
	{
		private ContentAlignment checkAlign = ContentAlignment.MiddleLeft;
		protected bool leftButtonDown;

		protected GlyphUIElement( UIElement parent ) : base( parent ) { }

		public ContentAlignment CheckAlign { get { return this.checkAlign; } set { this.checkAlign = value; } }

		protected override bool DrawsBackColor { get { return false; } }

		/// <summary>The glyph's square (at most 13 pixels), centred in the element.</summary>
		protected Rectangle GlyphBox
		{
			get
			{
				Rectangle r = this.RectInsideBorders;
				int size = Math.Min( 13, Math.Min( r.Width, r.Height ) );
				return new Rectangle( r.X + ( r.Width - size ) / 2, r.Y + ( r.Height - size ) / 2, size, size );
			}
		}

		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			if ( e.Button == MouseButtons.Left )
			{
				this.leftButtonDown = true;
				captureMouseForElement = this;
				return true;
			}
			return false;
		}

		protected override bool OnMouseUp( MouseEventArgs e )
		{
			if ( this.leftButtonDown )
			{
				// OnClick still sees the flag set, as a derived element checks it there.
				if ( this.Rect.Contains( e.X, e.Y ) )
					this.OnClick();
				this.leftButtonDown = false;
				return true;
			}
			return false;
		}
	}

	/// <summary>A check box glyph element; a click toggles its state through OnClick.</summary>
	public class CheckBoxUIElement : GlyphUIElement
	{
		private CheckState checkState;
		private bool threeState;

		public CheckBoxUIElement( UIElement parent ) : base( parent ) { }

		public virtual CheckState CheckState { get { return this.checkState; } set { if ( this.checkState != value ) { this.checkState = value; this.Invalidate(); } } }
		public bool ThreeState { get { return this.threeState; } set { this.threeState = value; } }

		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			Rectangle box = this.GlyphBox;
			ButtonState state = this.CheckState == CheckState.Checked ? ButtonState.Checked : this.CheckState == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal;
			if ( box.Width > 3 )
				ControlPaint.DrawCheckBox( drawParams.Graphics, box, state | ButtonState.Flat );
		}

		protected override void OnClick()
		{
			if ( this.threeState )
				this.CheckState = this.checkState == CheckState.Unchecked ? CheckState.Checked : this.checkState == CheckState.Checked ? CheckState.Indeterminate : CheckState.Unchecked;
			else
				this.CheckState = this.checkState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
		}
	}

	/// <summary>An option button glyph element; a click checks it through OnClick.</summary>
	public class OptionButtonUIElement : GlyphUIElement
	{
		private CheckState checkState;

		public OptionButtonUIElement( UIElement parent ) : base( parent ) { }

		public virtual CheckState CheckState { get { return this.checkState; } set { if ( this.checkState != value ) { this.checkState = value; this.Invalidate(); } } }

		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			Rectangle box = this.GlyphBox;
			if ( box.Width > 3 )
				ControlPaint.DrawRadioButton( drawParams.Graphics, box, ( this.CheckState == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal ) | ButtonState.Flat );
		}

		protected override void OnClick()
		{
			this.CheckState = CheckState.Checked;
		}
	}

	/// <summary>An element whose size the user can drag (column sizing): the element asks its subclass for ranges and applies the delta.</summary>
	public abstract class AdjustableUIElement : UIElement
	{
		private bool supportsLeftRight;
		private bool supportsUpDown;
		private Point adjustStart;
		private bool adjusting;

		protected AdjustableUIElement( UIElement parent, bool supportsLeftRightAdjustments, bool supportsUpDownAdjustments ) : base( parent )
		{
			this.supportsLeftRight = supportsLeftRightAdjustments;
			this.supportsUpDown = supportsUpDownAdjustments;
		}

		public override bool Adjustable { get { return this.supportsLeftRight || this.supportsUpDown; } }

		public virtual bool SupportsLeftRightAdjustmentsFromPoint( Point point )
		{
			return this.supportsLeftRight && Math.Abs( point.X - this.Rect.Right ) <= 3;
		}

		public virtual bool SupportsUpDownAdjustmentsFromPoint( Point point )
		{
			return this.supportsUpDown && Math.Abs( point.Y - this.Rect.Bottom ) <= 3;
		}

		public virtual void ApplyAdjustment( Point delta ) { }

		public virtual void GetAdjustmentRange( Point point, out UIElementAdjustmentRangeParams range )
		{
			range = new UIElementAdjustmentRangeParams();
			range.maxDeltaLeft = range.maxDeltaRight = range.maxDeltaUp = range.maxDeltaDown = 1000;
		}

		public virtual void OnElementAdjustmentAborted() { }

		protected virtual bool CanStartAdjustment( MouseEventArgs e ) { return true; }

		protected virtual void OnNewDeltaX( int newDeltaX ) { }
		protected virtual void OnNewDeltaY( int newDeltaY ) { }

		public virtual Cursor GetAdjustableCursor( Point point )
		{
			if ( this.SupportsLeftRightAdjustmentsFromPoint( point ) )
				return Cursors.SizeWE;
			if ( this.SupportsUpDownAdjustmentsFromPoint( point ) )
				return Cursors.SizeNS;
			return null;
		}

		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			Point pt = new Point( e.X, e.Y );
			if ( e.Button == MouseButtons.Left && ( this.SupportsLeftRightAdjustmentsFromPoint( pt ) || this.SupportsUpDownAdjustmentsFromPoint( pt ) ) && this.CanStartAdjustment( e ) )
			{
				this.adjusting = true;
				this.adjustStart = pt;
				captureMouseForElement = this;
				return true;
			}
			return false;
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			if ( this.adjusting )
			{
				this.OnNewDeltaX( e.X - this.adjustStart.X );
				this.OnNewDeltaY( e.Y - this.adjustStart.Y );
			}
		}

		protected override bool OnMouseUp( MouseEventArgs e )
		{
			if ( !this.adjusting )
				return false;
			this.adjusting = false;
			UIElementAdjustmentRangeParams range;
			this.GetAdjustmentRange( this.adjustStart, out range );
			int dx = Math.Max( -range.maxDeltaLeft, Math.Min( range.maxDeltaRight, e.X - this.adjustStart.X ) );
			int dy = Math.Max( -range.maxDeltaUp, Math.Min( range.maxDeltaDown, e.Y - this.adjustStart.Y ) );
			this.ApplyAdjustment( new Point( dx, dy ) );
			return true;
		}
	}

	/// <summary>A column header element: an adjustable element drawn as a header button.</summary>
	public abstract class HeaderUIElementBase : AdjustableUIElement
	{
		protected HeaderUIElementBase( UIElement parent, bool supportsLeftRightAdjustments, bool supportsUpDownAdjustments )
			: base( parent, supportsLeftRightAdjustments, supportsUpDownAdjustments )
		{
		}

		protected virtual HeaderStyle HeaderStyle { get { return HeaderStyle.Standard; } }
		protected virtual bool ActiveThemeMouseTracking { get { return false; } }
		protected virtual bool RequiresSeparator { get { return false; } }

		public override UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.RaisedSoft; } }

		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			if ( drawParams.AppearanceData.BackColor.IsEmpty )
				drawParams.Graphics.FillRectangle( SystemBrushes.Control, this.Rect );
			else
				base.DrawBackColor( ref drawParams );
		}
	}
}

namespace Infragistics.Win
{
	/// <summary>The square where a vertical and a horizontal scroll bar meet.</summary>
	public class ScrollbarIntersectionUIElement : UIElement
	{
		public ScrollbarIntersectionUIElement( UIElement parent ) : base( parent ) { }

		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			drawParams.Graphics.FillRectangle( System.Drawing.SystemBrushes.Control, this.Rect );
		}
	}
}
