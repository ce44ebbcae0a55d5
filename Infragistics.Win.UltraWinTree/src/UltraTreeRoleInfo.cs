/*
 * Describes each styling role of the tree and gathers them into a table built from the role enum.
 * For each enum member, the collection creates one info holding the role's name (the member's
 * name), a base role name, its allowed states and supported properties. It then sorts the infos by
 * the enum's integer value. Each info builds its role definition on first read, folding its state
 * array into one combined state value. The role names and definitions exposed by the collection
 * feed both the control's role and the assembly's style info.
 */
using System;
using System.Collections;

using Infragistics.Shared;
using Infragistics.Win;

using AppStyling = Infragistics.Win.AppStyling;
using ASD = Infragistics.Win.AppStyling.Definitions;


namespace Infragistics.Win.UltraWinTree
{
	internal class UltraTreeRoleInfo : IComparable
	{
		
		private UltraTreeApplicationStylingRole identifier = UltraTreeApplicationStylingRole.TreeNode;
		private string roleName = string.Empty;
		private string baseRoleName = string.Empty;
		private AppStyling.RoleState[] roleStates;
		private ASD.SupportedRoleProperties supportedRoleProperties;

		/// <summary>
		/// Built on the first read of UIRoleDefinition and kept, so later changes to the stored
		/// state array are not picked up.
		/// </summary>
		private ASD.UIRoleDefinition uiRoleDefinition;		

		public UltraTreeRoleInfo( UltraTreeApplicationStylingRole identifier, 
			string roleName, string baseRoleName, AppStyling.RoleState[] roleStates, ASD.SupportedRoleProperties supportedRoleProperties )
		{
			this.identifier = identifier;
			this.roleName = roleName;
			this.baseRoleName = baseRoleName;
			this.roleStates = roleStates;
			this.supportedRoleProperties = supportedRoleProperties;
		}
		
		#region Public Properties

		public UltraTreeApplicationStylingRole Identifier
		{
			get { return this.identifier; }
		}

		public string Name
		{
			get { return this.roleName; }
		}

		public string BaseName
		{
			get { return this.baseRoleName; }
		}

		public AppStyling.RoleState[] States
		{
			get { return this.roleStates; }
		}

		public ASD.UIRoleDefinition UIRoleDefinition
		{
			get
			{
				// States is passed through ToRoleState, so every role must carry a non-null state
				// array before its definition is read.
				if ( this.uiRoleDefinition == null )
					this.uiRoleDefinition = new ASD.UIRoleDefinition( this.Name, this.BaseName, ToRoleState( this.States ), this.SupportedRoleProperties );

				return this.uiRoleDefinition;
			}
		}

		public ASD.SupportedRoleProperties SupportedRoleProperties
		{
			get { return this.supportedRoleProperties; }
		}
		#endregion // Public Properties

		#region Static Methods

		/// <summary>
		/// Uses the enum member's name, so renaming a member renames the role seen by styles.
		/// </summary>
		public static string ToName( UltraTreeApplicationStylingRole value )
		{
			return value.ToString();
		}

		public static int ToInteger( UltraTreeApplicationStylingRole value )
		{
			return (int)value;
		}

		/// <summary>
		/// Combines the states with bitwise OR. For example, Normal, Disabled and Active yield one
		/// value with all three set, and an empty array yields 0.
		/// </summary>
		public static AppStyling.RoleState ToRoleState( AppStyling.RoleState[] roleStates )
		{
			if ( roleStates == null )
				throw new ArgumentNullException();

			AppStyling.RoleState roleState = 0;

			for ( int i = 0; i < roleStates.Length; i++ )
				roleState |= roleStates[i];

			return roleState;
		}
		#endregion Static Methods		

		#region IComparable Members

		/// <summary>
		/// Orders by integer identifier, lower first; only the same object compares as 0. A null or
		/// non-info argument throws ArgumentException.
		/// </summary>
		int IComparable.CompareTo( object value )
		{
			UltraTreeRoleInfo other = value as UltraTreeRoleInfo;

			if ( other == null )
				throw new ArgumentException( "UltraTreeRoleInfo's IComparable.CompareTo method called with an invalid object" );

			if ( value == this )
				return 0;

			int otherID = ToInteger( other.Identifier );
			int thisID = ToInteger( this.Identifier );

			if ( thisID < otherID )
				return -1;
			else
				return 1;
		}
		#endregion IComparable Members
	}

	internal class UltraTreeRoleInfoCollection : CollectionBase, IComparer
	{
		
		public UltraTreeRoleInfoCollection()
		{
			// Filling and sorting in the constructor means the table is complete as soon as it
			// exists.
			this.Populate();
		}

		private void Populate()
		{
			this.PopulateAll();

			this.Sort();
		}

