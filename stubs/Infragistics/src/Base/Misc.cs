// Stand-in for the vendor's helpers (utilities, data binding helpers, tooltip, message box, settings, design-time types): written from this project's callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>How an empty value is stored.</summary>
	public enum Nullable { Automatic = 0, Null, DbNull, EmptyString, Nothing, Disallow }

	public enum SaveSettingsFormat { Binary = 0, Xml }

	public enum ToolTipDisplayStyle { Default = 0, Standard, BalloonTip, Office2007, WindowsVista }
	public enum ToolTipImage { Default = 0, None, Info, Warning, Error, Custom }
	public enum ToolTipBorderStyle { Default = 0, System, None, Solid }

	public static class Utilities
	{
		public static bool CanAssert { get { return true; } }

		public static Timer CreateTimer() { return new Timer(); }

		public static Screen GetPrimaryScreen() { return Screen.PrimaryScreen; }

		/// <summary>True when the control is on the active form (or a form it owns or is owned by).</summary>
		public static bool IsActiveFormRelated( Control control, bool checkOwnedForms )
		{
			Form active = Form.ActiveForm;
			Form form = control == null ? null : control.FindForm();
			if ( active == null || form == null )
				return false;
			if ( active == form )
				return true;
			return checkOwnedForms && ( active.Owner == form || form.Owner == active );
		}

		public static bool IsControlOnActiveForm( Control control, bool checkMdi )
		{
			return IsActiveFormRelated( control, checkMdi );
		}

		public static Component FindContainedComponentByName( IContainer container, string name )
		{
			if ( container == null || name == null )
				return null;
			foreach ( IComponent component in container.Components )
				if ( component.Site != null && component.Site.Name == name )
					return component as Component;
			return null;
		}

		public static Component FindContainedComponentByName( Control container, string name )
		{
			if ( container == null || name == null )
				return null;
			if ( container.Site != null && container.Site.Container != null )
			{
				Component found = FindContainedComponentByName( container.Site.Container, name );
				if ( found != null )
					return found;
			}
			return FindContainedControlByName( container, name );
		}

		public static Control FindContainedControlByName( Control container, string name )
		{
			if ( container == null || name == null )
				return null;
			Control[] found = container.Controls.Find( name, true );
			return found.Length > 0 ? found[ 0 ] : null;
		}

		public static Control FindContainedControlByName( IContainer container, string name )
		{
			return FindContainedComponentByName( container, name ) as Control;
		}

		/// <summary>True when the data member does not name a list of the data source (so it must be changed).</summary>
		public static bool IsDataMemberChangeRequired( Control control, object dataSource, string dataMember )
		{
			if ( dataSource == null || string.IsNullOrEmpty( dataMember ) )
				return false;
			try
			{
				BindingContext context = control != null && control.BindingContext != null ? control.BindingContext : new BindingContext();
				context[ dataSource, dataMember ].GetItemProperties();
				return false;
			}
			catch ( ArgumentException )
			{
				return true;
			}
		}

		/// <summary>A stable merge sort of the list.</summary>
		public static void SortMerge( ArrayList list, IComparer comparer )
		{
			if ( list == null || list.Count < 2 )
				return;
			object[] items = list.ToArray();
			object[] temp = new object[ items.Length ];
			MergeSort( items, temp, 0, items.Length, comparer );
			for ( int i = 0; i < items.Length; i++ )
				list[ i ] = items[ i ];
		}

		private static void MergeSort( object[] items, object[] temp, int start, int end, IComparer comparer )
		{
			if ( end - start < 2 )
				return;
			int mid = ( start + end ) / 2;
			MergeSort( items, temp, start, mid, comparer );
			MergeSort( items, temp, mid, end, comparer );
			int i = start, j = mid, k = start;
			while ( i < mid && j < end )
				temp[ k++ ] = comparer.Compare( items[ j ], items[ i ] ) < 0 ? items[ j++ ] : items[ i++ ];
			while ( i < mid ) temp[ k++ ] = items[ i++ ];
			while ( j < end ) temp[ k++ ] = items[ j++ ];
			Array.Copy( temp, start, items, start, end - start );
		}
	}

	/// <summary>Data binding helpers: the currency manager of a data source and the properties of its items.</summary>
	public static class DataBindingUtils
	{
		public delegate PropertyDescriptor ValuePropertyDescriptorCreator( Type type, string name );

		public static CurrencyManager GetCurrencyManager( BindingContext bindingContext, object dataSource, string dataMember )
		{
			if ( dataSource == null )
				return null;
			if ( bindingContext == null )
				bindingContext = new BindingContext();
			return bindingContext[ dataSource, dataMember ?? string.Empty ] as CurrencyManager;
		}

		/// <summary>The item properties; a list of simple values gets one property made by the creator for the value itself.</summary>
		public static PropertyDescriptorCollection GetItemProperties( BindingManagerBase manager, ValuePropertyDescriptorCreator creator )
		{
			if ( manager == null )
				return PropertyDescriptorCollection.Empty;
			PropertyDescriptorCollection props = manager.GetItemProperties();
			CurrencyManager cm = manager as CurrencyManager;
			if ( props.Count == 0 && cm != null && cm.List != null && creator != null )
			{
				Type itemType = ListItemType( cm.List );
				if ( itemType != null && ( itemType.IsPrimitive || itemType == typeof( string ) || itemType == typeof( DateTime ) || itemType == typeof( decimal ) ) )
					return new PropertyDescriptorCollection( new PropertyDescriptor[] { creator( itemType, "Value" ) } );
			}
			return props;
		}

		private static Type ListItemType( IList list )
		{
			Type listType = list.GetType();
			if ( listType.IsArray )
				return listType.GetElementType();
			foreach ( Type i in listType.GetInterfaces() )
				if ( i.IsGenericType && i.GetGenericTypeDefinition() == typeof( System.Collections.Generic.IList<> ) )
					return i.GetGenericArguments()[ 0 ];
			return list.Count > 0 && list[ 0 ] != null ? list[ 0 ].GetType() : null;
		}

		/// <summary>A sample value of the type (design-time previews).</summary>
		public static object GetSampleDataForType( Type type )
		{
			if ( type == null || type == typeof( string ) )
				return "Text";
			if ( type == typeof( DateTime ) )
				return DateTime.Today;
			if ( type == typeof( bool ) )
				return true;
			if ( type.IsEnum )
			{
				Array values = Enum.GetValues( type );
				return values.Length > 0 ? values.GetValue( 0 ) : null;
			}
			if ( type.IsValueType )
				return Activator.CreateInstance( type );
			return null;
		}
	}

	/// <summary>A property descriptor for the value of a list item that has no properties of its own.</summary>
	public abstract class ValuePropertyDescriptorBase : PropertyDescriptor
	{
		private Type type;

		protected ValuePropertyDescriptorBase( Type type, string name ) : base( name, null )
		{
			this.type = type;
		}

		public override Type ComponentType { get { return typeof( object ); } }
		public override bool IsReadOnly { get { return false; } }
		public override Type PropertyType { get { return this.type; } }
		public override bool CanResetValue( object component ) { return false; }
		public override object GetValue( object component ) { return component; }
		public override void ResetValue( object component ) { }
		public override void SetValue( object component, object value ) { }
		public override bool ShouldSerializeValue( object component ) { return false; }
	}

	/// <summary>A tooltip shown beside an element of a control.</summary>
	public class ToolTip : IDisposable
	{
		private Control owner;
		private System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();

		public ToolTip( Control owner ) { this.owner = owner; }

		public string ToolTipText { get; set; }
		public Image CustomToolTipImage { get; set; }
		public ToolTipImage ToolTipImage { get; set; }
		public ToolTipBorderStyle BorderStyle { get; set; }
		public ToolTipDisplayStyle DisplayStyle { get; set; }
		public bool DisplayShadow { get; set; }
		public bool UseAppStyling { get; set; }
		public bool TopMost { get; set; }
		public int RightMargin { get; set; }
		public int AutoPopDelay { get { return this.tip.AutoPopDelay; } set { this.tip.AutoPopDelay = value; } }
		public int InitialDelay { get { return this.tip.InitialDelay; } set { this.tip.InitialDelay = value; } }

		public void SetMargin( int left, int top, int right, int bottom ) { this.RightMargin = right; }

		private void ShowAt( Point screenPoint )
		{
			if ( this.owner == null || this.owner.IsDisposed || string.IsNullOrEmpty( this.ToolTipText ) )
				return;
			Point client = this.owner.PointToClient( screenPoint );
			this.tip.Show( this.ToolTipText, this.owner, client );
		}

		public void Show( Point screenPoint ) { this.ShowAt( screenPoint ); }

		public void Show( Rectangle screenRect, bool autoSize ) { this.ShowAt( screenRect.Location ); }

		public void Show( Rectangle screenRect, int maxWidth, bool autoSize, bool a, bool b, Rectangle exclusionRect, bool c, bool d ) { this.ShowAt( screenRect.Location ); }

		public void Show( Rectangle screenRect, bool autoSize, bool a, bool b, Rectangle exclusionRect, bool c, bool d, EmbeddableEditorBase editor, EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			this.ShowAt( screenRect.Location );
		}

		public void Show( Rectangle screenRect, bool autoSize, bool a, bool b, Rectangle exclusionRect, bool c, bool d, EmbeddableEditorBase editor, EmbeddableEditorOwnerBase owner, object ownerContext, bool e, int width )
		{
			this.ShowAt( screenRect.Location );
		}

		public void Hide()
		{
			if ( this.owner != null && !this.owner.IsDisposed )
				this.tip.Hide( this.owner );
		}

		public void Dispose() { this.tip.Dispose(); }
	}

	/// <summary>Colors of the Windows Vista look.</summary>
	public static class WindowsVistaColorTable
	{
		public static readonly ColorTable Colors = new ColorTable();

		public class ColorTable
		{
			public Color TreeNodeHotTrackBackColorLight { get { return Color.FromArgb( 250, 251, 253 ); } }
			public Color TreeNodeHotTrackBackColorDark { get { return Color.FromArgb( 235, 243, 253 ); } }
			public Color TreeNodeHotTrackBorderColorInner { get { return Color.FromArgb( 252, 253, 254 ); } }
			public Color TreeNodeHotTrackBorderColorOuter { get { return Color.FromArgb( 184, 214, 251 ); } }
			public Color TreeNodeHotTrackSelectedBackColorLight { get { return Color.FromArgb( 220, 235, 252 ); } }
			public Color TreeNodeHotTrackSelectedBackColorDark { get { return Color.FromArgb( 193, 219, 252 ); } }
			public Color TreeNodeHotTrackSelectedBorderColorInner { get { return Color.FromArgb( 235, 244, 253 ); } }
			public Color TreeNodeHotTrackSelectedBorderColorOuter { get { return Color.FromArgb( 125, 162, 206 ); } }
			public Color TreeNodeSelectedBackColorLight { get { return Color.FromArgb( 220, 235, 252 ); } }
			public Color TreeNodeSelectedBackColorDark { get { return Color.FromArgb( 193, 219, 252 ); } }
			public Color TreeNodeSelectedBorderColorInner { get { return Color.FromArgb( 235, 244, 253 ); } }
			public Color TreeNodeSelectedBorderColorOuter { get { return Color.FromArgb( 132, 172, 221 ); } }
			public Color TreeNodeSelectedNoFocusBackColorLight { get { return Color.FromArgb( 248, 248, 248 ); } }
			public Color TreeNodeSelectedNoFocusBackColorDark { get { return Color.FromArgb( 229, 229, 229 ); } }
			public Color TreeNodeSelectedNoFocusBorderColorInner { get { return Color.FromArgb( 250, 250, 251 ); } }
			public Color TreeNodeSelectedNoFocusBorderColorOuter { get { return Color.FromArgb( 217, 217, 217 ); } }
		}
	}

	/// <summary>A list of values for an editor.</summary>
	public interface IValueList
	{
	}

	public class ValueListsCollection : CollectionBase
	{
	}

	public interface IValueListsCollectionProvider
	{
		ValueListsCollection ValueLists { get; }
		Control Control { get; }
	}

	/// <summary>Settings of a component kept by a key in the application's settings.</summary>
	public abstract class UltraApplicationSettingsBase : System.Configuration.ApplicationSettingsBase
	{
		protected UltraApplicationSettingsBase( IComponent owner, string settingsKey ) : base( owner, settingsKey ) { }
	}

	/// <summary>Drop-down list editor of the property grid: the derived class gives the items and maps the chosen one to the value.</summary>
	public abstract class UITypeEditorListBase : UITypeEditor
	{
		protected abstract object[] GetListItems( ITypeDescriptorContext context, IServiceProvider provider, object value, ref object currentEntry );

		protected abstract object ValidateEditItem( ITypeDescriptorContext context, IServiceProvider provider, object value, object selectedEntry );

		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context ) { return UITypeEditorEditStyle.DropDown; }

		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			System.Windows.Forms.Design.IWindowsFormsEditorService service = provider == null ? null : provider.GetService( typeof( System.Windows.Forms.Design.IWindowsFormsEditorService ) ) as System.Windows.Forms.Design.IWindowsFormsEditorService;
			if ( service == null )
				return value;
			object current = null;
			object[] items = this.GetListItems( context, provider, value, ref current );
			ListBox list = new ListBox();
			list.Items.AddRange( items );
			list.SelectedItem = current;
			list.Click += delegate { service.CloseDropDown(); };
			service.DropDownControl( list );
			return list.SelectedItem == null ? value : this.ValidateEditItem( context, provider, value, list.SelectedItem );
		}
	}

	public class PrimitiveTypeUITypeEditor : UITypeEditor { }
	public class PrimitiveTypeConverter : TypeConverter { }
	public class FormatProviderTypeConverter : TypeConverter { }
	public class FormatProviderEditor : UITypeEditor { }
	public class IValueListTypeConverter : TypeConverter { }
	public class ValueListEditor : UITypeEditor { }

	public class DataFilterException : Exception
	{
		public DataFilterException( string message ) : base( message ) { }
	}
}

namespace Infragistics.Win.UltraMessageBox
{
	/// <summary>Shows message boxes.</summary>
	public static class UltraMessageBoxManager
	{
		public static DialogResult Show( string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon )
		{
			return MessageBox.Show( text, caption, buttons, icon );
		}

		public static DialogResult Show( IWin32Window owner, string text, string caption, MessageBoxButtons buttons )
		{
			return MessageBox.Show( owner, text, caption, buttons );
		}

		public static DialogResult Show( IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon )
		{
			return MessageBox.Show( owner, text, caption, buttons, icon );
		}
	}
}

namespace Infragistics.Win.Design
{
	public class DataTypeUITypeEditor : UITypeEditor { }
	public class MultiLineTextEditor : UITypeEditor { }
}
