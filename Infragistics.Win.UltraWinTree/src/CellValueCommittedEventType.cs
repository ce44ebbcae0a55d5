namespace Infragistics.Win.UltraWinTree
{
	#region CellValueCommittedEventType

	/// <summary>
	/// A type-safe enumeration that determines the event that
	/// fires UltraTreeCell.Value being set
	/// </summary>    
	internal enum CellValueCommittedEventType
	{
		/// <summary>
		/// The value of UltraTreeCell.Value is not being set by the Infragistics framework.
		/// </summary>
		None				= 0x0000,

		/// <summary>
		/// The value of UltraTreeCell.Value is being set as a result of a cell being deactivated.
		/// </summary>		
		CellDeactivated		= 0x0001,

		/// <summary>
		/// The value of UltraTreeCell.Value is being set as a result of a node being deactivated.
		/// </summary>		
		NodeDeactivated		= 0x0002,

		/// <summary>
		/// The value of UltraTreeCell.Value is being set as a result of the UltraTree losing focus.
		/// </summary>		
		LostFocus			= 0x0003
	}
	#endregion CellValueCommittedEventType
}
