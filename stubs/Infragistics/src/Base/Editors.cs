// Stand-in for the vendor's embeddable editors (an editor draws an owner's value inside an element and edits it in place): written from this project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	public enum EmbeddableEditorArea { Default = 0, Cell, Value, Button }
	public enum MaskMode { Raw = 0, IncludeLiterals, IncludePromptChars, IncludeBoth, IncludeLiteralsWithPadding }

	public class EmbeddableMouseEventArgs : EventArgs
	{
		private MouseEventArgs mouseArgs;
		public EmbeddableMouseEventArgs( MouseEventArgs mouseArgs ) { this.mouseArgs = mouseArgs; }
		public MouseEventArgs MouseArgs { get { return this.mouseArgs; } }
	}

	public class EmbeddableClickEventArgs : EventArgs
	{
		private bool isButton;
		public EmbeddableClickEventArgs( bool isButton ) { this.isButton = isButton; }
		public bool IsButton { get { return this.isButton; } }
	}

	public class EmbeddableMouseDownEventArgs : EmbeddableMouseEventArgs
	{
		public enum EmbeddableElementType { Cell, Value, Button }

		private EmbeddableUIElementBase element;
		private EmbeddableElementType elementType;
		private bool isButton;

		public EmbeddableMouseDownEventArgs( EmbeddableUIElementBase element, EmbeddableElementType elementType, bool isButton, MouseEventArgs mouseArgs )
			: base( mouseArgs )
		{
			this.element = element;
			this.elementType = elementType;
			this.isButton = isButton;
		}

		public EmbeddableUIElementBase EmbeddableElement { get { return this.element; } }
		public EmbeddableElementType ElementType { get { return this.elementType; } }
		public bool IsButton { get { return this.isButton; } }
		public bool EatMessage { get; set; }
		public bool NotifyParentElement { get; set; }
	}

	public class BeforeExitEditModeEventArgs : CancelEventArgs
	{
		private bool applyChanges;

		public BeforeExitEditModeEventArgs( bool forceExit, bool applyChanges )
		{
			this.applyChanges = applyChanges;
		}

		public bool ApplyChanges { get { return this.applyChanges; } set { this.applyChanges = value; } }
	}

	public delegate void BeforeExitEditModeEventHandler( object sender, BeforeExitEditModeEventArgs e );

	/// <summary>What an editor asks of the object that embeds it (a tree, a column): value, appearance, state.</summary>
	public abstract class EmbeddableEditorOwnerBase
	{
		public abstract object GetValue( object ownerContext );

		public virtual Control GetControl( object ownerContext ) { return null; }
		public virtual bool IsEnabled( object ownerContext ) { return true; }
		public virtual bool IsHotTrackingEnabled( object ownerContext ) { return false; }
		public virtual DefaultableBoolean DrawAsActive( object ownerContext ) { return DefaultableBoolean.Default; }
		public virtual bool ShouldDrawFocus( object ownerContext ) { return false; }
		public virtual bool IsMultiLine( object ownerContext ) { return false; }
		public virtual bool IsReadOnly( object ownerContext ) { return false; }
		public virtual bool WrapText( object ownerContext ) { return false; }
		public virtual bool ShowHotkeyPrefix( object ownerContext ) { return false; }
		public virtual bool UseDefaultEditorCursor( object ownerContext ) { return true; }
		public virtual bool EnterEditModeOnClick( object ownerContext ) { return false; }
		public virtual bool DesignMode { get { return false; } }
		public virtual object GetEditorContext( object ownerContext ) { return null; }
		public virtual void SetEditorContext( object ownerContext, object editorContext ) { }
		public virtual object GetExternalContext( object ownerContext ) { return ownerContext; }
		public virtual EmbeddableEditorBase GetEditor( object ownerContext ) { return null; }
		public virtual EmbeddableUIElementBase GetEditorElement( object ownerContext ) { return null; }
		public virtual UltraWinScrollBar.ScrollBarLook GetScrollBarLook( object ownerContext ) { return null; }

		public virtual bool GetBorderStyle( object ownerContext, out UIElementBorderStyle borderStyle )
		{
			borderStyle = UIElementBorderStyle.Default;
			return false;
		}

		public virtual bool GetMaskInfo( object ownerContext, out string mask, out MaskMode dataMode, out MaskMode displayMode, out MaskMode clipMode )
		{
			mask = null;
			dataMode = displayMode = clipMode = MaskMode.Raw;
			return false;
		}

		public virtual bool ResolveAppearance( object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea )
		{
			return false;
		}

		public virtual void ShouldShowOverflowIndicator( object ownerContext, out bool showOverflowIndicator, out bool showToolTip, out Image indicatorImage )
		{
			showOverflowIndicator = false;
			showToolTip = false;
			indicatorImage = null;
		}

		public virtual void OnLeaveEditor( EmbeddableEditorBase editor ) { }
		public virtual void OnEditorLostFocus( EmbeddableEditorBase editor ) { }
		protected virtual bool OnEditorBeforeEnterEditMode( EmbeddableEditorBase editor, EmbeddableUIElementBase element ) { return true; }
		internal bool RaiseBeforeEnterEditMode( EmbeddableEditorBase editor, EmbeddableUIElementBase element ) { return this.OnEditorBeforeEnterEditMode( editor, element ); }
		public virtual void OnEditorMouseDown( EmbeddableUIElementBase embeddableElem, EmbeddableMouseDownEventArgs e ) { }
		public virtual void OnEditorMouseUp( EmbeddableUIElementBase embeddableElem, EmbeddableMouseEventArgs e ) { }
		public virtual void OnEditorDoubleClick( EmbeddableUIElementBase embeddableElem, EmbeddableClickEventArgs e ) { }

		private EmbeddableEditorBase keyEditor;
		internal EmbeddableEditorBase KeyEditor { get { return this.keyEditor; } set { this.keyEditor = value; } }

		/// <summary>Passes a key of the owner control to the editor in edit mode (as its key events).</summary>
		public void RaiseKeyDown( KeyEventArgs e ) { if ( this.keyEditor != null ) this.keyEditor.RaiseKeyDown( e ); }
		public void RaiseKeyUp( KeyEventArgs e ) { if ( this.keyEditor != null ) this.keyEditor.RaiseKeyUp( e ); }
		public void RaiseKeyPress( KeyPressEventArgs e ) { if ( this.keyEditor != null ) this.keyEditor.RaiseKeyPress( e ); }
	}

	/// <summary>The element an editor puts into its owner's element tree; it draws the owner's value as text.</summary>
	public class EmbeddableUIElementBase : UIElement
	{
		private EmbeddableEditorBase editor;
		private EmbeddableEditorOwnerBase owner;
		private object ownerContext;

		public EmbeddableUIElementBase( UIElement parent, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext )
			: base( parent )
		{
			this.editor = editor;
			this.owner = owner;
			this.ownerContext = ownerContext;
		}

		internal void Initialize( EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			this.owner = owner;
			this.ownerContext = ownerContext;
		}

		public EmbeddableEditorBase Editor { get { return this.editor; } }
		public EmbeddableEditorOwnerBase Owner { get { return this.owner; } }
		public object OwnerContext { get { return this.ownerContext; } }
		public bool IsInEditMode { get { return this.editor != null && this.editor.ElementBeingEdited == this; } }

		/// <summary>True when the whole text fits in the element.</summary>
		public bool IsDataFullyVisible
		{
			get
			{
				Control c = this.Control;
				string text = this.editor.DataValueToText( this.owner.GetValue( this.ownerContext ), this.owner, this.ownerContext );
				Font font = c != null ? c.Font : Control.DefaultFont;
				Size size = TextRenderer.MeasureText( text ?? string.Empty, font );
				return size.Width <= this.RectInsideBorders.Width && size.Height <= this.RectInsideBorders.Height;
			}
		}

		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( this.owner != null )
				this.owner.ResolveAppearance( this.ownerContext, ref appearance, ref requestedProps, EmbeddableEditorArea.Value, false, null );
			base.InitAppearance( ref appearance, ref requestedProps );
		}

		protected override bool DrawsBackColor { get { return false; } }

		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			if ( this.IsInEditMode || this.owner == null )
				return;
			string text = this.editor.DataValueToText( this.owner.GetValue( this.ownerContext ), this.owner, this.ownerContext );
			AppearanceData app = drawParams.AppearanceData;
			DrawUtility.DrawText( drawParams.Graphics, text, drawParams.Font, app.ForeColor, this.RectInsideBorders, app.TextHAlign, app.TextVAlign == VAlign.Default ? VAlign.Middle : app.TextVAlign, this.owner.WrapText( this.ownerContext ) );
		}

		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			if ( this.owner == null )
				return false;
			EmbeddableMouseDownEventArgs args = new EmbeddableMouseDownEventArgs( this, EmbeddableMouseDownEventArgs.EmbeddableElementType.Value, false, e );
			this.owner.OnEditorMouseDown( this, args );
			if ( !args.EatMessage && e.Button == MouseButtons.Left && !this.IsInEditMode && this.owner.EnterEditModeOnClick( this.ownerContext ) )
				this.editor.EnterEditMode( this );
			return args.EatMessage;
		}

		protected override bool OnMouseUp( MouseEventArgs e )
		{
			if ( this.owner != null )
				this.owner.OnEditorMouseUp( this, new EmbeddableMouseEventArgs( e ) );
			return false;
		}

		protected override void OnDoubleClick( bool adjustableArea )
		{
			if ( this.owner != null )
				this.owner.OnEditorDoubleClick( this, new EmbeddableClickEventArgs( false ) );
		}
	}

	/// <summary>
	/// An editor: draws an owner's value as text through its element, and edits it in place with a text box over the
	/// element (enter/exit edit mode with their events; the edited text becomes Value).
	/// </summary>
	public abstract class EmbeddableEditorBase : IDisposable
	{
		private EmbeddableEditorOwnerBase defaultOwner;
		private EmbeddableUIElementBase elementBeingEdited;
		private TextBox textBox;
		private object value;
		private bool disposed;

		public event CancelEventHandler BeforeEnterEditMode;
		public event EventHandler AfterEnterEditMode;
		public event BeforeExitEditModeEventHandler BeforeExitEditMode;
		public event EventHandler AfterExitEditMode;
		public event EventHandler ValueChanged;
		public event KeyEventHandler KeyDown;
		public event KeyEventHandler KeyUp;
		public event KeyPressEventHandler KeyPress;

		protected EmbeddableEditorBase() { }

		protected EmbeddableEditorBase( EmbeddableEditorOwnerBase defaultOwner ) { this.defaultOwner = defaultOwner; }

		public bool Disposed { get { return this.disposed; } }

		public virtual void Dispose()
		{
			if ( this.disposed )
				return;
			if ( this.IsInEditMode )
				this.ExitEditMode( true, false );
			this.disposed = true;
		}

		public virtual bool CanEditType( Type type ) { return true; }

		public virtual bool SupportsSelectableText { get { return true; } }

		public EmbeddableUIElementBase ElementBeingEdited { get { return this.elementBeingEdited; } }

		public bool IsInEditMode { get { return this.elementBeingEdited != null; } }

		public bool CanFocus { get { return this.textBox != null && this.textBox.CanFocus; } }

		public bool Focused { get { return this.textBox != null && this.textBox.Focused; } }

		public bool Focus() { return this.textBox != null && this.textBox.Focus(); }

		public string CurrentEditText { get { return this.textBox != null ? this.textBox.Text : this.DataValueToText( this.value, null, null ); } }

		public int SelectionStart { get { return this.textBox != null ? this.textBox.SelectionStart : 0; } set { if ( this.textBox != null ) this.textBox.SelectionStart = value; } }

		public int SelectionLength { get { return this.textBox != null ? this.textBox.SelectionLength : 0; } set { if ( this.textBox != null ) this.textBox.SelectionLength = value; } }

		/// <summary>The value: while editing, the edit text converted to the owner's value.</summary>
		public object Value
		{
			get
			{
				if ( this.textBox != null )
					return this.textBox.Text;
				return this.value;
			}
			set
			{
				if ( Equals( this.value, value ) )
					return;
				this.value = value;
				if ( this.textBox != null )
					this.textBox.Text = this.DataValueToText( value, null, null );
				if ( this.ValueChanged != null )
					this.ValueChanged( this, EventArgs.Empty );
			}
		}

		public bool IsValid { get { return true; } }

		public bool IsValidValue( out Exception error )
		{
			error = null;
			return true;
		}

		public bool IsValidValue( out string error )
		{
			error = null;
			return true;
		}

		public virtual bool IsInputKey( Keys keyData )
		{
			Keys key = keyData & Keys.KeyCode;
			return this.IsInEditMode && ( key == Keys.Left || key == Keys.Right || key == Keys.Home || key == Keys.End );
		}

		public virtual string DataValueToText( object value, EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			if ( value == null || value is DBNull )
				return string.Empty;
			return Convert.ToString( value, System.Globalization.CultureInfo.CurrentCulture );
		}

		public virtual Type GetEmbeddableElementType() { return typeof( EmbeddableUIElementBase ); }

		public virtual EmbeddableUIElementBase GetEmbeddableElement( UIElement parent, EmbeddableEditorOwnerBase owner, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawAsActive, EmbeddableUIElementBase previousElement )
		{
			EmbeddableUIElementBase element = previousElement;
			if ( element == null || element.Editor != this || element.Parent != parent )
				element = new EmbeddableUIElementBase( parent, owner, this, ownerContext );
			else
				element.Initialize( owner, ownerContext );
			return element;
		}

		public virtual EmbeddableUIElementBase GetEmbeddableElement( UIElement parent, EmbeddableEditorOwnerBase owner, object ownerContext, EmbeddableUIElementBase previousElement )
		{
			return this.GetEmbeddableElement( parent, owner, ownerContext, false, false, false, previousElement );
		}

		/// <summary>The size the value needs: its text measured with the owner control's font.</summary>
		public Size GetSize( EmbeddableEditorOwnerBase owner, object ownerContext, bool valueOnly, bool includeBorders, bool includeEditElements, int maxWidth )
		{
			Size size = this.GetSize( owner, ownerContext, valueOnly, includeBorders, includeEditElements );
			if ( maxWidth > 0 && size.Width > maxWidth )
				size.Width = maxWidth;
			return size;
		}

		public virtual Size GetSize( EmbeddableEditorOwnerBase owner, object ownerContext, bool valueOnly, bool includeBorders, bool includeEditElements )
		{
			Control c = owner == null ? null : owner.GetControl( ownerContext );
			Font font = c != null ? c.Font : Control.DefaultFont;
			string text = this.DataValueToText( owner == null ? null : owner.GetValue( ownerContext ), owner, ownerContext );
			Size size = TextRenderer.MeasureText( string.IsNullOrEmpty( text ) ? " " : text, font );
			size.Height = Math.Max( size.Height, font.Height ) + ( includeBorders ? 4 : 0 );
			size.Width += includeBorders ? 4 : 0;
			return size;
		}

		/// <summary>An accessible object for the editor's value in its owner.</summary>
		public virtual AccessibleObject CreateAccessibilityInstance( AccessibleObject parent, EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			return new EditorAccessibleObject( parent, this, owner, ownerContext );
		}

		private class EditorAccessibleObject : AccessibleObject
		{
			private AccessibleObject parent;
			private EmbeddableEditorBase editor;
			private EmbeddableEditorOwnerBase owner;
			private object ownerContext;

			public EditorAccessibleObject( AccessibleObject parent, EmbeddableEditorBase editor, EmbeddableEditorOwnerBase owner, object ownerContext )
			{
				this.parent = parent;
				this.editor = editor;
				this.owner = owner;
				this.ownerContext = ownerContext;
			}

			public override AccessibleObject Parent { get { return this.parent; } }
			public override AccessibleRole Role { get { return AccessibleRole.Text; } }
			public override string Value { get { return this.editor.DataValueToText( this.owner.GetValue( this.ownerContext ), this.owner, this.ownerContext ); } }
		}

		/// <summary>Puts the element into edit mode: a text box over it holding the owner's value.</summary>
		public bool EnterEditMode( EmbeddableUIElementBase element )
		{
			if ( element == null || this.IsInEditMode )
				return false;
			EmbeddableEditorOwnerBase owner = element.Owner;
			if ( owner.IsReadOnly( element.OwnerContext ) || !owner.IsEnabled( element.OwnerContext ) )
				return false;
			CancelEventArgs before = new CancelEventArgs();
			if ( this.BeforeEnterEditMode != null )
				this.BeforeEnterEditMode( this, before );
			if ( before.Cancel || !owner.RaiseBeforeEnterEditMode( this, element ) )
				return false;
			Control control = owner.GetControl( element.OwnerContext ) ?? element.Control;
			this.value = owner.GetValue( element.OwnerContext );
			this.elementBeingEdited = element;
			owner.KeyEditor = this;
			if ( control != null )
			{
				this.textBox = new TextBox();
				this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this.textBox.Multiline = owner.IsMultiLine( element.OwnerContext );
				this.textBox.Text = this.DataValueToText( this.value, owner, element.OwnerContext );
				this.textBox.Bounds = element.RectInsideBorders;
				this.textBox.Font = control.Font;
				this.textBox.KeyDown += delegate( object s, KeyEventArgs e ) { this.RaiseKeyDown( e ); };
				this.textBox.KeyUp += delegate( object s, KeyEventArgs e ) { this.RaiseKeyUp( e ); };
				this.textBox.KeyPress += delegate( object s, KeyPressEventArgs e ) { this.RaiseKeyPress( e ); };
				this.textBox.TextChanged += delegate { if ( this.ValueChanged != null ) this.ValueChanged( this, EventArgs.Empty ); };
				this.textBox.LostFocus += delegate { if ( this.elementBeingEdited != null ) owner.OnEditorLostFocus( this ); };
				control.Controls.Add( this.textBox );
				this.textBox.Focus();
			}
			if ( this.AfterEnterEditMode != null )
				this.AfterEnterEditMode( this, EventArgs.Empty );
			return true;
		}

		/// <summary>Leaves edit mode; with applyChanges the edited text stays as Value. False when a handler kept it in edit mode.</summary>
		public bool ExitEditMode( bool forceExit, bool applyChanges )
		{
			if ( !this.IsInEditMode )
				return true;
			BeforeExitEditModeEventArgs before = new BeforeExitEditModeEventArgs( forceExit, applyChanges );
			if ( this.BeforeExitEditMode != null )
				this.BeforeExitEditMode( this, before );
			if ( before.Cancel && !forceExit )
				return false;
			EmbeddableEditorOwnerBase owner = this.elementBeingEdited.Owner;
			if ( before.ApplyChanges && this.textBox != null )
				this.value = this.textBox.Text;
			TextBox box = this.textBox;
			this.textBox = null;
			this.elementBeingEdited = null;
			if ( owner.KeyEditor == this )
				owner.KeyEditor = null;
			if ( box != null )
			{
				if ( box.Parent != null )
					box.Parent.Controls.Remove( box );
				box.Dispose();
			}
			owner.OnLeaveEditor( this );
			if ( this.AfterExitEditMode != null )
				this.AfterExitEditMode( this, EventArgs.Empty );
			return true;
		}

		internal void RaiseKeyDown( KeyEventArgs e )
		{
			if ( this.KeyDown != null ) this.KeyDown( this, e );
			if ( !e.Handled && this.IsInEditMode && ( e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape ) )
			{
				this.ExitEditMode( false, e.KeyCode == Keys.Enter );
				e.Handled = true;
			}
		}

		internal void RaiseKeyUp( KeyEventArgs e ) { if ( this.KeyUp != null ) this.KeyUp( this, e ); }
		internal void RaiseKeyPress( KeyPressEventArgs e ) { if ( this.KeyPress != null ) this.KeyPress( this, e ); }

		public class EmbeddableEditorControlConverter : ReferenceConverter
		{
			public EmbeddableEditorControlConverter() : base( typeof( Control ) ) { }
		}

		public class EmbeddableEditorComponentConverter : ReferenceConverter
		{
			public EmbeddableEditorComponentConverter() : base( typeof( Component ) ) { }
		}
	}

	/// <summary>The text editor.</summary>
	public class EditorWithText : EmbeddableEditorBase
	{
		public EditorWithText() { }
		public EditorWithText( EmbeddableEditorOwnerBase defaultOwner ) : base( defaultOwner ) { }
	}

	/// <summary>The check box editor: draws the value (bool or CheckState) as a check box.</summary>
	public class CheckEditor : EmbeddableEditorBase
	{
		private ContentAlignment checkAlign = ContentAlignment.MiddleCenter;

		public CheckEditor() { }

		public ContentAlignment CheckAlign { get { return this.checkAlign; } set { this.checkAlign = value; } }

		public override string DataValueToText( object value, EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			if ( value is bool )
				return (bool)value ? "True" : "False";
			return base.DataValueToText( value, owner, ownerContext );
		}
	}

	public class DateTimeEditor : EmbeddableEditorBase
	{
		public DateTimeEditor() { }

		public override string DataValueToText( object value, EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			if ( value is DateTime )
				return ( (DateTime)value ).ToString( System.Globalization.CultureInfo.CurrentCulture );
			return base.DataValueToText( value, owner, ownerContext );
		}
	}

	public class EditorWithCombo : EditorWithText
	{
		public EditorWithCombo() { }
	}

	public class ColorPickerEditor : EmbeddableEditorBase
	{
		public ColorPickerEditor() { }

		public override string DataValueToText( object value, EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			if ( value is Color )
				return ( (Color)value ).Name;
			return base.DataValueToText( value, owner, ownerContext );
		}
	}

	/// <summary>Draws an image value.</summary>
	public class EmbeddableImageRenderer : EmbeddableEditorBase
	{
		public EmbeddableImageRenderer() { }

		public override string DataValueToText( object value, EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			return value is Image ? string.Empty : base.DataValueToText( value, owner, ownerContext );
		}
	}

	public interface IProvidesEmbeddableEditor
	{
		EmbeddableEditorBase Editor { get; }
	}

	/// <summary>The owner of a text box that passes its keys on (the tree while a node label is edited).</summary>
	public interface ISilentTextBoxOwner
	{
		void OnKeyDown( KeyEventArgs e );
		void OnKeyPress( KeyPressEventArgs e );
		void OnKeyUp( KeyEventArgs e );
		bool ShouldProcessDialogKey( Keys keyData );
	}

	public interface IValidatorClient
	{
		bool IsValidatorSupported { get; }
	}
}
