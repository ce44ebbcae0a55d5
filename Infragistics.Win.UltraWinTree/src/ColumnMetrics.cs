/*
 * Computes and caches pixel sizes for a tree column's header and cells from the column's resolved
 * appearance and settings. ColumnMetrics creates a HeaderMetrics and a CellMetrics on first
 * access. It also provides the MeasureString that both use to measure text in the resolved font.
 * Header size adds up text, an optional side or stacked image, the sort indicator, padding and the
 * header border. Cell height adds up one line of text, padding and the cell border. Both cache
 * their result and recompute when the control's MetricsVersion differs from the stored one; the
 * header cache can also be dirtied explicitly.
 */
#region Using directives

using System;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using System.Drawing;


#endregion // Using directives

namespace Infragistics.Win.UltraWinTree
{
	#region ColumnMetrics private class

	/// <summary>
	/// Owns the header and cell metrics for one column and the text measuring they share.
	/// </summary>
	internal class ColumnMetrics
	{
		UltraTreeNodeColumn column;
		HeaderMetrics headerMetrics;
		CellMetrics cellMetrics;

		internal ColumnMetrics( UltraTreeNodeColumn column )
		{
			this.column = column;
		}

		#region HeaderMetrics

		internal HeaderMetrics HeaderMetrics
		{
			get
			{
				// Created on first use and then reused, so its cached sizes persist between calls.
				if ( null == this.headerMetrics )
					this.headerMetrics = new HeaderMetrics( this.column );
				
				return this.headerMetrics; 
			}
		}
		#endregion HeaderMetrics
		
		#region CellMetrics

		internal CellMetrics CellMetrics
		{
			get
			{
				// Same lazy creation as HeaderMetrics, so the cached cell height persists.
				if ( null == this.cellMetrics )
					this.cellMetrics = new CellMetrics( this.column );

				return this.cellMetrics; 
			}
		}
		#endregion CellMetrics

		#region MeasureString

		internal System.Drawing.Size MeasureString( string text, ref AppearanceData appData, int constrainingWidth, bool wrapText )
		{
			// Measurement uses the control's cached Graphics, which is handed back through
			// ReleaseCachedGraphics once measuring is done.
			UltraTree tree = this.column.Control;

			System.Drawing.Font fontToDispose = null;
			System.Drawing.Graphics g = DrawUtility.GetCachedGraphics( tree );
			System.Drawing.Font font = tree.Font;
			// A font built from the appearance data is a new object and is disposed after
			// measuring. If none is built, the control's own Font is used as is and is not
			// disposed.
			if ( appData.HasFontData )
			{
				fontToDispose = appData.CreateFont( font );
				if ( fontToDispose != null )
					font = fontToDispose;
			}

			System.Drawing.SizeF sz = System.Drawing.SizeF.Empty;
			// A constraining width of 0, or wrapping turned off, measures the text on a single
			// unconstrained line. Otherwise the text wraps at constrainingWidth.
			if ( !wrapText || 0 == constrainingWidth )
				sz = DrawUtility.MeasureString( g, text, font, DrawUtility.GetGdiDrawStringFlags( tree ) );
			else
				sz = DrawUtility.MeasureString( g, text, font, constrainingWidth, DrawUtility.GetGdiDrawStringFlags( tree ) );
			
			if ( null != fontToDispose )
				fontToDispose.Dispose( );

			DrawUtility.ReleaseCachedGraphics( g );

			// Rounds up so fractional text sizes are never cut short; for example, 40.2 x 13.6
			// becomes 41 x 14.
			System.Drawing.Size textSz = new System.Drawing.Size( 
				(int)Math.Ceiling( sz.Width ), (int)Math.Ceiling( sz.Height ) );

			return textSz;
		}
		#endregion // MeasureString
	}

	#endregion ColumnMetrics private class

	#region HeaderMetrics private class

	/// <summary>
	/// Header size calculations for one column, with the default (unconstrained) size cached.
	/// </summary>
	internal class HeaderMetrics
	{
		// Cache
		// 
		private System.Drawing.Size cachedDefaultHeaderSize = ColumnSettingsUltimateDefaults.ColumnHeaderImageSize;

		// Cache the metrics version number.
		// 
		private int metricsVersion = -1;

		internal HeaderMetrics( UltraTreeNodeColumn column )
		{
			this.column = column;
		}

		UltraTreeNodeColumn column;

		#region DefaultHeaderSize

