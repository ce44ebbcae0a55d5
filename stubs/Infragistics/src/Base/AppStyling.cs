// Stand-in for the vendor's application styling layer: written from this project's callers. No style library is
// loaded on this host, so every role resolves from the control's own settings (control-only resolution order).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.Win.AppStyling
{
	[Flags]
	public enum RoleState : long
	{
		Normal = 0,
		Active = 0x1,
		Selected = 0x2,
		HotTracked = 0x4,
		HotTracking = 0x4,
		Expanded = 0x8,
		Disabled = 0x10,
		Activated = 0x20,
		MouseOverElement = 0x40,
		ActiveCell = 0x80,
		OutlookGroupContainer = 0x100,
	}

	public enum ResolutionOrder { Default = 0, ControlOnly, StyleOnly, StyleThenControl, ControlThenStyle, ResolveAfterControl }

	public enum ViewStyle { Default = 0, Standard, Office2003, Office2007, Windows7 }

	/// <summary>Which of the style and the control settings apply, and in what order.</summary>
	public struct ResolutionOrderInfo
	{
		private ResolutionOrder order;

		public ResolutionOrderInfo( ResolutionOrder order ) { this.order = order; }

		public bool UseControlInfo { get { return this.order != ResolutionOrder.StyleOnly; } }
		public bool UseStyleBefore { get { return this.order == ResolutionOrder.StyleOnly || this.order == ResolutionOrder.StyleThenControl || this.order == ResolutionOrder.Default; } }
		public bool UseStyleAfter { get { return this.order == ResolutionOrder.ControlThenStyle || this.order == ResolutionOrder.ResolveAfterControl; } }
	}

	/// <summary>A styled role: the appearances a style library gives it per state (none are loaded here).</summary>
	public class UIRole
	{
		private string name;
		private Dictionary<RoleState, Appearance> appearances = new Dictionary<RoleState, Appearance>();

		public UIRole( string name ) { this.name = name; }

		public string Name { get { return this.name; } }

		public UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.Default; } }

		public bool HasAppearance( RoleState state ) { return this.appearances.ContainsKey( state ); }

		public void ResolveAppearance( ref AppearanceData appData, ref AppearancePropFlags flags, RoleState state )
		{
			Appearance appearance;
			if ( this.appearances.TryGetValue( state, out appearance ) )
				appearance.MergeData( ref appData, ref flags );
		}
	}

	/// <summary>The styling state of one component: custom property values and the cache of resolved ones.</summary>
	public abstract class ComponentRole
	{
		private string name;
		private object[] cache;
		private bool[] cached;

		protected ComponentRole( string name ) { this.name = name; }

		public string Name { get { return this.name; } }

		public ViewStyle ViewStyle { get { return ViewStyle.Standard; } }

		public GlyphInfoBase CheckBoxGlyphInfo { get { return null; } }
		public GlyphInfoBase RadioButtonGlyphInfo { get { return null; } }

		public bool HasProperty( string name ) { return false; }

		public object GetProperty( string name ) { return null; }

		public int PropertiesCacheCount
		{
			get { return this.cache == null ? 0 : this.cache.Length; }
			set
			{
				this.cache = new object[ value ];
				this.cached = new bool[ value ];
			}
		}

		protected bool GetCachedProperty( int index, out object value )
		{
			value = null;
			if ( this.cache == null || index < 0 || index >= this.cache.Length || !this.cached[ index ] )
				return false;
			value = this.cache[ index ];
			return true;
		}

		/// <summary>Resolves a custom property (style value, else the control's value unless it is the unresolved default, else the ultimate default) and caches it.</summary>
		public object CachePropertyValue( object roleValue, object actualValue, object unresolvedDefaultValue, object ultimateDefaultValue, int index )
		{
			object result;
			if ( roleValue != null )
				result = roleValue;
			else if ( actualValue != null && !Equals( actualValue, unresolvedDefaultValue ) )
				result = actualValue;
			else
				result = ultimateDefaultValue;
			if ( this.cache != null && index >= 0 && index < this.cache.Length && Equals( actualValue, unresolvedDefaultValue ) )
			{
				this.cache[ index ] = result;
				this.cached[ index ] = true;
			}
			return result;
		}

		public void ClearCachedPropertyValues()
		{
			if ( this.cached != null )
				Array.Clear( this.cached, 0, this.cached.Length );
		}

		public virtual ResolutionOrderInfo GetResolutionOrderInfo() { return new ResolutionOrderInfo( ResolutionOrder.ControlOnly ); }
	}

	/// <summary>Component role of a control: its roles by index into the role names it gives.</summary>
	public abstract class UltraControlRole : ComponentRole
	{
		private System.Windows.Forms.Control control;
		private UIRole[] roles;

		protected UltraControlRole( System.Windows.Forms.Control control, string name ) : base( name )
		{
			this.control = control;
		}

		protected abstract string[] GetRoleNames();

		public UIRole GetRole( int index )
		{
			if ( this.roles == null )
			{
				string[] names = this.GetRoleNames() ?? new string[ 0 ];
				this.roles = new UIRole[ names.Length ];
				for ( int i = 0; i < names.Length; i++ )
					this.roles[ i ] = new UIRole( names[ i ] );
			}
			return index >= 0 && index < this.roles.Length ? this.roles[ index ] : null;
		}

		protected virtual void OnStyleChanged()
		{
			this.ClearCachedPropertyValues();
		}
	}

	/// <summary>A custom style property of a component.</summary>
	public class AppStyleProperty
	{
		private string name;
		private Type type;
		private TypeConverter converter;

		public AppStyleProperty( string name, Type type, TypeConverter converter )
		{
			this.name = name;
			this.type = type;
			this.converter = converter;
		}

		public string Name { get { return this.name; } }
		public Type Type { get { return this.type; } }
		public object DefaultValue { get; set; }
		public string Description { get; set; }
	}

	/// <summary>Converts custom style property values from their string form.</summary>
	public class AppStylePropertyConverter : TypeConverter
	{
	}
}

namespace Infragistics.Win.AppStyling.Runtime
{
	internal static class RuntimeMarker
	{
	}
}

namespace Infragistics.Win.AppStyling.Definitions
{
	[Flags]
	public enum SupportedRoleProperties { None = 0, AppearanceOnly = 1, BorderStyle = 2, All = 3 }

	[Flags]
	public enum SupportedComponentProperties { None = 0 }

	public class UIRoleDefinition
	{
		private string name;
		private string baseName;
		private RoleState states;
		private SupportedRoleProperties supported;

		public UIRoleDefinition( string name, string baseName, RoleState states, SupportedRoleProperties supported )
		{
			this.name = name;
			this.baseName = baseName;
			this.states = states;
			this.supported = supported;
		}

		public string Name { get { return this.name; } }
	}

	public class ComponentRoleDefinition
	{
		public const string AllEditors = "*";

		private string name;
		private Type componentType;

		public ComponentRoleDefinition( string name, Type componentType )
		{
			this.name = name;
			this.componentType = componentType;
		}

		public string Name { get { return this.name; } }
		public string EditorType { get; set; }
		public string[] RelatedRoles { get; set; }
		public bool UsesScrollbars { get; set; }
		public bool UsesToolTips { get; set; }
		public AppStyleProperty[] CustomProperties { get; set; }
		public string[] SharedObjects { get; set; }
		public SupportedComponentProperties SupportedProperties { get; set; }
	}

	public abstract class AssemblyStyleInfo
	{
		public abstract UIRoleDefinition[] GetRoles();
		public abstract ComponentRoleDefinition[] GetComponents();
	}
}
