using System;
using System.ComponentModel;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Text;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Configuration;
using System.Reflection;  
using System.Security.Permissions;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Printing;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree.Serialization;
using Infragistics.Win.UltraWinTree.Design;


namespace Infragistics.Win.UltraWinTree
{
	#region UltraTree

    /// <summary>
	/// Represents an ultraTree control
	/// </summary>
    public partial class UltraTree :
		UltraControlBase,
		IUltraLicensedComponent,
		ISelectionManager,
        System.ComponentModel.ISupportInitialize,
        IScrollableControl,
        ISilentTextBoxOwner,
        IImageListProvider,
        UltraWinTree.Design.ITreeDesignInfo,
        System.Configuration.IPersistComponentSettings,
        IValidatorClient
    {


        internal void ResolveClientAreaAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps, bool includeDefaults)
        {
            UltraTreeRole role = this.ComponentRole as UltraTreeRole;
            Infragistics.Win.AppStyling.ResolutionOrderInfo resolutionOrder = role != null ? role.GetResolutionOrderInfo() : new Infragistics.Win.AppStyling.ResolutionOrderInfo(Infragistics.Win.AppStyling.ResolutionOrder.ResolveAfterControl);
            Infragistics.Win.AppStyling.UIRole uiRole = role != null ? role.GetRole(UltraTreeRoleInfo.ToInteger(UltraTreeApplicationStylingRole.TreeControlArea)) : null;

            Infragistics.Win.AppStyling.RoleState state = Infragistics.Win.AppStyling.RoleState.Normal;

            // The styling role may apply before or after the control's own appearance. Whichever
            // is merged first wins, because MergeData only fills properties that are still unset.
            if (resolutionOrder.UseStyleBefore)
            {
                ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appData, ref requestedProps);
            }

            if (resolutionOrder.UseControlInfo &&
                this.HasAppearance)
            {
                (this.appearanceHolder.Appearance).MergeData(ref appData, ref requestedProps);
            }

