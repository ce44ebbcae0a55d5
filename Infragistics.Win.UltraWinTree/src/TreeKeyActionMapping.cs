#region Using directives

using System.Windows.Forms;

#endregion // Using directives

namespace Infragistics.Win.UltraWinTree
{
	#region TreeKeyActionMapping

	/// <summary>
	/// Used to customize keyboard support for the UltraWinTree.
	/// </summary>
	///<seealso cref="UltraTree.KeyActionMappings"/>
	///<seealso cref="UltraTree.Override.NodeExpandingAction"/>
	///<seealso cref="UltraTree.Override.SelectionType"/>
	///<seealso cref="KeyActionMappings"/>
	///<seealso cref="KeyActionMappingBase"/>
	///<seealso cref="UltraTreeAction"/>
	/// <remarks>
	/// <para class="body">
	/// A collection of TreeKeyActionMappings are used to control keyboard support for the UltraTree. Each TreeKeyActionMapping consists
	/// of the following properties:</para>
	/// <para class="body">
	/// <list type="bullet">
	/// <item><see cref="KeyActionMappingBase.KeyCode"/> - the key code that must be pressed</item>
	/// <item><see cref="KeyActionMappingBase.SpecialKeysRequired"/> - any special keys that must be down (ie control, shift, etc...)</item>
	/// <item><see cref="KeyActionMappingBase.SpecialKeysDisallowed"/> - any special keys that must not be down</item>
	/// <item><see cref="KeyActionMappingBase.StateRequired"/> - any tree states that must be true (ie is a node in edit mode, etc...)</item>
	/// <item><see cref="KeyActionMappingBase.StateDisallowed"/> - any tree states that must not be true</item>
	/// <item><see cref="KeyActionMappingBase.ActionCode"/> - the action to take if all of the above conditions are met.</item>
	/// </list>
	/// </para>
	/// </remarks>
	public class TreeKeyActionMapping : KeyActionMappingBase
	{
		/// <summary>
		/// Instantiates a new instance of the TreeKeyActionMapping
		/// </summary>
		/// <param name="keyCode">The KeyCode to be pressed</param>
		/// <param name="actionCode">The Action to perform when the combination has been pressed</param>
		/// <param name="stateDisallowed">Any states that must be false after the combination has been pressed</param>
		/// <param name="stateRequired">Any states that must be true after the combination has been pressed</param>
		/// <param name="specialKeysDisallowed">Any special keys that cannot be pressed</param>
		/// <param name="specialKeysRequired">Any special keys that must be pressed</param>
		public TreeKeyActionMapping( 
			Keys			keyCode, 
			UltraTreeAction			actionCode, 
			UltraTreeState			stateDisallowed,
			UltraTreeState			stateRequired,
			SpecialKeys		specialKeysDisallowed, 
			SpecialKeys		specialKeysRequired )
				: base ( keyCode, actionCode, (long) stateDisallowed, (long) stateRequired, specialKeysDisallowed, specialKeysRequired )
		{
		}

		/// <summary>
		/// Action to perform when the key combination has been pressed
		/// </summary>
		public UltraTreeAction ActionCode
		{
			// ActionCode is kept in the base class, and this property converts it to and from
			// UltraTreeAction.
			get{ return (UltraTreeAction) base.ActionCode; }
			set 
			{ 
				// Rejects numeric values that are not named members of UltraTreeAction, including
				// combined values, before they reach the base class.
				if ( !System.Enum.IsDefined( typeof(UltraTreeAction), value ) )
					throw new System.ArgumentException(Shared.SR.GetString("LE_ArgumentException_13"));

				base.ActionCode = value; 
			}
		}
		
		/// <summary>
		/// Any UltraTreeStates that must not be active when the combination is pressed
		/// </summary>
		public UltraTreeState StateDisallowed
		{
			// The tree states are stored as a long in the base class and converted back here. The
			// setter does no IsDefined check, so combined flag values are accepted.
			get{ return (UltraTreeState) base.StateDisallowed; }
			set{ base.StateDisallowed = (long) value; }
		}

		/// <summary>
		/// Any UltraTreeStates that must be active when the combination is pressed
		/// </summary>
		public UltraTreeState StateRequired
		{
			// Same long round-trip as StateDisallowed. Values are stored as given, with no check.
			get{ return (UltraTreeState) base.StateRequired; }
			set{ base.StateRequired = (long) value; }
		}
	}
	#endregion //TreeKeyActionMapping
}