		internal System.Drawing.Size DefaultHeaderSize
		{
			get
			{
				// We need to check the metrics version number and reset the cached value if
				// the control's metrics version number is different than this object's version
				// number.
				// 
				int newMetricsVersion = null != this.column.Control ? this.column.Control.MetricsVersion : -1;
				// Recomputes when the control's MetricsVersion has changed or when
				// DirtyHeaderTextSize has set the width to -1. A column with no control matches
				// the starting version -1, so for it only a -1 width forces a recompute.
				if ( this.metricsVersion != newMetricsVersion || -1 == this.cachedDefaultHeaderSize.Width )
				{
					this.metricsVersion = newMetricsVersion;
					
					// The default size is the unconstrained one, using a constraining width of 0.
					System.Drawing.Size sz = this.GetHeaderSize( 0 );

					this.cachedDefaultHeaderSize = sz;
				}

				return this.cachedDefaultHeaderSize; 
			}
		}

		#endregion  // DefaultHeaderSize

		#region GetHeaderSize

		internal System.Drawing.Size GetHeaderSize( int constrainingWidth )
		{
			System.Drawing.Size sz = System.Drawing.Size.Empty;

			// Padding goes on both sides, so it is doubled: 2 becomes 4 per axis, or 1 becomes 2
			// with the XP-themed style.
			System.Drawing.Size textPadding = this.TextPadding;
			textPadding.Width *= 2;
			textPadding.Height *= 2;

			Infragistics.Win.AppearanceData appearance = new Infragistics.Win.AppearanceData( ); 

			// Only image properties are resolved here; the header font is resolved separately when
			// the text is measured.
			Infragistics.Win.AppearancePropFlags flags = 
				AppearancePropFlags.ImageAlpha | AppearancePropFlags.Image | 
				AppearancePropFlags.ImageHAlign | AppearancePropFlags.ImageVAlign;

			this.column.SettingsResolved.ResolveColumnHeaderAppearance( ref appearance, ref flags );

			System.Drawing.Image image = appearance.GetImage( null != this.column.Control ? this.column.Control.ImageList : null );
			// Space is reserved only when an image actually resolves, and its size comes from the
			// column's ColumnHeaderImageSize setting rather than the image itself.
			System.Drawing.Size imageSize = null != image ? this.column.SettingsResolved.ColumnHeaderImageSize : System.Drawing.Size.Empty;

			// Precalculate image stuff as it will be used many times later in this method.
			// 
			bool isVImagePlacement = ! imageSize.IsEmpty 
				&& Infragistics.Win.HAlign.Center == appearance.ImageHAlign 
				&& ( Infragistics.Win.VAlign.Top == appearance.ImageVAlign || 
					Infragistics.Win.VAlign.Bottom == appearance.ImageVAlign );
			// Left- or right-aligned images sit beside the text and add width. Centered images at
			// the top or bottom stack with the text and add height. Any other alignment reserves
			// no space.
			bool showImage = !imageSize.IsEmpty && ( HAlign.Left == appearance.ImageHAlign || 
				HAlign.Right == appearance.ImageHAlign );


			System.Drawing.Size sortingIndicSize = System.Drawing.Size.Empty;
			// With sorting allowed, the 8x8 indicator plus 3 pixels of padding on each side takes
			// 14x14.
			if ( this.column.SettingsResolved.AllowSorting )
			{
				System.Drawing.Size si = this.SortIndicatorSize;
				System.Drawing.Size sip = this.SortIndicatorPadding;
				sortingIndicSize = new System.Drawing.Size(
					si.Width + sip.Width * 2, si.Height + sip.Height * 2 );
			}

			System.Drawing.Size headerBorderSz = System.Drawing.Size.Empty; 

			// The border size depends on the header style: an etched XP button, an ultra-flat
			// panel, or the column's plain header border style.
			if ( HeaderStyle.XPThemed == column.SettingsResolved.HeaderStyle )
			{
				UIElementBorderWidths xpBorderWidths = Infragistics.Win.DrawUtility.CalculateButtonBorderWidths( 
					Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButtonEtched, Infragistics.Win.UIElementButtonState.Normal,
					Border3DSide.All, null, true );

				headerBorderSz.Width = xpBorderWidths.Left + xpBorderWidths.Right;
				headerBorderSz.Height = xpBorderWidths.Top + xpBorderWidths.Bottom; 
			}
			else if ( HeaderStyle.UltraFlat == column.SettingsResolved.HeaderStyle )
			{
				UIElementBorderWidths flatBorderWidths = Infragistics.Win.DrawUtility.CalculateButtonBorderWidths( 
					Infragistics.Win.UIElementButtonStyle.UltraFlatPanel, 
					Infragistics.Win.UIElementButtonState.Normal, 
					Border3DSide.All, null, true );

				headerBorderSz.Width = flatBorderWidths.Left + flatBorderWidths.Right;
				headerBorderSz.Height = flatBorderWidths.Top + flatBorderWidths.Bottom; 
			}
			else
			{
				UIElementBorderStyle bs = column.SettingsResolved.BorderStyleColumnHeader;
				UIElementBorderWidths widths = DrawUtility.CalculateBorderWidths( bs );

				headerBorderSz.Width = widths.Left + widths.Right;
				headerBorderSz.Height = widths.Top + widths.Bottom;
			}

			// Calculate width.
			// 
			System.Drawing.Size container = System.Drawing.Size.Empty;

			// The fixed width is a side image plus the sort indicator, text padding and border.
			// With sorting on, no image and standard padding, that is 14 + 4 plus the border
			// widths.
			container.Width += ( showImage ? imageSize.Width : 0 ) + sortingIndicSize.Width;
			container.Width += textPadding.Width;
			container.Width += headerBorderSz.Width;

			// Pass the constrainingWidth to GetHeaderTextSize.
			// 
			int textSizeConstrainingWidth = constrainingWidth > 0 ? Math.Max( 0, constrainingWidth - container.Width ) : 0;
			// The text gets whatever width the constraint leaves after the fixed parts, never
			// below 0. For example, a constraint of 100 with 30 fixed leaves text wrapping at 70.
			// A constraint of 0 measures the text unconstrained.
			System.Drawing.Size textSize = this.GetHeaderTextSize( textSizeConstrainingWidth );
				

			// Vertical placement of image/assorted stuff and also remaining calculation
			// of width.
			// 
			container.Height += textPadding.Height;
			container.Height += headerBorderSz.Height;

			// A stacked image adds its full height. A side image only raises the non-text height
			// to at least the image height, and the text height is added afterwards.
			if ( isVImagePlacement )
				container.Height += imageSize.Height;
			else if ( showImage )
				container.Height = Math.Max( container.Height, imageSize.Height );

			// With a constraint, the width is exactly the constraint; otherwise it is the text
			// width plus the fixed parts.
			container.Width = constrainingWidth > 0 ? constrainingWidth : textSize.Width + container.Width;
			container.Height = textSize.Height + container.Height;
			sz = container;
			return sz; 
		}
		#endregion // GetHeaderSize

