/*
 * Lets callers pass a null styling role without checking for it first, and supplies fixed masks of
 * appearance property flags grouped by background, foreground, image background, image, text and
 * border. The members share no state. Each call or property read stands on its own, and every mask
 * is rebuilt on each get.
 */
using Infragistics.Shared;
using Infragistics.Win.AppStyling;



namespace Infragistics.Win.UltraWinTree
{
	internal sealed class ApplicationStylingUtilities
	{
		#region Constructor

		/// <summary>
		/// The private constructor stops the class from being instantiated, so its members can only
		/// be reached statically.
		/// </summary>
		private ApplicationStylingUtilities()
		{
		}

		#endregion Constructor

		#region ResolveAppearance

		/// <summary>
		/// With a null role nothing happens: appData and flags keep whatever the caller put in
		/// them, so the caller's values survive. Otherwise both are passed by reference to the role
		/// along with the state.
		/// </summary>
		internal static void ResolveAppearance( UIRole role, AppStyling.RoleState state,
			ref AppearanceData appData,
			ref AppearancePropFlags flags )
		{
			if ( role != null )
				role.ResolveAppearance( ref appData, ref flags, state );
		}

		#endregion // ResolveAppearance

		#region HasAppearance

		/// <summary>
		/// Returns false for a null role instead of throwing, so callers can test an optional role
		/// in one expression.
		/// </summary>
		internal static bool HasAppearance( UIRole role, AppStyling.RoleState state )
		{
			return role != null && role.HasAppearance( state );
		}

		#endregion // HasAppearance

		#region Helper methods

		/// <summary>
		/// Every mask below includes AlphaLevel, so the groups overlap. OR-ing two masks sets that
		/// bit only once, and clearing one group's bits from a combined mask also clears AlphaLevel
		/// for the others.
		/// </summary>
		public static AppearancePropFlags BackgroundPropFlags
		{
			get
			{
				return
					AppearancePropFlags.BackColorDisabled |
					AppearancePropFlags.BackColorDisabled2 |
					AppearancePropFlags.BackColor |
					AppearancePropFlags.BackColorAlpha |
					AppearancePropFlags.BackGradientAlignment |
					AppearancePropFlags.BackGradientStyle |
					AppearancePropFlags.BackHatchStyle |
					AppearancePropFlags.BackColor2 |
					AppearancePropFlags.AlphaLevel;
			}
		}

		public static AppearancePropFlags ForegroundPropFlags
		{
			get
			{
				return
					AppearancePropFlags.ForeColorDisabled |
					AppearancePropFlags.ForeColor |
					  AppearancePropFlags.FontData |
					AppearancePropFlags.AlphaLevel;
			}
		}

		public static AppearancePropFlags ImageBackgroundPropFlags
		{
			get
			{
				return
					AppearancePropFlags.ImageBackground |
					AppearancePropFlags.ImageBackgroundStyle |
					AppearancePropFlags.ImageBackgroundOrigin |
					AppearancePropFlags.ImageBackgroundStretchMargins |
					AppearancePropFlags.ImageBackgroundDisabled |
					AppearancePropFlags.ImageBackgroundAlpha |
					AppearancePropFlags.AlphaLevel;
			}
		}

		public static AppearancePropFlags ImagePropFlags
		{
			get
			{
				return
					AppearancePropFlags.Image |
					AppearancePropFlags.ImageHAlign |
					AppearancePropFlags.ImageVAlign |
					AppearancePropFlags.ImageAlpha |
					AppearancePropFlags.AlphaLevel;
			}
		}

		public static AppearancePropFlags TextPropFlags
		{
			get
			{
				return 
					AppearancePropFlags.TextHAlignAsString |
					AppearancePropFlags.TextVAlignAsString |
					AppearancePropFlags.TextTrimming |
					AppearancePropFlags.AlphaLevel;
			}
		}

		public static AppearancePropFlags BorderPropFlags
		{
			get
			{
				return 
					AppearancePropFlags.BorderColor |
					AppearancePropFlags.BorderColor2 |
					AppearancePropFlags.BorderColor3DBase |
					AppearancePropFlags.AlphaLevel;
			}
		}

		#endregion // Helper methods						
	}
}
