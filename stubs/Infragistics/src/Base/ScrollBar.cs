// Stand-in for the vendor's scroll bar (state object and element drawn inside a control): written from this project's callers.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	public enum ScrollBarType { vertical, horizontal }

	public enum Scrollbar { Default = 0, Show, ShowIfNeeded, ShowVertical, ShowVerticalIfNeeded, Hide }
}

namespace Infragistics.Win.UltraWinScrollBar
{
	public enum ScrollBarViewStyle { Default = 0, Standard, Office2007, WindowsVista }

	/// <summary>Look settings of the scroll bars of a control.</summary>
	[Serializable]
	public class ScrollBarLook : SubObjectBase
	{
		[NonSerialized]
		private AppearancesCollection appearances;
		private ScrollBarViewStyle viewStyle;

		public ScrollBarLook( AppearancesCollection appearances )
		{
			this.appearances = appearances;
		}

		public ScrollBarViewStyle ViewStyle
		{
			get { return this.viewStyle; }
			set { if ( this.viewStyle != value ) { this.viewStyle = value; this.NotifyPropChange( SubObjectBase.NotifyId.ListChanged ); } }
		}

		public void InitializeAppearances( AppearancesCollection appearances ) { this.appearances = appearances; }

		public bool ShouldSerialize() { return this.viewStyle != ScrollBarViewStyle.Default; }

		public void Reset() { this.ViewStyle = ScrollBarViewStyle.Default; }
	}

	/// <summary>State of a scroll bar: range, value and changes; raises Scroll when the value changes by the user.</summary>
	public class ScrollBarInfo : IDisposable
	{
		private Control control;
		private Orientation orientation;
		private int minimum;
		private int maximum = 100;
		private int value;
		private int smallChange = 1;
		private int largeChange = 10;
		private bool autoDisable;
		private bool scrollCancelled;
		private bool disposed;
		private ScrollBarLook scrollBarLook;
		private ScrollBarViewStyle viewStyle;

		public event ScrollEventHandler Scroll;

		public ScrollBarInfo( Control control, Orientation orientation, AppearancesCollection appearances )
		{
			this.control = control;
			this.orientation = orientation;
		}

		public Orientation Orientation { get { return this.orientation; } }
		public Control Control { get { return this.control; } }
		public int Minimum { get { return this.minimum; } set { this.minimum = value; this.Clamp(); } }
		public int Maximum { get { return this.maximum; } set { this.maximum = value; this.Clamp(); } }
		public int SmallChange { get { return this.smallChange; } set { this.smallChange = Math.Max( 0, value ); } }
		public int LargeChange { get { return this.largeChange; } set { this.largeChange = Math.Max( 0, value ); this.Clamp(); } }
		public bool AutoDisable { get { return this.autoDisable; } set { this.autoDisable = value; } }
		public ScrollBarLook ScrollBarLook { get { return this.scrollBarLook; } set { this.scrollBarLook = value; } }
		public ScrollBarViewStyle ViewStyle { get { return this.viewStyle; } set { this.viewStyle = value; } }

		/// <summary>The largest value the thumb can reach: Maximum - LargeChange + 1.</summary>
		public int MaximumDragValue { get { return Math.Max( this.minimum, this.maximum - Math.Max( 1, this.largeChange ) + 1 ); } }

		public int Value
		{
			get { return this.value; }
			set
			{
				int v = Math.Max( this.minimum, Math.Min( this.MaximumDragValue, value ) );
				if ( v == this.value )
					return;
				this.value = v;
				if ( this.control != null )
					this.control.Invalidate();
			}
		}

		private void Clamp()
		{
			if ( this.value > this.MaximumDragValue )
				this.value = this.MaximumDragValue;
			if ( this.value < this.minimum )
				this.value = this.minimum;
		}

		/// <summary>Stops the scroll that is being raised from changing the value.</summary>
		public void CancelScroll() { this.scrollCancelled = true; }

		/// <summary>A user scroll: raises Scroll, then applies the new value unless a handler cancelled it.</summary>
		public void PerformScroll( ScrollEventType type, int newValue )
		{
			newValue = Math.Max( this.minimum, Math.Min( this.MaximumDragValue, newValue ) );
			ScrollEventArgs e = new ScrollEventArgs( type, this.value, newValue, this.orientation == Orientation.Vertical ? ScrollOrientation.VerticalScroll : ScrollOrientation.HorizontalScroll );
			this.scrollCancelled = false;
			if ( this.Scroll != null )
				this.Scroll( this, e );
			if ( !this.scrollCancelled )
				this.Value = e.NewValue;
			this.scrollCancelled = false;
		}

		public bool Disposed { get { return this.disposed; } }

		public void Dispose() { this.disposed = true; this.Scroll = null; }
	}

	/// <summary>A scroll bar drawn as an element: arrows, track and thumb; clicks and drags scroll through the ScrollBarInfo.</summary>
	public class ScrollBarUIElement : UIElement
	{
		private ScrollBarInfo scrollInfo;
		private int dragOffset = -1;

		public ScrollBarUIElement( UIElement parent, ScrollBarInfo scrollInfo ) : base( parent )
		{
			this.scrollInfo = scrollInfo;
		}