		private void PopulateAll()
		{
			Array enumValues = Enum.GetValues( typeof( UltraTreeApplicationStylingRole ) );

			int count = enumValues.Length;

			// Clearing first keeps entries from doubling if filling runs again.
			this.InnerList.Clear();

			// Add a RoleInfo object for every enum member rather than
			// maintaining parallel arrays that would have to be kept in sync.
			//
			for ( int i = 0; i < count; i++ )
			{
				UltraTreeApplicationStylingRole identifier = (UltraTreeApplicationStylingRole)enumValues.GetValue( i );

				string roleName = UltraTreeRoleInfo.ToName( identifier );
				// These defaults stay for any role with no case below: base "Base", null states
				// and no supported properties.
				string baseRoleName = "Base";
				AppStyling.RoleState[] roleStates = null;
				ASD.SupportedRoleProperties supportedRoleProperties = ASD.SupportedRoleProperties.None;

				// Each listed role picks its base role and the states it may be styled in; each
				// listed role also supports appearance only.
				switch ( identifier )
				{
					
					#region TreeCell

					case UltraTreeApplicationStylingRole.TreeCell:
						baseRoleName = "Cell";						
						roleStates = new AppStyling.RoleState[] 
						{ 
							AppStyling.RoleState.Normal, AppStyling.RoleState.Disabled, AppStyling.RoleState.Active
						};
						supportedRoleProperties = ASD.SupportedRoleProperties.AppearanceOnly;
						break;
						#endregion //TreeCell

					#region TreeColumnHeader

					case UltraTreeApplicationStylingRole.TreeColumnHeader:
						baseRoleName = "Header";
						roleStates = new AppStyling.RoleState[] 
						{ 
							AppStyling.RoleState.Normal
						};
						supportedRoleProperties = ASD.SupportedRoleProperties.AppearanceOnly;
						break;
						#endregion //TreeColumnHeader

					#region TreeNode

					case UltraTreeApplicationStylingRole.TreeNode:
						baseRoleName = "Base";
						roleStates = new AppStyling.RoleState[] 
						{ 
							AppStyling.RoleState.Normal, 
                            AppStyling.RoleState.Disabled, 
                            AppStyling.RoleState.HotTracking, 
                            AppStyling.RoleState.Active, 
                            AppStyling.RoleState.Selected, 
                            AppStyling.RoleState.Expanded
						};
						supportedRoleProperties = ASD.SupportedRoleProperties.AppearanceOnly;
						break;
					#endregion // TreeNode

					#region TreeControlArea

					case UltraTreeApplicationStylingRole.TreeControlArea:
						baseRoleName = "ControlArea";
						roleStates = new AppStyling.RoleState[]
						{ 
							AppStyling.RoleState.Normal
						};
						supportedRoleProperties = ASD.SupportedRoleProperties.AppearanceOnly;
						break;
					#endregion // TreeControlArea

					#region TreeNodeExpansionIndicator

					// The expansion indicator is the only role here that lists
					// OutlookGroupContainer.
					case UltraTreeApplicationStylingRole.TreeNodeExpansionIndicator:
						baseRoleName = "ExpansionIndicator";
						roleStates = new AppStyling.RoleState[]
						{ 
							AppStyling.RoleState.Normal, AppStyling.RoleState.Expanded, AppStyling.RoleState.HotTracking, AppStyling.RoleState.OutlookGroupContainer,
						};
						supportedRoleProperties = ASD.SupportedRoleProperties.AppearanceOnly;
						break;
					#endregion // TreeNodeExpansionIndicator
				}

				UltraTreeRoleInfo info = new UltraTreeRoleInfo( identifier, roleName, baseRoleName, roleStates, supportedRoleProperties );

				this.InnerList.Add( info );
			}
		}

		private void Sort()
		{
			// Uses this collection as the comparer, which defers to each info's CompareTo, giving
			// ascending identifier order.
			this.InnerList.Sort( this );
		}


		#region Indexers

		public UltraTreeRoleInfo this[ UltraTreeApplicationStylingRole role ]
		{
			get
			{
				// Position equals identifier only because the sorted enum values run 0, 1, 2
				// without gaps. A role with value 2 is read from position 2, the third entry. A
				// value past the end makes the list throw.
				int index = UltraTreeRoleInfo.ToInteger( role );

				return this.InnerList[index] as UltraTreeRoleInfo;
			}
		}

		public UltraTreeRoleInfo this[ int index ]
		{
			get { return this.InnerList[index] as UltraTreeRoleInfo; }
		}
		#endregion // Indexers

		/// <summary>
		/// Builds a new array on every read, in sorted order, which is why UltraTreeRole caches the
		/// result.
		/// </summary>
		public string[] RoleNames
		{
			get
			{
				int count = this.Count;
				string[] names = new string[count];
				for ( int i = 0; i < count; i++ )
					names[i] = this[i].Name;
				
				return names;
			}
		}

		/// <summary>
		/// Each element is its info's cached definition, so repeated reads return new arrays
		/// holding the same definition objects.
		/// </summary>
		public AppStyling.Definitions.UIRoleDefinition[] UIRoleDefinitions
		{
			get
			{
				int count = this.Count;

				AppStyling.Definitions.UIRoleDefinition[] uiRoleDefs = new AppStyling.Definitions.UIRoleDefinition[count];

				for ( int i = 0; i < count; i++ )
					uiRoleDefs[i] = this[i].UIRoleDefinition;

				return uiRoleDefs;
			}
		}
		#region IComparer Members

		/// <summary>
		/// Items that are not infos compare as equal here instead of throwing as CompareTo would.
		/// </summary>
		int IComparer.Compare( object x, object y )
		{
			IComparable first = x as UltraTreeRoleInfo;
			IComparable second = y as UltraTreeRoleInfo;
			if ( first == null || second == null )
				return 0;

			return first.CompareTo( second );
		}
		#endregion
	}
}
