namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Used to determine whether columns are auto fit
	/// </summary>
	public enum AutoFitColumns
	{
		/// <summary>
		/// No columns are auto fit.
		/// </summary>
		None	= 0,

		/// <summary>
		/// All columns are auto fit includeing the first one.
		/// </summary>
		ResizeAllColumns = 1
	}
}
