using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Enumerations used for describing the logical position of a cell within its column set.
	/// </summary>
	internal enum CellPosition
	{
		/// <summary>
		/// invalid enum value.
		/// </summary>
		Undefined				= 0x0000,

		/// <summary>
		/// Constants for each cell adjacent to a column set located in the first logical column position
		/// </summary>
		InFirstLogicalColumn	= 0x0001,

		/// <summary>
		/// Constants for each cell adjacent to a column set located in the last logical column position
		/// </summary>
		InLastLogicalColumn		= 0x0002,

		/// <summary>
		/// Constants for each cell adjacent to a column set located in the first logical row position
		/// </summary>
		OnFirstLogicalRow		= 0x0004,

		/// <summary>
		/// Constants for each cell adjacent to a column set located in the last logical row position
		/// </summary>
		OnLastLogicalRow		= 0x0008
	}
}