		public ScrollBarInfo ScrollBarInfo { get { return this.scrollInfo; } }

		public void Reset( ScrollBarInfo scrollInfo )
		{
			if ( scrollInfo != null )
				this.scrollInfo = scrollInfo;
			this.dragOffset = -1;
		}

		private bool Vertical { get { return this.scrollInfo == null || this.scrollInfo.Orientation == Orientation.Vertical; } }

		private int ArrowSize { get { Rectangle r = this.Rect; return Math.Min( this.Vertical ? r.Width : r.Height, ( this.Vertical ? r.Height : r.Width ) / 2 ); } }

		private Rectangle TrackRect
		{
			get
			{
				Rectangle r = this.Rect;
				int a = this.ArrowSize;
				return this.Vertical ? new Rectangle( r.X, r.Y + a, r.Width, Math.Max( 0, r.Height - 2 * a ) ) : new Rectangle( r.X + a, r.Y, Math.Max( 0, r.Width - 2 * a ), r.Height );
			}
		}

		private Rectangle ThumbRect
		{
			get
			{
				Rectangle track = this.TrackRect;
				ScrollBarInfo s = this.scrollInfo;
				int length = this.Vertical ? track.Height : track.Width;
				int range = Math.Max( 1, s.Maximum - s.Minimum + 1 );
				int thumb = Math.Max( 8, Math.Min( length, length * Math.Max( 1, s.LargeChange ) / range ) );
				int span = Math.Max( 1, s.MaximumDragValue - s.Minimum );
				int pos = ( length - thumb ) * ( s.Value - s.Minimum ) / span;
				return this.Vertical ? new Rectangle( track.X, track.Y + pos, track.Width, thumb ) : new Rectangle( track.X + pos, track.Y, thumb, track.Height );
			}
		}

		protected override bool DrawsBackColor { get { return false; } }

		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			if ( this.scrollInfo == null )
				return;
			Graphics g = drawParams.Graphics;
			Rectangle r = this.Rect;
			g.FillRectangle( SystemBrushes.ControlLight, r );
			int a = this.ArrowSize;
			bool enabled = this.scrollInfo.MaximumDragValue > this.scrollInfo.Minimum;
			ButtonState state = enabled ? ButtonState.Normal : ButtonState.Inactive;
			if ( this.Vertical )
			{
				ControlPaint.DrawScrollButton( g, new Rectangle( r.X, r.Y, r.Width, a ), ScrollButton.Up, state );
				ControlPaint.DrawScrollButton( g, new Rectangle( r.X, r.Bottom - a, r.Width, a ), ScrollButton.Down, state );
			}
			else
			{
				ControlPaint.DrawScrollButton( g, new Rectangle( r.X, r.Y, a, r.Height ), ScrollButton.Left, state );
				ControlPaint.DrawScrollButton( g, new Rectangle( r.Right - a, r.Y, a, r.Height ), ScrollButton.Right, state );
			}
			if ( enabled )
				ControlPaint.DrawButton( g, this.ThumbRect, ButtonState.Normal );
		}

		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			if ( e.Button != MouseButtons.Left || this.scrollInfo == null )
				return false;
			ScrollBarInfo s = this.scrollInfo;
			int p = this.Vertical ? e.Y : e.X;
			Rectangle r = this.Rect;
			int start = this.Vertical ? r.Top : r.Left, end = this.Vertical ? r.Bottom : r.Right;
			int a = this.ArrowSize;
			Rectangle thumb = this.ThumbRect;
			int thumbStart = this.Vertical ? thumb.Top : thumb.Left, thumbEnd = this.Vertical ? thumb.Bottom : thumb.Right;
			if ( p < start + a )
				s.PerformScroll( ScrollEventType.SmallDecrement, s.Value - s.SmallChange );
			else if ( p >= end - a )
				s.PerformScroll( ScrollEventType.SmallIncrement, s.Value + s.SmallChange );
			else if ( p < thumbStart )
				s.PerformScroll( ScrollEventType.LargeDecrement, s.Value - s.LargeChange );
			else if ( p >= thumbEnd )
				s.PerformScroll( ScrollEventType.LargeIncrement, s.Value + s.LargeChange );
			else
				this.dragOffset = p - thumbStart;
			captureMouseForElement = this;
			return true;
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			if ( this.dragOffset < 0 || this.scrollInfo == null )
				return;
			ScrollBarInfo s = this.scrollInfo;
			Rectangle track = this.TrackRect;
			Rectangle thumb = this.ThumbRect;
			int length = this.Vertical ? track.Height - thumb.Height : track.Width - thumb.Width;
			int pos = ( this.Vertical ? e.Y - track.Top : e.X - track.Left ) - this.dragOffset;
			int value = s.Minimum + ( length <= 0 ? 0 : (int)( (long)pos * ( s.MaximumDragValue - s.Minimum ) / length ) );
			s.PerformScroll( ScrollEventType.ThumbTrack, value );
		}

		protected override bool OnMouseUp( MouseEventArgs e )
		{
			if ( this.dragOffset >= 0 && this.scrollInfo != null )
			{
				this.dragOffset = -1;
				this.scrollInfo.PerformScroll( ScrollEventType.ThumbPosition, this.scrollInfo.Value );
			}
			return true;
		}
	}
}
