using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A type-safe enumeration determines the possible directions of that layout elements
	/// in a <see cref="UltraTreeNode"/> can be resized.
	/// </summary>
	/// <remarks>
	/// <p><see cref="UltraWinTree.LayoutItemResizeDirection.Horizontal"/> indicates that an element can be resized in the
	/// horizontal dimension.
	/// </p>
	/// <p><see cref="UltraWinTree.LayoutItemResizeDirection.Vertical"/> indicates that an element can be resized in the
	/// vertical direction
	/// </p>
	/// <p><see cref="UltraWinTree.LayoutItemResizeDirection.Diagnonal"/> indicates that an element can be resized in the
	/// horizontal and vertical direction simultanously.
	/// </p>
	/// </remarks>
	internal enum LayoutItemResizeDirection
	{
		/// <summary>
		/// Indicates that an element can be resized in the horizontal direction
		/// </summary>
		Horizontal = 0,

		/// <summary>
		/// Indicates that an element can be resized in the vertical direction
		/// </summary>
		Vertical = 1,

		/// <summary>
		/// Indicates that an element can be resized in the horizontal and vertical direction simultanously
		/// </summary>
		Diagnonal = 2,

		LeftRight = Horizontal,
		UpDown = Vertical,
		Both = Diagnonal
	}
}
