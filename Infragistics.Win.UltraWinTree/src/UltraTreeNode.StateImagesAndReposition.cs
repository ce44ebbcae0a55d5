using System;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Remoting;
using System.Runtime.Versioning;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Security.Principal;
using Infragistics.Win;
using Infragistics.Shared;
using System.Runtime.Serialization.Formatters.Soap;

namespace Infragistics.Win.UltraWinTree
{
	public partial class UltraTreeNode
	{
		#region Properties

        #region Private Properties
		
		#region CheckedState

        /// <summary>
        /// Returns a <see cref="System.Windows.Forms.CheckState">CheckState</see> indicating if the node is checked
        /// </summary>
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_UltraTreeNode_P_CheckedState")]
        public CheckState CheckedState
        {
            // In OptionButton style the parent collection's checked index is what decides the
            // value; the getter copies the result into the field so the field stays in step.
            get
            {
                // When in OptionButton style, the checkState has been deferred to
                // the ParentNodesCollection's CheckedOptionButtonIndex property
                if (this.NodeStyleResolved == NodeStyle.OptionButton)
                {
                    TreeNodesCollection parentCol = this.ParentNodesCollection;

                    if (parentCol != null)
                        checkState = (parentCol.CheckedOptionButtonIndex == this.Index ? CheckState.Checked : CheckState.Unchecked);

                }

                return this.checkState;
            }
            set
            {
                // Setting the current value raises no events at all.
                if (this.checkState != value)
                {
                    BeforeCheckEventArgs events = new BeforeCheckEventArgs(this);

                    events.NewValue = value;
                    if (owningControl != null)
                        owningControl.FireEvent(TreeEventIds.BeforeCheck, events);

                    // A handler that cancels BeforeCheck stops everything, so no state changes and
                    // AfterCheck is not raised.
                    if (events.Cancel)
                        return;


                    // When in OptionButton style, the checkState has been deferred to
                    // the ParentNodesCollection's CheckedOptionButtonIndex property
                    if (this.NodeStyleResolved == NodeStyle.OptionButton)
                    {
                        // In OptionButton style the value lives in the parent collection as a
                        // single checked index, so checking this node unchecks its sibling.
                        // Unchecking only clears the index when this node is the checked one; any
                        // other value, Indeterminate included, makes this node the checked one.
                        if (this.ParentNodesCollection != null && this.checkState != events.NewValue)
                        {
                            // If this node is already "checked", by virtue that the CheckedOptionButtonIndex
                            // is equal to this node index, then set the CheckedOptionButtonIndex to -1
                            if (this.ParentNodesCollection.CheckedOptionButtonIndex == this.Index && value == CheckState.Unchecked)
                                this.ParentNodesCollection.CheckedOptionButtonIndex = -1;
                            else
                                this.ParentNodesCollection.CheckedOptionButtonIndex = this.Index;

                            this.NotifyPropChange(PropertyIds.CheckedState, null);
                        }
                    }
                    else
                    {
                        // NewValue is used rather than value, so a handler can replace the value
                        // during BeforeCheck.
                        if (this.checkState != events.NewValue)
                        {
                            this.checkState = events.NewValue;
                            this.NotifyPropChange(PropertyIds.CheckedState, null);
                        }
                    }


                    // AfterCheck is raised even when a handler's NewValue left the state
                    // unchanged.
                    if (owningControl != null)
                    {
                        NodeEventArgs e = new NodeEventArgs(this);
                        owningControl.FireEvent(TreeEventIds.AfterCheck, e);
                    }
                }
            }
        }