		#region TextPadding
		
		internal System.Drawing.Size TextPadding
		{
			get
			{
				bool isXPHeaderStyle = HeaderStyle.XPThemed == this.column.SettingsResolved.HeaderStyle;

				// The XP-themed style uses 1x1 padding; all other styles use 2x2.
				return isXPHeaderStyle ? new System.Drawing.Size( 1, 1 ) : HeaderMetrics.textPadding;
			}
		}

		#region ImagePadding

		internal System.Drawing.Size ImagePadding
		{
			get
			{
				return HeaderMetrics.imagePadding;
			}
		}

		#endregion // ImagePadding
		
		#endregion // TextPadding

		#region SortIndicatorSize
		
		internal System.Drawing.Size SortIndicatorSize
		{
			get
			{
				return HeaderMetrics.sortIndicatorSize; 
			}
		}
		#endregion // SortIndicatorSize

		#region SortIndicatorPadding
		
		internal System.Drawing.Size SortIndicatorPadding
		{
			get
			{
				UltraTree tree = this.column.Control;
				return HeaderMetrics.sortIndicatorPadding;
			}
		}
		#endregion // SortIndicatorPadding
		
		#region GetHeaderTextSize

		internal System.Drawing.Size GetHeaderTextSize( int constrainingWidth )
		{
			// Without a control there is no font or Graphics to measure with, so the size is
			// empty.
			if ( null == this.column.Control )
				return System.Drawing.Size.Empty;
			
			// Measure something so that the text size doesn't return zero height when
			// the header text is empty.
			//
			string headerText = this.column.SettingsResolved.Text;
			
			headerText = 0 < headerText.Length ? headerText : "Wj";
			System.Drawing.Size textSize = this.MeasureString( headerText, constrainingWidth );			
			
			return textSize; 
		}
		#endregion // GetHeaderTextSize

		#region MeasureString

