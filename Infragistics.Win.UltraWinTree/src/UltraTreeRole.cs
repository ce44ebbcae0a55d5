/*
 * Connects one UltraTree control to the application-styling system. The role is built from the
 * control and a fixed role name. It sizes its property cache from the static custom property table
 * and records which TreeNode states have an appearance in the current style. Two static tables,
 * the role infos and the custom properties, are created on first read and shared by every
 * instance. GetPropertyValue reads the base class's property cache and falls back to the custom
 * property info on a miss.
 */
#region Using directives

using System;
using Infragistics.Shared;
using Infragistics.Win;

#endregion // Using directives

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Represents the container class for an Application defined role.
	/// </summary>
    /// <remarks>
	/// <p class="body">This class stores applied and calculated appearances, customized UIElements, element-specific constraints, and customized setting per role.</p> 
	/// </remarks>
	public class UltraTreeRole : Infragistics.Win.AppStyling.UltraControlRole
	{
		#region Private variables
		/// <summary>
		/// The same constant names the component in the assembly style info, so a change here
		/// affects both places.
		/// </summary>
		internal const string ultraTreeRoleName = "UltraTree";

		private UltraTree   control;
		/// <summary>
		/// Filled by the first GetRoleNames call and returned unchanged afterwards.
		/// </summary>
		private string[] cachedRoleNames;
		/// <summary>
		/// Shared by all instances; built on the first read of Roles.
		/// </summary>
		private static UltraTreeRoleInfoCollection roles;
		private static UltraTreeCustomPropertyInfoCollection customProperties;
		/// <summary>
		/// Bit set of TreeNode states that have an appearance in the current style.
		/// InitializeTreeNodeStateAppearances writes it, and IsAppearanceSet reads it.
		/// </summary>
		private TreeNodeStates stateAppearances_TreeNode;
		#endregion Private variables

		#region Constructor/Destructor

		/// <summary>
		/// Creates a new instance of the UltraTreeRole class.
		/// </summary>
		/// <param name="control">UltraTree control that the role corresponds to.</param>
        public UltraTreeRole( UltraTree control )
            : base( control, UltraTreeRole.ultraTreeRoleName )
		{
			this.control = control;

			// Set here, before any cached lookup, to the number of entries in the custom property
			// table.
			this.PropertiesCacheCount = UltraTreeRole.CustomProperties.Count;

			// Filling the state flags during construction lets IsAppearanceSet give real answers
			// from the start.
			this.InitializeTreeNodeStateAppearances();
		}

		#endregion Constructor/Destructor

		#region Properties (Public, Instance)

		#region Control

		/// <summary>
		/// Returns the UltraTree control that is corresponds to this role.
		/// </summary>
        public UltraTree Control
		{
			get { return this.control; }
		}
		#endregion Control

		#endregion Properties (Public, Instance)

		#region Properties (Static, Internal)

		#region Roles

		internal static UltraTreeRoleInfoCollection Roles
		{
			get 
			{
				if ( UltraTreeRole.roles == null )
					UltraTreeRole.roles = new UltraTreeRoleInfoCollection();

				return UltraTreeRole.roles;
			}
		}
		#endregion Roles

		#region CustomProperties

		internal static UltraTreeCustomPropertyInfoCollection CustomProperties
		{
			get 
			{
				if ( UltraTreeRole.customProperties == null )
					UltraTreeRole.customProperties = new UltraTreeCustomPropertyInfoCollection();

				return UltraTreeRole.customProperties;
			}
		}
		#endregion CustomProperties

		#endregion Properties (Static)

		#region Properties (Instance, Internal)

		#region UseStyleInfo

		internal bool UseStyleInfo
		{
			get
			{
				AppStyling.ResolutionOrderInfo orderInfo = base.GetResolutionOrderInfo();

				// False only when the resolution order uses the style neither before nor after the
				// control's own settings.
				return orderInfo.UseStyleBefore || orderInfo.UseStyleAfter;
			}
		}
		#endregion UseStyleInfo

		#endregion Properties (Instance, Internal)

		#region Methods (Overridden)

		#region OnStyleChanged

		/// <summary>
		/// Invoked when the Style/StyleSet/RoleResolved properties have been set.
		/// </summary>
		protected override void OnStyleChanged()
		{
			base.OnStyleChanged();

			// Order matters: the base applies the new style first, the TreeNode flags are then
			// recomputed against it, and only then is the control notified, so whatever the
			// control does next sees current flags.
			this.InitializeTreeNodeStateAppearances();

			this.control.OnApplicationStyleChanged();
		}
		#endregion OnStyleChanged

		#region GetRoleNames

		/// <summary>
		/// Returns an array of the individual role names.
		/// </summary>
		/// <returns>An array of the individual role names.</returns>
		protected override string[] GetRoleNames()
		{
			// RoleNames builds a new array on each read, so caching it here gives this instance
			// one array for all later calls.
			if ( this.cachedRoleNames == null )
				this.cachedRoleNames = UltraTreeRole.Roles.RoleNames;

			return this.cachedRoleNames;
		}
		#endregion GetRoleNames

		#endregion Methods (Overridden)

		#region Methods (Instance, Internal)

		#region GetPropertyValue

		internal object GetPropertyValue( UltraTreeApplicationStylingCustomProperty property, object actualPropertyValue )
		{
			object value = null;

			// Property IDs are the enum's integer values. A cache hit returns at once, even when
			// the cached value is null.
			bool hasValue = base.GetCachedProperty( UltraTreeCustomPropertyInfo.ToInteger( property ), out value );
			
			if ( hasValue )
				return value;
			
			UltraTreeCustomPropertyInfo info = UltraTreeRole.CustomProperties[ property ];

			// On a miss, the property info's CacheProperty is given the control and the caller's
			// actual value to produce the result.
			return info.CacheProperty( this.control, actualPropertyValue );
		}
		#endregion GetPropertyValue

		#region InitializeStateAppearances

		private void InitializeTreeNodeStateAppearances()
		{
			// Resetting first clears states that a new style no longer defines. Then one bit is
			// set for each state that has an appearance on the TreeNode role.
			this.stateAppearances_TreeNode = TreeNodeStates.None;

			// The calls below require the base to return a role for the TreeNode identifier.
			AppStyling.UIRole role = base.GetRole( UltraTreeRoleInfo.ToInteger( UltraTreeApplicationStylingRole.TreeNode ) );

			if ( role.HasAppearance( AppStyling.RoleState.HotTracking ) )
				this.stateAppearances_TreeNode |= TreeNodeStates.HotTracking;

			if ( role.HasAppearance( AppStyling.RoleState.Active ) )
				this.stateAppearances_TreeNode |= TreeNodeStates.Active;

			if ( role.HasAppearance( AppStyling.RoleState.Selected ) )
				this.stateAppearances_TreeNode |= TreeNodeStates.Selected;

			if ( role.HasAppearance( AppStyling.RoleState.Expanded ) )
				this.stateAppearances_TreeNode |= TreeNodeStates.Expanded;
		}

		/// <summary>
		/// Each member is a distinct bit, so states combine: HotTracking | Selected is 5.
		/// </summary>
		[Flags]
		private enum TreeNodeStates : int 
		{
			None			= 0,
			HotTracking		= 1,
			Active			= 2,
			Selected		= 4,
			Expanded		= 8,
		}

		/// <summary>
		/// Only the four tracked states can return true; any other state, such as Normal or
		/// Disabled, gives false. With flags 5, Selected gives true and Active gives false.
		/// </summary>
		internal bool IsAppearanceSet( UltraTreeApplicationStylingRole roleID, AppStyling.RoleState roleState )
		{
			if ( roleState == AppStyling.RoleState.HotTracking )
				return ( this.stateAppearances_TreeNode & TreeNodeStates.HotTracking ) == TreeNodeStates.HotTracking;

			if ( roleState == AppStyling.RoleState.Active )
				return ( this.stateAppearances_TreeNode & TreeNodeStates.Active ) == TreeNodeStates.Active;

			if ( roleState == AppStyling.RoleState.Selected )
				return ( this.stateAppearances_TreeNode & TreeNodeStates.Selected ) == TreeNodeStates.Selected;

			if ( roleState == AppStyling.RoleState.Expanded )
				return ( this.stateAppearances_TreeNode & TreeNodeStates.Expanded ) == TreeNodeStates.Expanded;

			return false;
		}
		#endregion InitializeStateAppearances

		#endregion Methods (Instance, Internal)
	}
}