		/// <summary>
		/// Sets the state with no check events and no property notice; only accessibility clients
		/// are told.
		/// </summary>
		internal void InternalSetCheckedState(CheckState newVal)
        {
            if ( this.checkState != newVal )
			{
                this.checkState = newVal;

                // Raise an AccessibilityNotifyClients to notify clients that 
                // significant property changes have occured.
                if (this.owningControl != null)
                {
                    this.owningControl.AccessibilityNotifyClientsInternal(AccessibleEvents.StateChange, this.VisibleIndex);
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeCheckedState()
		{
            // Unchecked is the default, so only other states are persisted.
            return ( this.checkState != CheckState.Unchecked );
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCheckedState()
		{
            this.checkState = CheckState.Unchecked;
        }

		#endregion // CheckedState

		#region Enabled

        /// <summary>
        /// Specifies whether this node is enabled/disabled.
        /// </summary>
        [LocalizedDescription("LD_UltraTreeNode_P_Enabled")]
        [LocalizedCategory("LC_Behavior")]
        public virtual bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                if (this.enabled != value)
                {
                    this.enabled = value;
                    this.NotifyPropChange(PropertyIds.Enabled, null);
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ShouldSerializeEnabled()
        {
            return !this.enabled;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetEnabled()
        {
            this.Enabled = true;
        }

		/// <summary>
		/// Indicates the effective enabled state of the node.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool EnabledResolved
		{
			// In the property editor and in design mode the node always counts as enabled, so it
			// stays editable there.
			get
			{
                // Always return true when the Node Property Editor is being shown.
                if (this.owningControl != null)
                    if ( this.owningControl.IsOnNodePropertyEditor )
                        return true;

                // We can't check if the owningControl.Site is null
                // because when the UltraTree is running in the context
                // of a UserControl, its Site is also null when it is not
                // actually in design mode.
                if (this.owningControl != null)
                    if ( this.owningControl.IsDesignMode )
                        return true;

				// Does the node's enabled state resolve to false?
				if (this.Enabled == false)
					return false;

				// Is the control itself disabled?
				if (this.owningControl != null && this.owningControl.Enabled == false)
					return false;

				// Iterate up the ancestors to see if any parents are disabled.
				UltraTreeNode n = this;
				// Any disabled ancestor disables this node, whatever its own flag says.
				while (n.Parent != null)
				{
					n = n.Parent;

                    if (n != null)
					    if (n.Enabled == false)
						    return false;
				}

				return true;
			}
		}
        #endregion // Enabled

		#region Selected

		/// <summary>
		/// Returns or sets whether the node is currently selected.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Data")]
		[Browsable(false)]
		[LocalizedDescription("LD_UltraTreeNode_P_Selected")]
		public virtual bool Selected
		{
			get
			{
				return this.selected;	
			}

			set
			{
				// Does nothing when the node has no owning control. Unless the selection type is
				// Extended or ExtendedAutoDrag, selecting this node clears all others.
				if ( this.selected != value && this.owningControl != null )
				{
					bool clearSelection = this.SelectionTypeResolved != SelectType.Extended
						&& this.SelectionTypeResolved != SelectType.ExtendedAutoDrag;
					owningControl.InternalSelectItem ( this, clearSelection, value );
				}
			}
		}

        /// <summary>
        /// Returns true if the <see cref="Selected"/> property should be persisted in code gen.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeSelected()
		{
			return this.selected;
		}

        /// <summary>
        /// Resets the <see cref="Selected"/> property back to false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelected()
		{
			// Writes the field directly, so it does not go through the control's selection list.
			this.selected = false;
		}

        #endregion // Selected
		
		#region LeftImages

		/// <summary>
		/// Returns a <see cref="ImagesCollection"/> containing custom node images to the left of the node text. 
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraTreeNode_P_LeftImages")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual ImagesCollection LeftImages
		{
			get
			{
				// The collection is created on first read, so reading this property never returns
				// null; ShouldSerialize and Has checks read the field directly to avoid creating
				// it.
				if (this.leftImages == null)
				{
					this.leftImages = new ImagesCollection(5);
					this.leftImages.SubObjectPropChanged += new SubObjectPropChangeEventHandler(SubObjectPropChangeHandler);
				}
				
				return this.leftImages;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ShouldSerializeLeftImages()
		{
			return this.leftImages != null &&
				this.leftImages.Count > 0;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual void ResetLeftImages()
		{
			// Dropping the collection lets the getter make a fresh, empty one on the next read.
			this.leftImages = null;
		}

		/// <summary>
		/// Returns true if the node has any left images.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool HasLeftImages
		{
			get
			{
				// For all classes besides UltraTreeNode, delay it on the ShouldSerializeXXX method as that is what
				// the CDS will call to determine whether it should be persisted.
				return this.GetType() != typeof(UltraTreeNode) || this.ShouldSerializeLeftImages();
			}
		}
		#endregion // LeftImages

		#region LeftImagesAlignment

		/// <summary>
		/// Returns or sets the vertical alignment for the left images used when displaying the column UI.
		/// </summary>
		/// <remarks>
		/// <p class="body">When using the column display the node's left image are added to the node's own appearance. 
		/// In many situations the new image size may require additional row space or if the image required is significantly
		/// large it can increase the height for the entire row even if the other cells don't specify an image. This property
		/// allows for setting the vertical alignment within the node's cell (Left, Right, Middle, or Stretch) for the node image(s).
		/// Note that when left aligning images alongside UltraTree nodes it can cause images to be off by a pixel since the typical
		/// image placement is 1 pixel below the node border.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraTreeNode_P_LeftImagesAlignment")]
		public virtual VAlign LeftImagesAlignment
		{
			get
			{
				return this.leftImagesAlignment;
			}
			set
			{
				if (this.leftImagesAlignment != value)
				{
					this.leftImagesAlignment = value;

					this.NotifyPropChange(PropertyIds.LeftImagesAlignment, null);
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="LeftImagesAlignment"/> has been modified and should be persisted in code gen.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ShouldSerializeLeftImagesAlignment()
		{
			return this.leftImagesAlignment != VAlign.Middle;
		}
		
		/// <summary>
		/// Resets the <see cref="LeftImagesAlignment"/> property back to its default value.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetLeftImagesAlignment()
		{
			this.LeftImagesAlignment = VAlign.Middle;
		}

		#endregion // LeftImagesAlignment

		#region RightImages

		[LocalizedDescription("LD_UltraTreeNode_P_RightImages")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual ImagesCollection RightImages
		{
			get
			{
				// The collection is created on first read, so reading this property never returns
				// null.
				if (this.rightImages == null)
				{
					this.rightImages = new ImagesCollection(5);
					this.rightImages.SubObjectPropChanged += new SubObjectPropChangeEventHandler(SubObjectPropChangeHandler);
				}
				
				return this.rightImages;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ShouldSerializeRightImages()
		{
			return this.rightImages != null &&
				this.rightImages.Count > 0;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual void ResetRightImages()
		{
			this.rightImages = null;
		}

		/// <summary>
		/// Returns true if the node has any right images.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool HasRightImages
		{
			get
			{
				// For all classes besides UltraTreeNode, delay it on the ShouldSerializeXXX method as that is what
				// the CDS will call to determine whether it should be persisted.
				return this.GetType() != typeof(UltraTreeNode) || this.ShouldSerializeRightImages();
			}
		}
		#endregion // RightImages

		#region RightImagesAlignment

		/// <summary>
		/// Returns or sets the vertical alignment for the right image used when displaying the column UI.
		/// </summary>
		/// <remarks>
		/// <p class="body">When using the column display the node's right images are added to the node's own appearance. 
		/// In many situations the new image size may require additional row space or if the image required is significantly
		/// large it can increase the height for the entire row even if the other cells don't specify an image. This property
		/// allows for setting the vertical alignment within the node's cell (Left, Right, Middle, or Stretch) for the node image(s).
		/// Note that when left aligning images alongside UltraTree nodes it can cause images to be off by a pixel since the typical
		/// image placement is 1 pixel below the node border.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraTreeNode_P_RightImagesAlignment")]
		[LocalizedCategory("LC_Appearance")]
		public virtual VAlign RightImagesAlignment
		{
			get { return this.rightImagesAlignment; }
			set
			{
				if (this.rightImagesAlignment != value)
				{
					this.rightImagesAlignment = value;

					this.NotifyPropChange(PropertyIds.RightImagesAlignment, null);
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="RightImagesAlignment"/> has been modified and should be persisted in code gen.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ShouldSerializeRightImagesAlignment()
		{
			return this.rightImagesAlignment != VAlign.Middle;
		}
		
		/// <summary>
		/// Resets the <see cref="RightImagesAlignment"/> property back to its default value.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRightImagesAlignment()
		{
			this.RightImagesAlignment = VAlign.Middle;
		}

		#endregion // RightImagesAlignment

        #region IsRootLevelNode

		/// <summary>
		/// Returns true if the node represents a root node.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraTreeNode_P_IsRootLevelNode")]
		public bool IsRootLevelNode
		{
			get
			{
				return null == this.parent;
			}
		}

		#endregion // IsRootLevelNode

		#region HasExpansionIndicator

		/// <summary>
		/// Indicates whether the node will display the expansion indicator
		/// </summary>
		[Browsable(false)]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_UltraTreeNode_P_HasExpansionIndicator")]
		public bool HasExpansionIndicator
		{
			get
			{
				ShowExpansionIndicator showIndicator = this.ShowExpansionIndicatorResolved;

				if ( showIndicator == ShowExpansionIndicator.Never )
					return false;

				// With CheckOnExpand a collapsed node shows the indicator before its children are
				// known, unless an earlier expand found no children.
				if ( showIndicator == ShowExpansionIndicator.Always || 
					 ( showIndicator == ShowExpansionIndicator.CheckOnExpand &&
						this.expanded == false &&
						this.forceSuppresionOfExpansionIndicator == false ) )
				{
					return true;
				}

				// In every other case the indicator follows whether any child nodes are visible.
				return this.HasVisibleNodes;
			}
		}

		#endregion // HasExpansionIndicator

		#region ImageSizeResolved

		/// <summary>
		/// Returns the size to display the images at.
		/// </summary>
		/// <remarks>
		/// <p class="body">The size of the image to be displayed. If the <b>UltraTreeNode.ReserveImageSpaceResolved</b> is true, then space will be reserved in the node's drawing region for node images, even if the node does not have any node images. This is more appropriate for heterogeneous nodes when using Large Images.</p>
		/// </remarks>
		/// <seealso cref="ReserveImageSpaceResolved"/>
		[Browsable(false)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraTreeNode_P_ImageSizeResolved")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size ImageSizeResolved
		{
			get
			{	
				// If no image and no reservation for an image, then return Size.Empty.
				if ( this.ReserveImageSpaceResolved == false && this.GetImage( ) == false )
					return Size.Empty;

				// The size comes from the most specific source that sets one: node override, then
				// the nodes collection override, then the level override, then the control
				// override.
				if(this.HasOverride)	
				{
					if(this.overrideObj.ShouldSerializeImageSize())
						return this.overrideObj.ImageSize;
				}
				
				Override nodeOverride = this.GetNodesOverride();
				if ( nodeOverride != null )
					if ( nodeOverride.ShouldSerializeImageSize( ) )
						return nodeOverride.ImageSize;
				
				if ( this.owningControl != null )
					if ( this.owningControl.HasNodeLevelOverride (level))
						if (this.owningControl.NodeLevelOverrides[level].ShouldSerializeImageSize())
							return this.owningControl.NodeLevelOverrides[level].ImageSize;

				if ( this.owningControl != null )
					if ( this.owningControl.HasOverride)
						if (this.owningControl.Override.ShouldSerializeImageSize())
							return this.owningControl.Override.ImageSize;
                
				// With no size set anywhere, reserved space defaults to 16 by 16, and otherwise
				// the image's own size is used.
				if ( this.ReserveImageSpaceResolved )
					return new Size(16,16);

				else if ( this.GetImage( ) )
					return new Size(this.Image.Width, this.Image.Height);

				return Size.Empty;
			}
		}

		#endregion // ImageSizeResolved	
    
		#region HasImage

		/// <summary>
		/// Indicates if there is an image to display
		/// </summary>
        internal bool HasImage
		{
			get
			{
				return this.GetImage();
			}
		}

		#endregion // HasImage

		#region Image

		/// <summary>
		/// Image associated with this this node.
		/// </summary>
		/// <remarks>
		/// <p class="body">The UltraTreeNode's <b>Image</b> to be displayed. If the <b>UltraTreeNode.ImageSizeResolved</b> is Size.Empty and no node images exist, then no image space will be reserved.</p>
		/// </remarks>
		/// <seealso cref="ImageSizeResolved"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Image Image
		{
			get
			{
				// If the image is null, then call GetImage first. This will ensure that
				// an image is resolved.
				if ( null == this.image )					
					this.GetImage( );

				return this.image;
			}
		}

		#endregion //Image

		#region ImageSize

		/// <summary>
		/// Size of the images to display.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Size ImageSize
		{
			get
			{
				return new Size(this.imageWidth, this.imageHeight);
			}
		}

		#endregion //ImageSize

		#region TextWidth

		/// <summary>
		/// Gets the width of the text that would be displayed by the node
		/// This value can be used in an application if horizontal scrolling is
		/// implemented by the application
		/// </summary>
		[LocalizedDescription("LD_UltraTreeNode_P_TextWidth")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Data")]
		public int TextWidth
		{
			get { return this.textWidth; }
		}

		#endregion //TextWidth

		#region Level

		/// <summary>
		/// Sets the level of the node to the specified value.
		/// </summary>
		/// <param name="level">Specifies the zero based level of the node.</param>
		internal void SetLevel ( int level )
		{
			this.level = level;
		}

		/// <summary>
		/// Returns the zero based level of the node. This is the distance of these node from the root.
		/// </summary>
		/// <returns>Specifies the zero based level of the node.</returns>
		[LocalizedCategory("LC_Data")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_UltraTreeNode_P_Level")]
		public int Level
		{
			get
			{
				return this.level;
			}
		}

		#endregion //Level
		
		#region NodeStyleResolved

		/// <summary>
		/// Returns a value indicating what style the node should be displayed in.
		/// </summary>
		[LocalizedDescription("LD_UltraTreeNode_P_NodeStyleResolved")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public NodeStyle NodeStyleResolved
		{
			get
			{
                // With columns shown the style is always Standard, whatever the overrides say.
                if ( this.ShowColumnsResolved )	
                    return NodeStyle.Standard;
    
				// Style is taken from the most specific source that sets one: node override, nodes
				// collection override, level override, then the control.
				if (this.HasOverride)	
				{
					if ( this.overrideObj.ShouldSerializeNodeStyle() )
						return this.overrideObj.NodeStyle;
				}
				
				Override nodeOverride = this.GetNodesOverride();
				if ( nodeOverride != null )
					if ( nodeOverride.ShouldSerializeNodeStyle( ) )
						return nodeOverride.NodeStyle;
			
				if ( this.owningControl != null )
					if ( this.owningControl.HasNodeLevelOverride (level) )
						if ( this.owningControl.NodeLevelOverrides[level].ShouldSerializeNodeStyle() )
							return this.owningControl.NodeLevelOverrides[level].NodeStyle;

				if ( this.owningControl != null )
					return this.owningControl.NodeStyleResolved;

				return NodeStyle.Standard;
			}
		}

		internal bool IsStyleCheckBox
		{
			get
			{
				if ( this.NodeStyleResolved == NodeStyle.CheckBox
					|| this.NodeStyleResolved == NodeStyle.CheckBoxTriState )
				{
                    return true;
				}

				return false;
			}
		}

		internal bool IsTriStateCheckBox
		{
			get
			{
				if ( this.NodeStyleResolved == NodeStyle.CheckBoxTriState )
				{
					return true;
				}

				return false;
			}
		}

		internal bool IsStyleOptionButton
		{
			get
			{
				if ( this.NodeStyleResolved == NodeStyle.OptionButton )
				{
					return true;
				}

				return false;
			}
		}
		#endregion //NodeStyleResolved

        #endregion // Private Properties
		
		#region ExpandAll
		
		/// <summary>
		/// Recursively expands the node's child nodes for nodes that have children.
		/// </summary>
        public void ExpandAll()
        {
			this.ExpandAll( ExpandAllType.OnlyNodesWithChildren );
		}

		/// <summary>
		/// Recursively expands the node and its child nodes.
		/// </summary>
		/// <param name="expand">Specifies whether to expand always or only nodes that have child nodes.</param>
		public void ExpandAll( ExpandAllType expand )
		{
            // The notices in finally are sent even if expanding a descendant throws, so the
            // visible list is brought back in step with whatever did change.
            try
            {
				this.ExpandCollapseAllHelper( true, expand );
            }
            finally
            {
				if ( this.owningControl != null )
				{
					this.owningControl.VisibleNodesManager.ProcessExpandedStateChanged( this, true );
					this.NotifyPropChange( PropertyIds.IsExpanded );
					this.owningControl.AccessibilityNotifyClientsInternal( AccessibleEvents.StateChange, this.visibleIndex );
				}
            }
		}

        /// <summary>
        /// Recursively collapses the node's child nodes for nodes that have children.
        /// </summary>
        public void CollapseAll()
        {
            try
            {
				this.ExpandCollapseAllHelper( false, ExpandAllType.Always );
            }
            finally
            {
				if ( this.owningControl != null )
				{
					this.owningControl.VisibleNodesManager.ProcessExpandedStateChanged( this, false );
					this.NotifyPropChange( PropertyIds.IsExpanded );
					this.owningControl.AccessibilityNotifyClientsInternal( AccessibleEvents.StateChange, this.visibleIndex );
				}
            }

        }

        internal void ExpandCollapseAllHelper(bool expand, ExpandAllType expandAllType)
        {
            // Always acts on every node; otherwise only nodes with visible children are expanded,
            // and the recursion stops below a node without them.
            bool doAction = false;

            // Call this.Expand() only on those children that have 
            // sub-nodes only if the expandAll method is *NOT* 
            // passed the Always parameter
            if (expandAllType == ExpandAllType.Always)
                doAction = true;
            else
            {
                if (HasVisibleNodes)
                    doAction = true;
            }

            if (doAction)
            {
			    // Notices are suppressed per node; the caller sends one combined notice for the
			    // whole branch.
			    this.internalExpand ( expand, false, false );   
            
                if ( this.nodes != null )
                {
                    foreach ( UltraTreeNode childNode in this.nodes )
                    {
                        childNode.ExpandCollapseAllHelper(expand, expandAllType);
                    }
                }
            }
        }
               
        #endregion // ExpandAll
        
        #region Reposition
        
        #region TreeNode

        /// <summary>
		/// Moves the node in the same parent's node collection to the specified position.
		/// </summary>
		/// <param name="relativeNode">Reference node in this node's parent's node collection.</param>
		/// <param name="relativePosition">Specifies whether the node should be moved before or after the refrence node or to be 
		/// added at the end or beginning of the referenced node's parent's collection.</param>
        /// <exception cref="ArgumentException"><paramref name="relativeNode"/> is null or the node is being moved in the same node 
        /// tree (one of the node's child node).</exception>
		public void Reposition( UltraTreeNode relativeNode, NodePosition relativePosition )
		{
            if ( relativeNode == null )
                throw new ArgumentException( SR.GetString("LE_ArgumentException_14") );

			// Runs before the ancestor test so that both collections are checked by the shared
			// rule before any move is considered.
			VerifyCanReposition( this.ParentNodesCollection, relativeNode.ParentNodesCollection );

            // Moving a node under one of its own descendants would detach the whole branch from
            // the tree, so that case is rejected.
            if ( this.IsAncestorOf( relativeNode ) )
                throw new ArgumentException( SR.GetString("LE_ArgumentException_15") );

			// Most of the index adjustment below depends on this flag, because removing this node
			// first shifts the indices of its later siblings.
			bool parentNodeSame = this.parent == relativeNode.Parent;

			TreeNodesCollection nodes = null;
			if ( null == relativeNode.Parent )
				nodes = relativeNode.Control.Nodes;
			else 
                nodes = relativeNode.Parent.Nodes;

			// Starts from the reference node's index; First, Last, Next and Previous adjust it
			// below, and the final value is passed on to the index overload.
			int newIndex = nodes.IndexOf( relativeNode );

			if ( null != this.Control )
				this.Control.UIElement.VerifyChildElements( );

			int top = relativeNode.Control.Nodes[ 0 ].Bounds.Top;

			if ( relativePosition == NodePosition.First )
			{
				newIndex = 0;
			}
			else if ( relativePosition == NodePosition.Last )
			{
				// For Last, Count - 1 lands on the final slot once this node has been removed from
				// the same collection; a different collection uses Count.
				newIndex = this.ParentNodesCollection == nodes ? nodes.Count - 1 : nodes.Count;
			}
			else if ( relativePosition == NodePosition.Next )
			{
				// If the node is already right after the relative node, then 
				// do nothing.
				if ( parentNodeSame && relativeNode.Index == Index - 1 )
				{
					return;
				}

				// With the same parent and the reference before this node, removing this node does
				// not shift the reference, so the slot after it is index + 1. With the reference
				// after this node, removal shifts the reference down by one and its old index is
				// already the slot after it. Example: this at 2, reference at 5, so the target is
				// 5, which becomes 4 + 1 after removal.
				if ( ! parentNodeSame || this == relativeNode || relativeNode.Index < this.Index )
				{
					++newIndex;
				}
			}
			else if ( relativePosition == NodePosition.Previous )
			{
				if ( parentNodeSame )
				{
					// If we already are in the position, there is no need to 
					// reposition the node.
					if ( relativeNode.Index == Index + 1 )
					{
						return;
					}

					// The reference lies after this node, so its index drops by one once this node
					// is removed, and the slot before it drops with it.
					if ( relativeNode.Index > Index || this == relativeNode )
					{
						--newIndex;
					}
				}
			}

            // A negative index is clamped to 0 only for moves toward the front; for any other
            // position it leaves the node where it is.
            if ( newIndex < 0 )
            {
                if ( relativePosition == NodePosition.Previous || relativePosition == NodePosition.First )
                    newIndex = 0;
                else
                    return;
            }
            // An index past the end is clamped to Count, an append, only for moves toward the
            // back; for other positions it returns without moving.
            if ( newIndex >= nodes.Count )
            {
                if ( relativePosition == NodePosition.Next || relativePosition == NodePosition.Last )
                    newIndex = nodes.Count;
                else
                    return;
            }

            this.Reposition ( nodes, newIndex );
		}

        /// <summary>
        /// Moves the node to the end of the specified nodes collection.
        /// </summary>
        /// <param name="newNodesCollection">Node's new approximate position.</param>
        /// <exception cref="ArgumentException"><paramref name="newNodesCollection"/> is null or the node is being moved in the same node 
        /// tree (one of the node's child node).</exception> 
        public void Reposition ( TreeNodesCollection newNodesCollection )
        {
            Reposition ( newNodesCollection, newNodesCollection.Count );
        }

        /// <summary>
        /// Moves this node at the specified index in the new nodes collection specified. This method
        /// also updates any selections and active nodes to refer to the new tree.
        /// </summary>
        /// <param name="newNodesCollection">Node's new approximate position.</param>
        /// <param name="index">Index at which to reposition this node in the new nodes collection.</param>
        /// <exception cref="ArgumentException"><paramref name="newNodesCollection"/> is null or the node is being moved in the same node 
        /// tree (one of the node's child node).</exception> 
        public void Reposition ( TreeNodesCollection newNodesCollection, int index )
        {
            // Moving a node to its own current slot is a no-op and raises no removal or insertion
            // work.
            if ( this.ParentNodesCollection == newNodesCollection && this.Index == index )
                return;

			VerifyCanReposition( this.ParentNodesCollection, newNodesCollection );
			
			if ( null == newNodesCollection )
                throw new ArgumentException( SR.GetString( "LE_ArgumentException_16" ) );

            UltraTreeNode newParent = newNodesCollection.ParentNode;

            // Rejects making this node its own parent or moving it under its own descendant, both
            // of which would cut the branch out of the tree.
            if ( this.IsAncestorOf( newParent ) || this == newParent )
                throw new ArgumentException( SR.GetString("LE_ArgumentException_15") );

			// Get the current top node in view.
			UltraTree control = this.owningControl;
			// The top visible node and scroll position are captured before the node is removed,
			// because removal changes what is visible.
			UltraTreeNode topNodeInView = this.owningControl.FirstVisibleNode;
			int origTop = control.ScrollbarControl.VScrollPosition;
            
			// If the node to be moved is the top node in view then set the top node in view to the 
			// next node in the view at the same level.
			//
			if ( ( this == topNodeInView ) && ( this.NextVisibleNode != null ) )
			{
				topNodeInView = this.NextVisibleNode;
				while ( topNodeInView != null && topNodeInView.Level != this.level )
					topNodeInView = topNodeInView.NextVisibleNode;
			}
            
            // Selection is cleared before removal so the selection list does not keep a node that
            // is being detached.
            if ( this.Selected )
                this.Selected = false;

			// This must be computed before InternalRemove, which changes ParentNodesCollection.
			bool oldParentNodeSame = this.ParentNodesCollection == newNodesCollection;

            this.InternalRemove( );

            // If same parent then remove the node first, otherwise index will be out of bounds.
			if ( oldParentNodeSame && index > newNodesCollection.Count- 1 )
				index = newNodesCollection.Count;
            
			// A null new parent means a root-level collection; the owning control is set before
			// the insert, and nothing is inserted if the collection has no control.
			if ( null == newParent )
			{
				if ( null != newNodesCollection.Control )
				{
					this.InternalSetOwningControl ( newNodesCollection.Control, null );
				
					if ( null == newNodesCollection.ParentNode )
						newNodesCollection.Control.Nodes.Insert( index, this );
					else
						newNodesCollection.ParentNode.Nodes.Insert( index, this );
				}
			}
			else
			{
				// The owning control and parent are set before Insert so the node is already
				// attached to its new owner while it is being added.
				this.InternalSetOwningControl ( newParent.Control, newParent );
				newParent.Nodes.Insert( index, this ); 
			}

			// A node placed first among the root nodes becomes the control's TopNode.
			if ( index == 0 && newNodesCollection == newNodesCollection.Control.Nodes )
				newNodesCollection.Control.TopNode = this;

			// Calc size.
			if (this.owningControl != null)
			{
				// Size and child elements are marked dirty so layout is redone at the new
				// position.
				this.RecalcSize = true;
				this.owningControl.UIElement.DirtyChildElements( true );
			}
        }

        /// <summary>
        /// Adjust the selection for the node if it was previously selected.
        /// </summary>
        /// <param name="newTreeControl">The new tree control which will contain this node.</param>
        internal void AdjustRepositionSelection(UltraTree newTreeControl)
        {
            if (this.selected)
            {
				ISelectionStrategy strategy = newTreeControl.GetSelectionManagerInternal( ).GetSelectionStrategy( this );
				// A single-select strategy allows only one selected node, so a node arriving in a
				// tree that already has a selection loses its own selected flag instead of being
				// added.
				if ( strategy.IsSingleSelect && newTreeControl.SelectedNodes.Count > 0 )
				{
					selected = false;
					return;
				}

				newTreeControl.SelectedNodes.InternalAdd(this);
            }

        }
        #endregion // TreeNode

        /// <summary>
        /// Indicates whether the node will be the another node's parent node.
        /// </summary>
        /// <param name="descendantNode">Potential child node.</param>
        /// <returns>True if the specified node is a child of this node.</returns>
        public bool IsAncestorOf( UltraTreeNode descendantNode )
		{
			if ( null == descendantNode )
				return false;

			// Starts at the given node's parent, so a node is never its own ancestor; a root node
			// or null input returns false.
			UltraTreeNode parent = descendantNode.Parent;
			while ( null != parent )
			{
				if (parent == this)
					return true;

				parent = parent.Parent;
			}
			return false;
		}
        #endregion // Reposition

        #region Editing
		
		#region BeginEdit

		/// <summary>
		/// Invokes the edit control for the specified node.
		/// </summary>
		public void BeginEdit ( )
		{
			BeginEdit ( true );
		}

		/// <summary>
		/// Invokes the edit control for the specified node.
		/// </summary>
		/// <param name="ignoreLabelEdit">Ignore the LabelEdit property.</param>
		internal void BeginEdit ( bool ignoreLabelEdit )
		{
			if ( !editing && owningControl != null )
			{
				// Making the node active can fail, for example when an event handler refuses the
				// change; in that case editing is not started.
				owningControl.ActiveNode = this;
				
				// If we don't have an active node then bail.
				//
				if ( owningControl.ActiveNode != this )
					return;

				// Pending painting is flushed before the edit control is shown.
				owningControl.Update();
				// Editing records what the control reports, so a refused edit leaves the flag
				// false.
				editing = owningControl.BeginEdit( this, ignoreLabelEdit );
			}
		}

		internal void InternalSetEditing( bool editing )
		{
			this.editing = editing;
		}

		#endregion // BeginEdit

		#region EndEdit
		
		/// <summary>
		/// Ends the edit of the specified node.
		/// </summary>
		/// <param name="cancel">Specifies whether the edit should be cancelled.</param>
		public void EndEdit ( bool cancel )
		{
			if ( editing && owningControl != null )
			{
				// The flag is cleared before the control's EndEdit runs, so a re-entrant call from
				// inside it does nothing.
				editing = false;
				owningControl.EndEdit( this, cancel );
			}
		}

		#endregion // EndEdit

        #endregion // Editing

		#region Toggle

		/// <summary>
		/// Toggles the node between expand/collapse states.
		/// </summary>
		public void Toggle( )
		{
			this.Expanded = !this.expanded;
		}

		#endregion // Toggle
        
		#endregion //Properties

        #region Methods

		#region Public Methods

		#region internalExpand

		internal void internalExpand( bool value )
		{
			this.internalExpand( value, true, true );
		}

		internal void internalExpand( bool value, bool notify, bool updateVisibleNodes )
		{
			if ( this.expanded != value )
			{
				VisibleNodesManager visibleNodesManager = this.owningControl != null ? this.owningControl.VisibleNodesManager : null;
                // The child count is captured before expanding, so it can be compared with the
                // count after child nodes are loaded.
                int listCountBefore = this.HasNodes ? this.nodes.Count : 0;

                if ( this.owningControl != null )
                {
                    CancelableNodeEventArgs e = new CancelableNodeEventArgs( this );

                    if ( value )
                        owningControl.FireEvent(TreeEventIds.BeforeExpand, e);
                    else
                        owningControl.FireEvent(TreeEventIds.BeforeCollapse, e );

                    // A handler that cancels Before event leaves the expanded state and every flag
                    // unchanged.
                    if ( e.Cancel )
                        return;

					// If the collapsing node has the active cell or node in edit mode, end the edit.
					//
					if ( !value )
					{
						bool wasEdittingFinished = true;

						UltraTreeNodeCell activeCell = this.owningControl.ActiveCell;
						if ( null != activeCell && this.owningControl.IsCellInEditMode )
						{
							// Only an edit in a cell under this node is ended, because that cell
							// is about to be hidden.
							if ( this.IsAncestorOf( activeCell.Node ) )
								wasEdittingFinished = activeCell.EndEdit( false );
						}
						else
						{
							UltraTreeNode activeNode = this.owningControl.ActiveNode;
							if ( null != activeNode && activeNode.IsEditing )
							{
								activeNode.EndEdit( false );

								// The EndEdit won't always end the edit, so we have to check the editing flag.
								wasEdittingFinished = !activeNode.IsEditing;
							}
						}
						
						// If the pending edit could not be ended, the collapse is abandoned so the
						// edited item stays visible.
						if ( wasEdittingFinished == false )
							return;
					}
                }
				
				// The state is set before child nodes are verified so the node already counts as
				// expanded while its children are loaded.
				this.expanded = value;

				bool wasReinitialized = false;

				if ( this.expanded )
				{
					TreeNodesCollection childNodes = this.Nodes;
					int oldCount = childNodes.ListCount;

					// We need to verify bound nodes because the list which we are going
					// to enumerate next may be different from what it was when the expanded property was set.
					//
                    childNodes.VerifyBoundNodes();

					// If loading bound nodes changed the child count, the visible list is rebuilt
					// in full rather than updated by a step.
					if ( childNodes.ListCount != oldCount && this.owningControl != null && visibleNodesManager.IsDirty )
					{
						visibleNodesManager.Reinitialize();
						wasReinitialized = true;
					}
				}

				if (this.owningControl != null)
				{
					// if we have the UIElement
					if ( this.UIElement != null && ! this.owningControl.dragInProgress && visibleNodesManager.VisibleNodes.Count > 0 )
					{
						// A dirty visible node list gets a full rebuild later, so updating it step
						// by step here would be wasted work.
						if ( !visibleNodesManager.IsDirty )
						{
							// We need to track the topnode visible index so that we
							// can adjust the vscroll back after expanding/collapsing the
							// node.
							int topIndex = owningControl.TopNode.VisibleIndex;

							// After a full rebuild the list already reflects the new state, so
							// applying the change a second time is skipped.
							if ( updateVisibleNodes && !wasReinitialized )
							{
								visibleNodesManager.ProcessExpandedStateChanged( this, value );
							}

							visibleNodesManager.VerifyTopNode( topIndex );

							// If the active node is no longer visible, make this node the active node.
							//
							if ( this.owningControl.ActiveNode != null && this.owningControl.ActiveNode.VisibleIndex == -1 )
								this.owningControl.SetActiveNode( this, false );
						}
					}
					else
						visibleNodesManager.IsDirty = true;
				}

				if ( null == this.owningControl )
					return;

                // Recalc the size for the nodes here.
                if (this.HasExpandedNodeAppearance)
                {
                    this.RecalcSize = true;
                    if (this.owningControl != null)
                        this.owningControl.UIElement.DirtyChildElements();
                }

                // With CheckOnExpand, a node that had no children before expanding and still has
                // none is collapsed again and its expansion indicator is hidden.
                if (this.ShowExpansionIndicatorResolved == ShowExpansionIndicator.CheckOnExpand &&
                    listCountBefore == 0 && !this.HasNodes)
                {
                    expanded = false;
                    forceSuppresionOfExpansionIndicator = true;
                    this.owningControl.UIElement.DirtyChildElements();
                }
                else
                    forceSuppresionOfExpansionIndicator = false;


				if ( this.owningControl.HasOverride &&
					 this.owningControl.Override.HasExpandedNodeAppearance )
				{
					this.RecalcSize = true;
				}

				if ( notify )
				{
					this.NotifyPropChange( PropertyIds.IsExpanded, null );
				}

                // Children are sorted only when the node expands; a collapsed node's children are
                // not visible.
                if ( value && nodes != null )
                    nodes.ApplySort();

                // After events fire only once the whole state change has been done, so handlers
                // see the final state.
                NodeEventArgs e2 = new NodeEventArgs( this );

                if ( value )
                    owningControl.FireEvent(TreeEventIds.AfterExpand, e2);
                else
                    owningControl.FireEvent( TreeEventIds.AfterCollapse, e2 );

                if ( notify )
                    // Notify clients of the accessibility change to the node
                    // when it has been collapsed or expanded
                    owningControl.AccessibilityNotifyClientsInternal(AccessibleEvents.StateChange, this.VisibleIndex);
			}
		}
		#endregion //internalExpand
       
		#endregion //Public Methods

        #region Internal Methods
		
		#region TextRectangle

		internal Rectangle TextRectangle
		{
			get { return this.textRectangle; }
			set { this.textRectangle = value; }
		}

		#endregion // TextRectangle

		#endregion Internal Methods

        #region Private Methods

		#region GetImage

		/// <summary>
		/// Resolves the image for the node and determine whether the image is from the imagelist.
		/// </summary>
		/// <returns>Returns true of the image was found, false if not.</returns>
		private bool GetImage()
		{
			AppearanceData appearanceData = new AppearanceData();
			AppearancePropFlags requestedProps = AppearancePropFlags.Image;
			this.ResolveAppearance( ref appearanceData, ref requestedProps );

			// First see if the image is not null, then see if we can get a valid image from
			// the resolved appearance.
			if (appearanceData.Image != null && this.owningControl != null )
			{
				// See whether the image for the node is an actual image or comes from the image list.
				if (appearanceData.Image is System.Drawing.Image)
					this.isImageFromImageList = false;
				else
				{
					// Since the image is not an Image, it must be a reference into the ImageList.
					this.isImageFromImageList = true;
				}

                // Pass back the image list associated with the UltraTree, with the
                // GetImage() call
                this.image = appearanceData.GetImage( owningControl.ImageList );

				// The image is null return false, else return true.
				if ( image == null )
					return false;
				else 
					return true;
			}
			else
			{
				// Set the image to null, and return false.
				this.image = null;
				return false;
			}
		}

        #endregion // GetImage

        #endregion // Private Methods

        #endregion //Methods
	}
}
