using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Enum used to determine wich cells should be user editable
	/// </summary>
	public enum AllowCellEdit
	{
		/// <summary>
		/// Default editablility
		/// </summary>
		Default			= 0,

		/// <summary>
		/// Activation only - user cannot modify the value
		/// </summary>
		ActivateOnly	= 1,

		/// <summary>
		/// Disables cell activation and editing
		/// </summary>
		Disabled		= 2,

		/// <summary>
		/// Enables cell activation, but no editing
		/// </summary>
		ReadOnly		= 3,
		
		/// <summary>
		/// Full editing features are enabled
		/// </summary>
		Full			= 4
	}
}
