using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Used to cache the resolved border style
	/// </summary>
	internal class ColumnBorderStyleCache
	{
		public UIElementBorderStyle		borderStyleCell;
		public UIElementBorderStyle		borderStyleColumnHeader;

		/// <summary>
		/// reset all cached values
		/// </summary>
		public void Reset()
		{
			this.borderStyleCell			= UIElementBorderStyle.Default;
			this.borderStyleColumnHeader	= UIElementBorderStyle.Default;
		}

		/// <summary>
		/// Starts at int.MinValue so the first check with settings resets the cache.
		/// </summary>
		private int versionNumber = int.MinValue;
		/// <summary>
		/// Null settings leave the cached values unchanged.
		/// </summary>
		public void VerifyVersionNumber( UltraTreeColumnSettings columnSettings )
		{
			// Reset the cached values when the border style settings have changed.
			//
			if ( null != columnSettings && columnSettings.BorderStyleVersionNumber != this.versionNumber )
			{
				this.versionNumber = columnSettings.BorderStyleVersionNumber;
				this.Reset();
			}
		}
	}
}
