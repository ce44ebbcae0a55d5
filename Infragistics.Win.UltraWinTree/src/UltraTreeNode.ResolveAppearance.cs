/*
 * Works out the appearance of a tree node's label-edit area, expansion indicator and active,
 * selected, hot-tracked and expanded states, and provides sibling lookup, node counting, removal,
 * cloning and selection helpers. Each appearance resolver takes an AppearanceData and a set of
 * requested property flags, and clears each flag as it fills that property, so the first source to
 * supply a value wins and later sources see only what is still open. Sources are tried in a fixed
 * order: the node's own Override, the override returned by GetNodesOverride, the control's
 * per-level override for this node's level, and the control's Override. Where an
 * application-styling role exists, its resolution order decides whether styled values come before
 * or after that control information, and hard-coded system-colour defaults fill whatever remains.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Shared;
using System.Runtime.Serialization.Formatters.Soap;
using System.ComponentModel.Design.Serialization;
using Infragistics.Win;
using System.Windows.Forms;
using System.Collections.Generic;
using Infragistics.Win.AppStyling;
using Infragistics.Shared.Serialization;


namespace Infragistics.Win.UltraWinTree
{
	#region UltraTreeNode class

	
	/// <summary>
	/// A class that represents a node within the UltraTree.
	/// </summary>
	/// <para><img src="..\..\images\UltraTreeNode.gif"></para>
	public partial class UltraTreeNode
		: KeyedSubObjectBase, ISerializable, ICloneable, IComparable, ISelectableItem, IDeserializationCallback 
	{
		#region Public Interface

		#region ResolveAppearance

        /// <summary>
        /// Merges NodeAppearance from the four override sources, from the most specific to the most
        /// general. Callers narrow requestedProps beforehand, so this also serves as a partial
        /// fallback: the label-edit resolver calls it only after fixing colours, and the
        /// expansion-indicator resolver calls it only for the foreground flags.
        /// </summary>
        internal void ResolveStatelessNodeAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
        {
            // Fetched once up front because it is used as the second source, after the node's own
            // override.
            Override nodesOverride = this.GetNodesOverride();

            if (this.HasOverride && this.Override.HasNodeAppearance)
                this.Override.NodeAppearance.MergeData(ref appData, ref requestedProps);

            if (nodesOverride != null && nodesOverride.HasNodeAppearance)
                nodesOverride.NodeAppearance.MergeData(ref appData, ref requestedProps);

            // A level override counts only when the control reports one for this node's level, so
            // NodeLevelOverrides is not indexed for a level that has none.
            if (this.owningControl != null && this.owningControl.HasNodeLevelOverride(this.level) && this.owningControl.NodeLevelOverrides[this.level].HasNodeAppearance)
                this.owningControl.NodeLevelOverrides[this.level].NodeAppearance.MergeData(ref appData, ref requestedProps);

            if (this.owningControl != null && this.owningControl.HasOverride && this.owningControl.Override.HasNodeAppearance)
                this.owningControl.Override.NodeAppearance.MergeData(ref appData, ref requestedProps);
        }

        /// <summary>
		/// Resolves the Label Edit appearance of the UltraTreeNode with default values.
		/// </summary>
		/// <param name="appData"><see cref="Infragistics.Win.AppearanceData"/> into which the appearacne properties are resolved.</param>
		/// <param name="requestedProps"><see cref="Infragistics.Win.AppearancePropFlags"/> indicating which appearance properties to resolve. This is updated to reflect the unresolved properties after the call.</param>
		public void ResolveLabelEditAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
            // Without an owning control, or with a component role that is not an UltraTreeRole,
            // the role is null. Styling is then skipped and only control information is used.
            UltraTreeRole role = this.owningControl != null ? this.owningControl.ComponentRole as UltraTreeRole : null;
            ResolutionOrderInfo resolutionOrderInfo = role != null ? role.GetResolutionOrderInfo() : new ResolutionOrderInfo(ResolutionOrder.ControlOnly);
            // The label-edit area is styled with the TreeNode role rather than a separate role.
            UIRole uiRoleTreeNode = role != null ? role.GetRole(UltraTreeRoleInfo.ToInteger(UltraTreeApplicationStylingRole.TreeNode)) : null;
            // The Selected role state is used, so styled label-edit colours come from the
            // selected-node look of the TreeNode role.
            RoleState state = RoleState.Selected;

            // With style-before ordering, the styling role fills properties first and the override
            // appearances can only supply what it left open. With style-after ordering, the
            // overrides come first.
            if (resolutionOrderInfo.UseStyleBefore)
                ApplicationStylingUtilities.ResolveAppearance(uiRoleTreeNode, state, ref appData, ref requestedProps);

            // Only LabelEditAppearance is consulted here, in the same four-source order that
            // ResolveStatelessNodeAppearance uses for NodeAppearance.
            if (resolutionOrderInfo.UseControlInfo)
            {
                Override nodesOverride = this.GetNodesOverride();

                if (this.HasOverride && this.Override.HasLabelEditAppearance)
                    this.Override.LabelEditAppearance.MergeData(ref appData, ref requestedProps);

                if (nodesOverride != null && nodesOverride.HasLabelEditAppearance)
                    nodesOverride.LabelEditAppearance.MergeData(ref appData, ref requestedProps);

                if (this.owningControl != null && this.owningControl.HasNodeLevelOverride(this.level) && this.owningControl.NodeLevelOverrides[this.level].HasLabelEditAppearance)
                    this.owningControl.NodeLevelOverrides[this.level].LabelEditAppearance.MergeData(ref appData, ref requestedProps);

                if (this.owningControl != null && this.owningControl.HasOverride && this.owningControl.Override.HasLabelEditAppearance)
                    this.owningControl.Override.LabelEditAppearance.MergeData(ref appData, ref requestedProps);
            }

            if (resolutionOrderInfo.UseStyleAfter)
                ApplicationStylingUtilities.ResolveAppearance(uiRoleTreeNode, state, ref appData, ref requestedProps);

            // now apply defaults.
            AppearancePropFlags propFlag;

            // BackColor
			//
			propFlag = AppearancePropFlags.BackColor;
            // Each default block runs only if the property is still requested and has not already
            // been given a value. The flag is cleared afterwards so no later source overwrites it.
            // BackColor here becomes the window colour rather than the node's normal background.
            if ( 0 != ( requestedProps & propFlag ) &&  !appData.HasPropertyBeenSet( propFlag ) )
            {
                appData.BackColor = SystemColors.Window;
                requestedProps &= ~propFlag;
            }

            // ForeColor is fixed to the window text colour at this point, before the node or
            // control appearance is merged, so those sources cannot supply the label-edit text
            // colour.
            propFlag = AppearancePropFlags.ForeColor;

            if ( 0 != ( requestedProps & propFlag ) &&  !appData.HasPropertyBeenSet( propFlag ) )
            {
                appData.ForeColor = SystemColors.WindowText;
                requestedProps &= ~propFlag;
            }

            // Border Color

            propFlag = AppearancePropFlags.BorderColor;

            // BorderColor prefers the control's own Appearance, but only if that appearance
            // explicitly sets BorderColor and control information is in use. Otherwise it falls
            // back to the tree-wide default border colour.
            if ( 0 != ( requestedProps & propFlag )
                &&  !appData.HasPropertyBeenSet( propFlag ) )
            {
                if ( resolutionOrderInfo.UseControlInfo && this.owningControl != null && this.owningControl.HasAppearance )
                {
                    if( this.owningControl.Appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
                    {
                        appData.BorderColor = this.owningControl.Appearance.BorderColor;
                        requestedProps &= ~propFlag;
                    }
                }
                // This re-checks the flag because the branch above may already have cleared it.
                // For example, a control appearance with BorderColor set resolves it there and
                // this block is skipped.
                if(0 != (requestedProps & propFlag))
                {
                    appData.BorderColor = UltraTree.defaultBorderColor;
                    requestedProps &= ~propFlag;
                }
            }
            
            propFlag = AppearancePropFlags.BorderColor3DBase;

            // The 3D border base colour is fixed to the control colour, also before any node
            // appearance is consulted.
            if ( 0 != ( requestedProps & propFlag ) &&  !appData.HasPropertyBeenSet( propFlag ) )
            {
                appData.BorderColor3DBase = SystemColors.Control;
                requestedProps &= ~propFlag;
            }

            // The plain node appearance is merged only after back, fore and border colours are
            // settled. It can therefore contribute only the remaining properties, such as
            // gradient, font or alignment.
            if ( resolutionOrderInfo.UseControlInfo )
                this.ResolveStatelessNodeAppearance( ref appData, ref requestedProps );
            
            // in case background gradient is not set, we will set it to none.
            propFlag = AppearancePropFlags.BackGradientStyle;

            // This runs after the node appearance so that a gradient set on the node still wins.
            // Any gradient left unset is forced to none, which keeps the edit area flat.
            if ( 0 != ( requestedProps & propFlag ) &&  !appData.HasPropertyBeenSet( propFlag ) )
            {
                appData.BackGradientStyle = GradientStyle.None;
                requestedProps &= ~propFlag;
            }
            
            // now merge with control level appearance.
            if ( resolutionOrderInfo.UseControlInfo && this.owningControl != null && this.owningControl.HasAppearance )
                this.owningControl.Appearance.MergeData( ref appData, ref requestedProps );

            // reset the color

            propFlag = AppearancePropFlags.ForeColor;

            if ( 0 != ( requestedProps & propFlag ) &&  !appData.HasPropertyBeenSet( propFlag ) )
            {
                appData.ForeColor = SystemColors.ControlText;
                requestedProps &= ~propFlag;
            }
            
            // Text Horizontal Aligne
            propFlag = AppearancePropFlags.TextHAlign;

            // The remaining alignment defaults place the text and image at the left, centred
            // vertically, whenever no source set them.
            if ( 0 != ( requestedProps & propFlag ) &&  !appData.HasPropertyBeenSet( propFlag ) )
            {
                appData.TextHAlign = HAlign.Left ;
                requestedProps &= ~propFlag;
            }
            
            // Text Vertical Aligne
            propFlag = AppearancePropFlags.TextVAlign;

            if ( 0 != ( requestedProps & propFlag ) &&  !appData.HasPropertyBeenSet( propFlag ) )
            {
                appData.TextVAlign = VAlign.Middle ;
                requestedProps &= ~propFlag;
            }
            // Image Horizontal Aligne
            propFlag = AppearancePropFlags.ImageHAlign;

            if ( 0 != ( requestedProps & propFlag ) &&  !appData.HasPropertyBeenSet( propFlag ) )
            {
                appData.ImageHAlign = HAlign.Left ;
                requestedProps &= ~propFlag;
            }
            
            // Image Vertical Aligne
            propFlag = AppearancePropFlags.ImageVAlign;

            if ( 0 != ( requestedProps & propFlag ) &&  !appData.HasPropertyBeenSet( propFlag ) )
            {
                appData.ImageVAlign = VAlign.Middle ;
                requestedProps &= ~propFlag;
            }
            
            // none of the other default have much meaning so don't bother for them.
        }

        /// <summary>
        /// Resolves the expansion indicator by trying the most specific state first: expanded and
        /// hot-tracked, then collapsed and hot-tracked, then expanded, and finally the normal
        /// state. Each later step fills only properties that earlier steps left requested. For
        /// example, an expanded node under the mouse first tries the ExpandedHotTracked image, then
        /// the Expanded image if none was found.
        /// </summary>
        internal void ResolveExpansionIndicatorAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps, bool isMouseOver)
        {
            // With nothing requested there is nothing to resolve, so the role lookup and every
            // merge are skipped.
            if (requestedProps == 0)
                return;

            UltraTreeRole treeRole = this.owningControl != null ? this.owningControl.ComponentRole as UltraTreeRole : null;
            ResolutionOrderInfo resolutionOrderInfo = treeRole != null ? treeRole.GetResolutionOrderInfo() : new ResolutionOrderInfo(ResolutionOrder.ControlOnly);
            // The expansion indicator has its own styling role, separate from the TreeNode role
            // used for the node body.
            UIRole uiRoleExpansionIndicator = treeRole != null ? treeRole.GetRole(UltraTreeRoleInfo.ToInteger(UltraTreeApplicationStylingRole.TreeNodeExpansionIndicator)) : null;

            // based on state of the node and mouse - check to see if states apply and if so resolve images
            if (this.Expanded)
            {
                // ExpandedHotTracked
                if (isMouseOver)
                {
                    // Both flags are combined so the styling role is asked for its
                    // expanded-and-hot-tracked look rather than either state alone.
                    RoleState expandedHotTrackedState = RoleState.Expanded | RoleState.HotTracked;

                    if (resolutionOrderInfo.UseStyleBefore)
                        ApplicationStylingUtilities.ResolveAppearance(uiRoleExpansionIndicator, expandedHotTrackedState, ref appData, ref requestedProps);

                    // The control's state image is used only while Image is still requested. This
                    // check matters with style-before ordering, where the styling role may already
                    // have supplied an image.
                    if (this.owningControl != null && resolutionOrderInfo.UseControlInfo && (requestedProps & AppearancePropFlags.Image) == AppearancePropFlags.Image)
                    {
                        Image image = this.owningControl.ExpansionIndicatorImageExpandedHotTrackedResolved;
                        // A null resolved image leaves Image requested, so the next state in the
                        // chain, or the final defaults, can still supply one.
                        if (image != null)
                        {
                            appData.Image = image;
                            requestedProps &= ~AppearancePropFlags.Image;
                        }
                    }

                    if (resolutionOrderInfo.UseStyleAfter)
                        ApplicationStylingUtilities.ResolveAppearance(uiRoleExpansionIndicator, expandedHotTrackedState, ref appData, ref requestedProps);
                }
            }

            // Collapsed Hot Tracked
            if (!this.Expanded && isMouseOver)
            {
                // A collapsed node under the mouse is styled with HotTracked alone, since the role
                // state has no separate collapsed flag.
                RoleState collapsedHotTracked = RoleState.HotTracked;

                if (resolutionOrderInfo.UseStyleBefore)
                    ApplicationStylingUtilities.ResolveAppearance(uiRoleExpansionIndicator, collapsedHotTracked, ref appData, ref requestedProps);

                if (this.owningControl != null && resolutionOrderInfo.UseControlInfo && (requestedProps & AppearancePropFlags.Image) == AppearancePropFlags.Image)
                {
                    Image image = this.owningControl.ExpansionIndicatorImageCollapsedHotTrackedResolved;
                    if (image != null)
                    {
                        appData.Image = image;
                        requestedProps &= ~AppearancePropFlags.Image;
                    }
                }

                if (resolutionOrderInfo.UseStyleAfter)
                    ApplicationStylingUtilities.ResolveAppearance(uiRoleExpansionIndicator, collapsedHotTracked, ref appData, ref requestedProps);
            }

            // Expanded
            if (this.Expanded)
            {
                // This Expanded block also runs for hot-tracked expanded nodes, as a fallback for
                // properties the ExpandedHotTracked pass did not resolve.
                RoleState expandedState = RoleState.Expanded;

                if (resolutionOrderInfo.UseStyleBefore)
                    ApplicationStylingUtilities.ResolveAppearance(uiRoleExpansionIndicator, expandedState, ref appData, ref requestedProps);

                if (this.owningControl != null && resolutionOrderInfo.UseControlInfo && (requestedProps & AppearancePropFlags.Image) == AppearancePropFlags.Image)
                {
                    Image image = this.owningControl.ExpansionIndicatorImageExpandedResolved;
                    if (image != null)
                    {
                        appData.Image = image;
                        requestedProps &= ~AppearancePropFlags.Image;
                    }
                }

                if (resolutionOrderInfo.UseStyleAfter)
                    ApplicationStylingUtilities.ResolveAppearance(uiRoleExpansionIndicator, expandedState, ref appData, ref requestedProps);
            }

            // The control's expansion-indicator alpha level is copied in unconditionally. A value
            // of zero additionally makes the image, foreground, border and themed element
            // transparent, which hides the indicator while its colours are still resolved.
            appData.AlphaLevel = this.owningControl.expansionIndicatorAlpha;
            if (this.owningControl.expansionIndicatorAlpha == 0)
            {
                appData.ImageAlpha = Alpha.Transparent;
                appData.ForegroundAlpha = Alpha.Transparent;
                appData.BorderAlpha = Alpha.Transparent;
                appData.ThemedElementAlpha = Alpha.Transparent;
            }

            RoleState normalState = RoleState.Normal;

            // Without an owning control, the tree-wide static defaults stand in for the resolved
            // indicator colour, connector colour and connector style.
            Color expansionIndicatorColorResolved = this.owningControl != null ? this.owningControl.ExpansionIndicatorColorResolved : UltraTree.defaultExpansionIndicatorColor;

            Color nodeConnectorColorResolved = this.owningControl != null ? this.owningControl.NodeConnectorColorResolved : UltraTree.defaultNodeConnectorColor;
            NodeConnectorStyle nodeConnectorStyleResolved = this.owningControl != null ? this.owningControl.NodeConnectorStyleResolved : UltraTree.defaultNodeConnectorStyle;

            // The indicator fore and border colours are filled before the normal-state styling
            // pass. These control-level colours therefore take precedence over the role's
            // normal-state style even with style-before ordering, though any state-specific
            // styling above still wins.
            this.ResolveExpansionIndicatorForeColor(ref appData, ref requestedProps, expansionIndicatorColorResolved);
            this.ResolveExpansionIndicatorBorderColor(ref appData, ref requestedProps, nodeConnectorColorResolved, nodeConnectorStyleResolved);

            if (resolutionOrderInfo.UseStyleBefore)
                ApplicationStylingUtilities.ResolveAppearance(uiRoleExpansionIndicator, normalState, ref appData, ref requestedProps);

            AppearancePropFlags propFlag;

            if (resolutionOrderInfo.UseControlInfo)
            {
                // No Expansion Indicator Collapsed image
                if (!this.Expanded && this.owningControl != null && (requestedProps & AppearancePropFlags.Image) == AppearancePropFlags.Image)
                {
                    Image image = this.owningControl.ExpansionIndicatorImageCollapsedResolved;
                    if (image != null)
                    {
                        appData.Image = image;
                        requestedProps &= ~AppearancePropFlags.Image;
                    }
                }

                // Only the foreground-related requested flags are passed to the node appearance,
                // so settings such as the node's BackColor cannot leak into the indicator. For
                // example, with BackColor and a foreground flag both requested, rp holds only the
                // foreground flag and BackColor is never offered to the node overrides.
                AppearancePropFlags fgImageProps = requestedProps & ApplicationStylingUtilities.ForegroundPropFlags;
                AppearancePropFlags rp = fgImageProps;

                this.ResolveStatelessNodeAppearance(ref appData, ref rp);

                // This splices the result back: the foreground flags are removed from
                // requestedProps, then whichever of them the node appearance left unresolved in rp
                // are added back. Non-foreground flags are left untouched throughout.
                requestedProps &= ~fgImageProps;
                requestedProps |= fgImageProps & rp;
            }

            if (resolutionOrderInfo.UseStyleAfter)
                ApplicationStylingUtilities.ResolveAppearance(uiRoleExpansionIndicator, normalState, ref appData, ref requestedProps);

            // now apply defaults.
            // BackColor
            propFlag = AppearancePropFlags.BackColor;
            if ((requestedProps & propFlag) != 0 && !appData.HasPropertyBeenSet(propFlag))
            {
                // An unresolved indicator background is transparent, so the row behind it shows
                // through.
                appData.BackColor = Color.Transparent;
                requestedProps &= ~propFlag;
            }

            propFlag = AppearancePropFlags.ForeColor;
            if ((requestedProps & propFlag) != 0 && !appData.HasPropertyBeenSet(propFlag))
            {
                // The merge uses a one-flag copy so that only ForeColor is taken from the
                // control's Appearance. When the merge leaves the copy empty, ForeColor counts as
                // resolved and the system fallback below is skipped.
                if (this.owningControl != null && this.owningControl.HasAppearance && this.owningControl.Appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
                {
                    AppearancePropFlags cloneProp = AppearancePropFlags.ForeColor;
                    this.owningControl.Appearance.MergeData(ref appData, ref cloneProp);

                    if (cloneProp == 0)
                        requestedProps &= ~AppearancePropFlags.ForeColor;
                }

                if ((requestedProps & propFlag) != 0)
                {
                    // The fallback colour depends on how the row is painted. Highlight text is
                    // used when the whole row is drawn selected in full-row-select mode, because
                    // the indicator then sits on the highlight background. Control text is used
                    // otherwise.
                    if (this.owningControl.IsInFullRowSelectMode && this.ShouldDrawSelected)
                        appData.ForeColor = SystemColors.HighlightText;
                    else
                        appData.ForeColor = SystemColors.ControlText;
                }

                // ForeColor is cleared whichever branch supplied it, so it is always resolved once
                // this block is entered.
                requestedProps &= ~propFlag;
            }

            propFlag = AppearancePropFlags.ForeColorDisabled;
            if ((requestedProps & propFlag) != 0 && !appData.HasPropertyBeenSet(propFlag))
            {
                // The disabled colour falls back to the dark control colour.
                appData.ForeColorDisabled = SystemColors.ControlDark;
                requestedProps &= ~propFlag;
            }
        }

        /// <summary>
        /// Fills ForeColor from the resolved expansion-indicator colour, unless ForeColor is no
        /// longer requested or already set. An empty resolved colour leaves ForeColor requested, so
        /// styling, the node appearance or the defaults in the caller can still supply it.
        /// </summary>
        private void ResolveExpansionIndicatorForeColor(ref AppearanceData appData, ref AppearancePropFlags requestedProps, Color expansionIndicatorColorResolved)
        {
            AppearancePropFlags propFlag;

            propFlag = AppearancePropFlags.ForeColor;

            if ((requestedProps & propFlag) != 0 && !appData.HasPropertyBeenSet(propFlag) && !expansionIndicatorColorResolved.IsEmpty)
            {
                appData.ForeColor = expansionIndicatorColorResolved;
                requestedProps &= ~propFlag;
            }
        }

        /// <summary>
        /// Fills BorderColor according to the connector style. Raised and Inset connectors use the
        /// dark control colour, and every other style uses the resolved connector colour. Either
        /// way the BorderColor flag is cleared, so no later source can change it.
        /// </summary>
        private void ResolveExpansionIndicatorBorderColor(ref AppearanceData appData, ref AppearancePropFlags requestedProps, Color nodeConnectorColorResolved, NodeConnectorStyle nodeConnectorStyleResolved)
        {
            AppearancePropFlags propFlag;

            propFlag = AppearancePropFlags.BorderColor;

            if ((requestedProps & propFlag) != 0 && !appData.HasPropertyBeenSet(propFlag))
            {
                switch (nodeConnectorStyleResolved)
                {
                    case NodeConnectorStyle.Raised:
                    case NodeConnectorStyle.Inset:
                        appData.BorderColor = SystemColors.ControlDark;
                        break;
                    default:
                        appData.BorderColor = nodeConnectorColorResolved;
                        break;
                }

                requestedProps &= ~propFlag;
            }
        }

        /// <summary>
        /// Merges ActiveNodeAppearance from the four override sources in the usual precedence
        /// order. It adds no defaults, so whatever stays unresolved is left to the caller's later
        /// resolution steps.
        /// </summary>
        internal void ResolveActiveNodeAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
        {
            Override nodesOverride = this.GetNodesOverride();

            if (this.HasOverride && this.Override.HasActiveNodeAppearance)
                this.Override.ActiveNodeAppearance.MergeData(ref appData, ref requestedProps);

            if (nodesOverride != null && nodesOverride.HasActiveNodeAppearance)
                nodesOverride.ActiveNodeAppearance.MergeData(ref appData, ref requestedProps);

            if (this.owningControl != null && this.owningControl.HasNodeLevelOverride(this.level) && this.owningControl.NodeLevelOverrides[this.level].HasActiveNodeAppearance)
                this.owningControl.NodeLevelOverrides[this.level].ActiveNodeAppearance.MergeData(ref appData, ref requestedProps);

            if (this.owningControl != null && this.owningControl.HasOverride && this.owningControl.Override.HasActiveNodeAppearance)
                this.owningControl.Override.ActiveNodeAppearance.MergeData(ref appData, ref requestedProps);
        }

        /// <summary>
        /// Merges SelectedNodeAppearance in the usual override order, then fills defaults that
        /// depend on the resolved display style. Standard and WindowsVista each have defaults; any
        /// other display style gets none, and the remaining flags stay requested.
        /// </summary>
        internal void ResolveSelectedNodeAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
        {
            Override nodesOverride = this.GetNodesOverride();

            if (this.HasOverride && this.Override.HasSelectedNodeAppearance)
                this.Override.SelectedNodeAppearance.MergeData(ref appData, ref requestedProps);

            if (nodesOverride != null && nodesOverride.HasSelectedNodeAppearance)
                nodesOverride.SelectedNodeAppearance.MergeData(ref appData, ref requestedProps);

            if (this.owningControl != null && this.owningControl.HasNodeLevelOverride(this.level) && this.owningControl.NodeLevelOverrides[this.level].HasSelectedNodeAppearance)
                this.owningControl.NodeLevelOverrides[this.level].SelectedNodeAppearance.MergeData(ref appData, ref requestedProps);

            if (this.owningControl != null && this.owningControl.HasOverride && this.owningControl.Override.HasSelectedNodeAppearance)
                this.owningControl.Override.SelectedNodeAppearance.MergeData(ref appData, ref requestedProps);

            AppearancePropFlags propFlag = AppearancePropFlags.None;
            // Without a Control, the Standard style is assumed, giving the classic highlight
            // colours.
            UltraTreeDisplayStyle defaultDisplayStyle = null != this.Control ? this.Control.DisplayStyleResolved : UltraTreeDisplayStyle.Standard;

            switch (defaultDisplayStyle)
            {
                // Standard selection gives the system highlight background and highlight text,
                // unless an override already supplied those colours.
                case UltraTreeDisplayStyle.Standard:

                    propFlag = AppearancePropFlags.BackColor;
                    if ((requestedProps & propFlag) != 0 && !appData.HasPropertyBeenSet(propFlag))
                    {
                        appData.BackColor = SystemColors.Highlight;
                        requestedProps &= ~propFlag;
                    }

                    propFlag = AppearancePropFlags.ForeColor;
                    if ((requestedProps & propFlag) != 0 && !appData.HasPropertyBeenSet(propFlag))
                    {
                        appData.ForeColor = SystemColors.HighlightText;
                        requestedProps &= ~propFlag;
                    }
                    break;

                case UltraTreeDisplayStyle.WindowsVista:

                    // Under WindowsVista, the colours change with whether focus is inside the
                    // tree, so a selected node looks different once the tree loses focus. This
                    // cast assumes Control is an UltraTree.
                    bool forceFocusedColors = ((UltraTree)this.Control).ContainsFocus;

                    // BackColor and BackColor2 take the light and dark ends of the colour pair,
                    // which the vertical gradient set below blends from top to bottom.
                    if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                    {
                        if (forceFocusedColors)
                            appData.BackColor = WindowsVistaColorTable.Colors.TreeNodeSelectedBackColorLight;
                        else
                            appData.BackColor = WindowsVistaColorTable.Colors.TreeNodeSelectedNoFocusBackColorLight;

                        requestedProps = requestedProps & ~AppearancePropFlags.BackColor;
                    }

                    if ((requestedProps & AppearancePropFlags.BackColor2) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
                    {
                        if (forceFocusedColors)
                            appData.BackColor2 = WindowsVistaColorTable.Colors.TreeNodeSelectedBackColorDark;
                        else
                            appData.BackColor2 = WindowsVistaColorTable.Colors.TreeNodeSelectedNoFocusBackColorDark;

                        requestedProps = requestedProps & ~AppearancePropFlags.BackColor2;
                    }

                    if ((requestedProps & AppearancePropFlags.BackGradientStyle) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
                    {
                        appData.BackGradientStyle = GradientStyle.Vertical;
                        requestedProps = requestedProps & ~AppearancePropFlags.BackGradientStyle;
                    }

                    // BorderColor takes the outer border colour and BorderColor2 the inner one,
                    // each in its focused or unfocused form.
                    if ((requestedProps & AppearancePropFlags.BorderColor) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
                    {
                        if (forceFocusedColors)
                            appData.BorderColor = WindowsVistaColorTable.Colors.TreeNodeSelectedBorderColorOuter;
                        else
                            appData.BorderColor = WindowsVistaColorTable.Colors.TreeNodeSelectedNoFocusBorderColorOuter;

                        requestedProps = requestedProps & ~AppearancePropFlags.BorderColor;
                    }

                    if ((requestedProps & AppearancePropFlags.BorderColor2) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BorderColor2))
                    {
                        if (forceFocusedColors)
                            appData.BorderColor2 = WindowsVistaColorTable.Colors.TreeNodeSelectedBorderColorInner;
                        else
                            appData.BorderColor2 = WindowsVistaColorTable.Colors.TreeNodeSelectedNoFocusBorderColorInner;

                        requestedProps = requestedProps & ~AppearancePropFlags.BorderColor2;
                    }
                    break;
            }
        }

        /// <summary>
        /// Merges HotTrackingNodeAppearance in the usual override order, then fills display-style
        /// defaults. As with the selected appearance, display styles other than Standard and
        /// WindowsVista get no defaults.
        /// </summary>
        internal void ResolveHotTrackingNodeAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
        {
            Override nodesOverride = this.GetNodesOverride();

            if (this.HasOverride && this.Override.HasHotTrackingNodeAppearance)
                this.Override.HotTrackingNodeAppearance.MergeData(ref appData, ref requestedProps);

            if (nodesOverride != null && nodesOverride.HasHotTrackingNodeAppearance)
                nodesOverride.HotTrackingNodeAppearance.MergeData(ref appData, ref requestedProps);

            if (this.owningControl != null && this.owningControl.HasNodeLevelOverride(this.level) && this.owningControl.NodeLevelOverrides[this.level].HasHotTrackingNodeAppearance)
                this.owningControl.NodeLevelOverrides[this.level].HotTrackingNodeAppearance.MergeData(ref appData, ref requestedProps);

            if (this.owningControl != null && this.owningControl.HasOverride && this.owningControl.Override.HasHotTrackingNodeAppearance)
                this.owningControl.Override.HotTrackingNodeAppearance.MergeData(ref appData, ref requestedProps);

            UltraTreeDisplayStyle defaultDisplayStyle = null != this.Control ? this.Control.DisplayStyleResolved : UltraTreeDisplayStyle.Standard;

            switch (defaultDisplayStyle)
            {
                case UltraTreeDisplayStyle.Standard:

                    // For Standard hot tracking, an unresolved font becomes underlined. Only the
                    // Underline member of FontData is set, and the whole FontData flag is then
                    // cleared.
                    if ((requestedProps & AppearancePropFlags.FontData) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.FontData))
                    {
                        appData.FontData.Underline = DefaultableBoolean.True;
                        requestedProps &= ~AppearancePropFlags.FontData;
                    }

                    // The hot-track text colour is applied only when the node is not selected. For
                    // a selected node, ForeColor stays requested and can be supplied by the
                    // selection colours instead.
                    if (!this.Selected && (requestedProps & AppearancePropFlags.ForeColor) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
                    {
                        appData.ForeColor = SystemColors.HotTrack;
                        requestedProps &= ~AppearancePropFlags.ForeColor;
                    }
                    break;
                case UltraTreeDisplayStyle.WindowsVista:

                    // Under WindowsVista, a selected node that is also hot-tracked gets a separate
                    // colour set, so the hover look stays distinct from plain selection.
                    bool isSelected = this.Selected;

                    if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                    {
                        if (isSelected)
                            appData.BackColor = WindowsVistaColorTable.Colors.TreeNodeHotTrackSelectedBackColorLight;
                        else
                            appData.BackColor = WindowsVistaColorTable.Colors.TreeNodeHotTrackBackColorLight;

                        requestedProps = requestedProps & ~AppearancePropFlags.BackColor;
                    }

                    if ((requestedProps & AppearancePropFlags.BackColor2) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
                    {
                        if (isSelected)
                            appData.BackColor2 = WindowsVistaColorTable.Colors.TreeNodeHotTrackSelectedBackColorDark;
                        else
                            appData.BackColor2 = WindowsVistaColorTable.Colors.TreeNodeHotTrackBackColorDark;

                        requestedProps = requestedProps & ~AppearancePropFlags.BackColor2;
                    }

                    // A vertical gradient is used so that BackColor and BackColor2 render as the
                    // light-to-dark hover gradient.
                    if ((requestedProps & AppearancePropFlags.BackGradientStyle) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
                    {
                        appData.BackGradientStyle = GradientStyle.Vertical;
                        requestedProps = requestedProps & ~AppearancePropFlags.BackGradientStyle;
                    }

                    if ((requestedProps & AppearancePropFlags.BorderColor) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
                    {
                        if (isSelected)
                            appData.BorderColor = WindowsVistaColorTable.Colors.TreeNodeHotTrackSelectedBorderColorOuter;
                        else
                            appData.BorderColor = WindowsVistaColorTable.Colors.TreeNodeHotTrackBorderColorOuter;

                        requestedProps = requestedProps & ~AppearancePropFlags.BorderColor;
                    }

                    if ((requestedProps & AppearancePropFlags.BorderColor2) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BorderColor2))
                    {
                        if (isSelected)
                            appData.BorderColor2 = WindowsVistaColorTable.Colors.TreeNodeHotTrackSelectedBorderColorInner;
                        else
                            appData.BorderColor2 = WindowsVistaColorTable.Colors.TreeNodeHotTrackBorderColorInner;

                        requestedProps = requestedProps & ~AppearancePropFlags.BorderColor2;
                    }
                    break;
            }
        }

        /// <summary>
        /// Merges ExpandedNodeAppearance from the four override sources. There are no defaults for
        /// the expanded state, so unset properties remain requested for the caller.
        /// </summary>
        internal void ResolveExpandedNodeAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
        {
            Override nodesOverride = this.GetNodesOverride();

            if (this.HasOverride && this.Override.HasExpandedNodeAppearance)
                this.Override.ExpandedNodeAppearance.MergeData(ref appData, ref requestedProps);

            if (nodesOverride != null && nodesOverride.HasExpandedNodeAppearance)
                nodesOverride.ExpandedNodeAppearance.MergeData(ref appData, ref requestedProps);

			// This uses the same level-override guard as the other resolvers: the level is indexed
			// only after HasNodeLevelOverride confirms one exists.
			if ( null != this.owningControl && this.owningControl.HasNodeLevelOverride( this.level ) && this.owningControl.NodeLevelOverrides[ this.level ].HasExpandedNodeAppearance )
				this.owningControl.NodeLevelOverrides[ this.level ].ExpandedNodeAppearance.MergeData( ref appData, ref requestedProps );

			if ( null != this.owningControl && this.owningControl.HasOverride && this.owningControl.Override.HasExpandedNodeAppearance )
				this.owningControl.Override.ExpandedNodeAppearance.MergeData( ref appData, ref requestedProps );
		}

		#endregion //ResolveAppearance

		#region Clone

		/// <summary>
		/// Clones the node. Child nodes are cloned as well.
		/// </summary>
		/// <returns>The clone of this node.</returns>
		public virtual object Clone( )
		{
			// A fresh node copies this node's state through InitializeFrom, which according to the
			// method's documentation also clones the child nodes.
			UltraTreeNode clonedNode = new UltraTreeNode( );
			clonedNode.InitializeFrom( this );
			
			return clonedNode;
		}

		#endregion // Clone

		#region Misc Public Methods and Properties

		/// <summary>
		/// Retrieves the number of nodes.
		/// </summary>
		/// <param name="includeSubTrees">Set to true to include nested children trees. That is, if set to true, grandchildren and below will be added to the total count.</param>
		/// <returns>The number of nodes.</returns>
		public int GetNodeCount( bool includeSubTrees )
		{
			// A node without a child collection reports zero without touching the collection.
			if ( !this.HasNodes )
				return 0;

			// Without includeSubTrees, only direct children are counted. With it, each child adds
			// its own full subtree count recursively. For example, two children, the first of
			// which has three leaf children, give 2 when not recursing and 2 + 3 + 0 = 5 when
			// recursing.
			int count = this.nodes.Count;
			if ( ! includeSubTrees )
				return count;

			for ( int i = 0; i < this.Nodes.Count; i++ )
				count += this.nodes[i].GetNodeCount( true );

			return count;
		}
		       

		/// <summary>
		/// Removes the specified node from the tree.
		/// </summary>
		public void Remove()
		{
            // If this node is the last visible node and is currently in view, the previous visible
            // node is scrolled into view first, while this node is still in the tree and the
            // neighbour can still be found.
            if (this.owningControl != null && this.NextVisibleNode == null && this.IsInView)
				this.owningControl.ScrollNodeIntoView( this.PrevVisibleNode, false );

			// Selection is cleared through the Selected property rather than the field before
			// removal.
			if ( this.selected )
				this.Selected = false;            

			this.InternalRemove();
		}

		internal void InternalRemove( )
		{
			// The node is taken out of the control's visible-node tracking before it leaves its
			// collection.
			if ( null != this.owningControl )
				this.owningControl.VisibleNodesManager.Remove( this );

			// Root nodes have no parent and live directly in the control's Nodes collection. A
			// node with neither a parent nor a control is left where it is.
			if ( null != this.parent )
				this.parent.Nodes.Remove( this );
			else if ( null != this.owningControl )
				this.owningControl.Nodes.Remove( this );
		}

		/// <summary>
		/// Returns a reference to the specified node from the specified node's children.
		/// </summary>
		/// <param name="nodePosition">An enumeration specifying the relative position in this child node's sibling nodes to return the reference to.</param>
		/// <returns>Returns the UltraTreeNode at <b>nodePosition</b> in this child node's sibling node hierarchy. If this child node stands alone, null is returned.</returns>
		public UltraTreeNode GetSibling( NodePosition nodePosition )
		{
			// The HasSibling check guarantees that every index used below exists, so the
			// collection lookups cannot go out of range.
			if ( !this.HasSibling( nodePosition ) )
				return null;

			TreeNodesCollection coll;

			// Siblings are the parent's children, or the control's root nodes for a top-level
			// node. A node attached to neither has no siblings.
			if ( null != this.parent )
                coll = this.parent.Nodes;
			else if ( null != this.owningControl )
                coll = this.owningControl.Nodes;
			else
				return null;

			// Next and Previous are relative to this node's Index, while First and Last are
			// absolute positions in the collection. For example, at Index 1 of three nodes, Next
			// gives the node at 2, Previous the node at 0, First the node at 0, and Last the node
			// at 2.
			if ( NodePosition.Next == nodePosition )
                return coll[this.Index + 1];
			else if ( NodePosition.Previous == nodePosition )
                return coll[this.Index - 1];
			else if ( NodePosition.First == nodePosition )
                return coll[0];
			else if ( NodePosition.Last == nodePosition )
                return coll[coll.Count - 1];
            
			return null;
		}

		/// <summary>
		/// Indicates whether or not a node has siblings.
		/// </summary>
		/// <param name="nodePosition">An enumeration specifying the relative position in this child node's sibling nodes to check for the existence of.</param>
		/// <returns>True if a node exists to the position specified, otherwise false.</returns>
		public bool HasSibling( NodePosition nodePosition )
		{
			// A negative Index means the node is not in a collection, so it has no siblings in any
			// direction.
			if( this.Index < 0 )
				return false;

			TreeNodesCollection coll;

			if ( null != this.parent )
                coll = this.parent.Nodes;
			else if ( null != this.owningControl )
                coll = this.owningControl.Nodes;
			else
				return false;

            if (NodePosition.Next == nodePosition && this.Index + 1 < coll.Count)
                return true;

            if (NodePosition.Previous == nodePosition && this.Index - 1 >= 0)
                return true;

            // First and Last report a sibling only when this node is not itself at that end. A
            // node alone in its collection therefore has no sibling in any of the four positions,
            // and the first of three nodes reports false for First and Previous but true for Next
            // and Last.
            if (NodePosition.First == nodePosition && this != coll[0])
                return true;

            if (NodePosition.Last == nodePosition && this != coll[coll.Count - 1])
                return true ;
			
			return false;
		}

 		#endregion // Misc Public Methods and Properties

		#region IsSelectable

		/// <summary>
		/// Determines if the node can be selected.
		/// </summary>
		/// <value>True if the node can be selected, false otherwise.</value>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraTreeNode_P_IsSelectable")]
		public virtual bool IsSelectable
		{
			// Every node is selectable by default. The property is virtual, so a derived node type
			// can override it to refuse selection.
			get
			{
				return true;
			}
		}

		#endregion // IsSelectable

		#region IsDraggable

		/// <summary>
		/// Determines if the node can be dragged.
		/// </summary>
		/// <value>True if the node can be dragged, false otherwise.</value>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraTreeNode_P_IsDraggable")]
		public virtual bool IsDraggable
		{
			// Every node is draggable by default. A derived node type can override this to veto
			// dragging.
			get
			{
				return true;
			}
		}

		#endregion // IsDraggable

		#endregion  // Public Interface

		#region Private Interface

		#region ISelectableItem Implementation

		bool ISelectableItem.IsTabStop
		{
			get
			{
				// Every node takes part in tab navigation through the selection interface.
				return true;
			}
		}

		bool ISelectableItem.IsSelected
		{
			get
			{
				// Reports the node's Selected property to the selection interface.
				return this.Selected;
			}
		}

        /// <summary>
        /// Sets the selected field directly, without going through the Selected property. It
        /// returns true only when the state actually changed and the node has a selected-node
        /// appearance, in which case the node is also marked to recalculate its size, since that
        /// appearance may change its dimensions. An unchanged state, or a change with no such
        /// appearance, returns false.
        /// </summary>
        internal bool InternalSelect( bool value )
        {
            if ( this.selected != value )
            {
                this.selected = value;

                if ( this.HasSelectedNodeAppearance )
                {
                    this.RecalcSize = true ;
                    return true;
                }
            }

            return false;
        }

		#endregion // ISelectableItem Implementation

		#endregion // Private Interface
	}

	#endregion // UltraTreeNode class
}