            if (resolutionOrder.UseStyleAfter)
            {
                ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appData, ref requestedProps);
            }

            // Hard-coded defaults apply only to properties still requested and unset. Each one is
            // removed from requestedProps, so callers see which properties remain unresolved.
            if (includeDefaults == false)
                return;

            AppearancePropFlags flag = (AppearancePropFlags)0x00L;

			flag = AppearancePropFlags.BackColor;
			if ((requestedProps & flag) == flag && !appData.HasPropertyBeenSet(flag))
			{
				appData.BackColor = SystemColors.Window;
                requestedProps = requestedProps & ~flag;
			}

			flag = AppearancePropFlags.ForeColor;
			if ((requestedProps & flag) == flag && !appData.HasPropertyBeenSet(flag))
			{
				appData.ForeColor = SystemColors.WindowText;
                requestedProps = requestedProps & ~flag;
			}

			flag = AppearancePropFlags.BorderColor;
			if ((requestedProps & flag) == flag && !appData.HasPropertyBeenSet(flag))
			{
				appData.BorderColor = UltraTree.defaultBorderColor;
                requestedProps = requestedProps & ~flag;
            }

			flag = AppearancePropFlags.BorderColor3DBase;
			if ((requestedProps & flag) == flag && !appData.HasPropertyBeenSet(flag))
			{
				appData.BorderColor3DBase = System.Drawing.SystemColors.Control;
                requestedProps = requestedProps & ~flag;
			}

			flag = AppearancePropFlags.TextHAlign;
			if ((requestedProps & flag) == flag && !appData.HasPropertyBeenSet(flag))
			{
				appData.TextHAlign = Infragistics.Win.HAlign.Left;
                requestedProps = requestedProps & ~flag;
			}

			flag = AppearancePropFlags.TextVAlign;
			if ((requestedProps & flag) == flag && !appData.HasPropertyBeenSet(flag))
			{
				appData.TextVAlign = Infragistics.Win.VAlign.Middle;
                requestedProps = requestedProps & ~flag;
			}

			flag = AppearancePropFlags.ImageHAlign;
			if ((requestedProps & flag) == flag && !appData.HasPropertyBeenSet(flag))
			{
				appData.ImageHAlign = Infragistics.Win.HAlign.Left;
                requestedProps = requestedProps & ~flag;
            }

			flag = AppearancePropFlags.ImageVAlign;
			if ((requestedProps & flag) == flag && !appData.HasPropertyBeenSet(flag))
			{
				appData.ImageVAlign = Infragistics.Win.VAlign.Middle;
                requestedProps = requestedProps & ~flag;
			}
		}

		/// <summary>
		/// Determines if appearances need to be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAppearances()
		{
			if ( null != this.appearances && this.appearances.Count>0 )
				return true;

			return false;
		}


		/// <summary>
		/// Restores the appearances to their initial values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppearances()
		{
			// Clear all sub objects. They don't have to support Reset
			//
			if ( null != this.appearances )
			{
				this.appearances.Clear();
			}
		}


		    /// <summary>
        /// This is the collection of TreeNodes.
        /// </summary>
        [LocalizedDescription("LD_UltraTree_P_Nodes")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(TreeNodeEditor), typeof(UITypeEditor))]
		public TreeNodesCollection Nodes
		{
			get
			{
				if (null == this.nodes)
				{
					this.nodes = new TreeNodesCollection(this, null);
					this.nodes.SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

                return this.nodes;
			}
			set
			{
				if ( this.nodes != value )
				{
                    TreeNodesCollection newNodes = null;			        
                    
                    // When you set the Nodes collection and they don't belong to this control, it clones them.
                    //
					if ( null != value && null != value.Control && value.Control != this )
                    {
                        newNodes = DisposableObject.CloneSerializableObject(value, new Serialization.Binder()) as TreeNodesCollection;
                    }
                    else
                    {
                        newNodes = value;
                    }
					
                    // The old handler is detached before the swap, so the previous collection
                    // stops forwarding property changes into this control.
                    if ( null != this.nodes )
						this.nodes.SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);

					this.nodes = newNodes;

					if ( null != this.nodes )
					{
						this.nodes.SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
						this.nodes.InitControl( this );
					}

					this.NotifyPropChange( PropertyIds.Nodes );
				}
			}
		}


    	/// <summary>
		/// Determines if Nodes has been modified and needs to be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeNodes()
		{
			return null != this.nodes && this.nodes.ShouldSerialize();
		}


		/// <summary>
		/// Restores the Nodes collection to its initial value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNodes()
		{
			if ( null != this.nodes )
			{
				this.nodes.Clear();

				if ( null != this.element )
					this.element.DirtyChildElements();

				this.NotifyPropChange( PropertyIds.Nodes );
			}
		}


        /// <summary>
        /// This is a post-increment counter, so the first caller receives the starting value of
        /// nextNodeIndex. CloneFrom copies the counter so that indices stay unique after cloning.
        /// </summary>
        internal int GetNextNodeIndexAndIncrement()
        {
            int retValue = this.nextNodeIndex;

            this.nextNodeIndex++;

            return retValue;
        }


		#region ActiveNode

        /// <summary>
        /// This is the node that is currently the active node.
		/// (in addition to the active node, the control maintains a selected nodes collection.
		/// The selected nodes collection will contain the active node and optionally other nodes.
		/// Setting the active node will clear any other selected nodes).
        /// </summary>
        /// <remarks>
        /// <p class="body">
		/// The active node is the one node that is currently active. There can be only one active node, however, 
		/// there can be multiple selected nodes. Both the selected nodes and the active node have a 
		/// distinct appearance. (see <see cref="SelectedNodesCollection"/>).
		/// </p>
        /// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraTreeNode ActiveNode
		{
			get 
			{
				// With no explicit active node, the first root node is reported as active, but it
				// is not stored. A non-empty tree therefore never returns null here unless
				// activeNode is stale.
				if ( null == this.activeNode && this.Nodes.Count > 0 )
					return this.Nodes[0];

                // ensure the active node is in the nodes collection of this control.
                //
                if ( null != this.activeNode && (object)this.activeNode.Control != (object)this  )
                    this.activeNode = null;

                return this.activeNode;
			}
			set
			{
				// SetActiveNode returns false both on success and when nothing changes. PropChange
				// is raised in those cases and not when activation was cancelled or refused.
				if ( false == this.SetActiveNode( value ) )
                    this.NotifyPropChange( PropertyIds.ActiveNode );
			}
		}

        internal bool SetActiveNode( UltraTreeNode node )
        {
            return this.SetActiveNode(node, true);
        }

        internal bool SetActiveNode( UltraTreeNode node, bool bringIntoView )
        {
            return this.SetActiveNode(node, bringIntoView, true);
        }

        internal bool SetActiveNode(UltraTreeNode node, bool bringIntoView, bool adjustHorizontalPosition)
        {
            return this.SetActiveNode(node, bringIntoView, adjustHorizontalPosition, NodeActivationReason.Undefined);
        }

        /// <summary>
        /// Returns true when activation was cancelled or blocked: a pending cell edit that would
        /// not end, a cancelled BeforeActivate, a failed commit, or a node disposed during events.
        /// Returns false otherwise, including for disabled or already-active nodes. The steps run
        /// in this order: commit cell edits, fire BeforeActivate, end the label edit, commit,
        /// assign, scroll, dirty elements, sync the binding position, then fire AfterActivate.
        /// </summary>
        internal bool SetActiveNode( UltraTreeNode node, bool bringIntoView, bool adjustHorizontalPosition, NodeActivationReason reason )
		{
            // Don't need to call EndEdit when Node is null - according to the docs Node will be null to deselect all nodes.
            //
            if (node != null)
            {
                if (node.Control != this)
                    throw new ArgumentException(Infragistics.Shared.SR.GetString("LER_Exception_InvalidActiveNode"));

                // don't allow a disabled node to become the active node
                if (node.EnabledResolved == false)
                    return false;
            }

            if ( this.activeNode == node )
                return false;

            // When activation comes from a cell change, the caller handles the cell commit itself,
            // so it is skipped here to avoid committing twice.
            if (reason != NodeActivationReason.ActiveCell)
            {
                UltraTreeNodeCell oldActiveCell = this.ActiveCell;
                if (oldActiveCell != null &&
                    oldActiveCell.Node.HasCellChanges)
                    this.OnCommitCellValue(CellValueCommittedEventType.CellDeactivated);
            }

            // we will always want to set this always because the user could have either changed their
            // mind and wanted to leave the current cell or actually wanted to go to the newly selected cell
            // since we no longer commit the value as soon as an edit is active but maintain the cell 
            // edit state, we are forced to edit this assumption regarding always setting the cell mode anyway
            if (this.IsCellInEditMode)
                if (!SetActiveCellHelper(null, null))
                    return true;

			CancelableNodeEventArgs e = new CancelableNodeEventArgs( node );

            this.FireEvent(TreeEventIds.BeforeActivate, e);

			if ( e.Cancel )
				return true;

			// we want to end the current edit if we've selected a new node
			if ( null != this.activeNode && this.activeNode.IsEditing )
				this.activeNode.EndEdit( false );

			// The old node is read through the property, not the field, so it may be Nodes[0] when
			// nothing was explicitly active. That node is dirtied below as the previous active
			// node.
			UltraTreeNode oldActiveNode = this.ActiveNode;

			// we need to commit the data value before the control changes the 
			// active node
			// 
            if (this.OnCommitCellValue(CellValueCommittedEventType.NodeDeactivated) == false)
                return true;

            // Event handlers above may have disposed the target node, so it is checked again just
            // before it is assigned.
            if (node != null && node.Disposed)
                return true;

			this.activeNode = node;
		

			// clear any pending changes
			// 
			if ( this.activeNode != null )
			{
                this.activeNode.ResetPendingCellValues();

                // associate the key of every bound cell with its value from the collection
                //
                this.activeNode.ResetChangedBoundCellsHash();		    


                // bring the first cell of the row into view -------------------
                //
                if ( null != this.activeNode )
                {
                    bool scrollSubRows = false;

                    bool showColumns = null != this.activeNode && this.activeNode.ShowColumnsResolved;

                    if ( showColumns )
                        scrollSubRows = showColumns && adjustHorizontalPosition;

                    if ( bringIntoView )
                        this.activeNode.BringIntoViewHelper( false, scrollSubRows );
                }
            }

            if (this.activeCellColumn != null)
            {
                // If the node is transitioning to a new node, we need to clear the active cell so the
                // new associated node is marked as the owner of the active cell object.
                if (this.activeNode != oldActiveNode)
                    SetActiveCellHelper(this.activeNode, null);
            }


            // Only dirty the old active node and the new active node, rather than
            // all of the visible nodes. We still have to dirty them, though, since
            // the node cannot dirty only a portion of its scrollable region.
            bool oldActiveNodeHasActiveNodeAppearance = null != oldActiveNode && oldActiveNode.HasActiveNodeAppearance;
            bool newActiveNodeHasActiveNodeAppearance = null != this.activeNode && this.activeNode.HasActiveNodeAppearance;

            if ( newActiveNodeHasActiveNodeAppearance || oldActiveNodeHasActiveNodeAppearance )
            {
                if ( newActiveNodeHasActiveNodeAppearance )
                    this.activeNode.RecalcSize = true;

                if ( oldActiveNodeHasActiveNodeAppearance )
                    oldActiveNode.RecalcSize = true;

                // The elements are rebuilt only when one of the two nodes has an active-node
                // appearance, because sizes can differ only then.
                this.element.DirtyChildElements( true );
            }

            // only notify accessibility client apps when we actually have the focus
            //
            if ( this.ContainsFocus && this.activeNode != null )
            {
                int index = this.activeNode.VisibleIndex;

                // VisibleIndex is negative for nodes that are not currently visible. Those are not
                // reported to accessibility clients.
                if (index >= 0)
                    this.AccessibilityNotifyClientsInternal(AccessibleEvents.Focus, index);
            }

            if (this.activeNode != null)
            {
                // A node with no parent collection stops here. AfterActivate is not fired and the
                // old and new elements are not redrawn.
                if (this.activeNode.ParentNodesCollection == null)
                    return false;
                this.activeNode.ParentNodesCollection.SetBindingManagerPosition(this.activeNode);
            }
            

            // dirty the elements of the old/new active node so the colors for the text are switched
			//
			if ( null != oldActiveNode )
			{
				UIElement element = oldActiveNode.UIElement;
				
				if ( null != element )
				{
					element.DirtyChildElements( true );
					element.VerifyChildElements();
				}
			}

			if ( null != this.activeNode )
			{
				UIElement element2 = this.activeNode.UIElement;
				
				if ( null != element2 )
				{
					element2.DirtyChildElements( true );
					element2.VerifyChildElements();
				}
			}
            

			NodeEventArgs a = new NodeEventArgs( node );

            this.FireEvent(TreeEventIds.AfterActivate, a);
			
			return false;
		}
 

		#endregion // ActiveNode
		
		#region ScrollNodeIntoView

		/// <summary>
		/// Causes the tree to be scrolled, as necessary, so that the specified node is visible
		/// </summary>
		/// <param name="node">the node that should be scrolled into view.</param>
		/// <param name="includeHorizontal">indicates whether to scroll the tree horizontally as well</param>
		internal void ScrollNodeIntoView( UltraTreeNode node, bool includeHorizontal )
		{
			if ( null == node )
				return;

			node.BringIntoViewHelper( false, includeHorizontal );

			// Using the scrollbar is normally enough to cause the control
			// to pull down the top node to be a full node.
			//
			this.ScrollbarControl.VScrollPosition = this.TopNode != null ? this.TopNode.VisibleIndex : 0;
		}

        #endregion //ScrollNodeIntoView

        #region HotTrackingNode

		/// <summary>
		/// This is the node that is currently in 'hot tracking' mode. Can be null if there are no nodes in hottracking mode.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public UltraTreeNode HotTrackingNode
		{
			get { return this.hotTrackingNode; }
			set	{	this.SetHotTrackingNode(value);	} 
		}

		internal bool SetHotTrackingNode( UltraTreeNode node )
		{
			if ( null != node && node.Control != this )
				throw new ArgumentException( Infragistics.Shared.SR.GetString("LER_Exception_InvalidHotTrackingNode") );

			if ( this.hotTrackingNode == node )
				return false;

			UltraTreeNode oldHotTrackingNode = this.hotTrackingNode;
			this.hotTrackingNode = node;

			// Handle the possibility of no appearance for the specific state.
			//
			bool dirtyOldNode = oldHotTrackingNode != null && oldHotTrackingNode.HasHotTrackingNodeAppearance;
			// The new node is read back through the property, which returns the field just
			// assigned.
			bool dirtyNewNode = this.HotTrackingNode != null && this.HotTrackingNode.HasHotTrackingNodeAppearance;

			// A node with no hot-tracking appearance still needs a redraw when its editor buttons
			// appear only while hot-tracked.
			if (!dirtyOldNode &&
				oldHotTrackingNode != null && 
				oldHotTrackingNode.EditorResolved != null)
			{
				ShowEditorButtons trackingState = oldHotTrackingNode.ShowEditorButtonsResolved;

				if (trackingState == ShowEditorButtons.HotTracked ||
					trackingState == ShowEditorButtons.ActiveAndHotTracked)
					dirtyOldNode = true;
			}

			if (!dirtyNewNode &&
				this.HotTrackingNode != null && 
				this.HotTrackingNode.EditorResolved != null)
			{
				ShowEditorButtons trackingState = this.HotTrackingNode.ShowEditorButtonsResolved;

				if (trackingState == ShowEditorButtons.HotTracked ||
					trackingState == ShowEditorButtons.ActiveAndHotTracked)
					dirtyNewNode = true;
			}

			if ((dirtyNewNode || dirtyOldNode))
			{
				if ( dirtyNewNode )
					this.HotTrackingNode.RecalcSize = true;

				if ( dirtyOldNode )
					oldHotTrackingNode.RecalcSize = true;

				this.element.DirtyChildElements(true);
			}

			// The control is invalidated on every change, even when no element was dirtied.
			this.Invalidate( );

			return false;
		}

		#endregion // HotTrackingNode

		#region ResetHideSelection

		/// <summary>
		/// Determines if HideSelection has been modified and needs to be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeHideSelection()
		{
			return false == this.hideSelection;
		}

		/// <summary>
		/// Restores the HideSelection property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHideSelection()
		{
			this.HideSelection = true;
		}

		#endregion ResetHideSelection

		#region ResetImageList

		/// <summary>
		/// Determines if ImageList has been modified and needs to be serialized.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeImageList()
		{
			return null != this.imageList;
		}


		/// <summary>
		/// Restores the ImageList property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetImageList()
		{
			this.ImageList = null;
		}

		#endregion // ResetImageList

		#region CloneFrom

		internal void CloneFrom(UltraTree ultraTree)
		{
			if (null == ultraTree)
				throw new ArgumentException(Infragistics.Shared.SR.GetString("LE_V3_Exception_44"));

			// An empty source clears this tree's nodes instead of cloning, so stale nodes never
			// survive a copy.
			if (ultraTree.Nodes.Count == 0)
				this.Nodes.Clear();
			else
				this.Nodes.CloneFrom(ultraTree.Nodes);
			this.AllowDrop = ultraTree.AllowDrop;
			this.AlphaBlendMode = ultraTree.AlphaBlendMode;

			this.Appearance = ultraTree.Appearance;
			this.BackgroundImage = ultraTree.BackgroundImage;
			this.BindingContext = ultraTree.BindingContext;

			this.Font = ultraTree.Font;
			this.Indent = ultraTree.Indent;
			this.nextNodeIndex = ultraTree.nextNodeIndex;
			this.NodeConnectorStyle = ultraTree.nodeConnectorStyle;
			this.NodeConnectorColor = ultraTree.nodeConnectorColor;
			this.ExpansionIndicatorColor = ultraTree.expansionIndicatorColor;
			
			this.PathSeparator = ultraTree.PathSeparator;
		}
		#endregion // CloneFrom

		#region Override

		/// <summary>
		/// Returns an object that contains all the common appearances used throughout the tree.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_P_Override")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public UltraWinTree.Override Override
		{
			get
			{
				if ( null == this.overrideObj )
				{					
					this.overrideObj = new Override( this );
					this.overrideObj.SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				return this.overrideObj;
			}
			set
			{
				if ( this.overrideObj != value )
				{
					if ( null != this.overrideObj )
						this.overrideObj.SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);

					this.overrideObj = value;

					if ( null != this.overrideObj )
					{
						this.overrideObj.SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
						this.overrideObj.InitControl( this );
					}

					this.NotifyPropChange( PropertyIds.Override );
				}
			}
		}


		/// <summary>
		/// Determines if there is an Override object.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasOverride
		{
			get
			{
				return null != this.overrideObj;
			}
		}


		/// <summary>
		/// Determines if the Override object needs to be serialized
		/// </summary>
		protected bool ShouldSerializeOverride()
		{
			return this.HasOverride && this.overrideObj.ShouldSerialize();
		}


		/// <summary>
		/// Restores the Override object to its initial value.
		/// </summary>		
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetOverride()
		{
			if (this.HasOverride)
			{
				this.overrideObj.Reset();
				this.NotifyPropChange(PropertyIds.Override);
		}
		}

		#endregion // Override

        #region ItemHeightResolved

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        internal int ItemHeightResolved
        {
            get
            {
                // Returns -1 when the Override has no explicit ItemHeight, which means no item
                // height is imposed.
                if (HasOverride && this.overrideObj.ShouldSerializeItemHeight())
                    return this.overrideObj.ItemHeight;

                return -1;
            }
        }

        #endregion // ItemHeightResolved


		#region BorderStyleNodeResolved
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public UIElementBorderStyle BorderStyleNodeResolved
		{
			get { return this.GetResolvedBorderStyleNode(true, null); }
		}

		internal UIElementBorderStyle GetResolvedBorderStyleNode( bool useUltimateDefault, bool? showColumns )
		{
			Override o = this.HasOverride ? this.Override : null;

			UIElementBorderStyle borderStyle = null != o && o.ShouldSerializeBorderStyleNode() ? 
				o.BorderStyleNode : UIElementBorderStyle.Default; 

			// Resolution order: an explicit Override value wins. Otherwise, column-style nodes get
			// no border, the Vista display with the Standard view gets a rounded border, and
			// everything else gets none. Passing useUltimateDefault false can return Default.
			if ( UIElementBorderStyle.Default == borderStyle && useUltimateDefault )
			{
				if (null != showColumns && showColumns.Value )
                    borderStyle = UIElementBorderStyle.None;
				else if ( Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista == this.DisplayStyleResolved &&
					Infragistics.Win.UltraWinTree.ViewStyle.Standard == this.ViewStyleResolved )
                    borderStyle = UIElementBorderStyle.Rounded1;
                else
                    borderStyle = UIElementBorderStyle.None;
			}

			return borderStyle;
		}

		#endregion // BorderStyleNodeResolved

		#region ISelectionManager Implementation

		#region GetSelectionManagerInternal

		internal ISelectionManager GetSelectionManagerInternal()
		{
			return this.GetSelectionManager();
		}

		#endregion //GetSelectionManagerInternal
	
		#region ActivateItem

		bool ISelectionManager.ActivateItem( ISelectableItem item )
		{
			UltraTreeNode node = item as UltraTreeNode;

			if ( null != node )
			{
				if ( node.Control != this )
					return true;

				// A pending cancel consumes exactly one activation request and then clears itself.
				if ( this.cancelNextActivation )
				{
					this.cancelNextActivation = false;
					return true;
				}

				// The pivot is seeded from the current active node, so a range selection starts
				// from the node the user was on.
				if ( null == this.pivotItem && null != this.ActiveNode )
				{
					((ISelectionManager)this).SetPivotItem(this.ActiveNode, false);
				}

				// Returns true to block the selection when activation did not happen.
				return this.SetActiveNode(node, true, this.AutoScrollHorizontalResolved);
			}

			return false;
		}

		#endregion // ActivateItem

		#region ClearInitialSelection

		void ISelectionManager.ClearInitialSelection()
		{
            initialSelection = null;
		}

		#endregion // ClearInitialSelection

		#region DoDragScroll

		void ISelectionManager.DoDragScrollVertical( int timerInterval )
		{
			System.Drawing.Point pt = new Point(0, 0);

			if ( this.ContinueScrolling(out pt))
                this.DoDragScroll(pt, timerInterval);
        }

		private bool ContinueScrolling(out Point mouseLoc)
		{
			mouseLoc = new Point(0, 0);

			// There is no vertical drag scroll when every visible node already fits, or once the
			// left button is released.
			if ( true == this.AllVisibleNodesAreInView )
				return false;

            if ((System.Windows.Forms.Control.MouseButtons & MouseButtons.Left) != MouseButtons.Left) 
				return false;
            
            mouseLoc = this.PointToClient(Control.MousePosition);

			return true;
        }

		internal void DoDragScroll( Point MouseLoc, int nTimerInterval )
        {
			ScrollEventType ScrollCode = ScrollEventType.SmallDecrement;

			if ( MouseLoc.Y < this.ViewableArea.Top )
				ScrollCode = ScrollEventType.SmallDecrement;
            else if ( MouseLoc.Y > this.ViewableArea.Bottom )
				ScrollCode = ScrollEventType.SmallIncrement;
            else
                return;

			int nPos = 0;

			if ( ScrollCode == ScrollEventType.SmallIncrement )
			{
                // Scrolling moves by one node from the top node, clamped to the valid range
                // 0..Count-1 of visible nodes.
                nPos = this.TopNode.VisibleIndex + 1;

                if ( nPos > (this.VisibleNodesArray.Count - 1)  )
					nPos = this.VisibleNodesArray.Count - 1;
			}
            else if ( ScrollCode == ScrollEventType.SmallDecrement )
			{
                nPos = this.TopNode.VisibleIndex - 1;
                
                if ( nPos < 0 )
                    nPos = 0;
            }

            ScrollEventArgs e = new ScrollEventArgs( ScrollCode, nPos );
            // Pass the vertical scroll event to the scroll bar.
            //
            this.ScrollbarControl.OnVerticalScroll( null, e );

            return;
        }

		#endregion // DoDragScroll

		#region EnterSnakingMode

		void ISelectionManager.EnterSnakingMode( ISelectableItem item )
		{

		}

		#endregion // EnterSnakingMode

		#region DoesDragNeedScrollHorizontal

		bool ISelectionManager.DoesDragNeedScrollHorizontal( System.Drawing.Point MouseLoc, ref int nTimerInterval )
		{
			if ( null != this.selectedColumn )
			{
				Rectangle r = this.ViewableArea;
			
				if ( MouseLoc.X < r.Left || MouseLoc.X > r.Right )
				{
                    // If there is no horizontal scrollbar then no point in enabling timer in which case column scrolling won't
                    // work anyways. Don't increase the baggage.
                    //
                    if ( this.VisibleNodesManager.ScrollSize.Width > r.Width )
					{
						int nDistanceFromViewableArea;

						if ( MouseLoc.X < r.Left )
							nDistanceFromViewableArea = r.Left - MouseLoc.X;
						else
							nDistanceFromViewableArea = MouseLoc.X - r.Right;

						nTimerInterval = UltraTree.GetDragScrollTimerIntervalHorz(nDistanceFromViewableArea);
						return true;
					}
				}
			}

			return false;
		}

		#endregion // DoesDragNeedScrollHorizontal

		#region DoDragScrollHorizontal

		void ISelectionManager.DoDragScrollHorizontal( int timerInterval )
		{
			System.Drawing.Point pt = this.PointToClient(Control.MousePosition);

			Rectangle r = this.ViewableArea;

			int direction = pt.X < r.Left ? -1 : 1;       

            this.ScrollbarControl.
				HScrollPosition += direction * 16; // 16 is the width of the bitmap we display below the mouse cursor
			
		}

		#endregion // DoDragScrollHorizontal
		
		#region DoesDragNeedScrollVertical

		bool ISelectionManager.DoesDragNeedScrollVertical( System.Drawing.Point MouseLoc, ref int nTimerInterval )
		{
            // An empty tree has no TopNode, so this guard prevents a null dereference below.
            if ( 0 == this.Nodes.Count )
                return false;

			// If we are not in the bounds of the visible nodes then we need to scroll
			//
			int nTop, nBottom, nDistanceFromOrigin;
            
            Rectangle viewableArea = this.ViewableArea;
                
                nTop = viewableArea.Top;
                nBottom = this.ViewableArea.Bottom;
                

			// If the top of the viewable area is visible in the client area then we don't need
			// to scroll.
			if ( MouseLoc.Y >= nTop && MouseLoc.Y <= nBottom )
				return false;

            // If the bottom of the viewable area is visible then we don't want to scroll if this is the last visible node
            if (MouseLoc.Y > nBottom && this.TopNode.VisibleIndex == this.VisibleNodesArray.Count - 1)
                return false;


            // If the top of the viewable area is visible then we don't want to scroll if this is the first visible node
            if (MouseLoc.Y < nTop && this.TopNode.VisibleIndex == 0)
                return false;

			nDistanceFromOrigin = 0;

			if ( MouseLoc.Y < nTop )
				nDistanceFromOrigin = nTop - MouseLoc.Y;
			else if ( nBottom < MouseLoc.Y )
				nDistanceFromOrigin = MouseLoc.Y - nBottom;

			nTimerInterval = this.GetVerticalDragScrollTimerInterval(nDistanceFromOrigin);

			return true;
        }

        private int GetVerticalDragScrollTimerInterval(int distanceFromOrigin)
		{
			int min		= UltraTree.KEYBOARD_SEARCH_INTERVAL;		// Starting point of greatest speed
			
			const int MULTIPLIER    = 5;

			Rectangle r = this.ViewableArea;

			int max = r.Height;
			// Distance is measured against 40% of the viewable height. For example, a 500 px
			// viewable area gives max = 200, so a cursor 200 px outside gives k equal to the full
			// multFactor.
			max = (int)(max * 0.4f); // 40% of control's height.

            // The drag-scroll interval decays exponentially from min toward 1 ms as the cursor
            // moves away from the viewable area. The log factor is computed with integer division
            // (min / MULTIPLIER) before Log, so fractions are dropped; at a distance of max (40%
            // of the viewable height) the interval is about min divided by (min / 5), roughly 5
            // ms.
            double multFactor = Math.Log((double)(min / MULTIPLIER));
            double k = (double)distanceFromOrigin / (double)max;
            k = Math.Abs(k * multFactor);
            int newTimerInterval = (int)(min / Math.Pow(Math.E, k));

            // The floor of 1 keeps the timer interval positive however far outside the viewable
            // area the cursor goes.
            if (newTimerInterval < 1)
                newTimerInterval = 1;

            return newTimerInterval;
        }

		#endregion // DoesDragNeedScrollVertical

		#region OnMouseUp

		void ISelectionManager.OnMouseUp( ref MouseMessageInfo msginfo )
		{
			UltraTreeNodeColumn selectStartedOnColumn = null;

			// determine the starting column on which this selection process
			// was started
			// 
			UIElement element = 
				this.UIElement.ElementFromPoint( new Point(msginfo.X, msginfo.Y ));
			
			if ( null != element )
			{
				UltraTreeNodeColumnHeaderUIElement columnHeaderUIElem = 
					element.GetAncestor(typeof(UltraTreeNodeColumnHeaderUIElement)) as UltraTreeNodeColumnHeaderUIElement;

				if ( null != columnHeaderUIElem )
					selectStartedOnColumn = columnHeaderUIElem.Column;
			}

			// If the selected column is non-null and the ending column is the same
			// and the mouse button is the left button then sort
			//
			if ( null != this.selectedColumn && msginfo.Buttons == MouseButtons.Left &&
				null != selectStartedOnColumn && this.selectedColumn.Equals( selectStartedOnColumn ) )
			{
				if ( this.selectedColumn.SettingsResolved.AllowSorting )
				{
					// Multi-column sorting: existing sorted columns are kept when the
					// multi-sort modifier key is pressed.
					//
					
					Keys multiSortModifierKey = this.ColumnSettings.MultiSortModifierKey;
					// clearExisting is true unless every bit of the modifier key is held, so
					// holding the modifier adds this column to the existing sort.
					bool clearExisting = ( multiSortModifierKey != ( Control.ModifierKeys & multiSortModifierKey ) );

					// Keep toggling between decending and ascending.
					// 
					SortType colSort = this.selectedColumn.SettingsResolved.SortType;
					// Any state other than Ascending, including unsorted, sorts Ascending first.
					SortType newSortType = ( SortType.Ascending == colSort ) ?
						SortType.Descending : SortType.Ascending;

					this.selectedColumn.ColumnSet.Sort( this.selectedColumn, newSortType, this, clearExisting );
				}

				this.selectedColumn = null;

				return;
			}
			
			// clear our flag so any currently selected nodes are set to unselected
			//
			this.dragInProgress = false;

			// determine if this is a mouse down/up event for the label area of a node
			//
			UltraTreeNode node = this.GetNodeFromPoint(msginfo.X, msginfo.Y);

			if ( null != node )
				// start the mouse timer so we'll know if we should rename the node or not
				//
				node.StartMouseTimer();
		}

		#endregion // OnMouseUp
		
		#region GetControl

		System.Windows.Forms.Control ISelectionManager.GetControl()
		{
			return this;
		}

		#endregion // GetControl

		#region GetPivotItem

		ISelectableItem ISelectionManager.GetPivotItem( ISelectableItem item )
		{
			return this.pivotItem;
		}

        #endregion // GetPivotItem

        #region GetSelectionStrategy

        ISelectionStrategy ISelectionManager.GetSelectionStrategy(ISelectableItem item)
        {
            ISelectionStrategy strategy = null;

            // Checked first since something can modify the selection in the FilterSelectionStrategy event
            //
            if ( base.DesignMode )
				return new SelectionStrategySingle(this.GetSelectionManager());

            if ( null != this.SelectionStrategyFilter )
                strategy = this.SelectionStrategyFilter.GetSelectionStrategy(item);
            
            if (strategy != null)
                return strategy;

            UltraTreeNodeColumn columnItem = item as UltraTreeNodeColumn;

            // Column headers always use single selection.
            if ( null != columnItem )
                return this.GetSelectionStrategy(SelectType.Single);

            UltraTreeNode node = item as UltraTreeNode;

            if (null == node)
                return strategy;

            SelectType selectionType = node.SelectionTypeResolved;
            return this.GetSelectionStrategy(selectionType);
        }

        private SelectionStrategyBase GetSelectionStrategy(SelectType selectionType)
        {
            // Strategies are cached one per select type (five slots) and created on first use. The
            // same instance is reused for every item of that type.
            if (this.selectionStrategies == null)
                this.selectionStrategies = new SelectionStrategyBase[5];

            // If the node's SelectType is set to Default, use Single selection
            selectionType = (selectionType == SelectType.Default) ? SelectType.Single : selectionType;
        
            int index = 0;
            ISelectionManager manager = this.GetSelectionManagerInternal();
            switch (selectionType)
			{
				case SelectType.Default:
				case SelectType.Single:
					index = 0;
					if (null == this.selectionStrategies[index])
						this.selectionStrategies[index] = new SelectionStrategySingle( manager); 
					break;
				case SelectType.SingleAutoDrag:
                    index = 1;
					if (null == this.selectionStrategies[index])
						this.selectionStrategies[index] = new SelectionStrategySingleAutoDrag( manager ); 
					break;
				case SelectType.Extended:
					index = 2;
                    if (null == this.selectionStrategies[index])
						this.selectionStrategies[index] = new SelectionStrategyExtended( manager ); 
					break;
				case SelectType.ExtendedAutoDrag:
                    index = 3;
					if (null == this.selectionStrategies[index])
						this.selectionStrategies[index] = new SelectionStrategyExtendedAutoDrag( manager ); 
					break;
				case SelectType.None:
                    index = 4;
					if (null == this.selectionStrategies[index])
						this.selectionStrategies[index] = new SelectionStrategyNone( manager ); 
					break;
				default:

					Debug.Assert(false,"In ISelectionManagerChild.GetSelectionStrategy - Invalid selection type");
					// An unknown select type falls back to the Single strategy.
					return this.GetSelectionStrategy(SelectType.Single);
			}

            return this.selectionStrategies[index];
        }
        
        #endregion // GetSelectionStrategy

        #region IsItemSelectableWithCurrentSelection

        bool ISelectionManager.IsItemSelectableWithCurrentSelection( ISelectableItem item )
		{
			// Without a pivot, any item can start a selection. With one, only siblings of the
			// pivot qualify unless selecting across collections is allowed.
			if ( null == this.pivotItem )
				return true;

			UltraTreeNode node = item as UltraTreeNode;

			if ( null == node )
				return false;

			if ( node.Parent == this.pivotItem.Parent )
				return true;

			return this.CanSelectAcrossCollections;
		}

		#endregion // IsItemSelectableWithCurrentSelection

		#region IsMaxSelectedItemsExceeded

		bool ISelectionManager.IsMaxSelectedItemsExceeded( ISelectableItem item )
		{
			return false;
		}

		#endregion // IsMaxSelectedItemsExceeded

		#region ItemNearestPoint

		ISelectableItem ISelectionManager.ItemNearestPoint( System.Drawing.Point point, ISelectableItem lastItem )
		{
			// don't support going from the grid to a columns-only area
			//
			if ( lastItem is UltraTreeNodeColumn )
				return null;

			// we need to start from a point in the control
			//
			if ( null == lastItem )
				return null;

			
			UltraTreeUIElement treeUIElem = this.UIElement;

			if ( null != treeUIElem )
			{
				NodeClientAreaUIElement nodeUIElem = treeUIElem.GetDescendant( typeof(NodeClientAreaUIElement) ) as NodeClientAreaUIElement;

				if ( null != nodeUIElem )
				{
					// get the nodes collection
					//
					UIElementsCollection nodeArea = nodeUIElem.ChildElements;

					// iterate through the nodes to get the newly selected node 
					// based on the coordinates of the given point and a
					// specific Top and Bottom
					//
					for ( int i = 0; i < nodeArea.Count; i++ )
					{
						// The UltraTreeNodeArea contains a collection of 
						// TreeNodeUIElements
						//
						TreeNodeUIElement nodeElem = nodeArea[i] as TreeNodeUIElement;

						if ( null != nodeElem )
						{
							Rectangle rect = nodeElem.Rect;

							// Only the vertical position is matched, so a point beside a node row
							// still finds that row's node.
							if ( point.Y >= rect.Top && point.Y <= rect.Bottom )
								return nodeElem.Node;
						}
					}
				}

				return null;
			}

			return null;
		}

		#endregion // ItemNearestPoint

		#region OnDragStart

		bool ISelectionManager.OnDragStart(ISelectableItem item, Point mousePosition)
		{
			// there is a column object in the selectable item. 
			// We need to determine if we are moving a column.
			// If so, we don't want to do the default behaviour.
			// default behavior is the unselect the previously selected nodes.
			if (item is UltraTreeNodeColumn)
			{
				UltraTreeNodeColumn column = item as UltraTreeNodeColumn;
				
				BeforeColumnMovedEventArgs ce = new BeforeColumnMovedEventArgs(column);
				this.FireEvent(TreeEventIds.BeforeColumnMoved, ce);

				// if we return true, default behavior.
				// (this is the select behaviour)
				// if we return false, we are currently moving a column,
				// so don't run the select behaviour.  (we want to see a gesture to move the column, no selections made)
				if (!ce.Cancel)
				{
					this.selectedColumn = item as UltraTreeNodeColumn;

					// Start the gesture
					this.GridBagLayoutDragManager.ColumnRepositionDragStart(selectedColumn, mousePosition);

					if (this.IsHandleCreated)
					this.Invalidate();
					return true;
				}
				else
				{
					// Don't do the base behaviour.
					// We are moving a column.
					return false;
				}
			}
			else
			{
			// Node drags mark dragInProgress, which OnMouseUp clears, and then raise
			// SelectionDragStart.
			this.dragInProgress = true;

            this.FireEvent(TreeEventIds.SelectionDragStart, null);
			}

			return false;
		}

		#endregion // OnDragStart

		#endregion // ISelectionManagerChild Implementation
	}
	#endregion // UltraTree
}
