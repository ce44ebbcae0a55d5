using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design.Serialization;
using System.Configuration;
using System.Security.Permissions;
using System.Runtime.Serialization.Formatters.Soap;

using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinTree
{
	#region UltraTree Class

	public partial class UltraTree :	UltraControlBase, 
		                        IUltraLicensedComponent,
								ISelectionManager,
								ISupportInitialize,
								IScrollableControl,
								ISilentTextBoxOwner,
								IImageListProvider,
								Infragistics.Win.UltraWinTree.Design.ITreeDesignInfo,
								System.Configuration.IPersistComponentSettings,
								IValidatorClient
	{
        #region Nested Types

        internal enum NodeActivationReason
        {
            Undefined,
            ActiveCell
        }

		#endregion // Nested Types

		#region UltraTreeEditorOwner


		/// <summary>
		/// Connects embeddable editors to tree nodes. It answers for both nodes and the node
		/// tooltip, mapping each owner context back to its node.
		/// </summary>
		internal class UltraTreeEditorOwner : EmbeddableEditorOwnerBase
		{
			#region Private Members

			private UltraTree				tree;

			#endregion // Private Members

			#region Constructor

			internal UltraTreeEditorOwner( UltraTree tree )
			{
				this.tree = tree;
			}

			#endregion // Constructor
            #region Private methods

            /// <summary>
            /// The owner context is a node when a node is drawn, or a ToolTip when the node tip is
            /// drawn. A tooltip maps to the node the tree is currently showing a tip for. Any other
            /// context gives null.
            /// </summary>
            private UltraTreeNode GetNode(object ownerContext)
            {
                UltraTreeNode node = ownerContext as UltraTreeNode;

                if (node != null)
                    return node;

                ToolTip tip = ownerContext as ToolTip;

                if (tip != null)
                    return this.tree.showingTipForNode;

                return null;
            }
            #endregion // Private methods

            #region Base class overrides

            /// <summary>
            /// Determines whether the specfied owner context has active appearance.
            /// </summary>
            /// <param name="ownerContext">Owner context which is a UltraTreeNode instance for tree nodes.</param>
            /// <returns>DefaultableBoolean.True if the tree node is really the active node, otherwise DefaultableBoolean.False.</returns>
            public override DefaultableBoolean DrawAsActive( object ownerContext )
            {
                // Only nodes are compared with the active node. Tooltip and other contexts use the
                // base behaviour.
                UltraTreeNode node = ownerContext as UltraTreeNode;
                if ( null != node )
                    return node == this.tree.ActiveNode ? DefaultableBoolean.True : DefaultableBoolean.False;

                return base.DrawAsActive( ownerContext );
            }

			public override System.Windows.Forms.Control GetControl( object ownerContext )
			{
				return this.tree;
			}

			/// <summary>
			/// The tooltip shows the node's Text, while the node itself renders TextToRender. With
			/// no node the value is an empty string.
			/// </summary>
			public override object GetValue( object ownerContext )
            {
                UltraTreeNode node = GetNode(ownerContext);

                if (node != null)
                {
                    if (ownerContext is ToolTip)
                        return node.Text;

                    return node.TextToRender;
                }
                 
                return string.Empty;
			}

			/// <summary>
			/// Contexts that are not nodes count as enabled.
			/// </summary>
			public override bool IsEnabled( object ownerContext )
			{
                UltraTreeNode node = GetNode(ownerContext);

                return node == null || node.EnabledResolved;
			}

			public override bool IsHotTrackingEnabled( object ownerContext )
            {
                UltraTreeNode node = ownerContext as UltraTreeNode;

                if (node != null)
				{
					// While the active node is being edited, other nodes do not hot track.
					// Contexts that are not nodes, including tooltips, never hot track.
					if ( null != this.tree.ActiveNode && this.tree.ActiveNode != node && this.tree.ActiveNode.IsEditing )
						return false;

					return true;
				}

				return false;
			}

			/// <summary>
			/// returns a tree node's appearance
			/// </summary>
			public override bool ResolveAppearance( object ownerContext,
													ref AppearanceData appearance,
													ref AppearancePropFlags requestedProps,
													EmbeddableEditorArea area,
													bool hotTracking,
													string customArea )
            {
                // Only the Cell and Value areas are resolved from the node. Other areas go to the
                // base. With no node, false is returned and nothing is resolved.
                if (area == EmbeddableEditorArea.Cell || area == EmbeddableEditorArea.Value)
				{
					bool isEditing = false;
                    UltraTreeNode node = this.GetNode(ownerContext);

                    if (node == null)
                        return false;

                    isEditing = node.IsEditing;

					if ( isEditing )
						node.ResolveLabelEditAppearance( ref appearance, ref requestedProps );
					else
						node.ResolveAppearance( ref appearance, ref requestedProps );

					// The editor never takes an image from the node appearance. Clearing the flag
					// as well stops a later resolution step from filling it in.
					appearance.Image = null;

					requestedProps &= ~AppearancePropFlags.Image;
					
					// Turn off unsupported attributes for tree appearances.
					// 
					if ( ownerContext is ToolTip )
					{
						// For the tooltip, underline and strikeout are forced off. The FontData
						// flag is cleared so later resolution does not override them.
						appearance.FontData.Underline = DefaultableBoolean.False;
						appearance.FontData.Strikeout = DefaultableBoolean.False;
						requestedProps &= ~AppearancePropFlags.FontData;
					}

					// HostRightToLeft is left at Default and removed from the request, so the node
					// appearance never supplies it.
					requestedProps &= ~AppearancePropFlags.HostRightToLeft;
					appearance.HostRightToLeft = DefaultableBoolean.Default;

					// we always return true for our editors
					return true;
				}

				return base.ResolveAppearance( ownerContext, ref appearance, ref requestedProps, area, hotTracking, customArea );
			}

			public override bool ShouldDrawFocus( object ownerContext )
			{
                UltraTreeNode node = ownerContext as UltraTreeNode;

                return node != null && node.IsActive;
			}

			/// <summary>
			/// Contexts that are not nodes, tooltips included, are treated as multiline. WrapText
			/// follows the same rule.
			/// </summary>
			public override bool IsMultiLine( object ownerContext )
            {
                UltraTreeNode node = ownerContext as UltraTreeNode;

                return node == null || node.MultilineResolved;
			}

			public override bool IsReadOnly( object ownerContext )
			{
				return false;
			}

			/// <summary>
			/// Always reports a style. The node gets an InsetSoft border only while it is being
			/// edited, and no border otherwise.
			/// </summary>
			public override bool GetBorderStyle( object ownerContext, out Infragistics.Win.UIElementBorderStyle borderStyle )
			{
                UltraTreeNode node = ownerContext as UltraTreeNode;
                if (node == null || !node.IsEditing)
                    borderStyle = Infragistics.Win.UIElementBorderStyle.None;
                else
					borderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
				return true;
			}

			public override object GetEditorContext( object ownerContext )
            {
                UltraTreeNode node = this.GetNode(ownerContext);

                if (node != null)
                    return node.EditorContext;

                return null;
			}

			public override object GetExternalContext( object ownerContext )
			{
				return this.GetNode( ownerContext );
			}

			public override bool GetMaskInfo( object ownerContext, out string mask, out MaskMode dataMode, out MaskMode displayMode, out MaskMode clipMode )
			{
				bool ret = base.GetMaskInfo( ownerContext, out mask, out dataMode, out displayMode, out clipMode );
                UltraTreeNode node = GetNode(ownerContext);

				// Outside edit mode, prompt characters are dropped from the display mode.
				// IncludePromptChars and IncludeBoth both become IncludeLiterals, so literals
				// still show but prompt placeholders do not. Tooltip contexts also reach this
				// through GetNode.
				if (node != null && !node.IsEditing)
				{
					switch (displayMode)
					{
						case MaskMode.IncludePromptChars:
						case MaskMode.IncludeBoth:
							displayMode = MaskMode.IncludeLiterals;
							break;
					}
				}

				return ret;
			}

			/// <summary>
			/// Indicates whether editor is activated and enters edit mode when the owner item
			/// under the mouse is clicked with the mouse.
			/// </summary>
			/// <param name="ownerContext">Owner context.</param>
			/// <returns>True if the element enters edit mode when owner element is clicked on. False other otherwise.</returns>
			public override bool EnterEditModeOnClick( object ownerContext )
			{
				// Clicking never puts the editor into edit mode by itself. Editing starts through
				// the tree instead.
				return false;
			}
			
			/// <remarks>
			/// <p class="body">Invoked when the editor stops being used to edit a cell.</p>
			/// </remarks>
			public override void OnLeaveEditor( EmbeddableEditorBase editor )
            {
                // EndEdit itself can make the editor leave, so this guard stops a second,
                // re-entrant EndEdit. An edit is only ended when the leaving editor is the one
                // resolved for the active, editing node.
                if (this.tree.InEndEdit)
					return;

				UltraTreeNode node = this.tree.ActiveNode;

				if ( null != node && node.IsEditing && editor == node.EditorResolved )
					this.tree.EndEdit( node, false );
			}

			/// <remarks>
			/// <p class="body">Invoked when the focus leaves the editor.</p>
			/// </remarks>
			public override void OnEditorLostFocus( EmbeddableEditorBase editor )
			{
                if (this.tree.InEndEdit)
                    return;
                
                UltraTreeNode node = this.tree.ActiveNode;

                if ( null != node && node.IsEditing && editor == node.EditorResolved )
                {
	                // Only end the edit when the focus went to a form that is not
	                // related to the tree.
	                //
					bool isActiveFormRelated = true;
					// If the related-form check throws, the form is treated as related, so the
					// edit stays open rather than being ended.
					try {
						isActiveFormRelated = Utilities.IsActiveFormRelated(this.tree, true);
					} catch { }
					
					if (!isActiveFormRelated)
						tree.EndEdit(node, false);
                }
            }

			protected override bool OnEditorBeforeEnterEditMode( EmbeddableEditorBase editor, EmbeddableUIElementBase element )
			{
				// When the editor enters edit mode on its own rather than through the tree's
				// BeginEdit, the request is routed through BeginEdit so the tree's edit state and
				// events apply. Its result then decides whether the editor may proceed. Nodes of
				// another control, or elements not under a TreeNodeUIElement, are let through
				// unchanged.
				if ( false == this.tree.InBeginEdit )
                {
                    TreeNodeUIElement treeNodeUIElement = element.GetAncestor(typeof(TreeNodeUIElement)) as TreeNodeUIElement;

                    if (treeNodeUIElement != null)
                    {
                        UltraTreeNode node = treeNodeUIElement.Node;

                        if (node != null && node.Control == this.tree)
                            return this.tree.BeginEdit(treeNodeUIElement.Node, true, false);
                    }
                }

				return true;
			}


            #region OnEditorMouseDown
            /// <summary>
            /// Called by an embeddable editor when a mouse down event occurs involving an element that is connected to it. 
            /// For example a spin control or a drop down list's button.
            /// </summary>
            /// <param name="embeddableElem">The element that is connected to the editor that is being used to render its values.</param>
            /// <param name="e">EmbeddableMouseDownEventArgs instance.</param>
			public override void OnEditorMouseDown(EmbeddableUIElementBase embeddableElem, EmbeddableMouseDownEventArgs e)
			{
				// Don't eat the mouse down message that has been passed to us since the default
				// behavior is to activate the cell when the mouse down occurs.
				e.EatMessage = false;

				// By default clicking on an element should cause the control containing
				// the element to receive focus (e.g. ButtonUIElements receive focus when
				// clicked on). To make this consistent for embedded editors we will set
				// the property to true here.
				//
				e.NotifyParentElement = true;

				if ( null != embeddableElem )
				{
                    UltraTreeNode node = embeddableElem.OwnerContext as UltraTreeNode;

                    // A button click on a node starts the edit directly. The parent element is
                    // then not notified, so the click does not also go on to the element.
                    if (e.IsButton && node != null)
					{
                        this.tree.BeginEdit(node);
                        e.NotifyParentElement = false;
					}

					if ( EmbeddableMouseDownEventArgs.EmbeddableElementType.Cell == e.ElementType )
					{
						// Set the active node to the node being edited as long as it
						// isn't already the active node. Don't eat the message if this
						// action fail.
                        bool success = !this.tree.SetActiveNode(node);

						if ( success )
							e.EatMessage = true;
						else
							e.EatMessage = false;
					}
				}
			}


			#endregion	// OnEditorMouseDown

			#region OnEditorMouseUp
			/// <summary>
			/// Called by an embeddable editor when a mouse up event occurs involving an element that is connected to it. 
			/// For example a spin control or a drop down list's button.
			/// </summary>
			/// <param name="embeddableElem">The element that is connected to the editor that is being used to render its values.</param>
			/// <param name="e">EmbeddableMouseEventArgs instance.</param>
            public override void OnEditorMouseUp(EmbeddableUIElementBase embeddableElem, EmbeddableMouseEventArgs e)
            {
                // nothing special to do for tree nodes
            }
			#endregion	// OnEditorMouseUp

			#region OnEditorDoubleClick

            /// <summary>
            /// Processes double-clicks over embedded editors, e.g. button taking the reaction of node, column or band.
            /// </summary>
            /// <param name="embeddableElem">The element that is being double-clicked.</param>
            /// <param name="e">EmbeddableClickEventArgs instance.</param>
            public override void OnEditorDoubleClick(EmbeddableUIElementBase embeddableElem, EmbeddableClickEventArgs e)
			{
				// Treat a double click from the editor as if it happened on the node itself,
				// without letting the node call back out to the editor.
				// 
                UltraTreeNode node = embeddableElem != null ? embeddableElem.OwnerContext as UltraTreeNode : null;
                if (node != null)
                    node.ProcessDoubleClick(false);
			}
			#endregion // OnEditorDoubleClick

			#region SetEditorContext

			public override void SetEditorContext( object ownerContext, object editorContext )
            {
                UltraTreeNode node = this.GetNode(ownerContext);

                if (node != null)
                    node.EditorContext = editorContext;
			}

			#endregion // SetEditorContext

			public override bool ShowHotkeyPrefix(object ownerContext)
			{
				return false;
			}

			public override bool WrapText(object ownerContext)
			{
                UltraTreeNode node = ownerContext as UltraTreeNode;

				return node == null || node.MultilineResolved;
			}

			/// <summary>
			/// This method is overriden because we need to control the Cursor.
			/// </summary>
			public override bool UseDefaultEditorCursor(object ownerContext)
			{
				return false;
			}


			#region ShouldShowOverflowIndicator

			/// <summary>
			/// Shows a overflow image in the element this editor is connected to when the text presented doesn't fit in the element's visible space.
			/// </summary>
			/// <param name="ownerContext">The object that represents to the host context.</param>
			/// <param name="showOverflowIndicator">Set to true to indicate whether to show an indicator in the case of overflow</param>
			/// <param name="showToolTip">Set to true to indicate whether to show the entire text as a tooltip in the case of overflow.</param>
			/// <param name="indicatorImage">Set to the image to display in the indicator in the case of overflow</param>
		    public override void ShouldShowOverflowIndicator(object ownerContext, out bool showOverflowIndicator, out bool showToolTip, out System.Drawing.Image indicatorImage)
		    {
				base.ShouldShowOverflowIndicator (ownerContext, out showOverflowIndicator, out showToolTip, out indicatorImage);
				// The base overflow indicator is kept but the full-text tooltip is always
				// suppressed.
				showToolTip = false;
		    }
			#endregion ShouldShowOverflowIndicator

			#region GetScrollBarLook

			/// <summary>
			/// Used to determine what the host wants to use for embedded scrollbar looks.
			/// </summary>
			/// <param name="ownerContext">OwnerContext</param>
            public override ScrollBarLook GetScrollBarLook( object ownerContext )
			{
				return this.tree == null ? null : this.tree.ScrollBarLook;
			}
			#endregion // GetScrollBarLook

			#region DesignMode

			public override bool DesignMode
			{
				get
				{
					return this.tree.IsDesignMode;
				}
			}

			#endregion // DesignMode

			#region GetEditor

			/// <summary>
			/// Returns the editor if any for the specified context.
			/// </summary>
			/// <param name="ownerContext">Context.</param>
			public override EmbeddableEditorBase GetEditor( object ownerContext )
			{
				UltraTreeNode node = this.GetNode( ownerContext );

                if (node != null)
                    return node.EditorResolved;

				// Contexts that are neither a node nor a tooltip fall back to the tree-level
				// editor.
				return this.tree.EditorResolved;
			}

			#endregion // GetEditor

			#region GetEditorElement
			
			/// <summary>
			/// Returns the embeddable element the editor is being used in. Embeddable element is usually an element derived from EmbeddableUIElementBase.
			/// </summary>
			/// <param name="ownerContext">Context.</param>
			public override Infragistics.Win.EmbeddableUIElementBase GetEditorElement( object ownerContext )
			{
				UIElement elem = null;

                UltraTreeNode node = GetNode(ownerContext);
                if (node != null)
                    elem = node.UIElement;

				if ( null == elem )
					return null;

				// The first embeddable descendant of the node's element is returned. A node with
				// no UI element gives null.
				return elem.GetDescendant( typeof( EmbeddableUIElementBase ) ) as EmbeddableUIElementBase;
			}
			#endregion // GetEditorElement

			#endregion // Base class overrides
		}
		#endregion // UltraTreeEditorOwner
   
		#region UltraTreeApplicationSettings

		/// <summary>
		/// Class used to store application settings for derived descendants of the UltraTree control.
		/// </summary>
		/// <seealso cref="System.Configuration.SettingsGroupName"/>
		/// <seealso cref="System.Configuration.UserScopedSettingAttribute"/>
		/// <seealso cref="System.Configuration.ApplicationScopedSettingAttribute"/>
		/// <seealso cref="System.ComponentModel.DefaultSettingValueAttribute"/>
		[SettingsGroupNameAttribute( "Infragistics.Win.UltraWinTree.UltraTree" ) ]		
		public class UltraTreeApplicationSettings : UltraApplicationSettingsBase
		{
			#region Constructor

			/// <summary>
			/// Creates an instance of the UltraTreeApplicationSettings
			/// </summary>
			/// <param name="owner">The owner of the UltraTree for which to save/load the settings.</param>
			/// <param name="settingsKey">The key to used to serialize/deserialize the settings</param>
			public UltraTreeApplicationSettings( IComponent owner, string settingsKey ) : base( owner, settingsKey )
			{
			}

			#endregion // Constructor

			#region BinaryData

			/// <summary>
			/// Byte array containing the serialized data of an UltraTree used to persist and restore settings.
			/// </summary>
			[UserScopedSetting]
			public byte[] BinaryData
			{
				get
				{
					// The indexer key must match the property name, since the settings base looks
					// values up by that string.
					return ( byte[] )this[ "BinaryData" ];
				}
			
				set
				{
					this[ "BinaryData" ] = value;
				}
			}

			#endregion // BinaryData
			
			#region XmlData

			/// <summary>
			/// String containing the XML serialized data of an UltraTree used to persist and restore settings.
			/// </summary>
			[UserScopedSetting]
			public string XmlData
			{
				get
				{
					// The key must match the property name, as with BinaryData.
					return ( string )this[ "XmlData" ];
				}
			
				set
				{
					this[ "XmlData" ] = value;
				}
			}

			#endregion // XmlData
		}
		#endregion // UltraTreeApplicationSettings

		#region TreeAccessibleObject

		/// <summary>
		/// The UltraTree accessible object.
		/// </summary>
		protected class TreeAccessibleObject : UltraControlAccessibleObject
		{
			#region Private Vars

			private UltraTree tree;

			#endregion // Private Vars

			#region Constructor

			/// <summary>
			/// Initializes a new instance of TreeAccessibleObject
			/// </summary>
			/// <param name="tree">UltraTree instance.</param>
			public TreeAccessibleObject( UltraTree tree ) : base( tree )
			{
				this.tree = tree;
			}

			#endregion // Constructor

			#region Base Class Overrides

			#region Bounds

			/// <summary>
			/// Returns the bounding rectangle.
			/// </summary>
			public override Rectangle Bounds
			{
				get
				{
					return base.Bounds;
				}
			}

			#endregion // Bounds

			#region GetChild

			/// <summary>
			/// Gets the <see cref="AccessibleObject" /> at the specified index.
			/// </summary>
			/// <param name="index">Index.</param>
			public override AccessibleObject GetChild( int index )
			{
				// Children are ordered as follows: visible nodes, then the active cell if there is
				// one, then the base children, then the horizontal scrollbar, then the vertical
				// scrollbar. This order and the total must stay in step with GetChildCount. For
				// example, with 5 visible nodes, an active cell, 2 base children and both
				// scrollbars there are 10 children. Index 8 is the horizontal scrollbar and index
				// 9 the vertical.
				if ( index < 0 || index >= this.GetChildCount( ) )
					return null;

				if ( index < this.tree.VisibleNodesArray.Count )
				{
					// Entries that are not nodes give null rather than an accessible object.
					UltraTreeNode node = this.tree.VisibleNodesArray[index] as UltraTreeNode;
					if ( null == node )
						return null;

					return node.AccessibilityObject;
				}

				index -= this.tree.VisibleNodesArray.Count;

				if ( null != this.tree.ActiveCell )
				{
					if ( 0 == index )
						return this.tree.ActiveCell.AccessibilityObject;

					index--;
				}

				if ( index < base.GetChildCount() )
					return base.GetChild(index);
				else
					index -= base.GetChildCount();

				IScrollableControl scrollableControl = this.tree;

				if ( scrollableControl.IsScrollShown( ScrollBarType.horizontal ) )
				{
					if (0 == index)
					{
						// The scrollbar element may not be present in the element tree even when
						// reported as shown. In that case null is returned.
						UIElement horizontalScrollbar = this.tree.UIElement.GetDescendant(typeof(HorizontalScrollbarUIElement));
						return null != horizontalScrollbar ? horizontalScrollbar.AccessibilityInstance : null;
					}
					else if (1 == index && scrollableControl.IsScrollShown(ScrollBarType.vertical))
					{
						UIElement verticalScrollbar = this.tree.UIElement.GetDescendant(typeof(VerticalScrollbarUIElement));
						return null != verticalScrollbar ? verticalScrollbar.AccessibilityInstance : null;
					}
				}
				else if ( scrollableControl.IsScrollShown( ScrollBarType.vertical ) )
				{
					if (0 == index)
					{
						UIElement verticalScrollbar = this.tree.UIElement.GetDescendant(typeof(VerticalScrollbarUIElement));
						return null != verticalScrollbar ? verticalScrollbar.AccessibilityInstance : null;
					}
				}

				return null;
			}

			#endregion // GetChild

			#region GetChildCount

			/// <summary>
			/// Returns the number of children.
			/// </summary>
			public override int GetChildCount( )
			{
				int visibleNodesCount = this.tree.VisibleNodesArray.Count;
				int activeCellCount;
				if ( null == this.tree.ActiveCell )
					activeCellCount = 0;
				else
					activeCellCount = 1;
				int scrollbars = ( ((IScrollableControl)this.tree).IsScrollShown( ScrollBarType.horizontal ) ? 1 : 0 )
					+ ( ((IScrollableControl)this.tree).IsScrollShown( ScrollBarType.vertical ) ? 1 : 0 );

				int retVal = visibleNodesCount + activeCellCount + base.GetChildCount( ) + scrollbars;

				return retVal;
			}

			#endregion // GetChildCount

			#region GetFocused

			/// <summary>
			/// Returns the child object that has the focus.
			/// </summary>
			public override AccessibleObject GetFocused( )
			{ 
				// While the tree has focus, the active node's accessible object decides the
				// focused child, or the tree itself when there is no active node. Otherwise the
				// focused child control is reported.
				if ( this.tree.Focused )
					return null != this.tree.ActiveNode	? this.tree.ActiveNode.AccessibilityObject.GetFocused( ) : this;

                return base.GetFocusedChildControl();
			}

			#endregion // GetFocused

			#region GetSelected

			/// <summary>
			/// Returns the accessible object of the active node.
			/// </summary>
			/// <returns>The active node's AccessibleObject or null.</returns>
			public override AccessibleObject GetSelected( )
			{
				return null != this.tree.ActiveNode ? this.tree.ActiveNode.AccessibilityObject : null;
			}

			#endregion // GetSelected

			#region HitTest

			/// <summary>
			/// Returns the child object at the given screen coordinates.
			/// </summary>
			/// <param name="x">X component of the hit test.</param>
			/// <param name="y">Y component of the hit test.</param>
			public override AccessibleObject HitTest( int x, int y )
			{
				// Child controls are hit tested before the tree's own UI elements.
				AccessibleObject obj = base.GetChildControlAccessibleObject( x, y );
				if ( null != obj )
					return obj;
            
				UIElement mainElem = this.tree.UIElement;

				if ( null == mainElem )
					return null;

				return mainElem.HitTest( x, y );
			}

			#endregion // HitTest

			#region Navigate

			/// <summary>
			/// Navigates to another accessible object.
			/// </summary>
			/// <param name="navdir">The direction to navigate relative to this object.</param>
			public override AccessibleObject Navigate( AccessibleNavigation navdir )
			{
				return base.Navigate( navdir );
			}

			#endregion // Navigate

			#region Role

			/// <summary>
			/// Returns the role of this object.
			/// </summary>
			public override AccessibleRole Role
			{
				get
				{
					// Outline is reported only while AccessibleRole is left at Default. An
					// explicit role goes through the base.
					if ( this.tree.AccessibleRole != AccessibleRole.Default )
						return base.Role;

					return AccessibleRole.Outline;
				}
			}

			#endregion // Role

			#region State

			/// <summary>
			/// Returns the state of this object.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates states = AccessibleStates.None;

					// A disabled tree reports only Unavailable, never Focusable or Invisible.
					// Offscreen is added whenever the bounds are empty, whatever the other states
					// are.
					if ( ! this.tree.Enabled )
						states |= AccessibleStates.Unavailable;
					else if ( this.tree.Visible )
					{
						states |= AccessibleStates.Focusable;
						if ( this.tree.ContainsFocus )
							states |= AccessibleStates.Focused;
					}
					else
						states |= AccessibleStates.Invisible;

					if ( this.Bounds.IsEmpty )
						states |= AccessibleStates.Offscreen;

					return states;
				}
			}

			#endregion // State

			#endregion // Base Class Overrides

			#region Properties

			#region Tree

			/// <summary>
			/// Returns the tree this UltraTreeAccessibleObject instance wraps.
			/// </summary>
			public UltraTree Tree
			{
				get
				{
					return this.tree;
				}
			}

			#endregion // Tree

			#endregion // Properties
		}

		#endregion // TreeAccessibleObject

		#region UltraTreeGridBagLayoutDragManager Class

		internal class UltraTreeGridBagLayoutDragManager
		{
			UltraTree						ultraTree = null;
			
			GridBagLayoutDragStrategy	dragStrategy = null;

			#region Constructor

			internal UltraTreeGridBagLayoutDragManager( UltraTree ultraTree )
			{
				this.ultraTree = ultraTree;
			}

			#endregion Constructor

			#region IsInSpanResizeMode

			// This property returns true if the ctrl key is down or if span resize
			// mode is forced at design time.
			// 
			internal bool IsInSpanResizeMode
			{
				get
				{
					// Design time forcing span resize mode takes precedence over the Ctrl key.
					if ( ((Infragistics.Win.UltraWinTree.Design.ITreeDesignInfo)this.ultraTree).ForceSpanResizeMode )
						return true;

					// If the control key is down then return true indicating that we want to resize
					// the items of the columns rather than the columns themselves.
					//
					return TreeUtils.IsControlKeyDown;
				}
			}

			#endregion IsInSpanResizeMode

			#region CreateDragStrategy

			private bool CreateDragStrategy( UltraTreeNodeColumn column,
				UltraTreeNodeColumnDragManager.DragType dragType )
			{
				UltraTreeColumnSet columnSet = column.ColumnSet;

				if ( null == columnSet )
					return false;

				// Don't start the operation if the column set doesn't allow it.
				//
				switch ( dragType )
				{
					case UltraTreeNodeColumnDragManager.DragType.HeaderReposition:
						if ( GridBagLayoutAllowMoving.None == columnSet.SettingsResolved.AllowColMoving )
							return false;
						break;
					case UltraTreeNodeColumnDragManager.DragType.HeaderSpanResize:
						if ( GridBagLayoutAllowSpanSizing.None == columnSet.SettingsResolved.AllowLabelSpanSizing )
							return false;
						break;
					case UltraTreeNodeColumnDragManager.DragType.CellSpanResize:
						if ( GridBagLayoutAllowSpanSizing.None == columnSet.SettingsResolved.AllowCellSpanSizing )
							return false;
						break;
				}

				// Create a new layout item drag manager every time. It may have settings cached in it that we do
				// not want. Also pass in the correct drag type value based on what the mouse down position was over.
				//
				UltraTreeNodeColumnDragManager dragManager = new UltraTreeNodeColumnDragManager( column, dragType );
				
				// Check to make sure the control is valid in the drag manager so if we're not,
				// we just abort the drag operation, and work as normal.
				//
				UltraTree control = dragManager.Control;

				// The strategy is only stored when the drag manager reports this same tree as its
				// control. On any early false return the field keeps whatever it held before.
				if ( null == control || control != this.ultraTree )
					return false;

				GridBagLayoutDragStrategy strategy = new GridBagLayoutDragStrategy( dragManager );

				this.dragStrategy = strategy;

				return true;
			}

			#endregion // CreateDragStrategy

			#region ResetDragStrategy

			internal void ResetDragStrategy()
			{
				if ( null != this.dragStrategy )
				{
					this.dragStrategy.Dispose();
					this.dragStrategy = null;
				}
			}
	
			#endregion // ResetDragStrategy

			#region GetDragStrategy

			internal GridBagLayoutDragStrategy GetDragStrategy( UltraTreeNodeColumnDragManager dragManager )
			{
				// A strategy is only created when none exists. An existing strategy is returned as
				// is, even if it was built from a different drag manager.
				if ( null == this.dragStrategy )
				{
					this.dragStrategy = new GridBagLayoutDragStrategy( dragManager );
				}

				return this.dragStrategy;
			}

			#endregion // GetDragStrategy

			#region ColumnRepositionDragStart

			internal bool ColumnRepositionDragStart( UltraTreeNodeColumn column, Point cursorPos )
			{
				// Any strategy left from an earlier drag is disposed before a new one is built.
				this.ResetDragStrategy();

				bool success = this.CreateDragStrategy( column, 
					UltraTreeNodeColumnDragManager.DragType.HeaderReposition );

				if ( ! success )
					return false;

				UltraTreeNodeColumnDragManager dragManager = 
					this.dragStrategy.GridBagLayoutDragManager as UltraTreeNodeColumnDragManager;
				
				IGridBagLayoutDragManager upcastManager = dragManager as IGridBagLayoutDragManager;

				// Get the elements of the layout item under the given point.
				// 
				UIElement[] headerElems = upcastManager.GetLayoutItemElementsFromPoint( cursorPos );

				// If we didn't find an item under the mouse.
				//
				if ( null == headerElems )
					return false;

				Point mouseOffset = dragManager.GetMouseOffSet( headerElems, cursorPos );

				return this.dragStrategy.DragStart( headerElems, mouseOffset );
			}

			#endregion ColumnRepositionDragStart

			#region ColumnRepositionDragMove

			internal void ColumnRepositionDragMove( Point clientPos )
			{
				if ( null != this.dragStrategy )
					this.dragStrategy.DragMove( clientPos );
			}

			#endregion ColumnRepositionDragMove

			#region ColumnRepositionDragEnd

			internal bool ColumnRepositionDragEnd( Point clientPoint )
			{
				bool dragEndReturnedTrue = false;

				if ( null != this.dragStrategy )
					dragEndReturnedTrue = this.dragStrategy.DragEnd( clientPoint );

				// When no strategy existed or DragEnd returned false, the header under the point
				// is repainted to clear the drag shading. A hit on a child element is walked up to
				// its header.
				if ( ! dragEndReturnedTrue )
				{
					// Invalidate the item we were dragging to remove the shading
					//
					UIElement item = this.ultraTree.UIElement.ElementFromPoint( clientPoint );

					if ( null != item )
					{
						if ( ! (item is UltraTreeNodeColumnHeaderUIElement) )
							item = item.GetAncestor( typeof( UltraTreeNodeColumnHeaderUIElement ) );

						if ( null != item )
							item.Invalidate();					
					}
				}

				// The strategy is disposed whatever DragEnd returned, so every drag starts fresh.
				this.ResetDragStrategy();
	
				return dragEndReturnedTrue;
			}

			#endregion ColumnRepositionDragEnd

			#region ColumnSpanResizeDragStart
  
			internal bool ColumnSpanResizeDragStart( UltraTreeNodeColumn column, 
				bool isDragSpanHorizontal, UIElement element )
			{
				// If the ColumnSet returned is null that means that the column is not valid
				// which means the column may have been removed from the tree.
				// 
				UltraTreeColumnSet columnSet = column.ColumnSet;
				if ( null == columnSet )
					return false;

				this.ResetDragStrategy();
				
				// Fire the event before initiating the resize.
				//
				UltraTreeNode node = element is UltraTreeNodeCellUIElement ? ((UltraTreeNodeCellUIElement)element).Node : null;
				BeforeNodeLayoutItemSpanResizeEventArgs beforeResizeArgs = new BeforeNodeLayoutItemSpanResizeEventArgs(node, column);
				// The before event fires after any previous strategy has been disposed and before
				// a new one is created. A cancel therefore returns false with no strategy held.
				// The node is null when the element is a header rather than a cell.
				this.ultraTree.FireEvent(TreeEventIds.BeforeNodeLayoutItemSpanResize, beforeResizeArgs);

				if (beforeResizeArgs.Cancel)
					return false;

				bool isHeader = element is UltraTreeNodeColumnHeaderUIElement;

				// Create a new layout item drag manager every time. It may have settings cached in it that we do
				// not want.
				//
				UltraTreeNodeColumnDragManager.DragType dragType = isHeader ? 
					UltraTreeNodeColumnDragManager.DragType.HeaderSpanResize : UltraTreeNodeColumnDragManager.DragType.CellSpanResize;
				// A fresh drag manager is built for every span resize, with the type picked from
				// whether the element is a header or a cell.
				if ( ! this.CreateDragStrategy( column, dragType ) )
					return false;

				bool headersInSeparateArea = columnSet.SettingsResolved.HeadersInSeparateArea;

				bool isLabelSideways = column.SettingsResolved.LabelPosition == NodeLayoutLabelPosition.Left 
					|| column.SettingsResolved.LabelPosition == NodeLayoutLabelPosition.Right;

				// Perform the drag and drop operation
				//
				return this.dragStrategy.DragSpanStart( isDragSpanHorizontal, headersInSeparateArea,
					isHeader, false, isLabelSideways );
			}

			#endregion // ColumnSpanResizeDragStart

            #region ColumnSpanResizeDragMove

            internal void ColumnSpanResizeDragMove(Point clientPos,
                UIElement dragElement,
				ILayoutItem headerDragItem,
				ILayoutItem columnDragItem)
            {
                if (null != this.dragStrategy)
                {
                    this.dragStrategy.DragSpanMove(clientPos, dragElement, headerDragItem, columnDragItem);
                }
            }

            #endregion // ColumnSpanResizeDragMove

            #region ColumnSpanResizeDragEnd

            internal void ColumnSpanResizeDragEnd(Point clientPos, UIElement dragElement, 
				ILayoutItem headerDragItem, ILayoutItem columnDragItem )
            {
                if (null != this.dragStrategy)
                {
					// Remember the starting span values here so we can compare the new and old span values.
					// 
					int origSpanX = null != headerDragItem 
						? ((IGridBagConstraint)headerDragItem).SpanX : ((IGridBagConstraint)columnDragItem).SpanX;
					int origSpanY = null != headerDragItem 
						? ((IGridBagConstraint)headerDragItem).SpanY : ((IGridBagConstraint)columnDragItem).SpanY;

					// The drop indicator is hidden before the new span is applied.
					this.dragStrategy.HideDropIndicator( );

					this.dragStrategy.DragSpanEnd( clientPos, dragElement, headerDragItem, columnDragItem );
                    this.ResetDragStrategy();

					// If the item span changed as a result of the drag resize operation then fire
					// the after resize event.
					// 
					UltraTreeNode node = dragElement is UltraTreeNodeCellUIElement ? ((UltraTreeNodeCellUIElement)dragElement).Node : null;
					LayoutItemBase layoutItem = null != headerDragItem ? headerDragItem as LayoutItemBase : columnDragItem as LayoutItemBase;
					UltraTreeNodeColumn column = null != layoutItem ? layoutItem.OwningColumn : null;
					if ( null != column )
					{
						int newSpanX = null != headerDragItem ? ((IGridBagConstraint)headerDragItem).SpanX : ((IGridBagConstraint)columnDragItem).SpanX;
						int newSpanY = null != headerDragItem ? ((IGridBagConstraint)headerDragItem).SpanY : ((IGridBagConstraint)columnDragItem).SpanY;
						if ( newSpanX != origSpanX || newSpanY != origSpanY )
						{
							AfterNodeLayoutItemSpanResizeEventArgs afterResizeArgs = new AfterNodeLayoutItemSpanResizeEventArgs(node, column);
							this.ultraTree.FireEvent(TreeEventIds.AfterNodeLayoutItemSpanResize, afterResizeArgs);
						}
					}
                }
            }

            #endregion // ColumnSpanResizeDragEnd

            #region ColumnSpanResizeDragAbort

            internal void ColumnSpanResizeDragAbort()
            {
                if (null != this.dragStrategy)
                {
					this.dragStrategy.HideDropIndicator( );
						
					this.ResetDragStrategy();
                }
            }

			#endregion ColumnSpanResizeDragAbort

			
			#region EnsureItemDoesntOverlap

			/// <summary>
			/// Allows us to avoid overlapping layout items.
			/// </summary>
			internal void EnsureItemDoesntOverlap( UltraTreeNodeColumn column, bool right, bool below, bool belowFirst )
			{
				// Nothing is done for a column that has no column set, belongs to another tree, or
				// is hidden.
				if ( column.ColumnSet == null || column.Control != this.ultraTree || column.Visible == false )
					return;

				
				UltraTreeNodeColumnDragManager dragManager = new UltraTreeNodeColumnDragManager( column, UltraTreeNodeColumnDragManager.DragType.HeaderReposition );

                IGridBagLayoutDragManager layoutItemDragManager = dragManager as IGridBagLayoutDragManager;
                // The resolved constraints are collected into a table, adjusted in place by
                // EnsureItemDoesntOverlap, then written back. The HeaderReposition type here only
                // serves to build a manager for this column.
                System.Collections.Hashtable updatedConstOrigins = layoutItemDragManager.GetResolvedGCs();

                GridBagLayoutDragStrategy.EnsureItemDoesntOverlap( layoutItemDragManager.ItemBeingDragged,
                    layoutItemDragManager.GetVisibleLayoutItems(),
                    updatedConstOrigins,
                    right,
                    below,
                    belowFirst);

				layoutItemDragManager.SetResolvedGCs(updatedConstOrigins, null);
			}

			#endregion // EnsureItemDoesntOverlap

		} // class UltraTreeGridBagLayoutDragManager

		#endregion
		
		#region Private Variables

		/// <summary>
		/// Each event key is a distinct object, so reference identity alone tells the events apart.
		/// </summary>
		private static readonly object EVENT_AFTERACTIVATE = new object();
		private static readonly object EVENT_AFTERCHECK = new object();
		private static readonly object EVENT_AFTERCOLLAPSE = new object();
		private static readonly object EVENT_AFTEREXPAND = new object();
		private static readonly object EVENT_AFTERLABELEDIT = new object();
		private static readonly object EVENT_AFTERSELECT = new object();
		private static readonly object EVENT_BEFOREACTIVATE = new object();
		private static readonly object EVENT_AFTERDELETE = new object();
		private static readonly object EVENT_BEFOREDELETE = new object();
		private static readonly object EVENT_BEFORECHECK = new object();
		private static readonly object EVENT_BEFORECOLLAPSE = new object();
		private static readonly object EVENT_BEFORELABELEDIT = new object();
		private static readonly object EVENT_BEFOREEXPAND = new object();
		private static readonly object EVENT_BEFORESELECT = new object();
		private static readonly object EVENT_SELECTIONDRAGSTART = new object();
		private static readonly object EVENT_VALIDATELABELEDIT = new object();
		private static readonly object EVENT_SCROLL = new object();

		private static readonly object EVENT_BEFORECUT = new object();
		private static readonly object EVENT_BEFORECOPY = new object();
		private static readonly object EVENT_BEFOREPASTE = new object();

		private static readonly object EVENT_AFTERCUT = new object();
		private static readonly object EVENT_AFTERCOPY = new object();
		private static readonly object EVENT_AFTERPASTE = new object();
		private static readonly object EVENT_PASTEERROR = new object();

		private static readonly object EVENT_AFTERNODELAYOUTITEMRESIZE = new object();
		private static readonly object EVENT_AFTERSORTCHANGE = new object();
		private static readonly object EVENT_BEFORENODELAYOUTITEMRESIZE = new object();
		private static readonly object EVENT_BEFORESORTCHANGE = new object();
		private static readonly object EVENT_INITIALIZEDATANODE = new object();
		private static readonly object EVENT_BEFORENODESCOLLECTIONPOPULATED = new object();
		private static readonly object EVENT_AFTERNODESCOLLECTIONPOPULATED = new object();
		private static readonly object EVENT_COLUMNSETGENERATED = new object();
		private static readonly object EVENT_BEFOREDATASOURCECHANGED = new object();
		private static readonly object EVENT_BEFORECOLUMNMOVED = new object();
		private static readonly object EVENT_AFTERCOLUMNMOVED = new object();

		private static readonly object EVENT_BEFORENODELAYOUTITEMSPANRESIZE = new object();
		private static readonly object EVENT_AFTERNODELAYOUTITEMSPANRESIZE = new object();
		
		private static readonly object EVENT_BEFORECELLACTIVATE = new object();
		private static readonly object EVENT_BEFORECELLDEACTIVATE = new object();
		private static readonly object EVENT_AFTERCELLACTIVATE = new object();
		private static readonly object EVENT_BEFORECELLENTEREDITMODE = new object();
		private static readonly object EVENT_BEFORECELLEXITEDITMODE = new object();
		private static readonly object EVENT_AFTERCELLENTEREDITMODE = new object();
		private static readonly object EVENT_AFTERCELLEXITEDITMODE = new object();
		private static readonly object EVENT_CELLVALUECHANGED = new object();
		private static readonly object EVENT_DATAERROR = new object();
		private static readonly object EVENT_CELLVALIDATIONERROR = new object();
		private static readonly object EVENT_BEFORENODECANCELUPDATE = new object();
		private static readonly object EVENT_AFTERNODECANCELUPDATE = new object();
		private static readonly object EVENT_BEFORENODEUPDATE = new object();
		private static readonly object EVENT_AFTERNODEUPDATE = new object();


		internal static readonly Color			defaultNodeConnectorColor		= SystemColors.ControlDark;
		internal static readonly NodeConnectorStyle	defaultNodeConnectorStyle = NodeConnectorStyle.Dotted;
		internal static readonly Color			defaultExpansionIndicatorColor	= Color.Empty;

		// Expansion indicator sizes.
		//
		internal static readonly Size defaultExpansionIndicatorSize = new Size ( -1, -1);
		internal static readonly Size defaultExpansionIndicatorSizeStandard = new Size( 9, 9 );
		private static readonly Size defaultExpansionIndicatorSizeWindowsVista = new Size( 11, 16 );

		internal static readonly Color			defaultBorderColor				= SystemColors.WindowFrame;
		internal static readonly Color			defaultImageTransparentColor     = Color.Transparent;

		// Next appropriate Handle value to be returned from the GetNextHandle() method.
		//
		private static int							nextHandle					= 0;
		internal static object						dummyListObject				= new object();
        #endregion // Private Variables
	}

	#endregion // UltraTree Class
}
