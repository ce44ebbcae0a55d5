/*
 * Describes each custom application-styling property of the tree and resolves its value. Each
 * UltraTreeCustomPropertyInfo pairs an UltraTreeApplicationStylingCustomProperty member with its
 * name, value type, two default values, a PropertyIds key and a localized description. It builds
 * an AppStyleProperty from these on first request. In CacheProperty it hands the control's
 * component role the role value, the actual value and both defaults. The collection builds one
 * entry per enum member when constructed, then sorts the entries by the member's integer value,
 * using itself as the comparer. Lookups go by position, by enum member (its integer used as the
 * position) or by PropertyIds through a linear scan.
 */
using System;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinTree
{
	#region UltraTreeCustomPropertyInfo Class

	/// <summary>
	/// Entries are ordered only through IComparable by identifier; the collection relies on this
	/// when it sorts.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes", Justification="UltraTreeCustomPropertyInfo -- for internal use only.. comparisons performed using reference equals")]
	internal class UltraTreeCustomPropertyInfo : IComparable
	{
		#region Private Members

		/// <summary>
		/// The enum member this entry describes; its integer value sets the entry's sort order and,
		/// through the collection's enum indexer, its position.
		/// </summary>
		private UltraTreeApplicationStylingCustomProperty identifier;
		private string name = string.Empty;
		private Type type;
		/// <summary>
		/// Set as the AppStyleProperty's DefaultValue and passed to CachePropertyValue, for example
		/// Color.Empty for most colour entries or -1 for ExpansionIndicatorPadding.
		/// </summary>
		private object unresolvedDefaultValue;
		/// <summary>
		/// Second default passed to CachePropertyValue after the unresolved one; for
		/// ExpansionIndicatorPadding it is 5.
		/// </summary>
		private object ultimateDefaultValue;
		/// <summary>
		/// Built lazily by the AppStyleProperty getter and then reused.
		/// </summary>
		private AppStyleProperty appStyleProperty;
		/// <summary>
		/// The constructor always replaces this initializer.
		/// </summary>
		private PropertyIds propertyId = PropertyIds.ExpansionIndicatorColor;
		private string description = string.Empty;

		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Stores the arguments as given without checking them, so a null name or type passes
		/// through to the AppStyleProperty built later.
		/// </summary>
		public UltraTreeCustomPropertyInfo(UltraTreeApplicationStylingCustomProperty identifier,
			string name, Type type, object unresolvedDefaultValue, object ultimateDefaultValue, PropertyIds propertyId,
			string description )
		{
			this.identifier = identifier;
			this.name = name;
			this.type = type;
			this.unresolvedDefaultValue = unresolvedDefaultValue;
			this.ultimateDefaultValue = ultimateDefaultValue;
			this.propertyId = propertyId;
			this.description = description;
		}

		#endregion // Constructor

		#region Public Properties

		#region Identifier
		public UltraTreeApplicationStylingCustomProperty Identifier
		{
			get { return this.identifier; }
		}
		#endregion // Identifier

		#region Name
		public string Name
		{
			get { return this.name; }
		}
		#endregion // Name

		#region Description
		public string Description
		{
			get { return this.description; }
		}
		#endregion // Description

		#region Type
		public Type Type
		{
			get { return this.type; }
		}
		#endregion // Type

		#region UnresolvedDefaultValue
		public object UnresolvedDefaultValue
		{
			get { return this.unresolvedDefaultValue; }
		}
		#endregion // UnresolvedDefaultValue

		#region UltimateDefaultValue
		public object UltimateDefaultValue
		{
			get { return this.ultimateDefaultValue; }
		}
		#endregion // UltimateDefaultValue

		#region AppStyleProperty

		/// <summary>
		/// Created on first access with the entry's name and type and no type converter; later
		/// calls return the same instance, so changes made to it persist.
		/// </summary>
		public AppStyleProperty AppStyleProperty
		{
			get
			{
				if (null == this.appStyleProperty)
				{
					AppStylePropertyConverter typeConverter = null;
					this.appStyleProperty = new AppStyleProperty(this.Name, this.Type, typeConverter);

					// The unresolved default, not the ultimate one, becomes the style property's
					// default.
					this.appStyleProperty.DefaultValue = this.unresolvedDefaultValue;
					this.appStyleProperty.Description = this.description;
				}

				return this.appStyleProperty;
			}
		}

		#endregion // AppStyleProperty

		#region PropertyId
		public PropertyIds PropertyId
		{
			get { return this.propertyId; }
		}
		#endregion // PropertyId

		#endregion // Public Properties

		#region Public Methods

		#region ToName

		/// <summary>
		/// Gives the enum member's name; Populate uses it as the entry's Name, which CacheProperty
		/// then looks up in the component role.
		/// </summary>
		public static string ToName( UltraTreeApplicationStylingCustomProperty value )
		{
			return value.ToString();
		}

		#endregion // ToName

		#region ToInteger

		/// <summary>
		/// Gives the member's underlying integer, which drives sorting, the enum indexer and the
		/// key passed to CachePropertyValue.
		/// </summary>
		public static int ToInteger( UltraTreeApplicationStylingCustomProperty value )
		{
			return (int)value;
		}

		#endregion // ToInteger

		#region CacheProperty

		/// <summary>
		/// Resolves the value for this property through the tree's active component role. The role
		/// value is read by Name only when the role has that property, otherwise null is passed.
		/// The role value, the control's own value, both defaults and the integer identifier then
		/// go to CachePropertyValue, whose result is returned unchanged. A null treeControl throws
		/// NullReferenceException when its ComponentRole is read.
		/// </summary>
		public object CacheProperty( UltraTree treeControl, object actualPropertyValue )
		{
			object result = null;

			// Get a reference to the active component role
			ComponentRole activeRole = treeControl.ComponentRole;

			// Only pass role value if the property exists
			object roleValue = activeRole.HasProperty( this.Name ) ? activeRole.GetProperty( this.Name ) : null;

			// For ExpansionIndicatorPadding this passes -1 and 5 as the two defaults.
			result = activeRole.CachePropertyValue(	roleValue, 
													actualPropertyValue, 
													this.UnresolvedDefaultValue, 
													this.UltimateDefaultValue,
													ToInteger(this.Identifier));

			return result;
		}
		#endregion // CacheProperty

		#endregion //Public Methods

		#region IComparable Members

		/// <summary>
		/// Orders entries by the integer value of their identifiers.
		/// </summary>
		int IComparable.CompareTo( object value )
		{
			UltraTreeCustomPropertyInfo other = value as UltraTreeCustomPropertyInfo;

			// Null or any object that is not an entry throws ArgumentException instead of being
			// ordered.
			if ( other == null )
				throw new System.ArgumentException( "UltraTreeCustomPropertyInfo's IComparable.CompareTo method called with an invalid object" );

			// Only the same instance compares equal.
			if ( value == this )
				return 0;

			int valueOrder = ToInteger( other.Identifier );
			int currentOrder = ToInteger( this.Identifier );

			// Distinct entries with equal identifiers give 1; when this entry holds 2 and the
			// other holds 5, the result is -1.
			if ( currentOrder >= valueOrder )
				return 1;
			else
				return -1;
		}

		#endregion
	}

	#endregion // UltraTreeCustomPropertyInfo Class

	#region UltraTreeCustomPropertyInfoCollection Class

	/// <summary>
	/// Builds the full list of entries in its constructor and acts as its own comparer for sorting.
	/// </summary>
	internal class UltraTreeCustomPropertyInfoCollection : System.Collections.CollectionBase, System.Collections.IComparer
	{
		#region Constructor

		public UltraTreeCustomPropertyInfoCollection()
		{
			// Populate the collection with values from the UltraTreeApplicationStylingCustomProperty enumerator
			this.Populate();
		}

		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// Uses the member's integer as the list position, so it matches only while sorted
		/// positions equal the integer values: a member with value 3 reads index 3. A value outside
		/// the list's range throws ArgumentOutOfRangeException from the inner list.
		/// </summary>
		public UltraTreeCustomPropertyInfo this[UltraTreeApplicationStylingCustomProperty property]
		{
			get 
			{ 
				int index = UltraTreeCustomPropertyInfo.ToInteger( property );
				return this.InnerList[ index ] as UltraTreeCustomPropertyInfo;
			}
		}

		/// <summary>
		/// Plain positional access; after sorting, index 0 holds the entry with the smallest
		/// identifier.
		/// </summary>
		public UltraTreeCustomPropertyInfo this[int index]
		{
			get { return this.InnerList[ index ] as UltraTreeCustomPropertyInfo; }
		}

		/// <summary>
		/// Scans in sorted order and returns the first entry whose PropertyId matches, or null when
		/// none does.
		/// </summary>
		public UltraTreeCustomPropertyInfo this[PropertyIds property]
		{
			get 
			{ 
				System.Collections.ArrayList innerList = this.InnerList;
				int						     count	   = innerList.Count;

				for ( int i = 0; i < count; i++ )
				{
					UltraTreeCustomPropertyInfo info = innerList[i] as UltraTreeCustomPropertyInfo;

					if ( info.PropertyId == property )
						return info;
				}

				return null;
			}
		}

		#endregion // Public Properties

		#region Private Methods

		/// <summary>
		/// Passes the collection as the IComparer, so ordering goes through Compare and then each
		/// entry's CompareTo.
		/// </summary>
		private void Sort()
		{
			this.InnerList.Sort( this );
		}

		/// <summary>
		/// Clears the list, then adds one entry per enum member, taking its type, defaults,
		/// PropertyIds key and description from the switch. It then sorts the list by identifier.
		/// Because the list is cleared first, a repeat call rebuilds the list rather than appending
		/// to it.
		/// </summary>
		private void Populate()
		{
			// Enum.GetValues lists members ordered by underlying value; the later sort orders them
			// by the same integer.
			Array enumValues = Enum.GetValues( typeof( UltraTreeApplicationStylingCustomProperty ) );

			int count = enumValues.Length;

			// Clear previous values
			this.InnerList.Clear();

			for ( int i = 0; i < count; i++ )
			{
				// Get a copy of a custom property enumerator for this index
				UltraTreeApplicationStylingCustomProperty property = (UltraTreeApplicationStylingCustomProperty)enumValues.GetValue(i);

				// Get the name of this property
				string propertyName = UltraTreeCustomPropertyInfo.ToName( property );
				
				// Members with no matching case keep these values: null type and defaults,
				// HeaderStyle as key and an empty description.
				Type type = null;
				object unresolvedDefaultValue = null;
				object ultimateDefaultValue = null;
				PropertyIds propertyId = PropertyIds.HeaderStyle;
				string description = string.Empty;

				switch ( property )
				{
					// Colour entries use Color.Empty as the unresolved default, with a static
					// UltraTree field supplying the ultimate one where the tree defines it.
					case UltraTreeApplicationStylingCustomProperty.NodeConnectorColor:
						type = typeof( System.Drawing.Color );
						unresolvedDefaultValue	= System.Drawing.Color.Empty;
						ultimateDefaultValue	= UltraTree.defaultNodeConnectorColor;
						propertyId				= PropertyIds.NodeConnectorColor;
						description				= SR.GetString( "LD_UltraTree_P_NodeConnectorColor" );
						break;

					case UltraTreeApplicationStylingCustomProperty.NodeConnectorStyle:
						type = typeof( NodeConnectorStyle );
						unresolvedDefaultValue	= NodeConnectorStyle.Default;
						ultimateDefaultValue	= UltraTree.defaultNodeConnectorStyle;
						propertyId				= PropertyIds.NodeConnectorStyle;
						description				= SR.GetString( "LD_UltraTree_P_NodeConnectorStyle" );
						break;

					case UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorColor:
						type = typeof( System.Drawing.Color );
						unresolvedDefaultValue	= System.Drawing.Color.Empty;
						// Here both defaults are Color.Empty.
						ultimateDefaultValue	= System.Drawing.Color.Empty;
						propertyId				= PropertyIds.ExpansionIndicatorColor;
						description				= SR.GetString( "LD_UltraTree_P_ExpansionIndicatorColor" );
						break;

					case UltraTreeApplicationStylingCustomProperty.ImageTransparentColor:
						type = typeof( System.Drawing.Color );
						unresolvedDefaultValue	= System.Drawing.Color.Empty;
						ultimateDefaultValue	= UltraTree.defaultImageTransparentColor;
						propertyId				= PropertyIds.ImageTransparentColor;
						description				= SR.GetString( "LD_UltraTree_P_ImageTransparentColor" );
						break;

					// An unresolved Default display style pairs with Standard as the ultimate
					// default.
					case UltraTreeApplicationStylingCustomProperty.DisplayStyle:
						type = typeof( UltraTreeDisplayStyle );
						unresolvedDefaultValue	= UltraTreeDisplayStyle.Default;
						ultimateDefaultValue	= UltraTreeDisplayStyle.Standard;
						propertyId				= PropertyIds.DisplayStyle;
						description				= SR.GetString( "LD_UltraTree_P_DisplayStyle" );
						break;

                    // Both defaults are DefaultableBoolean.Default.
                    case UltraTreeApplicationStylingCustomProperty.DrawsFocusRect:
                        type = typeof(DefaultableBoolean);
                        unresolvedDefaultValue = DefaultableBoolean.Default;
                        ultimateDefaultValue = DefaultableBoolean.Default;
                        propertyId = PropertyIds.DrawsFocusRect;
                        description = SR.GetString("LD_UltraTree_P_DrawsFocusRect");
                        break;

                    // Image entries have no default at either level, so both are null.
                    case UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorImageCollapsed:
						type = typeof( System.Drawing.Image );
						unresolvedDefaultValue	= null;
						ultimateDefaultValue	= null;
						propertyId				= PropertyIds.ExpansionIndicatorImageCollapsed;
						description				= SR.GetString( "LD_UltraTree_P_ExpansionIndicatorImageCollapsed" );
						break;

					case UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorImageExpanded:
						type = typeof( System.Drawing.Image );
						unresolvedDefaultValue	= null;
						ultimateDefaultValue	= null;
						propertyId				= PropertyIds.ExpansionIndicatorImageExpanded;
						description				= SR.GetString( "LD_UltraTree_P_ExpansionIndicatorImageExpanded" );
						break;

					case UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorImageCollapsedHotTracked:
						type = typeof( System.Drawing.Image );
						unresolvedDefaultValue	= null;
						ultimateDefaultValue	= null;
						propertyId				= PropertyIds.ExpansionIndicatorImageCollapsedHotTracked;
						description				= SR.GetString( "ExpansionIndicatorImageCollapsedHotTracked" );
						break;

					case UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorImageExpandedHotTracked:
						type = typeof( System.Drawing.Image );
						unresolvedDefaultValue	= null;
						ultimateDefaultValue	= null;
						propertyId				= PropertyIds.ExpansionIndicatorImageExpandedHotTracked;
						description				= SR.GetString( "LD_UltraTree_P_ExpansionIndicatorImageExpandedHotTracked" );
						break;

					// Padding uses -1 as the unresolved default and 5 as the ultimate one.
					case UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorPadding:
						type = typeof( int );
						unresolvedDefaultValue	= -1;
						ultimateDefaultValue	= 5;
						propertyId				= PropertyIds.ExpansionIndicatorPadding;
						description				= SR.GetString( "LD_UltraTree_P_ExpansionIndicatorPadding" );
						break;

					// Both size defaults come from static fields of UltraTree.
					case UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorSize:
						type = typeof( System.Drawing.Size );
						unresolvedDefaultValue	= UltraTree.defaultExpansionIndicatorSize;
						ultimateDefaultValue	= UltraTree.defaultExpansionIndicatorSizeStandard;
						propertyId				= PropertyIds.ExpansionIndicatorSize;
						description				= SR.GetString( "LD_UltraTree_P_ExpansionIndicatorSize" );
						break;

					// Both defaults are HideExpansionIndicators.Default.
					case UltraTreeApplicationStylingCustomProperty.HideExpansionIndicators:
						type = typeof( HideExpansionIndicators );
						unresolvedDefaultValue	= HideExpansionIndicators.Default;
						ultimateDefaultValue	= HideExpansionIndicators.Default;
						propertyId				= PropertyIds.HideExpansionIndicators;
						description				= SR.GetString( "LD_UltraTree_P_HideExpansionIndicators" );
						break;
				}

				// Add the property
				this.InnerList.Add( new UltraTreeCustomPropertyInfo( property , propertyName,
													type, unresolvedDefaultValue, ultimateDefaultValue,
													propertyId, description ) );
			}

			// Make sure the collection is sorted based on identifier order
			this.Sort();
		}

		#endregion // Private Methods

		#region Property Lists

		/// <summary>
		/// Builds a new array on each call, in list order, so index i holds the name of the i-th
		/// sorted entry.
		/// </summary>
		public string[] PropertyNames
		{
			get
			{
				int count = this.Count;

				string[] propertyNames = new string[ count ];

				for ( int i = 0; i < count; i++ )
					propertyNames[i] = this[i].Name;

				return propertyNames;
			}
		}

		/// <summary>
		/// Reading each entry's AppStyleProperty creates it on first use; the array is new per
		/// call, but its elements are the cached instances.
		/// </summary>
		public AppStyleProperty[] AppStyleProperties
		{
			get
			{
				int count = this.Count;

				AppStyleProperty[] properties = new AppStyleProperty[ count ];

				for ( int i = 0; i < count; i++ )
					properties[i] = this[i].AppStyleProperty;

				return properties;
			}
		}

		#endregion // Property Lists

		#region IComparer Implementation

		/// <summary>
		/// Returns 0 when either argument is null or not an entry, otherwise defers to the entries'
		/// CompareTo.
		/// </summary>
		int System.Collections.IComparer.Compare( object x, object y )
		{
			// Typed as IComparable because CompareTo is implemented explicitly and is reachable
			// only through the interface.
			IComparable px = x as UltraTreeCustomPropertyInfo;
			IComparable py = y as UltraTreeCustomPropertyInfo;

			if ( px == null || py == null )
				return 0;
			else
				return px.CompareTo( py );
		}

		#endregion // IComparer Implementation
	}

	#endregion // UltraTreeCustomPropertyInfoCollection Class
}
