using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Flags describing the kind of key message and the object it is processed for.
	/// </summary>
	[Flags]
	internal enum KeyMessageType
	{
		/// <summary>
		/// No key message
		/// </summary>
		None		= 0x0000,

		/// <summary>
		/// The message is processed for a node
		/// </summary>
		Node		= 0x1000,

		/// <summary>
		/// The message is processed for a cell
		/// </summary>
		Cell		= 0x2000,

		/// <summary>
		/// A key down message
		/// </summary>
		KeyDown		= 0x0001,

		/// <summary>
		/// A key press message
		/// </summary>
		KeyPress	= 0x0002,

		/// <summary>
		/// A key up message
		/// </summary>
		KeyUp		= 0x0004
	}
}
