// Stand-in for the vendor's control base (UltraControlBase and its root element: painting, mouse routing, key mappings): written from this project's callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>A property change of a control, with the chain of sub-object changes that caused it.</summary>
	public class PropertyChangedEventArgs : EventArgs
	{
		private PropChangeInfo changeInfo;

		public PropertyChangedEventArgs( PropChangeInfo changeInfo ) { this.changeInfo = changeInfo; }

		public PropChangeInfo ChangeInfo { get { return this.changeInfo; } }
	}

	public delegate void PropertyChangedEventHandler( object sender, PropertyChangedEventArgs e );

	public interface IUltraControl
	{
	}

	/// <summary>
	/// The root element of a control: its rectangle is the client area; it routes the control's mouse and key input to
	/// the elements (enter/leave, mouse down/up on the element under the mouse and its parents, selection of the
	/// selectable item through the control's selection manager, key action mappings).
	/// </summary>
	public abstract class ControlUIElementBase : UIElement
	{
		private Control control;
		private IUltraControl ultraControl;
		private UIElement lastElementEntered;
		private UIElement captureElement;
		private ISelectionManager mouseDownManager;

		protected ControlUIElementBase( Control control, IUltraControl ultraControl ) : base( null )
		{
			this.control = control;
			this.ultraControl = ultraControl;
			if ( control != null )
				this.rectValue = control.ClientRectangle;
		}

		public override Control Control { get { return this.control; } }

		public override ControlUIElementBase ControlElement { get { return this; } }

		public override bool Enabled { get { return this.control == null || this.control.Enabled; } }

		public virtual AppStyling.ComponentRole ComponentRole
		{
			get
			{
				UltraControlBase ultra = this.control as UltraControlBase;
				return ultra == null ? null : ultra.ComponentRole;
			}
		}

		public UIElement LastElementEntered { get { return this.lastElementEntered; } }

		protected virtual KeyActionMappingsBase KeyActionMappings { get { return null; } }

		protected virtual bool PerformKeyAction( Enum actionCode, bool shiftKeyDown, bool ctlKeyDown ) { return false; }

		protected virtual long CurrentState { get { return 0; } }

		protected virtual bool OnPreMouseDown( ref MouseMessageInfo msgInfo ) { return false; }

		protected virtual void OnFontChanged() { this.DirtyChildElements(); }

		internal void RaiseFontChanged() { this.OnFontChanged(); }

		protected virtual bool SupportsVerticalMousePanning { get { return false; } }
		protected virtual bool SupportsHorizontalMousePanning { get { return false; } }
		protected virtual void OnMousePanHorizontal( int delta ) { }
		protected virtual void OnMousePanVertical( int delta ) { }

		protected virtual void OnInkProviderRegistrationChanged( IInkProvider inkProvider, int inkProviderListVersion ) { }
		protected virtual void OnInkProviderStateChange( bool invalidate ) { }

		public IInkProvider GetInkProvider() { return null; }

		protected virtual bool GetGlyphInfo( GlyphType glyphType, out GlyphInfoBase glyphInfo )
		{
			glyphInfo = null;
			return false;
		}

		protected virtual void InternalSetElementsChanged() { this.DirtyChildElements( true ); }

		/// <summary>The adjustable element (for example a column edge) under the point, if any.</summary>
		public UIElement AdjustableElementFromPoint( Point point ) { return this.AdjustableElementFromPoint( point, UIElementInputType.MouseDown ); }

		public UIElement AdjustableElementFromPoint( Point point, UIElementInputType inputType )
		{
			for ( UIElement e = this.ElementFromPoint( point ); e != null; e = e.Parent )
			{
				AdjustableUIElement adjustable = e as AdjustableUIElement;
				if ( adjustable != null && ( adjustable.SupportsLeftRightAdjustmentsFromPoint( point ) || adjustable.SupportsUpDownAdjustmentsFromPoint( point ) ) )
					return adjustable;
			}
			return null;
		}

		#region Key handling

		/// <summary>Performs the mapped actions for the key in the current state; true when one was performed.</summary>
		public bool ProcessKeyDown( KeyEventArgs e )
		{
			KeyActionMappingsBase mappings = this.KeyActionMappings;
			if ( mappings == null )
				return false;
			SpecialKeys modifiers = SpecialKeys.None;
			if ( e.Shift ) modifiers |= SpecialKeys.Shift;
			if ( e.Control ) modifiers |= SpecialKeys.Ctrl;
			if ( e.Alt ) modifiers |= SpecialKeys.Alt;
			long state = this.CurrentState;
			KeyActionMappingBase[] actions = mappings.GetActionMappings( e.KeyCode, state, modifiers );
			bool performed = false;
			foreach ( KeyActionMappingBase mapping in actions )
			{
				if ( !mappings.IsActionAllowed( mapping.ActionCode, state ) )
					continue;
				this.PerformKeyAction( mapping.ActionCode, e.Shift, e.Control );
				performed = true;
			}
			return performed;
		}

		public bool IsKeyMapped( Keys keyData )
		{
			KeyActionMappingsBase mappings = this.KeyActionMappings;
			return mappings != null && mappings.IsKeyMapped( keyData & Keys.KeyCode, this.CurrentState );
		}

		#endregion Key handling

		#region Mouse routing

		private static ArrayList Chain( UIElement element )
		{
			ArrayList chain = new ArrayList();
			for ( UIElement e = element; e != null; e = e.Parent )
				chain.Add( e );
			return chain;
		}

		/// <summary>Tracks the element under the mouse: leaves the old ones, enters the new ones.</summary>
		public void ProcessMouseMove( MouseEventArgs e )
		{
			if ( this.captureElement != null )
			{
				this.captureElement.RaiseMouseMove( e );
				return;
			}
			UIElement element = this.ElementFromPoint( new Point( e.X, e.Y ) );
			this.SetElementEntered( element );
			for ( UIElement el = element; el != null; el = el.Parent )
				el.RaiseMouseMove( e );
			if ( this.mouseDownManager != null && e.Button == MouseButtons.Left )
			{
				MouseMessageInfo info = new MouseMessageInfo( e );
				this.mouseDownManager.OnDragMove( ref info );
			}
		}

		internal void SetElementEntered( UIElement element )
		{
			if ( element == this.lastElementEntered )
				return;
			ArrayList oldChain = Chain( this.lastElementEntered );
			ArrayList newChain = Chain( element );
			this.lastElementEntered = element;
			UltraControlBase ultra = this.control as UltraControlBase;
			foreach ( UIElement old in oldChain )
			{
				if ( newChain.Contains( old ) || old.Disposed )
					continue;
				old.RaiseMouseLeave();
				if ( ultra != null )
					ultra.RaiseMouseLeaveElement( new UIElementEventArgs( old ) );
			}
			for ( int i = newChain.Count - 1; i >= 0; i-- )
			{
				UIElement el = (UIElement)newChain[ i ];
				if ( oldChain.Contains( el ) )
					continue;
				el.RaiseMouseEnter();
				if ( ultra != null )
					ultra.RaiseMouseEnterElement( new UIElementEventArgs( el ) );
			}
		}

		public void ProcessMouseLeave()
		{
			if ( this.captureElement == null )
				this.SetElementEntered( null );
		}

		public void ProcessMouseHover()
		{
			for ( UIElement el = this.lastElementEntered; el != null; el = el.Parent )
			{
				if ( el.RaiseWantsHover )
				{
					el.RaiseMouseHover();
					return;
				}
			}
		}

		/// <summary>
		/// Mouse down: the element under the mouse and then its parents may handle it; otherwise the nearest selectable
		/// item is activated and selected through the control's selection manager.
		/// </summary>
		public void ProcessMouseDown( MouseEventArgs e )
		{
			MouseMessageInfo info = new MouseMessageInfo( e );
			if ( this.OnPreMouseDown( ref info ) )
				return;
			Point point = new Point( e.X, e.Y );
			UIElement element = this.ElementFromPoint( point );
			if ( element == null )
				return;
			this.SetElementEntered( element );
			UIElement capture = null;
			for ( UIElement el = element; el != null; el = el.Parent )
			{
				if ( el.RaiseMouseDown( e, ref capture ) )
				{
					this.captureElement = capture;
					if ( e.Clicks > 1 )
						element.RaiseDoubleClick();
					return;
				}
			}

			if ( e.Clicks > 1 )
			{
				for ( UIElement el = element; el != null; el = el.Parent )
					el.RaiseDoubleClick();
			}

			if ( e.Button != MouseButtons.Left && e.Button != MouseButtons.Right )
				return;
			ISelectableItem item = null;
			for ( UIElement el = element; el != null && item == null; el = el.Parent )
				item = el.SelectableItem ?? ( el is ControlUIElementBase ? null : el.PrimaryContext as ISelectableItem );
			UltraControlBase ultra = this.control as UltraControlBase;
			ISelectionManager manager = ultra == null ? null : ultra.GetSelectionManagerInternalBase();
			if ( item == null || manager == null || !item.IsSelectable )
				return;
			ISelectionStrategy strategy = manager.GetSelectionStrategy( item );
			if ( strategy == null )
				return;
			Keys modifiers = Control.ModifierKeys;
			bool shift = ( modifiers & Keys.Shift ) != 0;
			bool ctrl = ( modifiers & Keys.Control ) != 0;
			if ( e.Button == MouseButtons.Right && item.IsSelected )
				return;
			if ( strategy.OnMouseDown( item, shift, ctrl, ref info ) )
			{
				this.mouseDownManager = manager;
			}
		}

		public void ProcessMouseUp( MouseEventArgs e )
		{
			if ( this.captureElement != null )
			{
				UIElement capture = this.captureElement;
				this.captureElement = null;
				capture.RaiseMouseUp( e );
				return;
			}
			UIElement element = this.ElementFromPoint( new Point( e.X, e.Y ) );
			for ( UIElement el = element; el != null; el = el.Parent )
			{
				if ( el.RaiseMouseUp( e ) )
					break;
			}
			if ( this.mouseDownManager != null )
			{
				ISelectionManager manager = this.mouseDownManager;
				this.mouseDownManager = null;
				MouseMessageInfo info = new MouseMessageInfo( e );
				manager.OnMouseUp( ref info );
			}
		}

		#endregion Mouse routing

		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			Color back = drawParams.AppearanceData.BackColor;
			if ( back.IsEmpty && this.control != null )
				back = this.control.BackColor;
			using ( SolidBrush brush = new SolidBrush( back ) )
				drawParams.Graphics.FillRectangle( brush, this.Rect );
		}
	}

	/// <summary>
	/// Base of the vendor controls: owns the root element and hands painting, layout, mouse and key input to it;
	/// property change notification; begin/end update.
	/// </summary>
	public abstract class UltraControlBase : Control, IUltraControl, IUltraControlElement
	{
		private EventHandlerList eventsOptimized;
		private int updateCount;
		private AppStyling.ComponentRole componentRole;
		private AlphaBlendMode alphaBlendMode = AlphaBlendMode.Optimized;
		private bool designerChangeNotificationsDisabled;

		private static readonly object EVENT_PROPERTYCHANGED = new object();
		private static readonly object EVENT_MOUSEENTERELEMENT = new object();
		private static readonly object EVENT_MOUSELEAVEELEMENT = new object();

		protected UltraControlBase()
		{
			this.SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true );
		}

		protected abstract ControlUIElementBase ControlUIElement { get; }

		ControlUIElementBase IUltraControlElement.MainUIElement { get { return this.ControlUIElement; } }

		protected EventHandlerList EventsOptimized
		{
			get
			{
				if ( this.eventsOptimized == null )
					this.eventsOptimized = new EventHandlerList();
				return this.eventsOptimized;
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add { this.EventsOptimized.AddHandler( EVENT_PROPERTYCHANGED, value ); }
			remove { this.EventsOptimized.RemoveHandler( EVENT_PROPERTYCHANGED, value ); }
		}

		public event UIElementEventHandler MouseEnterElement
		{
			add { this.EventsOptimized.AddHandler( EVENT_MOUSEENTERELEMENT, value ); }
			remove { this.EventsOptimized.RemoveHandler( EVENT_MOUSEENTERELEMENT, value ); }
		}

		public event UIElementEventHandler MouseLeaveElement
		{
			add { this.EventsOptimized.AddHandler( EVENT_MOUSELEAVEELEMENT, value ); }
			remove { this.EventsOptimized.RemoveHandler( EVENT_MOUSELEAVEELEMENT, value ); }
		}

		#region Change notification

		protected void NotifyPropChange( Enum propId ) { this.NotifyPropChange( propId, null ); }

		protected void NotifyPropChange( Enum propId, PropChangeInfo trigger )
		{
			this.OnPropertyChanged( new PropertyChangedEventArgs( new PropChangeInfo( this, propId, trigger ) ) );
		}

		protected virtual void OnPropertyChanged( PropertyChangedEventArgs e )
		{
			PropertyChangedEventHandler handler = (PropertyChangedEventHandler)this.EventsOptimized[ EVENT_PROPERTYCHANGED ];
			if ( handler != null )
				handler( this, e );
		}

		protected bool DesignerChangeNotificationsDisabled
		{
			get { return this.designerChangeNotificationsDisabled; }
			set { this.designerChangeNotificationsDisabled = value; }
		}

		protected void NotifyDesignEnvironmentOfChange()
		{
			if ( this.designerChangeNotificationsDisabled || !this.DesignMode )
				return;
			System.ComponentModel.Design.IComponentChangeService service = this.GetService( typeof( System.ComponentModel.Design.IComponentChangeService ) ) as System.ComponentModel.Design.IComponentChangeService;
			if ( service != null )
				service.OnComponentChanged( this, null, null, null );
		}

		#endregion Change notification

		#region Update

		public bool IsUpdating { get { return this.updateCount > 0; } }

		public virtual void BeginUpdate()
		{
			this.updateCount++;
		}

		public void EndUpdate() { this.EndUpdate( true ); }

		public virtual void EndUpdate( bool invalidate )
		{
			if ( this.updateCount > 0 )
				this.updateCount--;
			if ( this.updateCount == 0 && invalidate )
			{
				ControlUIElementBase root = this.ControlUIElement;
				if ( root != null )
					root.DirtyChildElements( false );
				this.Invalidate();
			}
		}

		#endregion Update

		#region Look

		public AlphaBlendMode AlphaBlendMode { get { return this.alphaBlendMode; } set { this.alphaBlendMode = value; } }

		public bool UseFlatModeResolved { get { return false; } }

		public bool UseOsThemesResolved { get { return false; } }

		protected virtual bool SupportsFormattedLinkEditor { get { return false; } }

		public AppStyling.ComponentRole ComponentRole
		{
			get
			{
				if ( this.componentRole == null )
					this.componentRole = this.CreateComponentRole();
				return this.componentRole;
			}
		}

		protected virtual AppStyling.ComponentRole CreateComponentRole() { return null; }

		#endregion Look

		#region Selection

		/// <summary>The selection manager of the control: the control itself when it is one.</summary>
		protected virtual ISelectionManager GetSelectionManager()
		{
			return this as ISelectionManager;
		}

		internal ISelectionManager GetSelectionManagerInternalBase() { return this.GetSelectionManager(); }

		#endregion Selection

		#region Painting and layout

		protected override void OnPaint( PaintEventArgs pe )
		{
			ControlUIElementBase root = this.ControlUIElement;
			if ( root != null && !this.IsUpdating )
			{
				root.Rect = this.ClientRectangle;
				root.Draw( pe.Graphics, pe.ClipRectangle, this.Font );
			}
			base.OnPaint( pe );
		}

		protected override void OnResize( EventArgs e )
		{
			ControlUIElementBase root = this.ControlUIElement;
			if ( root != null )
			{
				root.Rect = this.ClientRectangle;
				root.DirtyChildElements( false );
			}
			base.OnResize( e );
			this.Invalidate();
		}

		protected override void OnFontChanged( EventArgs e )
		{
			ControlUIElementBase root = this.ControlUIElement;
			if ( root != null )
				root.RaiseFontChanged();
			base.OnFontChanged( e );
		}

		/// <summary>Scrolls part of the client area: this host repaints the area instead of moving its bits.</summary>
		protected void ScrollControl( int dx, int dy, Rectangle rect, Rectangle clipRect, ref Rectangle excludeRect, bool invalidate, bool erase, bool scrollChildren, int flags )
		{
			if ( invalidate )
				this.Invalidate( rect );
		}

		public override void Refresh()
		{
			ControlUIElementBase root = this.ControlUIElement;
			if ( root != null )
				root.DirtyChildElements( false );
			base.Refresh();
		}

		#endregion Painting and layout

		#region Mouse

		protected override void OnMouseDown( MouseEventArgs e )
		{
			if ( this.CanFocus && !this.Focused && !this.ContainsFocus )
				this.Focus();
			base.OnMouseDown( e );
			ControlUIElementBase root = this.ControlUIElement;
			if ( root != null )
				root.ProcessMouseDown( e );
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );
			ControlUIElementBase root = this.ControlUIElement;
			if ( root != null )
				root.ProcessMouseUp( e );
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			ControlUIElementBase root = this.ControlUIElement;
			if ( root != null )
				root.ProcessMouseMove( e );
		}

		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );
			ControlUIElementBase root = this.ControlUIElement;
			if ( root != null )
				root.ProcessMouseLeave();
		}

		protected override void OnMouseHover( EventArgs e )
		{
			base.OnMouseHover( e );
			ControlUIElementBase root = this.ControlUIElement;
			if ( root != null )
				root.ProcessMouseHover();
		}

		protected virtual void OnMouseEnterElement( UIElementEventArgs e )
		{
			UIElementEventHandler handler = (UIElementEventHandler)this.EventsOptimized[ EVENT_MOUSEENTERELEMENT ];
			if ( handler != null )
				handler( this, e );
		}

		protected virtual void OnMouseLeaveElement( UIElementEventArgs e )
		{
			UIElementEventHandler handler = (UIElementEventHandler)this.EventsOptimized[ EVENT_MOUSELEAVEELEMENT ];
			if ( handler != null )
				handler( this, e );
		}

		internal void RaiseMouseEnterElement( UIElementEventArgs e ) { this.OnMouseEnterElement( e ); }
		internal void RaiseMouseLeaveElement( UIElementEventArgs e ) { this.OnMouseLeaveElement( e ); }

		protected virtual bool IsPointDesignTimeActive( Point pt ) { return false; }

		#endregion Mouse

		#region Keys

		/// <summary>Raises KeyDown; when no handler took the key, the root element performs the key's mapped actions.</summary>
		protected override void OnKeyDown( KeyEventArgs e )
		{
			base.OnKeyDown( e );
			if ( e.Handled )
				return;
			ControlUIElementBase root = this.ControlUIElement;
			if ( root != null && root.ProcessKeyDown( e ) )
				e.Handled = true;
		}

		protected override bool IsInputKey( Keys keyData )
		{
			ControlUIElementBase root = this.ControlUIElement;
			if ( root != null && root.IsKeyMapped( keyData ) )
				return true;
			return base.IsInputKey( keyData );
		}

		#endregion Keys

		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new UltraControlAccessibleObject( this );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && this.eventsOptimized != null )
			{
				this.eventsOptimized.Dispose();
				this.eventsOptimized = null;
			}
			base.Dispose( disposing );
		}
	}

	/// <summary>Accessible object of a vendor control.</summary>
	public class UltraControlAccessibleObject : Control.ControlAccessibleObject
	{
		public UltraControlAccessibleObject( Control owner ) : base( owner ) { }

		/// <summary>The accessible object of the child control at the screen point, if any.</summary>
		public AccessibleObject GetChildControlAccessibleObject( int x, int y )
		{
			Control owner = this.Owner;
			Point client = owner.PointToClient( new Point( x, y ) );
			Control child = owner.GetChildAtPoint( client );
			return child == null ? null : child.AccessibilityObject;
		}

		public AccessibleObject GetFocusedChildControl()
		{
			foreach ( Control child in this.Owner.Controls )
				if ( child.ContainsFocus )
					return child.AccessibilityObject;
			return null;
		}
	}

	/// <summary>Base of accessible objects that stand for an element's item rather than a control.</summary>
	public abstract class AccessibleObjectWrapper : AccessibleObject
	{
		private string name;

		protected AccessibleObjectWrapper() { }

		public AccessibleObject AccessibleObject { get { return this; } }

		public override string Name { get { return this.name; } set { this.name = value; } }

		protected virtual Control GetMarshallingControl() { return null; }
	}

	/// <summary>Event enable/in-progress bookkeeping of a control's events by index.</summary>
	public abstract class EventManagerBase
	{
		private bool[] disabled;
		private int[] inProgress;
		private bool allDisabled;

		protected EventManagerBase( int count )
		{
			this.disabled = new bool[ count ];
			this.inProgress = new int[ count ];
		}

		public bool AllEventsEnabled
		{
			get { return !this.allDisabled; }
			set { this.allDisabled = !value; }
		}

		protected bool IsEnabled( int index ) { return !this.allDisabled && !this.disabled[ index ]; }

		protected bool IsEnabled( int[] indexes )
		{
			foreach ( int i in indexes )
				if ( !this.IsEnabled( i ) )
					return false;
			return !this.allDisabled;
		}

		protected void SetEnabled( int index, bool enabled ) { this.disabled[ index ] = !enabled; }

		protected void SetEnabled( int[] indexes, bool enabled )
		{
			foreach ( int i in indexes )
				this.disabled[ i ] = !enabled;
		}

		protected bool InProgress( int index ) { return this.inProgress[ index ] > 0; }

		public void IncrementInProgress( int index ) { this.inProgress[ index ]++; }

		public void DecrementInProgress( int index ) { if ( this.inProgress[ index ] > 0 ) this.inProgress[ index ]--; }
	}
}
