using System;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Infragistics.Shared;
using Win = Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace Infragistics.Win.UltraWinTree
{
/// <summary>
/// <b>Class Overview:</b>
/// <p class="body">The UltraTree control provide a highly efficient means of navigating through hierarchical
/// information.  It provides a way to efficiently handle large amounts of data that has a custom hierarchy.
/// In addition to recreating the Explorer UI of a Tree View the UltraTree also allows for the implementation
/// of more exotic user interfaces, such as, the Outlook Explorer bar and Outlook Address Book UIs.  The
/// model allows for the implementation of a variety of interface types, hierarchies, and navigation
/// techniques.</p>
/// </summary> 
public partial class UltraTree : UltraControlBase,
					Infragistics.Shared.IUltraLicensedComponent,
					ISelectionManager,
					System.ComponentModel.ISupportInitialize,
					IScrollableControl,
					ISilentTextBoxOwner,
					IImageListProvider,
					Infragistics.Win.UltraWinTree.Design.ITreeDesignInfo,
					System.Configuration.IPersistComponentSettings,
                    IValidatorClient
					
{		
	#region Properties

	#region IndentResolved

    /// <summary>
    /// Resolves the indentation value of node. We internally will treat it 
    /// as a maximum value as we're fine with the indentation being larger than that of the ExpansionIndicatorSize 
    /// and Padding
    /// </summary>
	[LocalizedDescription("LD_UltraTree_P_IndentResolved")]
	[LocalizedCategory("LC_Appearance")]
    public int IndentResolved
    {
        // WindowsVista always derives the indent from the indicator, and the Indent property is
        // ignored. For example, a width of 16 with padding 4 gives 16 + 4*2 = 24.
        get 
        {
            if (Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista == this.DisplayStyleResolved)
            {
                Size indicatorSize = this.ExpansionIndicatorSizeResolved;

                // indent is based around the indicator size. The value of the general indent property
                // is not used.
                //
                return indicatorSize.Width + this.ExpansionIndicatorPaddingResolved * 2;
            }
            else if (this.ShouldSerializeExpansionIndicatorSize() || this.ShouldSerializeExpansionIndicatorPadding())
            {
                // When the size or padding is set explicitly, Indent acts as a floor. For example,
                // Indent 20 with width 9 and padding 5 gives max(20, 19) = 20.
                int calculatedIndent = this.ExpansionIndicatorSizeResolved.Width + this.ExpansionIndicatorPaddingResolved * 2;

                return Math.Max( Indent, calculatedIndent);
            }

            return this.Indent;
        }
    }

	#endregion IndentResolved

    #region ScrollBoundsResolved

    internal ScrollBounds ScrollBoundsResolved 
    {
        get
        {
            // An explicit ScrollBounds overrides the display style. Only WindowsVista defaults to
            // ScrollToFill.
            if ( this.ScrollBounds != ScrollBounds.Default )
            {
                return this.ScrollBounds;
            }

            switch ( this.DisplayStyleResolved )
            {
                case UltraTreeDisplayStyle.Standard:
                    return ScrollBounds.ScrollToLastItem;
                case UltraTreeDisplayStyle.WindowsVista:
                    return ScrollBounds.ScrollToFill;
                case UltraTreeDisplayStyle.Default:
                default:
                    return ScrollBounds.ScrollToLastItem;

            }
        }
    }

    #endregion // ScrollBoundsResolved
    
    #region AutoScrollHorizontalResolved

    internal bool AutoScrollHorizontalResolved 
    {

        get 
        {
            if ( this.AutoScrollHorizontal == DefaultableBoolean.True )
            {
                return true;
            }
            else if ( this.AutoScrollHorizontal == DefaultableBoolean.False )
            {
                return false;
            }

            // Horizontal auto-scroll comes on by default only for WindowsVista with the Standard
            // view style.
            switch ( this.DisplayStyleResolved )
            {
                case UltraTreeDisplayStyle.Standard:
                    return false;
                case UltraTreeDisplayStyle.WindowsVista:
                    switch (this.ViewStyleResolved)
                    {
                        // The resolved view style is not expected to be Default. If it is, the
                        // result falls through to false, the same as the styles that cannot
                        // auto-scroll.
                        case ViewStyle.Default: // shouldn't happen but just in case
                            break;

                        case ViewStyle.Standard:
                            return true;
                        
                        // All other view styles don't allow this functionality
                        case ViewStyle.OutlookExpress:
                        case ViewStyle.Grid:
                        case ViewStyle.FreeForm:
                            return false;

                    }
                    break;
                case UltraTreeDisplayStyle.Default:
                    break;
            }

            // No preferred behavior so set to false by default
            return false;

        }
    }

    #endregion // AutoScrollHorizontalResolved

    #region DisplayStyleResolved

    /// <summary>
    /// Every other *Resolved getter branches on this value, so it has to stay free of Default. This
    /// lets their Default cases act only as fallbacks.
    /// </summary>
    internal UltraTreeDisplayStyle DisplayStyleResolved 
    {
        get
        {
            UltraTreeDisplayStyle propertyValue = this.DisplayStyle;

            // Check for the component role and use it instead.
            //
            UltraTreeRole treeRole = this.ComponentRole as UltraTreeRole;
            // The application style role's value takes precedence over the DisplayStyle property.
            // A result that is not a display style, or that is Default, resolves to Standard, so
            // this getter never returns Default.
            object styleRoleValue = treeRole.GetPropertyValue( UltraTreeApplicationStylingCustomProperty.DisplayStyle, propertyValue );

            if ( styleRoleValue is UltraTreeDisplayStyle
                && (UltraTreeDisplayStyle)styleRoleValue != UltraTreeDisplayStyle.Default )
            {
                return (UltraTreeDisplayStyle)styleRoleValue;
            }

            return UltraTreeDisplayStyle.Standard;
        }
    }

    #endregion DisplayStyleResolved

    #region DrawsFocusRectResolved

    internal bool DrawsFocusRectResolved
    {
        get
        {
            DefaultableBoolean propertyValue;

            // Based on the display style only.
            //
            switch ( this.DrawsFocusRect )
            {
                case DefaultableBoolean.False:
                    propertyValue = DefaultableBoolean.False;
                    break;
                case DefaultableBoolean.True:
                    propertyValue = DefaultableBoolean.True;
                    break;
                default:
                case DefaultableBoolean.Default:

                    switch ( this.DisplayStyleResolved )
                    {
                        case UltraTreeDisplayStyle.Standard:
                            propertyValue = DefaultableBoolean.True;
                            break;
                        case UltraTreeDisplayStyle.WindowsVista:
                            propertyValue = DefaultableBoolean.False;
                            break;
                        case UltraTreeDisplayStyle.Default:
                        default:
                            propertyValue = DefaultableBoolean.True;
                            break;
                    }
                    break;
            }

            // Check for the component role and use it instead.
            //
            UltraTreeRole treeRole = this.ComponentRole as UltraTreeRole;
            object styleRoleValue = treeRole.GetPropertyValue( UltraTreeApplicationStylingCustomProperty.DrawsFocusRect, propertyValue );

            // The role value replaces the property or display-style result. A role Default, or any
            // value that is not a DefaultableBoolean, ends in true, whatever the display style
            // chose.
            if ( styleRoleValue is DefaultableBoolean )
            {
                propertyValue = (DefaultableBoolean)styleRoleValue;

                switch ( propertyValue )
                {
                    case DefaultableBoolean.True:
                        return true;
                    case DefaultableBoolean.False:
                        return false;
                }
            }

            // This is reached only when the role gives no usable True or False.
            return true;
        }
    }

    #endregion // DrawsFocusRectResolved

    #region ExpansionIndicatorAnimationTimer

    private System.Windows.Forms.Timer ExpansionIndicatorAnimationTimer 
    { 
        get 
        {
            // The timer is created on first use, so a tree that never animates never allocates
            // one. IsAnimatingExpansionIndicators reads the field directly so that it does not
            // create the timer.
            if ( null == this.expansionIndicatorAnimationTimer )
            {
                this.expansionIndicatorAnimationTimer = Win.Utilities.CreateTimer();
                this.expansionIndicatorAnimationTimer.Interval = 50;
                this.expansionIndicatorAnimationTimer.Tick += new EventHandler( this.expansionIndicatorAnimationTimer_Tick );
            }

            return this.expansionIndicatorAnimationTimer;
        }
    }

    #endregion // ExpansionIndicatorAnimationTimer

    #region ExpansionIndicatorImageCollapsedResolved

    internal Image ExpansionIndicatorImageCollapsedResolved 
    {
        get
        {
            Image propertyDefaultValue;

            if ( this.ExpansionIndicatorImageCollapsed != null )
            {
                propertyDefaultValue = this.ExpansionIndicatorImageCollapsed;
            }
            else switch ( this.DisplayStyleResolved )
            {
                case UltraTreeDisplayStyle.Standard:
                    propertyDefaultValue = null;
                    break;
                case UltraTreeDisplayStyle.WindowsVista:
                    propertyDefaultValue = this.GetCachedBitmap( CachedBitmapIndex.WindowsVistaExpansionIndicatorCollapsed );
                    break;
                case UltraTreeDisplayStyle.Default:
                default:
                    propertyDefaultValue = null;
                    break;
            }

            // Check for a role and use it instead, if one is present.
            //
            UltraTreeRole treeRole = this.ComponentRole as UltraTreeRole;
            object styleRoleValue = treeRole.GetPropertyValue( UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorImageCollapsed, propertyDefaultValue );

            // A role Image wins over the explicit image and over the cached Vista bitmap. If the
            // role gives null or some other object, the default computed above is returned, which
            // may be null.
            if ( styleRoleValue is Image )
            {
                return (Image)styleRoleValue;
            }
            else if ( null == styleRoleValue && null == propertyDefaultValue)
            {
                return null;
            }

            return propertyDefaultValue;
        }
    }

    #endregion // ExpansionIndicatorImageCollapsedResolved

    #region ExpansionIndicatorImageExpandedResolved

    internal Image ExpansionIndicatorImageExpandedResolved 
    {
        get
        {
            Image propertyDefaultValue;

            if ( this.ExpansionIndicatorImageExpanded != null )
            {
                propertyDefaultValue = this.ExpansionIndicatorImageExpanded;
            }
            else switch ( this.DisplayStyleResolved )
            {
                case UltraTreeDisplayStyle.Standard:
                    propertyDefaultValue = null;
                    break;
                case UltraTreeDisplayStyle.WindowsVista:
                    propertyDefaultValue = this.GetCachedBitmap( CachedBitmapIndex.WindowsVistaExpansionIndicatorExpanded );
                    break;
                case UltraTreeDisplayStyle.Default:
                default:
                    propertyDefaultValue = null;
                    break;
            }

            // Check for a role and use it instead, if one is present.
            //
            UltraTreeRole treeRole = this.ComponentRole as UltraTreeRole;
            object styleRoleValue = treeRole.GetPropertyValue( UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorImageExpanded, propertyDefaultValue );

            if ( styleRoleValue is Image )
            {
                return (Image)styleRoleValue;
            }
            else if ( null == styleRoleValue && null == propertyDefaultValue)
            {
                return null;
            }

            return propertyDefaultValue;
        }
    }

    #endregion // ExpansionIndicatorImageExpandedResolved

    #region ExpansionIndicatorImageCollapsedHotTracked/ExpansionIndicatorImageCollapsedHotTrackedResolved

    /// <summary>
    /// Gets or sets the image to use for a collapsed expansion indicator when is mouse is over it.
    /// </summary>
    /// <remarks>
    /// If this reference is null then the appropriate image will be chosen at run time. To specify
    /// your own custom image, simply assign an image to this reference.
    /// </remarks>
    [ LocalizedDescription("LD_UltraTree_P_ExpansionIndicatorImageCollapsedHotTracked")]
    [ LocalizedCategory("LC_Appearance")]
    public Image ExpansionIndicatorImageCollapsedHotTracked
    {
        get 
        {
            return this.expansionIndicatorImageCollapsedHotTracked;
        }
        set
        {
            if ( value != this.expansionIndicatorImageCollapsedHotTracked )
            {
                this.expansionIndicatorImageCollapsedHotTracked = value;

                this.NotifyPropChange( PropertyIds.ExpansionIndicatorImageCollapsedHotTracked );
            }
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool ShouldSerializeExpansionIndicatorImageCollapsedHotTracked()
    {
        return null != this.expansionIndicatorImageCollapsedHotTracked;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public void ResetExpansionIndicatorImageCollapsedHotTracked()
    {
        this.ExpansionIndicatorImageCollapsedHotTracked = null;
    }

    internal Image ExpansionIndicatorImageCollapsedHotTrackedResolved 
    {
        get
        {
            Image propertyDefaultValue;

            if ( this.ExpansionIndicatorImageCollapsedHotTracked != null )
            {
                propertyDefaultValue = this.ExpansionIndicatorImageCollapsedHotTracked;
            }
            else switch ( this.DisplayStyleResolved )
            {
                case UltraTreeDisplayStyle.Standard:
                    propertyDefaultValue = null;
                    break;
                case UltraTreeDisplayStyle.WindowsVista:
                    propertyDefaultValue = this.GetCachedBitmap( CachedBitmapIndex.WindowsVistaExpansionIndicatorCollapsedHotTracked );
                    break;
                case UltraTreeDisplayStyle.Default:
                default:
                    propertyDefaultValue = null;
                    break;
            }

            // Check for a role and use it instead, if one is present.
            //
            UltraTreeRole treeRole = this.ComponentRole as UltraTreeRole;
            object styleRoleValue = treeRole.GetPropertyValue( UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorImageCollapsedHotTracked, propertyDefaultValue );

            // When neither the role nor the default supplies an image, the hot-tracked image falls
            // back to the plain collapsed image, so hovering never leaves the indicator blank.
            if ( styleRoleValue is Image )
            {
                return (Image)styleRoleValue;
            }
            else if ( null == styleRoleValue && null == propertyDefaultValue)
            {
                return this.ExpansionIndicatorImageCollapsedResolved;
            }

            return propertyDefaultValue;
        }
    }

    #endregion // ExpansionIndicatorImageCollapsedHotTrackedResolved

    #region ExpansionIndicatorImageExpandedHotTracked/ExpansionIndicatorImageExpandedHotTrackedResolved

    /// <summary>
    /// Gets or sets the image to use to indicate node.Expanded == true and the mouse is over the expansion indicator.
    /// </summary>
    /// <remarks>
    /// If this reference is null then the appropriate image will be chosen at run time. To specify
    /// your own custom image, simply assign an image to this reference.
    /// </remarks>
    [ LocalizedDescription("LD_UltraTree_P_ExpansionIndicatorImageExpandedHotTracked")]
    [ LocalizedCategory("LC_Appearance")]
    public Image ExpansionIndicatorImageExpandedHotTracked
    {
        get 
        {
            return this.expansionIndicatorImageExpandedHotTracked;
        }
        set
        {
            if ( value != this.expansionIndicatorImageExpandedHotTracked )
            {
                this.expansionIndicatorImageExpandedHotTracked = value;

                this.NotifyPropChange( PropertyIds.ExpansionIndicatorImageExpandedHotTracked );
            }
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool ShouldSerializeExpansionIndicatorImageExpandedHotTracked()
    {
        return null != this.expansionIndicatorImageExpandedHotTracked;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public void ResetExpansionIndicatorImageExpandedHotTracked()
    {
        this.ExpansionIndicatorImageExpandedHotTracked = null;
    }

    internal Image ExpansionIndicatorImageExpandedHotTrackedResolved 
    {
        get
        {
            Image propertyDefaultValue;

            if ( this.ExpansionIndicatorImageExpandedHotTracked != null )
            {
                propertyDefaultValue = this.ExpansionIndicatorImageExpandedHotTracked;
            }
            else switch ( this.DisplayStyleResolved )
            {
                case UltraTreeDisplayStyle.Standard:
                    propertyDefaultValue = null;
                    break;
                case UltraTreeDisplayStyle.WindowsVista:
                    propertyDefaultValue = this.GetCachedBitmap( CachedBitmapIndex.WindowsVistaExpansionIndicatorExpandedHotTracked );
                    break;
                case UltraTreeDisplayStyle.Default:
                default:
                    propertyDefaultValue = null;
                    break;
            }

            // Check for a role and use it instead, if one is present.
            //
            UltraTreeRole treeRole = this.ComponentRole as UltraTreeRole;
            object styleRoleValue = treeRole.GetPropertyValue( UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorImageExpandedHotTracked, propertyDefaultValue );

            // With no hot-tracked image, this falls back to the plain expanded image.
            if ( styleRoleValue is Image )
            {
                return (Image)styleRoleValue;
            }
            else if ( null == styleRoleValue && null == propertyDefaultValue)
            {
                return this.ExpansionIndicatorImageExpandedResolved;
            }

            return propertyDefaultValue;
        }
    }

    #endregion // ExpansionIndicatorImageExpandedHotTrackedResolved

    #region ExpansionIndicatorPadding/ExpansionIndicatorPaddingResolved

    /// <summary>
    /// Gets or sets the distance between the expansion indicator and the element to its right.
    /// </summary>
    /// <remarks>
    /// The distance in pixels between the expansion indicator and whatever element is to its right. The default is determined the the tree's DisplayStyle.
    /// </remarks>
    [ LocalizedDescription("LD_UltraTree_P_ExpansionIndicatorPadding")]
    [ LocalizedCategory("LC_Appearance")]
    public int ExpansionIndicatorPadding
    {
        get 
        {
            return this.expansionIndicatorPadding;
        }
        set
        {
            if ( value != this.expansionIndicatorPadding )
            {
                this.expansionIndicatorPadding = value;


                this.BumpMetricsVersion();


                this.NotifyPropChange( PropertyIds.ExpansionIndicatorPadding );
            }
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool ShouldSerializeExpansionIndicatorPadding()
    {
        // A value of -1 is the unset marker. Any other value, including 0 or a negative number,
        // counts as explicitly set and overrides the display-style default.
        return -1 != this.expansionIndicatorPadding;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public void ResetExpansionIndicatorPadding()
    {
        this.ExpansionIndicatorPadding = -1;
    }

    internal int ExpansionIndicatorPaddingResolved 
    {
        get
        {
            int propertyDefaultValue;

            if ( this.ShouldSerializeExpansionIndicatorPadding() )
            {
                propertyDefaultValue = this.ExpansionIndicatorPadding;
            }
            else switch ( this.DisplayStyleResolved )
            {
                case UltraTreeDisplayStyle.Standard:
                    propertyDefaultValue = 5;
                    break;
                case UltraTreeDisplayStyle.WindowsVista:
                    propertyDefaultValue = 4;
                    break;
                default:
                case UltraTreeDisplayStyle.Default:
                    propertyDefaultValue = 5;
                    break;
            }

            // Check for a role and use it instead, if one is present.
            //
            UltraTreeRole treeRole = this.ComponentRole as UltraTreeRole;
            object styleRoleValue = treeRole.GetPropertyValue( UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorPadding, propertyDefaultValue );

            // An int role value of -1 counts as unset, and the result falls back to 5, not to the
            // style default computed above.
            if ( styleRoleValue is int )
            {
                propertyDefaultValue = (int)styleRoleValue;

                if ( propertyDefaultValue != -1 )
                {
                    return propertyDefaultValue;
                }
            }

            return 5;
        }
    }

    #endregion // ExpansionIndicatorPaddingResolved

    #region ExpansionIndicatorSize/ExpansionIndicatorSizeResolved

    /// <summary>
    /// Gets or sets the width and height of the expansion indicators.
    /// </summary>
    [ LocalizedDescription("LD_UltraTree_P_ExpansionIndicatorSize")]
    [ LocalizedCategory("LC_Appearance")]
    public Size ExpansionIndicatorSize
    {
        get 
        {
            return this.expansionIndicatorSize;
        }
        set
        {
            if ( value != this.expansionIndicatorSize )
            {
                this.expansionIndicatorSize = value;


                this.BumpMetricsVersion();


                this.NotifyPropChange( PropertyIds.ExpansionIndicatorSize );
            }
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool ShouldSerializeExpansionIndicatorSize()
    {
        return this.expansionIndicatorSize != defaultExpansionIndicatorSize;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public void ResetExpansionIndicatorSize()
    {
        this.ExpansionIndicatorSize = defaultExpansionIndicatorSize;
    }

    internal Size ExpansionIndicatorSizeResolved 
    {
        get
        {
            Size propertyDefaultValue;

            if ( this.ShouldSerializeExpansionIndicatorSize() )
            {
                propertyDefaultValue = this.ExpansionIndicatorSize;
            }
            else switch ( this.DisplayStyleResolved )
            {
                case UltraTreeDisplayStyle.Standard:
                    propertyDefaultValue = defaultExpansionIndicatorSizeStandard;
                    break;
                case UltraTreeDisplayStyle.WindowsVista:
                    propertyDefaultValue = defaultExpansionIndicatorSizeWindowsVista;
                    break;
                default:
                case UltraTreeDisplayStyle.Default:
                    propertyDefaultValue = defaultExpansionIndicatorSizeStandard;
                    break;
            }

            // Check for a role and use it instead, if one is present.
            //
            UltraTreeRole treeRole = this.ComponentRole as UltraTreeRole;
            object styleRoleValue = treeRole.GetPropertyValue( UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorSize, propertyDefaultValue );

            if ( styleRoleValue is Size )
            {
                Size sizeRoleValue = (Size)styleRoleValue;

                // A role size is applied only when the pre-role size differs from
                // defaultExpansionIndicatorSize. Otherwise the Standard default is returned and
                // the role value is ignored.
                if ( propertyDefaultValue != defaultExpansionIndicatorSize )
                {
                    int width = sizeRoleValue.Width;
                    // A role width or height of -1 keeps that dimension from the pre-role size, so
                    // a role can override one dimension alone. For example, a role value of (-1,
                    // 12) over a size of (9, 9) gives (9, 12).
                    if ( width == -1 )
                    {
                        width = propertyDefaultValue.Width;
                    }

                    int height = sizeRoleValue.Height;
                    if ( height == -1 )
                    {
                        height = propertyDefaultValue.Height;
                    }

                    return new Size( width, height );
                }
            }

            // This is the fallback when no Size comes from the role: the Standard default size is
            // used, whatever the display style.
            return defaultExpansionIndicatorSizeStandard;
        }
    }
    
    #endregion // ExpansionIndicatorSizeResolved

    #region HideExpansionIndicators / HideExpansionIndicatorsResolved

    /// <summary>
    /// Gets or sets when the expansion indicators will be hidden when the tree loses focus.
    /// </summary>
    [ LocalizedDescription("LD_UltraTree_P_HideExpansionIndicators")]
    [ LocalizedCategory("LC_Appearance")]  
    public HideExpansionIndicators HideExpansionIndicators
    {
        get
        {
            return this.hideExpansionIndicators;
        }
        set
        {
            if ( value != this.hideExpansionIndicators )
            {
                // Values outside the enum are rejected before they are stored, so the switch in
                // the resolved getter only ever meets defined values. Assigning the current value
                // returns early and skips this check.
                if ( !Enum.IsDefined( typeof( HideExpansionIndicators ), value ) )
                { 
                    throw new InvalidEnumArgumentException( "value", (int)value, typeof(HideExpansionIndicators ) ); 
                }

                this.hideExpansionIndicators = value;

                this.NotifyPropChange( PropertyIds.HideExpansionIndicators );
            }
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool ShouldSerializeHideExpansionIndicators()
    {
        return this.hideExpansionIndicators != HideExpansionIndicators.Default;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public void ResetHideExpansionIndicators()
    {
        this.HideExpansionIndicators = HideExpansionIndicators.Default;
    }

    internal HideExpansionIndicators HideExpansionIndicatorsResolved
    {
        get
        {
            HideExpansionIndicators propertyDefaultValue;

            switch ( this.HideExpansionIndicators )
            {
                
                case HideExpansionIndicators.Never:
                case HideExpansionIndicators.OnLostFocus:
                case HideExpansionIndicators.OnMouseLeave:
                case HideExpansionIndicators.OnLostFocusAndNotMouseOver:
                    propertyDefaultValue = this.HideExpansionIndicators;
                    break;

                default:
                case HideExpansionIndicators.Default:
                    switch ( this.DisplayStyleResolved )
                    {
                        
                        case UltraTreeDisplayStyle.Standard:
                            propertyDefaultValue = HideExpansionIndicators.Never;
                            break;
                        
                        case UltraTreeDisplayStyle.WindowsVista:
                            propertyDefaultValue = HideExpansionIndicators.OnLostFocusAndNotMouseOver;
                            break;

                        default:
                        case UltraTreeDisplayStyle.Default:
                            propertyDefaultValue = HideExpansionIndicators.Never;
                            break;

                    }
                    break;

            }

            // Check for a role and use it instead, if one is present.
            //
            UltraTreeRole treeRole = this.ComponentRole as UltraTreeRole;
            object styleRoleValue = treeRole.GetPropertyValue( UltraTreeApplicationStylingCustomProperty.HideExpansionIndicators, propertyDefaultValue );

            // Only the four concrete role values are honoured. A role Default or an undefined
            // value resolves to Never.
            if ( styleRoleValue is HideExpansionIndicators )
            {
                propertyDefaultValue = (HideExpansionIndicators)styleRoleValue;

                HideExpansionIndicators roleValue = propertyDefaultValue;
                switch ( roleValue )
                {
                    case HideExpansionIndicators.Never:
                    case HideExpansionIndicators.OnLostFocus:
                    case HideExpansionIndicators.OnMouseLeave:
                    case HideExpansionIndicators.OnLostFocusAndNotMouseOver:
                        return roleValue;
                }
            }

            return HideExpansionIndicators.Never;
        }
    }

    #endregion // HideExpansionIndicatorsResolved

    #region HorizontalScrollAnimationTimer

    private System.Windows.Forms.Timer HorizontalScrollAnimationTimer 
    { 
        get 
        {
            if ( null == this.horizontalScrollAnimationTimer )
            {
                this.horizontalScrollAnimationTimer = Win.Utilities.CreateTimer();
                this.horizontalScrollAnimationTimer.Interval = 30;
                this.horizontalScrollAnimationTimer.Tick += new EventHandler( this.horizontalScrollAnimationTimer_Tick );
            }

            return this.horizontalScrollAnimationTimer;
        }
    }

    #endregion // HorizontalScrollAnimationTimer

    #region IsMouseOverControl

    private bool IsMouseOverControl
    { 
        get
        {
            return this.isMouseOverControl;
        }
        set
        {
            // The refresh runs only when the value actually changes, which avoids repainting on
            // every mouse move.
            if ( value == this.isMouseOverControl )
            {
                return;
            }

            this.isMouseOverControl = value;
            
            this.RefreshExpansionIndicators();
        }
    }

    #endregion // IsMouseOverControl

    #region IsTooTipElement

    /// <summary>
    /// WindowsVista reports tooltips over the whole selectable area, while the other styles report
    /// them only over the node text. Embeddable editor elements count in every style.
    /// </summary>
    private bool IsTooTipElement( UIElement element )
    {
        switch ( this.DisplayStyleResolved )
        {
            case UltraTreeDisplayStyle.Standard:
                return element is NodeTextUIElement || element is EmbeddableUIElementBase;

            case UltraTreeDisplayStyle.WindowsVista:
                return element is NodeSelectableAreaUIElement || element is EmbeddableUIElementBase;

            default:
            case UltraTreeDisplayStyle.Default:
                return element is NodeTextUIElement || element is EmbeddableUIElementBase;

        }
    }

    #endregion // IsTooTipElement

    #region ScrollableResolved

    private Scrollbar ScrollableResolved
    {
        get
        {
            // An explicit Scrollable value is returned unchanged. A Default value resolves through
            // the display and view style, and ShowIfNeeded is the fallback for anything unmatched.
            switch (this.Scrollable)
            {
                case Scrollbar.Default:
                    switch ( this.DisplayStyleResolved )
                    {
                        case UltraTreeDisplayStyle.Standard:
                            return Scrollbar.ShowIfNeeded;

                        case UltraTreeDisplayStyle.WindowsVista:
                            switch (this.ViewStyleResolved)
                            {
                                case ViewStyle.Default: // shouldn't happen, but just in case
                                    break;

                                case ViewStyle.Standard:
                                    return Scrollbar.ShowVerticalIfNeeded;

                                case ViewStyle.OutlookExpress:
                                case ViewStyle.Grid:
                                case ViewStyle.FreeForm:
                                    return Scrollbar.ShowIfNeeded;
                            }
                            break;

                        // Default to this if we couldn't resolve the display style
                        default:
                        case UltraTreeDisplayStyle.Default:
                            return Scrollbar.ShowIfNeeded;
                    }
                    break;

                case Scrollbar.Show:
                case Scrollbar.Hide:
                case Scrollbar.ShowIfNeeded:
                case Scrollbar.ShowVertical:
                case Scrollbar.ShowVerticalIfNeeded:
                    return this.Scrollable;
            }

            return Scrollbar.ShowIfNeeded;
        }
    }

    #endregion // ScrollableResolved

	#endregion

	#region Events

	private void expansionIndicatorAnimationTimer_Tick( object sender, EventArgs e )
	{
		// Increment or decrement the alpha value used to shade the expansion indicators.
		//
		if ( this.expansionIndicatorAlpha > this.expansionIndicatorAlphaTarget )
		{
			// This tick subtracts the fade-out increment while fading down but adds the fade-in increment
			// while fading up, so the two directions move by different steps.
			this.expansionIndicatorAlpha -= expansionIndicatorAlphaFadeOutIncrement;
		}
		else
		{
			this.expansionIndicatorAlpha += expansionIndicatorAlphaFadeInIncrement;
		}

		// The alpha is clamped to 0..255 so that overshooting by a whole step still lands on a
		// valid alpha and can equal a target at either end.
		this.expansionIndicatorAlpha = Math.Min( Math.Max( this.expansionIndicatorAlpha, (short)0 ), (short)255 );

		// Redraw all the expansion indicators
		this.InvalidateExpansionIndicators();

		// Stop it if the alpha has reached its target.
		if ( this.expansionIndicatorAlpha == this.expansionIndicatorAlphaTarget )
		{
			this.StopExpansionIndicatorAlphaAnimationTimer();
		}
	}

	private void horizontalScrollAnimationTimer_Tick( object sender, EventArgs e )
	{
		// Nothing to animate when no target has been set.
		//
		if ( this.horizontalScrollPositionTarget == int.MinValue )
		{
			this.StopHorizontalScrollAnimationTimer();
			return;
		}

		// Get distance between where we're at and where we want to end up.
		//
		int difference = this.horizontalScrollPositionTarget - this.scrollbarControl.HScrollPosition;

		// Sanity check that we're not there.
		//
		if ( difference == 0 )
		{
			this.StopHorizontalScrollAnimationTimer();
			return;
		}

		int direction = difference < 0 ? -1 : 1; // -1 is a scroll to the left, which is a decrementing action so it works out.

		// Each tick moves at most 6 pixels toward the target. With a distance of -14 the moves are
		// -6, -6 and then -2.
		int movementAmount = Math.Min( horizontalScrollAnimationIncrement, Math.Abs( difference ) ) * direction;

		// Calculate where the the scroll would be scrolled to based on "movementAmount"
		//
		int newPosition = this.ScrollbarControl.HScrollPosition + movementAmount;

		// Adjust the target so that the animation does not go past the point where the scroll should end.
		//
		if ( direction < 0 )
		{
			if ( newPosition < this.horizontalScrollPositionTarget )
			{
				this.horizontalScrollPositionTarget = newPosition;
			}

			newPosition = Math.Max( this.ScrollbarControl.HorizontalScroll.Minimum, newPosition );
		}
		else
		{
			if ( newPosition > this.horizontalScrollPositionTarget )
			{
				this.horizontalScrollPositionTarget = newPosition;
			}

			newPosition = Math.Min( this.ScrollbarControl.HorizontalScroll.Maximum, newPosition );
		}

		// Perform the actual scroll.
		//
		this.scrollbarControl.HScrollPosition = newPosition;

		// The timer stops when the target has been reached or when the scroll control did not take
		// the requested position, for example when it clamped it further, so a value that can't be
		// reached does not keep the timer running.
		if ( this.horizontalScrollPositionTarget == this.scrollbarControl.HScrollPosition
			|| this.scrollbarControl.HScrollPosition != newPosition )
		{
			this.StopHorizontalScrollAnimationTimer();
		}
	}

	#endregion // Events

    #region SupportsFormattedLinkEditor
    
    protected override bool SupportsFormattedLinkEditor
    {
        get
        {
            return true;
        }
    }

    #endregion SupportsFormattedLinkEditor

    #region IsValidatorSupported

    /// <summary>
    /// Returns true if this client supports UltraValidator.
    /// This is an explicit implementation of IValidatorClient.IsValidatorSupported.
    /// </summary>
    bool IValidatorClient.IsValidatorSupported { get { return true; } }

    #endregion //IsValidatorSupported

    #region BorderStyleNodeVersion

    internal int BorderStyleNodeVersion
    {
        get
        {
            return this.borderStyleNodeVersion; 
        }
    }

    internal void DirtyBorderStyleNodeVersion()
    {
        this.borderStyleNodeVersion++;
        // After wrapping past int.MaxValue the counter is pulled back up to 0, so the version
        // never goes negative.
        this.borderStyleNodeVersion = Math.Max( this.borderStyleNodeVersion, 0 );
    }

    #endregion BorderStyleNodeVersion

    #region ProcessKeyMessage
    internal void ProcessKeyMessage(KeyMessageType keyMessageType, EventArgs eventArgs)
    {
		// The flags are tested in the order KeyDown, KeyPress, KeyUp, and only the first one set
		// raises an event. The eventArgs must match that event's type, or the handler receives
		// null from the 'as' cast.
		bool isKeyDown = (keyMessageType & KeyMessageType.KeyDown) == KeyMessageType.KeyDown;
		bool isKeyPress = (keyMessageType & KeyMessageType.KeyPress) == KeyMessageType.KeyPress;
		bool isKeyUp = (keyMessageType & KeyMessageType.KeyUp) == KeyMessageType.KeyUp;

		try
		{
			this.keyMessageType = keyMessageType;

			// based on the type of the message being processed, raise the 
			// appropraite event
			//
			if (isKeyDown)
			{
				OnKeyDown(eventArgs as System.Windows.Forms.KeyEventArgs);
			}
			else if (isKeyPress)
			{
				OnKeyPress(eventArgs as System.Windows.Forms.KeyPressEventArgs);
			}
			else if (isKeyUp)
			{
				OnKeyUp(eventArgs as System.Windows.Forms.KeyEventArgs);
			}
		}
		finally
		{
			// keyMessageType is reset in a finally block so that it describes only the message
			// being processed, even when a handler throws.
			this.keyMessageType = KeyMessageType.None;
		}
    }
    #endregion //ProcessKeyMessage

    #region EndUpdate

    /// <summary>
	/// Ends the tree updates.
	/// </summary>
	/// <seealso cref="BeginUpdate"/>
	/// <seealso cref="IsUpdating"/>
	public override void EndUpdate( bool invalidate )
	{
        VisibleNodesManager visibleNodesManager = this.VisibleNodesManager;

        // The visible-node list and the scroll size are marked dirty before the base EndUpdate, so
        // any work it triggers rebuilds them instead of using stale data.
        visibleNodesManager.IsDirty = true;

        visibleNodesManager.IsScrollSizeDirty = true;

		base.EndUpdate( invalidate );

        // Once the visible nodes list has been reinitialized, any nodes that were
        // removed from it will result in their UIElements being destroyed.
        // The NodeUIElements are cached in the nodes so they can survive until the next
        // generical controlUIElement, and the sizing is based on the last elements created so
        // it works out ok.
        //
        visibleNodesManager.Reinitialize();

		// The horizontal scroll is recalculated here, once the visible nodes have been rebuilt,
		// instead of through lazy node loading.
		if ( invalidate )
		{
			// We don't want any lazy loading of nodes to trigger the scroll sizes to be calculated.
			//
			this.ScrollbarControl.RecalcHScroll();
		}


        // A bring-into-view request that was deferred during the update runs now, once the layout
        // is current.
        this.VerifyPendingBringIntoViewInfo();
	}

    /// <summary>
    /// Resizes the dervied element because the font will be larger so we need to account for that.
    /// </summary>
    protected override void OnFontChanged(System.EventArgs e)
    {
        // The metrics version is bumped before the resize, so the resize measures with the new
        // font.
        this.BumpMetricsVersion();

        this.OnResizeHelper();

        base.OnFontChanged(e);
    }

    private void VerifyPendingBringIntoViewInfo()
    {
        // The request is skipped if its node has been disposed or has moved to another tree.
        if ( null != this.pendingBringIntoViewInfo
            && false == ((DisposableObject)this.pendingBringIntoViewInfo.Node).Disposed
            && this.pendingBringIntoViewInfo.Node.Control == this)
        {
            UltraTreeNode.BringIntoViewInfo info = this.pendingBringIntoViewInfo;

            // The field is cleared before the helper runs, so a request queued again during the
            // call is not taken for this one. The call afterwards then clears that new request
            // too.
            this.pendingBringIntoViewInfo = null;

            info.Node.BringIntoViewHelper(info.IncludeChildNodes, info.IncludeHorizontal, info.IncludeVertical, info.LeftOnly);

            this.ClearPendingBringIntoViewInfo();
        }
    }

    #endregion // EndUpdate

    #region Refresh

    /// <summary>
	/// Invalidates nodes and revalidates the control layout.
	/// </summary>
	/// <remarks>
	/// <p class="body">Calling this method invalidates all nodes in the tree in the case when
	/// the tree is not being updated (IsUpdating = false).</p>
	/// </remarks> 
	/// <seealso cref="UltraTree.IsUpdating"/>		
	public override void Refresh()
	{
		// While updating, the refresh is suppressed. EndUpdate takes care of invalidation instead.
		if ( !this.IsUpdating )
		{
			base.Refresh();
		}
	}

    #endregion // Refresh

    #region GetAllNodesCollections
    internal ArrayList GetAllNodesCollections( bool includeCollapsed )
    {
        ArrayList allNodesCollections = new ArrayList();

        GetAllNodesCollections(ref allNodesCollections, this.Nodes, includeCollapsed );

        return allNodesCollections;
    }

    // Static method to get all the TreeNodeCollections in this tree figure
    // We don't necessarily want to traverse our actual Collections to check if they need to be drawn, because
    // context specific Nodes may be created at drawtime, not just when they're directly accessed through 
    // our GetContextNodeCollection method.
    internal static void GetAllNodesCollections(ref ArrayList list, TreeNodesCollection startingCollection, bool includeCollapsed )
    {
        if (null == list)
        {
            list = new ArrayList();
        }

        // Empty or null collections are not added, so every entry in the list has at least one
        // node.
        if ( null == startingCollection || startingCollection.Count == 0)
        {
            return;
        }

        list.Add(startingCollection);

        foreach (UltraTreeNode node in startingCollection)
        {
            if ( node.HasVisibleNodes )
            {
                // Collapsed branches are walked only when includeCollapsed is true. Nodes without
                // visible children are never descended.
                if (node.Expanded || includeCollapsed )
                {
                    GetAllNodesCollections( ref list, node.Nodes, includeCollapsed );
                }
            }
        }
    }
    #endregion //GetAllNodesCollections

    #region ClearPendingBringIntoViewInfo

    internal void ClearPendingBringIntoViewInfo()
    {
        this.pendingBringIntoViewInfo = null;
    }

    #endregion // ClearPendingBringIntoViewInfo

    #region SetPendingBringIntoViewInfo

    internal void SetPendingBringIntoViewInfo( UltraTreeNode node, bool includeChildNodes, bool includeHorizontal, bool includeVertical, bool leftOnly )
    {
        this.pendingBringIntoViewInfo = new UltraTreeNode.BringIntoViewInfo( node, includeChildNodes, includeHorizontal, includeVertical, leftOnly );
    }

    #endregion // SetPendingBringIntoViewInfo

	#region ExpansionIndicatorUIElementList

	private List<ExpansionIndicatorUIElement> ExpansionIndicatorUIElementList
	{ 
		get 
		{
			if ( null == this.expansionIndicatorUIElementList )
			{
				// The capacity is seeded from the current visible-node count as a size estimate.
				// The list still grows past it as needed.
				this.expansionIndicatorUIElementList = new List<ExpansionIndicatorUIElement>( this.VisibleNodesArray.Count );
			}

			return this.expansionIndicatorUIElementList;
		}
	}

	#endregion // ExpansionIndicatorUIElementList

	#region IsAnimatingExpansionIndicators

	internal bool IsAnimatingExpansionIndicators
	{ 
		get
		{
			return null != this.expansionIndicatorAnimationTimer
				&& this.expansionIndicatorAnimationTimer.Enabled;
		}
	}

	#endregion // IsAnimatingExpansionIndicators

	#region AddExpansionIndicatorToAnimationListIfNeeded

	internal void AddExpansionIndicatorToAnimationListIfNeeded( ExpansionIndicatorUIElement expansionIndicatorElement )
	{
		// Elements are collected only while the fade timer is running. Elements created at other
		// times are not tracked.
		if ( this.IsAnimatingExpansionIndicators )
		{
			this.ExpansionIndicatorUIElementList.Add( expansionIndicatorElement );
		}
	}

	#endregion // AddExpansionIndicatorToAnimationListIfNeeded

    #region IsInputKeyInternal

    internal bool IsInputKeyInternal(System.Windows.Forms.Keys keyData)
    {
        return this.IsInputKey (keyData);
    }

    #endregion //IsInputKeyInternal

    #region OnKeyDownInternal
    internal void OnKeyDownInternal(System.Windows.Forms.KeyEventArgs e)
    {
        this.OnKeyDown (e);
    }
    #endregion //OnKeyDownInternal

    #region DirtyTreeElement
    internal void DirtyTreeElement()
    {
        if (null != this.element)
        {
            // This does nothing until the control element exists.
            this.element.DirtyChildElements();
        }
    }
    #endregion //DirtyTreeElement
}

}
