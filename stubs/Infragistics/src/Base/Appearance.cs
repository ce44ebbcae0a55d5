// Stand-in for the vendor's appearance objects (appearance, resolved appearance data, merging): written from this project's callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using Infragistics.Shared;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default = 0, True = 1, False = 2 }
	public enum HAlign { Default = 0, Left = 1, Center = 2, Right = 3 }
	public enum VAlign { Default = 0, Top = 1, Middle = 2, Bottom = 3 }
	public enum GradientStyle { Default = 0, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Rectangular, Circular, VerticalBump, HorizontalBump, GlassTop37, GlassTop50 }
	public enum GradientAlignment { Default = 0, Element, Client, Form, Container }
	public enum Alpha { Default = 0, UseAlphaLevel, Opaque, Transparent }
	public enum ImageBackgroundStyle { Default = 0, Centered, Stretched, Tiled }
	public enum ImageBackgroundOrigin { Default = 0, Client, Container, Form }
	public enum TextTrimming { Default = 0, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

	/// <summary>Property bits of an appearance (which values are set, which are asked for).</summary>
	[Flags]
	public enum AppearancePropFlags : long
	{
		None = 0,
		BackColor = 0x1,
		BackColor2 = 0x2,
		BackGradientStyle = 0x4,
		BorderColor = 0x8,
		ForeColor = 0x10,
		Image = 0x20,
		ImageHAlign = 0x40,
		ImageVAlign = 0x80,
		TextHAlign = 0x100,
		TextVAlign = 0x200,
		FontData = 0x400,
		ImageBackground = 0x800,
		Cursor = 0x1000,
		AlphaLevel = 0x2000,
		BackColorAlpha = 0x4000,
		BorderAlpha = 0x8000,
		ForegroundAlpha = 0x10000,
		ImageAlpha = 0x20000,
		ImageBackgroundAlpha = 0x40000,
		BackColorDisabled = 0x80000,
		BackColorDisabled2 = 0x100000,
		ForeColorDisabled = 0x200000,
		BorderColor2 = 0x400000,
		BorderColor3DBase = 0x800000,
		BackGradientAlignment = 0x1000000,
		BackHatchStyle = 0x2000000,
		ImageBackgroundStyle = 0x4000000,
		ImageBackgroundOrigin = 0x8000000,
		ImageBackgroundStretchMargins = 0x10000000,
		ImageBackgroundDisabled = 0x20000000,
		TextTrimming = 0x40000000,
		ThemedElementAlpha = 0x80000000,
		HostRightToLeft = 0x100000000,
		TextHAlignAsString = 0x200000000,
		TextVAlignAsString = 0x400000000,
		FontBold = 0x1000000000,
		FontItalic = 0x2000000000,
		FontName = 0x4000000000,
		FontSize = 0x8000000000,
		FontSizeDelta = 0x10000000000,
		FontStrikeout = 0x20000000000,
		FontUnderline = 0x40000000000,
		FontUnderlineAlways = 0x80000000000,
		ForceApplyFont = 0x100000000000,
		AllRender = 0xFFFFFFFFFFF,
	}

	public enum AppearancePropIds
	{
		BackColor, BackColor2, BackGradientStyle, BorderColor, ForeColor, Image, ImageHAlign, ImageVAlign, TextHAlign, TextVAlign,
		FontData, ImageBackground, Cursor, AlphaLevel, TextTrimming, Appearance,
	}

	/// <summary>Font settings of an appearance; Default values leave the base font as it is.</summary>
	[Serializable]
	public class FontData
	{
		private DefaultableBoolean bold, italic, underline, strikeout;
		private string name;
		private float sizeInPoints;

		public DefaultableBoolean Bold { get { return this.bold; } set { this.bold = value; } }
		public DefaultableBoolean Italic { get { return this.italic; } set { this.italic = value; } }
		public DefaultableBoolean Underline { get { return this.underline; } set { this.underline = value; } }
		public DefaultableBoolean Strikeout { get { return this.strikeout; } set { this.strikeout = value; } }
		public string Name { get { return this.name; } set { this.name = value; } }
		public float SizeInPoints { get { return this.sizeInPoints; } set { this.sizeInPoints = value; } }
		public string BoldAsString { get { return this.bold.ToString(); } set { this.bold = (DefaultableBoolean)Enum.Parse( typeof( DefaultableBoolean ), value ); } }

		public bool ShouldSerialize()
		{
			return this.bold != 0 || this.italic != 0 || this.underline != 0 || this.strikeout != 0 || !string.IsNullOrEmpty( this.name ) || this.sizeInPoints > 0;
		}

		internal void MergeInto( FontData target )
		{
			if ( target.bold == 0 ) target.bold = this.bold;
			if ( target.italic == 0 ) target.italic = this.italic;
			if ( target.underline == 0 ) target.underline = this.underline;
			if ( target.strikeout == 0 ) target.strikeout = this.strikeout;
			if ( string.IsNullOrEmpty( target.name ) ) target.name = this.name;
			if ( target.sizeInPoints <= 0 ) target.sizeInPoints = this.sizeInPoints;
		}

		/// <summary>Makes a font from the base font with these settings applied, or null when nothing differs.</summary>
		public Font CreateFont( Font baseFont )
		{
			if ( baseFont == null || !this.ShouldSerialize() )
				return null;
			FontStyle style = baseFont.Style;
			style = Apply( style, FontStyle.Bold, this.bold );
			style = Apply( style, FontStyle.Italic, this.italic );
			style = Apply( style, FontStyle.Underline, this.underline );
			style = Apply( style, FontStyle.Strikeout, this.strikeout );
			string family = string.IsNullOrEmpty( this.name ) ? baseFont.FontFamily.Name : this.name;
			float size = this.sizeInPoints > 0 ? this.sizeInPoints : baseFont.SizeInPoints;
			return new Font( family, size, style, GraphicsUnit.Point );
		}

		private static FontStyle Apply( FontStyle style, FontStyle bit, DefaultableBoolean value )
		{
			if ( value == DefaultableBoolean.True ) return style | bit;
			if ( value == DefaultableBoolean.False ) return style & ~bit;
			return style;
		}

		public void Reset() { this.bold = this.italic = this.underline = this.strikeout = 0; this.name = null; this.sizeInPoints = 0; }
	}

	/// <summary>Margins of a stretched background image that keep their size.</summary>
	[Serializable]
	public struct ImageBackgroundStretchMargins
	{
		public ImageBackgroundStretchMargins( int left, int top, int right, int bottom ) { this.Left = left; this.Top = top; this.Right = right; this.Bottom = bottom; }
		public int Left, Top, Right, Bottom;
	}

	/// <summary>Resolved appearance values of one element, with a bit per value that has been set.</summary>
	public struct AppearanceData
	{
		private AppearancePropFlags setProps;
		private Color backColor, backColor2, borderColor, borderColor2, borderColor3DBase, foreColor, foreColorDisabled, backColorDisabled;
		private GradientStyle backGradientStyle;
		private object image;
		private Image imageBackground;
		private HAlign imageHAlign, textHAlign;
		private VAlign imageVAlign, textVAlign;
		private FontData fontData;
		private Alpha borderAlpha, foregroundAlpha, imageAlpha, backColorAlpha, themedElementAlpha, imageBackgroundAlpha;
		private short alphaLevel;
		private DefaultableBoolean hostRightToLeft;
		private TextTrimming textTrimming;

		private void Set( AppearancePropFlags flag ) { this.setProps |= flag; }

		public bool HasPropertyBeenSet( AppearancePropFlags props ) { return ( this.setProps & props ) == props && props != 0; }

		public AppearancePropFlags SetProperties { get { return this.setProps; } }

		public Color BackColor { get { return this.backColor; } set { this.backColor = value; this.Set( AppearancePropFlags.BackColor ); } }
		public Color BackColor2 { get { return this.backColor2; } set { this.backColor2 = value; this.Set( AppearancePropFlags.BackColor2 ); } }
		public Color BackColorDisabled { get { return this.backColorDisabled; } set { this.backColorDisabled = value; this.Set( AppearancePropFlags.BackColorDisabled ); } }
		public GradientStyle BackGradientStyle { get { return this.backGradientStyle; } set { this.backGradientStyle = value; this.Set( AppearancePropFlags.BackGradientStyle ); } }
		public Color BorderColor { get { return this.borderColor; } set { this.borderColor = value; this.Set( AppearancePropFlags.BorderColor ); } }
		public Color BorderColor2 { get { return this.borderColor2; } set { this.borderColor2 = value; this.Set( AppearancePropFlags.BorderColor2 ); } }
		public Color BorderColor3DBase { get { return this.borderColor3DBase; } set { this.borderColor3DBase = value; this.Set( AppearancePropFlags.BorderColor3DBase ); } }
		public Color ForeColor { get { return this.foreColor; } set { this.foreColor = value; this.Set( AppearancePropFlags.ForeColor ); } }
		public Color ForeColorDisabled { get { return this.foreColorDisabled; } set { this.foreColorDisabled = value; this.Set( AppearancePropFlags.ForeColorDisabled ); } }
		public object Image { get { return this.image; } set { this.image = value; this.Set( AppearancePropFlags.Image ); } }
		public Image ImageBackground { get { return this.imageBackground; } set { this.imageBackground = value; this.Set( AppearancePropFlags.ImageBackground ); } }
		public HAlign ImageHAlign { get { return this.imageHAlign; } set { this.imageHAlign = value; this.Set( AppearancePropFlags.ImageHAlign ); } }
		public VAlign ImageVAlign { get { return this.imageVAlign; } set { this.imageVAlign = value; this.Set( AppearancePropFlags.ImageVAlign ); } }
		public HAlign TextHAlign { get { return this.textHAlign; } set { this.textHAlign = value; this.Set( AppearancePropFlags.TextHAlign ); } }
		public VAlign TextVAlign { get { return this.textVAlign; } set { this.textVAlign = value; this.Set( AppearancePropFlags.TextVAlign ); } }
		public TextTrimming TextTrimming { get { return this.textTrimming; } set { this.textTrimming = value; this.Set( AppearancePropFlags.TextTrimming ); } }
		public short AlphaLevel { get { return this.alphaLevel; } set { this.alphaLevel = value; this.Set( AppearancePropFlags.AlphaLevel ); } }
		public Alpha BorderAlpha { get { return this.borderAlpha; } set { this.borderAlpha = value; this.Set( AppearancePropFlags.BorderAlpha ); } }
		public Alpha ForegroundAlpha { get { return this.foregroundAlpha; } set { this.foregroundAlpha = value; this.Set( AppearancePropFlags.ForegroundAlpha ); } }
		public Alpha ImageAlpha { get { return this.imageAlpha; } set { this.imageAlpha = value; this.Set( AppearancePropFlags.ImageAlpha ); } }
		public Alpha BackColorAlpha { get { return this.backColorAlpha; } set { this.backColorAlpha = value; this.Set( AppearancePropFlags.BackColorAlpha ); } }
		public Alpha ImageBackgroundAlpha { get { return this.imageBackgroundAlpha; } set { this.imageBackgroundAlpha = value; this.Set( AppearancePropFlags.ImageBackgroundAlpha ); } }
		public Alpha ThemedElementAlpha { get { return this.themedElementAlpha; } set { this.themedElementAlpha = value; this.Set( AppearancePropFlags.ThemedElementAlpha ); } }
		public DefaultableBoolean HostRightToLeft { get { return this.hostRightToLeft; } set { this.hostRightToLeft = value; this.Set( AppearancePropFlags.HostRightToLeft ); } }

		public FontData FontData
		{
			get
			{
				if ( this.fontData == null )
					this.fontData = new FontData();
				return this.fontData;
			}
		}

		public bool HasFontData { get { return this.fontData != null && this.fontData.ShouldSerialize(); } }

		internal AppearanceData CloneData()
		{
			AppearanceData copy = this;
			if ( this.fontData != null )
			{
				copy.fontData = new FontData();
				this.fontData.MergeInto( copy.fontData );
			}
			return copy;
		}

		public Font CreateFont( Font baseFont )
		{
			return this.HasFontData ? this.fontData.CreateFont( baseFont ) : null;
		}

		public Image GetImage() { return this.GetImage( null ); }

		/// <summary>The image: an Image as it is, an index or key into the image list.</summary>
		public Image GetImage( System.Windows.Forms.ImageList imageList )
		{
			return AppearanceBase.ImageFromObject( this.image, imageList );
		}

		internal void MarkFontData() { this.Set( AppearancePropFlags.FontData ); }
	}

	/// <summary>Base of appearances: the values set and their merging into resolved data.</summary>
	[Serializable]
	public abstract class AppearanceBase : KeyedSubObjectBase
	{
		protected AppearanceBase() { }
		protected AppearanceBase( string key ) : base( key ) { }

		public abstract Color BackColor { get; set; }
		public abstract Color BackColor2 { get; set; }
		public abstract GradientStyle BackGradientStyle { get; set; }
		public abstract Color BorderColor { get; set; }
		public abstract Color ForeColor { get; set; }
		public abstract Color ForeColorDisabled { get; set; }
		public abstract Color BackColorDisabled { get; set; }
		public abstract object Image { get; set; }
		public abstract Image ImageBackground { get; set; }
		public abstract HAlign ImageHAlign { get; set; }
		public abstract VAlign ImageVAlign { get; set; }
		public abstract HAlign TextHAlign { get; set; }
		public abstract VAlign TextVAlign { get; set; }
		public abstract TextTrimming TextTrimming { get; set; }
		public abstract FontData FontData { get; }
		public abstract bool HasFontData { get; }
		public abstract Alpha BorderAlpha { get; set; }
		public abstract Alpha ImageBackAlpha { get; set; }
		public abstract short AlphaLevel { get; set; }
		public abstract ImageBackgroundStyle ImageBackgroundStyle { get; set; }
		public abstract ImageBackgroundOrigin ImageBackgroundOrigin { get; set; }
		public abstract DefaultableBoolean HostRightToLeft { get; set; }

		public abstract bool HasPropertyBeenSet( AppearancePropFlags props );

		public abstract bool ShouldSerialize();

		public abstract void Reset();

		/// <summary>Copies each requested value that this appearance sets and that the data lacks, and clears its bit from the request.</summary>
		public abstract void MergeData( ref AppearanceData appData, ref AppearancePropFlags requestedProps );

		public Image GetImage( System.Windows.Forms.ImageList imageList )
		{
			return ImageFromObject( this.Image, imageList );
		}

		internal static Image ImageFromObject( object image, System.Windows.Forms.ImageList imageList )
		{
			if ( image == null )
				return null;
			Image im = image as Image;
			if ( im != null )
				return im;
			if ( imageList == null )
				return null;
			if ( image is int )
			{
				int index = (int)image;
				return index >= 0 && index < imageList.Images.Count ? imageList.Images[ index ] : null;
			}
			if ( image is string && imageList.Images.ContainsKey( (string)image ) )
				return imageList.Images[ (string)image ];
			return null;
		}
	}

	/// <summary>An appearance: a set of values, each of which may be left unset.</summary>
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class Appearance : AppearanceBase, ISerializable
	{
		private AppearanceData data;
		private ImageBackgroundStyle imageBackgroundStyle;
		private ImageBackgroundOrigin imageBackgroundOrigin;
		private System.Windows.Forms.Cursor cursor;
		private UIElementBorderStyle borderStyle;
		private GradientAlignment backGradientAlignment;
		private ImageBackgroundStretchMargins stretchMargins;

		public Appearance() { }
		public Appearance( string key ) : base( key ) { }

		protected Appearance( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				switch ( entry.Name )
				{
					case "Key": this.Key = (string)entry.Value; break;
					case "BackColor": this.BackColor = (Color)entry.Value; break;
					case "BackColor2": this.BackColor2 = (Color)entry.Value; break;
					case "ForeColor": this.ForeColor = (Color)entry.Value; break;
					case "BorderColor": this.BorderColor = (Color)entry.Value; break;
					case "BackGradientStyle": this.BackGradientStyle = (GradientStyle)entry.Value; break;
					case "Image": this.Image = entry.Value; break;
					case "TextHAlign": this.TextHAlign = (HAlign)entry.Value; break;
					case "TextVAlign": this.TextVAlign = (VAlign)entry.Value; break;
					case "ImageHAlign": this.ImageHAlign = (HAlign)entry.Value; break;
					case "ImageVAlign": this.ImageVAlign = (VAlign)entry.Value; break;
				}
			}
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( this.ShouldSerializeKey() ) info.AddValue( "Key", this.Key );
			if ( this.data.HasPropertyBeenSet( AppearancePropFlags.BackColor ) ) info.AddValue( "BackColor", this.data.BackColor );
			if ( this.data.HasPropertyBeenSet( AppearancePropFlags.BackColor2 ) ) info.AddValue( "BackColor2", this.data.BackColor2 );
			if ( this.data.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) ) info.AddValue( "ForeColor", this.data.ForeColor );
			if ( this.data.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) ) info.AddValue( "BorderColor", this.data.BorderColor );
			if ( this.data.HasPropertyBeenSet( AppearancePropFlags.BackGradientStyle ) ) info.AddValue( "BackGradientStyle", this.data.BackGradientStyle );
			if ( this.data.Image != null && Shared.Serialization.Utils.IsSafelySerializable( this.data.Image ) ) info.AddValue( "Image", this.data.Image );
			if ( this.data.HasPropertyBeenSet( AppearancePropFlags.TextHAlign ) ) info.AddValue( "TextHAlign", this.data.TextHAlign );
			if ( this.data.HasPropertyBeenSet( AppearancePropFlags.TextVAlign ) ) info.AddValue( "TextVAlign", this.data.TextVAlign );
			if ( this.data.HasPropertyBeenSet( AppearancePropFlags.ImageHAlign ) ) info.AddValue( "ImageHAlign", this.data.ImageHAlign );
			if ( this.data.HasPropertyBeenSet( AppearancePropFlags.ImageVAlign ) ) info.AddValue( "ImageVAlign", this.data.ImageVAlign );
		}

		private void Changed( AppearancePropIds id ) { this.NotifyPropChange( id ); }

		public override Color BackColor { get { return this.data.BackColor; } set { this.data.BackColor = value; this.Changed( AppearancePropIds.BackColor ); } }
		public override Color BackColor2 { get { return this.data.BackColor2; } set { this.data.BackColor2 = value; this.Changed( AppearancePropIds.BackColor2 ); } }
		public override Color BackColorDisabled { get { return this.data.BackColorDisabled; } set { this.data.BackColorDisabled = value; this.Changed( AppearancePropIds.BackColor ); } }
		public override GradientStyle BackGradientStyle { get { return this.data.BackGradientStyle; } set { this.data.BackGradientStyle = value; this.Changed( AppearancePropIds.BackGradientStyle ); } }
		public override Color BorderColor { get { return this.data.BorderColor; } set { this.data.BorderColor = value; this.Changed( AppearancePropIds.BorderColor ); } }
		public override Color ForeColor { get { return this.data.ForeColor; } set { this.data.ForeColor = value; this.Changed( AppearancePropIds.ForeColor ); } }
		public override Color ForeColorDisabled { get { return this.data.ForeColorDisabled; } set { this.data.ForeColorDisabled = value; this.Changed( AppearancePropIds.ForeColor ); } }
		public override object Image { get { return this.data.Image; } set { this.data.Image = value; this.Changed( AppearancePropIds.Image ); } }
		public override Image ImageBackground { get { return this.data.ImageBackground; } set { this.data.ImageBackground = value; this.Changed( AppearancePropIds.ImageBackground ); } }
		public override HAlign ImageHAlign { get { return this.data.ImageHAlign; } set { this.data.ImageHAlign = value; this.Changed( AppearancePropIds.ImageHAlign ); } }
		public override VAlign ImageVAlign { get { return this.data.ImageVAlign; } set { this.data.ImageVAlign = value; this.Changed( AppearancePropIds.ImageVAlign ); } }
		public override HAlign TextHAlign { get { return this.data.TextHAlign; } set { this.data.TextHAlign = value; this.Changed( AppearancePropIds.TextHAlign ); } }
		public override VAlign TextVAlign { get { return this.data.TextVAlign; } set { this.data.TextVAlign = value; this.Changed( AppearancePropIds.TextVAlign ); } }
		public override TextTrimming TextTrimming { get { return this.data.TextTrimming; } set { this.data.TextTrimming = value; this.Changed( AppearancePropIds.TextTrimming ); } }
		public override Alpha BorderAlpha { get { return this.data.BorderAlpha; } set { this.data.BorderAlpha = value; this.Changed( AppearancePropIds.AlphaLevel ); } }
		public override Alpha ImageBackAlpha { get { return this.data.ImageBackgroundAlpha; } set { this.data.ImageBackgroundAlpha = value; this.Changed( AppearancePropIds.AlphaLevel ); } }
		public override short AlphaLevel { get { return this.data.AlphaLevel; } set { this.data.AlphaLevel = value; this.Changed( AppearancePropIds.AlphaLevel ); } }
		public override DefaultableBoolean HostRightToLeft { get { return this.data.HostRightToLeft; } set { this.data.HostRightToLeft = value; this.Changed( AppearancePropIds.Appearance ); } }
		public override ImageBackgroundStyle ImageBackgroundStyle { get { return this.imageBackgroundStyle; } set { this.imageBackgroundStyle = value; this.Changed( AppearancePropIds.ImageBackground ); } }
		public override ImageBackgroundOrigin ImageBackgroundOrigin { get { return this.imageBackgroundOrigin; } set { this.imageBackgroundOrigin = value; this.Changed( AppearancePropIds.ImageBackground ); } }
		public System.Windows.Forms.Cursor Cursor { get { return this.cursor; } set { this.cursor = value; this.Changed( AppearancePropIds.Cursor ); } }
		public UIElementBorderStyle BorderStyle { get { return this.borderStyle; } set { this.borderStyle = value; this.Changed( AppearancePropIds.Appearance ); } }
		public Image BackgroundImage { get { return this.ImageBackground; } set { this.ImageBackground = value; } }
		public Alpha BackColorAlpha { get { return this.data.BackColorAlpha; } set { this.data.BackColorAlpha = value; this.Changed( AppearancePropIds.AlphaLevel ); } }
		public Alpha ThemedElementAlpha { get { return this.data.ThemedElementAlpha; } set { this.data.ThemedElementAlpha = value; this.Changed( AppearancePropIds.AlphaLevel ); } }
		public GradientAlignment BackGradientAlignment { get { return this.backGradientAlignment; } set { this.backGradientAlignment = value; this.Changed( AppearancePropIds.BackGradientStyle ); } }
		public ImageBackgroundStretchMargins ImageBackgroundStretchMargins { get { return this.stretchMargins; } set { this.stretchMargins = value; this.Changed( AppearancePropIds.ImageBackground ); } }
		public string TextHAlignAsString { get { return this.TextHAlign.ToString(); } set { this.TextHAlign = (HAlign)Enum.Parse( typeof( HAlign ), value ); } }
		/// <summary>Names the sub-objects (such as "FontData|") whose resources the designer applies; kept as given.</summary>
		public string ForceApplyResources { get; set; }

		public object Clone()
		{
			Appearance copy = (Appearance)this.MemberwiseClone();
			copy.data = this.data.CloneData();
			return copy;
		}

		public override FontData FontData
		{
			get
			{
				this.data.MarkFontData();
				return this.data.FontData;
			}
		}

		public override bool HasFontData { get { return this.data.HasFontData; } }

		public override bool HasPropertyBeenSet( AppearancePropFlags props )
		{
			if ( props == AppearancePropFlags.FontData )
				return this.data.HasFontData;
			return this.data.HasPropertyBeenSet( props );
		}

		public override bool ShouldSerialize()
		{
			return this.data.SetProperties != 0 || this.data.HasFontData;
		}

		public override void Reset()
		{
			this.data = new AppearanceData();
			this.imageBackgroundStyle = 0;
			this.imageBackgroundOrigin = 0;
			this.cursor = null;
			this.NotifyPropChange( AppearancePropIds.Appearance );
		}

		public override void MergeData( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			AppearancePropFlags mine = this.data.SetProperties;
			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 && ( mine & AppearancePropFlags.BackColor ) != 0 ) { appData.BackColor = this.data.BackColor; requestedProps &= ~AppearancePropFlags.BackColor; }
			if ( ( requestedProps & AppearancePropFlags.BackColor2 ) != 0 && ( mine & AppearancePropFlags.BackColor2 ) != 0 ) { appData.BackColor2 = this.data.BackColor2; requestedProps &= ~AppearancePropFlags.BackColor2; }
			if ( ( requestedProps & AppearancePropFlags.BackColorDisabled ) != 0 && ( mine & AppearancePropFlags.BackColorDisabled ) != 0 ) { appData.BackColorDisabled = this.data.BackColorDisabled; requestedProps &= ~AppearancePropFlags.BackColorDisabled; }
			if ( ( requestedProps & AppearancePropFlags.BackGradientStyle ) != 0 && ( mine & AppearancePropFlags.BackGradientStyle ) != 0 ) { appData.BackGradientStyle = this.data.BackGradientStyle; requestedProps &= ~AppearancePropFlags.BackGradientStyle; }
			if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 && ( mine & AppearancePropFlags.BorderColor ) != 0 ) { appData.BorderColor = this.data.BorderColor; requestedProps &= ~AppearancePropFlags.BorderColor; }
			if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 && ( mine & AppearancePropFlags.ForeColor ) != 0 ) { appData.ForeColor = this.data.ForeColor; requestedProps &= ~AppearancePropFlags.ForeColor; }
			if ( ( requestedProps & AppearancePropFlags.ForeColorDisabled ) != 0 && ( mine & AppearancePropFlags.ForeColorDisabled ) != 0 ) { appData.ForeColorDisabled = this.data.ForeColorDisabled; requestedProps &= ~AppearancePropFlags.ForeColorDisabled; }
			if ( ( requestedProps & AppearancePropFlags.Image ) != 0 && this.data.Image != null ) { appData.Image = this.data.Image; requestedProps &= ~AppearancePropFlags.Image; }
			if ( ( requestedProps & AppearancePropFlags.ImageBackground ) != 0 && this.data.ImageBackground != null ) { appData.ImageBackground = this.data.ImageBackground; requestedProps &= ~AppearancePropFlags.ImageBackground; }
			if ( ( requestedProps & AppearancePropFlags.ImageHAlign ) != 0 && ( mine & AppearancePropFlags.ImageHAlign ) != 0 ) { appData.ImageHAlign = this.data.ImageHAlign; requestedProps &= ~AppearancePropFlags.ImageHAlign; }
			if ( ( requestedProps & AppearancePropFlags.ImageVAlign ) != 0 && ( mine & AppearancePropFlags.ImageVAlign ) != 0 ) { appData.ImageVAlign = this.data.ImageVAlign; requestedProps &= ~AppearancePropFlags.ImageVAlign; }
			if ( ( requestedProps & AppearancePropFlags.TextHAlign ) != 0 && ( mine & AppearancePropFlags.TextHAlign ) != 0 ) { appData.TextHAlign = this.data.TextHAlign; requestedProps &= ~AppearancePropFlags.TextHAlign; }
			if ( ( requestedProps & AppearancePropFlags.TextVAlign ) != 0 && ( mine & AppearancePropFlags.TextVAlign ) != 0 ) { appData.TextVAlign = this.data.TextVAlign; requestedProps &= ~AppearancePropFlags.TextVAlign; }
			if ( ( requestedProps & AppearancePropFlags.TextTrimming ) != 0 && ( mine & AppearancePropFlags.TextTrimming ) != 0 ) { appData.TextTrimming = this.data.TextTrimming; requestedProps &= ~AppearancePropFlags.TextTrimming; }
			if ( ( requestedProps & AppearancePropFlags.AlphaLevel ) != 0 && ( mine & AppearancePropFlags.AlphaLevel ) != 0 ) { appData.AlphaLevel = this.data.AlphaLevel; requestedProps &= ~AppearancePropFlags.AlphaLevel; }
			if ( ( requestedProps & AppearancePropFlags.FontData ) != 0 && this.data.HasFontData )
			{
				this.data.FontData.MergeInto( appData.FontData );
				appData.MarkFontData();
			}
		}
	}

	/// <summary>Named appearances of a control, shared by the holders that refer to them.</summary>
	[Serializable]
	public class AppearancesCollection : KeyedSubObjectsCollectionBase
	{
		[NonSerialized]
		private IImageListProvider imageListProvider;

		public AppearancesCollection( IImageListProvider imageListProvider )
		{
			this.imageListProvider = imageListProvider;
		}

		public void Initialize( IImageListProvider imageListProvider ) { this.imageListProvider = imageListProvider; }

		public override bool IsReadOnly { get { return false; } }

		public Appearance this[ int index ] { get { return (Appearance)this.GetItem( index ); } }
		public Appearance this[ string key ] { get { return (Appearance)this.GetItem( key ); } }

		public Appearance Add( string key )
		{
			Appearance appearance = new Appearance( key );
			this.Add( appearance );
			return appearance;
		}

		public int Add( Appearance appearance )
		{
			int index = this.InternalAdd( appearance );
			appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.NotifyPropChange( SubObjectBase.NotifyId.Add );
			return index;
		}

		public void Clear()
		{
			foreach ( Appearance a in this.List )
				a.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.InternalClear();
			this.NotifyPropChange( SubObjectBase.NotifyId.Clear );
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( SubObjectBase.NotifyId.ListChanged, propChange );
		}
	}

	/// <summary>Holds one appearance of an owner: its own or one of the control's named appearances.</summary>
	[Serializable]
	public class AppearanceHolder : SubObjectBase, ISerializable
	{
		private AppearanceBase appearance;
		private string appearanceKey;
		[NonSerialized]
		private AppearancesCollection collection;

		public AppearanceHolder() { }

		protected AppearanceHolder( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				if ( entry.Name == "Appearance" ) this.appearance = entry.Value as AppearanceBase;
				else if ( entry.Name == "AppearanceKey" ) this.appearanceKey = entry.Value as string;
			}
			if ( this.appearance != null )
				this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( this.appearance != null && this.appearance.PrimaryCollection != null )
				info.AddValue( "AppearanceKey", this.appearance.Key );
			else if ( this.appearance != null && this.appearance.ShouldSerialize() )
				info.AddValue( "Appearance", this.appearance );
		}

		public AppearancesCollection Collection
		{
			get { return this.collection; }
			set
			{
				this.collection = value;
				if ( this.appearance == null && this.appearanceKey != null && value != null && value.Exists( this.appearanceKey ) )
					this.Appearance = value[ this.appearanceKey ];
			}
		}

		public bool HasAppearance { get { return this.appearance != null; } }

		public AppearanceBase RootAppearance { get { return this.appearance; } }

		public AppearanceBase Appearance
		{
			get
			{
				if ( this.appearance == null )
				{
					this.appearance = new Appearance();
					this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.appearance;
			}
			set
			{
				if ( this.appearance == value )
					return;
				if ( this.appearance != null )
					this.appearance.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.appearance = value;
				this.appearanceKey = null;
				if ( value != null )
					value.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				this.NotifyPropChange( AppearancePropIds.Appearance );
			}
		}

		public bool ShouldSerialize()
		{
			return this.appearance != null && ( this.appearance.PrimaryCollection != null || this.appearance.ShouldSerialize() );
		}

		public void Reset()
		{
			if ( this.appearance != null )
			{
				this.appearance.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.appearance = null;
				this.NotifyPropChange( AppearancePropIds.Appearance );
			}
		}

		public AppearanceHolder Clone()
		{
			AppearanceHolder clone = new AppearanceHolder();
			clone.collection = this.collection;
			if ( this.appearance != null )
			{
				if ( this.appearance.PrimaryCollection != null )
					clone.Appearance = this.appearance;
				else
				{
					Appearance copy = new Appearance();
					AppearanceData data = new AppearanceData();
					AppearancePropFlags all = AppearancePropFlags.AllRender;
					this.appearance.MergeData( ref data, ref all );
					ApplyData( copy, data );
					clone.Appearance = copy;
				}
			}
			return clone;
		}

		private static void ApplyData( Appearance target, AppearanceData data )
		{
			if ( data.HasPropertyBeenSet( AppearancePropFlags.BackColor ) ) target.BackColor = data.BackColor;
			if ( data.HasPropertyBeenSet( AppearancePropFlags.BackColor2 ) ) target.BackColor2 = data.BackColor2;
			if ( data.HasPropertyBeenSet( AppearancePropFlags.BackGradientStyle ) ) target.BackGradientStyle = data.BackGradientStyle;
			if ( data.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) ) target.BorderColor = data.BorderColor;
			if ( data.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) ) target.ForeColor = data.ForeColor;
			if ( data.Image != null ) target.Image = data.Image;
			if ( data.HasPropertyBeenSet( AppearancePropFlags.TextHAlign ) ) target.TextHAlign = data.TextHAlign;
			if ( data.HasPropertyBeenSet( AppearancePropFlags.TextVAlign ) ) target.TextVAlign = data.TextVAlign;
			if ( data.HasPropertyBeenSet( AppearancePropFlags.ImageHAlign ) ) target.ImageHAlign = data.ImageHAlign;
			if ( data.HasPropertyBeenSet( AppearancePropFlags.ImageVAlign ) ) target.ImageVAlign = data.ImageVAlign;
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( AppearancePropIds.Appearance, propChange );
		}
	}

	/// <summary>The images of a node (left or right images): Image objects, indexes or keys into an image list.</summary>
	[Serializable]
	public class ImagesCollection : SubObjectsCollectionBase
	{
		private int initialCapacity;

		public ImagesCollection( int initialCapacity )
		{
			this.initialCapacity = initialCapacity;
		}

		protected override int InitialCapacity { get { return this.initialCapacity; } }

		public override bool IsReadOnly { get { return false; } }

		public object this[ int index ] { get { return this.List[ index ]; } set { this.List[ index ] = value; this.NotifyPropChange( SubObjectBase.NotifyId.ListChanged ); } }

		public int Add( object image )
		{
			int index = this.InternalAdd( image );
			this.NotifyPropChange( SubObjectBase.NotifyId.Add );
			return index;
		}

		public void Remove( object image )
		{
			this.InternalRemove( image );
			this.NotifyPropChange( SubObjectBase.NotifyId.Remove );
		}

		public void Clear()
		{
			this.InternalClear();
			this.NotifyPropChange( SubObjectBase.NotifyId.Clear );
		}

		public void CloneFrom( ImagesCollection source )
		{
			this.InternalClear();
			if ( source != null )
				foreach ( object o in source.List )
					this.InternalAdd( o );
			this.NotifyPropChange( SubObjectBase.NotifyId.ListChanged );
		}
	}

	public interface IImageListProvider
	{
		System.Windows.Forms.ImageList ImageList { get; }
	}
}