		private System.Drawing.Size MeasureString( string text, int constrainingWidth )
		{
			Infragistics.Win.AppearanceData appearanceData = new Infragistics.Win.AppearanceData();

			// Only font properties are resolved. The column's HeaderWrapText setting decides
			// whether the constraining width wraps the text.
			AppearancePropFlags flags = AppearancePropFlags.FontData | AppearancePropFlags.FontName |
				AppearancePropFlags.FontSize | AppearancePropFlags.FontSizeDelta | AppearancePropFlags.ForceApplyFont |
				AppearancePropFlags.FontBold | AppearancePropFlags.FontItalic | AppearancePropFlags.FontStrikeout |
				AppearancePropFlags.FontUnderline | AppearancePropFlags.FontUnderlineAlways;

			this.column.SettingsResolved.ResolveColumnHeaderAppearance( ref appearanceData, ref flags );

			bool wrapText = this.column.SettingsResolved.HeaderWrapText;

			// Delegates to the shared ColumnMetrics.MeasureString so header and cell text are
			// measured the same way.
			return this.column.Metrics.MeasureString( text, ref appearanceData, constrainingWidth, wrapText );
		}

		#endregion MeasureString

		#region DirtyHeaderTextSize

		internal void DirtyHeaderTextSize( )
		{
			// A -1 x -1 size marks the text size as dirty. DefaultHeaderSize checks for it and
			// recomputes, as it also does when MetricsVersion changes.
			this.cachedDefaultHeaderSize = new System.Drawing.Size( -1, -1 );
		}

		#endregion // DirtyHeaderTextSize

		private static readonly System.Drawing.Size imagePadding = new System.Drawing.Size( 2, 2 );
		private static readonly System.Drawing.Size textPadding = new System.Drawing.Size( 2, 2 );
		private static readonly System.Drawing.Size sortIndicatorSize = new System.Drawing.Size( 8, 8 );
		private static readonly System.Drawing.Size sortIndicatorPadding = new System.Drawing.Size( 3, 3 );

		internal static readonly int minimumColumnWidth = 10;
	}

	#endregion HeaderMetrics private class

	#region CellMetrics private class

	/// <summary>
	/// Cell height calculation for one column, cached per MetricsVersion.
	/// </summary>
	internal class CellMetrics
	{
		UltraTreeNodeColumn column;

		// Cache
		// 
		private int cachedDefaultCellHeight = 0;
		
		// Cache the metrics version number.
		// 
		private int metricsVersion = -1;

		internal CellMetrics( UltraTreeNodeColumn column )
		{
			this.column = column;
		}

		#region CellTextHeight
		
		internal int CellTextHeight
		{
			get
			{
				// We need to check the metrics version number and reset the cached value if
				// the control's metrics version number is different than this object's version
				// number.
				// 
				int newMetricsVersion = null != this.column.Control ? this.column.Control.MetricsVersion : -1;
				// Unlike the header cache, there is no explicit dirty flag here; only a change in
				// MetricsVersion recomputes. A column with no control matches the initial version
				// -1, so its height stays at the initial 0.
				if ( this.metricsVersion != newMetricsVersion )
				{
					this.metricsVersion = newMetricsVersion;
					
					// Cache the default cell height and only recalculated it as necessary.
					// 
					Infragistics.Win.AppearanceData appData = new Infragistics.Win.AppearanceData( );
					
					AppearancePropFlags flags = 
						AppearancePropFlags.FontBold | AppearancePropFlags.FontData | AppearancePropFlags.FontItalic |
						AppearancePropFlags.FontName | AppearancePropFlags.FontSize | AppearancePropFlags.FontSizeDelta | 
						AppearancePropFlags.FontStrikeout |	AppearancePropFlags.FontUnderline | 
						AppearancePropFlags.FontUnderlineAlways | AppearancePropFlags.ForceApplyFont; 
					
					this.column.SettingsResolved.ResolveCellAppearance( ref appData, ref flags );
					
					// Measures a fixed sample on one unconstrained line, so the height reflects
					// the resolved cell font rather than any cell's content.
					string text = "Wj";

					// Use the column's MeasureString.
					// 
					System.Drawing.Size textSize = this.column.Metrics.MeasureString( text, ref appData, 0, false );
					int height = textSize.Height;
					
					System.Drawing.Size textPadding = CellMetrics.textPadding;
					// Adds 1 pixel of padding on each side, then the cell border's top and bottom.
					// For example, a 13-pixel text line becomes 15 plus the border widths.
					height += textPadding.Height * 2;

					UIElementBorderStyle bs = this.column.SettingsResolved.BorderStyleCell;
					UIElementBorderWidths borderWidths = DrawUtility.CalculateBorderWidths( bs );
					height += borderWidths.Top + borderWidths.Bottom;

					this.cachedDefaultCellHeight = height;
				}
				
				return this.cachedDefaultCellHeight; 
			}
		}
		#endregion // CellTextHeight

		internal static readonly System.Drawing.Size imagePadding = new System.Drawing.Size( 1, 1 );
		internal static readonly System.Drawing.Size textPadding = new System.Drawing.Size( 1, 1 );

	}
	#endregion CellMetrics private class
}
