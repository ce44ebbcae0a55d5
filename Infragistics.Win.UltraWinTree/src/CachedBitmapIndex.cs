using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Type-safe enum for pre-rendering images for use.
	/// </summary>
	internal enum CachedBitmapIndex
	{
		/// <summary>
		/// Collapsed version of the Vista-style (+/-) expansion indicator.
		/// </summary>
		WindowsVistaExpansionIndicatorCollapsed,

		/// <summary>
		/// Hot-tracked collapsed version of the Vista-style (+/-) expansion indicator.
		/// </summary>
		WindowsVistaExpansionIndicatorCollapsedHotTracked,

		/// <summary>
		/// Expanded version of the Vista-style (+/-) expansion indicator.
		/// </summary>
		WindowsVistaExpansionIndicatorExpanded,

		/// <summary>
		/// Hot-tracked expanded version of the Vista-style (+/-) expansion indicator.
		/// </summary>
		WindowsVistaExpansionIndicatorExpandedHotTracked,
		
		/// <summary>
		/// End of enum sentinel value for use by system in "for" statements
		/// </summary>
		NextIndex
	}
}
