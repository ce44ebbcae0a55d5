using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Runtime.Serialization;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Represents a single node on a <see cref="UltraTree"/>control.
	/// </summary>
    /// <seealso cref="UltraTree"/>
    /// <seealso cref="UltraTreeNode.RootNode"/>
    /// <seealso cref="UltraTreeNode.Nodes"/>
    /// <seealso cref="UltraTreeNode.Override"/>
    public partial class UltraTreeNode    : KeyedSubObjectBase                                                                                  ,
                                    System.Runtime.Serialization.ISerializable, ICloneable, IComparable, ISelectableItem, IDeserializationCallback

	{
		#region Public Properties

		#region BorderStyleNodeResolved

		/// <summary>
		/// Resolved property Search order: Node (Override) -> Collection (Override) -> Control (Override) -> Control
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraTreeNode_P_BorderStyleNodeResolved")]
		public UIElementBorderStyle BorderStyleNodeResolved
		{
			get
			{
				
				// see if we need to clear the cache
				int version = null != this.owningControl 
                              ? this.owningControl.BorderStyleNodeVersion 
                              : this.borderStyleVersion;

				// The cache is tied to the control's BorderStyleNodeVersion, so bumping that
				// version on the control drops every node's cached style on its next read. Without
				// a control the version compared is the node's own, so the cache is never cleared
				// here.
				if ( this.borderStyleVersion != version )
				{
					this.borderStyleVersion = version;
					// Default marks "nothing cached", so a chain that resolves to Default is
					// worked out again on every read.
					this.cachedBorderStyle = UIElementBorderStyle.Default;
				}

				// Optimize by using cached value if it isn't Default
				if ( this.cachedBorderStyle != UIElementBorderStyle.Default )
					return this.cachedBorderStyle;

				// Without a control or an UltraTreeRole, only the control-side settings are
				// consulted (ControlOnly) and no app-style role is read.
				UltraTreeRole role = this.owningControl != null ? this.owningControl.ComponentRole as UltraTreeRole : null;
				ResolutionOrderInfo orderInfo = (role != null) ? role.GetResolutionOrderInfo() : new ResolutionOrderInfo(ResolutionOrder.ControlOnly);
                UIRole uiRole = (role != null) ? role.GetRole(UltraTreeRoleInfo.ToInteger(UltraTreeApplicationStylingRole.TreeNode)) : null;
                UIElementBorderStyle val = UIElementBorderStyle.Default;
                UIElementBorderStyle resolvedStyle = (uiRole != null ? uiRole.BorderStyle : UIElementBorderStyle.Default);

				// When the style is consulted first, any non-Default style border wins over every
				// node, collection, level and control setting below.
				if (orderInfo.UseStyleBefore)
				{
					val = resolvedStyle;
				}

				if (orderInfo.UseControlInfo)
				{
					if (val == UIElementBorderStyle.Default)
					{
						// The search stops at the first level whose value is explicitly set: node
						// override, then sibling collection override, then level override, then
						// the control.
						if ( this.HasOverride && this.overrideObj.ShouldSerializeBorderStyleNode() )
							val = this.overrideObj.BorderStyleNode;
					}	
			
					// try the nodes collection
					if ( UIElementBorderStyle.Default == val )
					{
						Override ov = this.GetNodesOverride();

						if ( null != ov && ov.ShouldSerializeBorderStyleNode())
							val = ov.BorderStyleNode;
					}

					if ( UIElementBorderStyle.Default == val )
					{
						// check level override
						if ( null !=  this.owningControl && this.owningControl.HasNodeLevelOverride( this.level )
							&& this.owningControl.NodeLevelOverrides[ this.level ].ShouldSerializeBorderStyleNode() )
							val = this.owningControl.NodeLevelOverrides[ this.level ].BorderStyleNode;
					}

					if ( UIElementBorderStyle.Default == val )
					{
						if ( this.owningControl != null )
							val	= this.owningControl.GetResolvedBorderStyleNode(false, null);
					}
				}
				
				// A style consulted after control settings only fills in when nothing else gave a
				// non-Default value.
				if (val == UIElementBorderStyle.Default && orderInfo.UseStyleAfter)
				{
					val = resolvedStyle;
				}

				// Last resort: the control's answer with the final flag true and the
				// ShowColumnsResolved value, or None when the node has no control.
				if (val == UIElementBorderStyle.Default)
				{
					val = null != this.owningControl 
						? this.owningControl.GetResolvedBorderStyleNode(true, this.ShowColumnsResolved) 
						: UIElementBorderStyle.None;
				}

				// Optimize by caching the resolved value
                this.cachedBorderStyle = val;		

				return val;
			}
		}		

		#endregion //BorderStyleNodeResolved

		#region LabelEditResolved
		
		/// <summary>
		/// Resolved property - search order: Node (Override) -> Collection (Override) -> Control (Override) -> Control
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), LocalizedCategory("LC_Data")]
        [Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraTreeNode_P_LabelEditResolved")]
		public bool LabelEditResolved
		{
			get
			{ 
                // Bound nodes that don't use an editor are never label-editable. This check runs
                // before the property-editor shortcut, so it wins even there.
                if (this.IsBound() && !this.UseEditorResolved)
					return false;

                // Always return true if we are on the node property editor
                if (this.owningControl != null && this.owningControl.IsOnNodePropertyEditor)
                    return true;

				// Any explicit value other than True, including False, ends the search with false.
				// Only an unset override falls through to the next level.
				if ( this.HasOverride && this.overrideObj.ShouldSerializeLabelEdit() )
				{
					if (this.overrideObj.LabelEdit != DefaultableBoolean.True )
						return false;

					return true;
				}

				Override ov = this.GetNodesOverride();

				if ( null != ov && ov.ShouldSerializeLabelEdit())
				{
					if ( DefaultableBoolean.True != ov.LabelEdit )
						return false;

					return true;
                }
				
				// check level override
                if (null != this.owningControl && this.owningControl.HasNodeLevelOverride(this.level)
                    && this.owningControl.NodeLevelOverrides[this.level].ShouldSerializeLabelEdit())
				{
					if (this.owningControl.NodeLevelOverrides[ this.level ].LabelEdit != DefaultableBoolean.True )
						return false;
					
					return true;
				}


				// A node with no control is never label-editable.
				return null != this.owningControl && this.owningControl.LabelEditResolved; 
			}
		}
		
		#endregion // LabelEditResolved

		#region BringIntoView

		/// <summary>
		/// Scrolls the node into view.
		/// </summary>
		public void BringIntoView()
		{
			// Same as BringIntoView(false); only the node itself is scrolled into view.
			this.BringIntoViewHelper(false);
		}

		/// <summary>
		/// Scrolls the node into view, optionally including its child nodes.
		/// </summary>
		/// <param name="includeChildNodes">If true, the child nodes are brought into view as well.</param>
		public void BringIntoView(bool includeChildNodes)
		{
			this.BringIntoViewHelper(includeChildNodes);
		}

		#endregion //BringIntoView

		#region Mouse Timer

		internal void StartMouseTimer()
		{
			if ( this.startTimerOK && null != this.owningControl )
			{
				// Each start attaches a handler, and StopMouseTimer detaches one. Starts and stops
				// must stay paired, or Mouseup_Timer runs more than once per tick.
				this.owningControl.MouseDownTimer.Tick += new EventHandler(this.Mouseup_Timer);
				// Delay in milliseconds between starting the timer and the node entering edit
				// mode.
				this.owningControl.MouseDownTimer.Interval = 400;
				this.owningControl.MouseDownTimer.Start();
			}
		}

		internal void StopMouseTimer()
		{
			// The handler is detached only while the timer is still running. A timer already
			// stopped elsewhere keeps its handler.
			if ( null != this.owningControl && this.owningControl.MouseDownTimer.Enabled )
			{
				this.owningControl.MouseDownTimer.Stop();
				this.owningControl.MouseDownTimer.Tick -= new EventHandler(this.Mouseup_Timer);
			}

			// Cleared even when the timer wasn't running, so a tick that is still pending won't
			// begin editing.
			this.OKToStartTimer = false;
		}

		private void Mouseup_Timer(object sender, EventArgs e)
		{
			// Re-checks the flag, because something may have cleared OKToStartTimer after the
			// timer started. In that case the tick only stops the timer.
			if ( this.startTimerOK )
				this.BeginEdit(false);

			// The timer is one-shot: it stops after the first tick, whether or not editing began.
			this.StopMouseTimer();
		}

		internal bool OKToStartTimer
		{
			get { return this.startTimerOK; }
			set { this.startTimerOK = value; }
		}

		#endregion //Mouse Timer

		#region ToggleCheckState

		internal void ToggleCheckState()
		{
			// Only Checked goes to Unchecked. Unchecked and Indeterminate both go to Checked.
			if ( this.CheckedState == CheckState.Checked )
			{
				this.CheckedState = CheckState.Unchecked;
				return;
			}

			this.CheckedState = CheckState.Checked;
		}

		#endregion //ToggleCheckState

		#region RecalcSize

		internal bool RecalcSize
		{
			set
			{
				// The assigned value is ignored: any assignment, true or false, sets
				// metricsVersion to 0. A metricsVersion of 0 is what this code treats as needing a
				// size recalculation.
				if ( this.metricsVersion != 0 )
				{
					this.metricsVersion = 0;

					// The scroll size is marked dirty only for nodes in the visible list
					// (VisibleIndex >= 0). Reading VisibleIndex can reinitialize the visible nodes
					// manager first.
					if ( null != this.owningControl && 
						 !this.owningControl.VisibleNodesManager.IsScrollSizeDirty &&
						 this.VisibleIndex >= 0 )
						this.owningControl.VisibleNodesManager.IsScrollSizeDirty = true;
				}
			}
		}

		#endregion //RecalcSize

		#region RootNode

		/// <summary>
		/// Returns the root <see cref="UltraTreeNode"/> of the node tree
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Returns the root node that is the top of the node tree for the current node.
		/// </p>
		/// </remarks>
		/// <seealso cref="UltraTreeNode"/>
        /// <seealso cref="UltraTreeNode.Nodes"/>
        /// <seealso cref="TreeNodesCollection"/>
        /// <seealso cref="UltraTreeNode.ParentNodesCollection"/>
		[ Browsable(false), LocalizedDescription("LD_UltraTreeNode_P_RootNode"), LocalizedCategory("LC_Data")]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public UltraTreeNode RootNode
		{
			get
			{ 
				UltraTreeNode root = this;

				// Follows parent links to the top. A node with no parent returns itself.
				while( null != root.parent )
					root = root.parent;

				return root;
			}
		}

		#endregion //RootNode

		#region ShowExpansionIndicatorResolved

		/// <summary>
		/// Resolved Property: inheritence of the ShowExpansionIndicator (between Node/Collection/Control and Control)
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), LocalizedCategory("LC_Data")]
        [Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraTreeNode_P_ShowExpansionIndicatorResolved")]
		public ShowExpansionIndicator ShowExpansionIndicatorResolved
		{
			get
			{
				// The search stops at the first explicitly set value: node, sibling collection,
				// level override, control.
				if ( this.HasOverride && this.overrideObj.ShouldSerializeShowExpansionIndicator() )
					return this.overrideObj.ShowExpansionIndicator;


				Override ov = this.GetNodesOverride();

				if ( null != ov && ov.ShouldSerializeShowExpansionIndicator())
					return ov.ShowExpansionIndicator;
				
				// check level override
				if ( null !=  this.owningControl && this.owningControl.HasNodeLevelOverride( this.level )
					&& this.owningControl.NodeLevelOverrides[ this.level ].ShouldSerializeShowExpansionIndicator())
					return this.owningControl.NodeLevelOverrides[ this.level ].ShowExpansionIndicator;

				// Without a control the default is CheckOnDisplay.
				return this.owningControl != null ? this.owningControl.ShowExpansionIndicatorResolved : ShowExpansionIndicator.CheckOnDisplay;
			}
		}
		
		#endregion // ShowExpansionIndicatorResolved
		
		#region HotTrackingResolved

		/// <summary>
		/// Resolved property - search order: Node (Override) -> Collection (Override) -> Control (Override) -> Control
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), LocalizedCategory("LC_Data")]
        [Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraTreeNode_P_HotTrackingResolved")]
		public bool HotTrackingResolved
		{
			get
			{

                if (this.HasOverride && this.overrideObj.ShouldSerializeHotTracking())
				{
					if (this.overrideObj.HotTracking != DefaultableBoolean.True )
						return false;
				
					return true;
				}

				Override ov = this.GetNodesOverride();

				if ( null != ov && ov.ShouldSerializeHotTracking())
				{
					if ( DefaultableBoolean.True != ov.HotTracking )
						return false;
					
					return true;
				}
				
				// check level override
				if ( null !=  this.owningControl && this.owningControl.HasNodeLevelOverride( this.level )
					&& this.owningControl.NodeLevelOverrides[ this.level ].ShouldSerializeHotTracking())
				{
					if (this.owningControl.NodeLevelOverrides[ this.level ].HotTracking != DefaultableBoolean.True )
						return false;
					
					return true;
				}

				return null != this.owningControl && this.owningControl.HotTrackingResolved; 
			}
		}
		
		#endregion // HotTrackingResolved
		
		#region NodeDoubleClickActionResolved

		/// <summary>
		/// Resolved property - search order: Node (Override) -> Collection (Override) -> Control (Override) -> Control
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), LocalizedCategory("LC_Data")]
        [Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraTreeNode_P_NodeDoubleClickActionResolved")]
		public NodeDoubleClickAction NodeDoubleClickActionResolved
		{
			get
			{ 
				// If we are in design mode or on the node property editor then always return
				// NodeDoubleClickAction.ToggleExpansion
                if (this.owningControl != null && (this.owningControl.IsDesignMode ||
                                                   this.owningControl.IsOnNodePropertyEditor) )
                    return NodeDoubleClickAction.ToggleExpansion;

				if ( this.HasOverride && this.overrideObj.ShouldSerializeNodeDoubleClickAction() )
					return this.overrideObj.NodeDoubleClickAction;

				Override ov = this.GetNodesOverride();

				if ( null != ov && ov.ShouldSerializeNodeDoubleClickAction())
					return ov.NodeDoubleClickAction;
				
				// check level override
				if ( null !=  this.owningControl && this.owningControl.HasNodeLevelOverride( this.level )
					&& this.owningControl.NodeLevelOverrides[ this.level ].ShouldSerializeNodeDoubleClickAction())
					return this.owningControl.NodeLevelOverrides[ this.level ].NodeDoubleClickAction;


				// Without a control the default is ToggleExpansion.
				return null != this.owningControl ? this.owningControl.NodeDoubleClickActionResolved : NodeDoubleClickAction.ToggleExpansion; 
			}
		}
		
		#endregion // NodeDoubleClickActionResolved
		
		#region AllowDeleteResolved

		/// <summary>
		/// Returns whether the end-user can delete this node through the UI.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Resolution order: UltraTreeNode (Override) -> TreeNodesCollection (Override) -> UltraTree (Override) -> UltraTree
		/// </p>
		/// </remarks>
		/// <seealso cref="UltraTree.AllowDelete"/>
        /// <seealso cref="Override.AllowDelete"/>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
        [Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraTreeNode_P_AllowDeleteResolved")]
		public bool AllowDeleteResolved
		{
			get
			{ 
				// A node that is bound, or has any bound descendant, can never be deleted through
				// the UI. This check comes before any override.
				if (this.IsBoundOrHasBoundDescendant)
					return false;

				if ( this.HasOverride && this.overrideObj.ShouldSerializeAllowDelete() )
				{
					// Only an explicit True allows deletion. Any other explicit value ends the
					// search with false.
					if (this.overrideObj.AllowDelete == DefaultableBoolean.True )
						return true;
					
					return false;
				}

				Override ov = this.GetNodesOverride();

				if ( null != ov && ov.ShouldSerializeAllowDelete())
				{
					if (ov.AllowDelete == DefaultableBoolean.True )
						return true;
					
					return false;
				}
				
				// check level override
				if ( null !=  this.owningControl && this.owningControl.HasNodeLevelOverride( this.level )
					&& this.owningControl.NodeLevelOverrides[ this.level ].ShouldSerializeAllowDelete())
				{
					if (this.owningControl.NodeLevelOverrides[ this.level ].AllowDelete == DefaultableBoolean.True )
						return true;
					
					return false;
				}

				// A node with no control is never deletable.
				return null != this.owningControl && this.owningControl.AllowDeleteResolved; 
			}
		}

		#endregion //AllowDeleteResolved		
		
		#region AllowAutoDragExpandResolved

		/// <summary>
		/// Resolved Property - inheritence of the AllowAutoDragExpandResolved (between Node/Collection/Control or between Control and BaseControl)
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), LocalizedCategory("LC_Behavior")]
        [Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraTreeNode_P_AllowAutoDragExpandResolved")]
		public AllowAutoDragExpand AllowAutoDragExpandResolved
		{
			get
			{
				// Always return AllowAutoDragExpand.ExpandOnDragHover if we are on the node property editor
                if (this.owningControl != null && this.owningControl.IsOnNodePropertyEditor)
                    return AllowAutoDragExpand.ExpandOnDragHover;

				if ( this.HasOverride && this.overrideObj.ShouldSerializeAllowAutoDragExpand() )
					return this.overrideObj.AllowAutoDragExpand;

				Override ov = this.GetNodesOverride();

				if ( null != ov && ov.ShouldSerializeAllowAutoDragExpand())
					return ov.AllowAutoDragExpand;
				
				// check level override
				if ( null !=  this.owningControl && this.owningControl.HasNodeLevelOverride( this.level )
					&& this.owningControl.NodeLevelOverrides[ this.level ].ShouldSerializeAllowAutoDragExpand())
					return this.owningControl.NodeLevelOverrides[ this.level ].AllowAutoDragExpand;

				// Without a control the default is ExpandOnDragHover.
				return this.owningControl != null
					? this.owningControl.AllowAutoDragExpandResolved
					: AllowAutoDragExpand.ExpandOnDragHover;							   
			}
		}

		#endregion // AllowAutoDragExpandResolved		
	
		#region TipStyleNodeResolved

		/// <summary>
		/// Resolved property - search order: Node (Override) -> Collection (Override) -> Control (Override) -> Control
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), LocalizedCategory("LC_Data")]
        [Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraTreeNode_P_TipStyleNodeResolved")]
		public TipStyleNode TipStyleNodeResolved
		{
			get
			{ 
				if ( this.HasOverride && this.overrideObj.ShouldSerializeTipStyleNode() )
					return overrideObj.TipStyleNode;

				Override ov = this.GetNodesOverride();

				if ( null != ov && ov.ShouldSerializeTipStyleNode() )
					return ov.TipStyleNode;
				
				// check level override
				if ( null !=  this.owningControl && this.owningControl.HasNodeLevelOverride( this.level ) 
					&& this.owningControl.NodeLevelOverrides[ this.level ].ShouldSerializeTipStyleNode())
					return this.owningControl.NodeLevelOverrides[ this.level ].TipStyleNode;


				// Without a control the default is Show.
				return this.owningControl != null ? this.owningControl.TipStyleNodeResolved : TipStyleNode.Show; 
			}
		}

		#endregion // TipStyleNodeResolved		
	
		#region DataKey

		/// <summary>
		/// Returns or sets the value that will be used to associate this node with a UIElement (can be used with primitive types like a string, or an int)
		/// </summary>
		[ LocalizedDescription("LD_UltraTreeNode_P_DataKey"), LocalizedCategory("LC_Data") ]
		[ Editor(typeof(PrimitiveTypeUITypeEditor), typeof(System.Drawing.Design.UITypeEditor)) ]
		[ TypeConverter(typeof(PrimitiveTypeConverter)) ]
		public object DataKey
		{
			get { return this.dataKey; }
			set
			{
				this.dataKey = value;

				this.NotifyPropChange(PropertyIds.DataKey);
			}
		}

		/// <summary>
		/// Used by the code serializer
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeDataKey()
		{
			// A null DataKey is not serialized. Any non-null value, primitive or not, is.
			return null != this.dataKey;
		}

		/// <summary>
		/// Resets the DataKey
		/// </summary>
		protected void ResetDataKey()
		{
			this.dataKey = null;

			this.NotifyPropChange(PropertyIds.DataKey);
		}
		#endregion //DataKey
		
		#region Key
		
		/// <summary>
		/// Returns or sets a unique identifier for this node.
        /// It can be used to access this node via the TreeNodesCollection.Item accessor.
		/// </summary>
		[ MergableProperty(false), LocalizedDescription("LD_UltraTreeNode_P_Key"), LocalizedCategory("LC_Data") ]
		public override string Key
		{
			get { return base.Key; }
			set
			{
				// Assigning the current key does nothing, so the control's key lookup is not
				// touched.
				if ( false == this.Key.Equals(value) )
				{
					// call owning control's ValidateKeyDoesNotExist
					if( null !=  this.owningControl )
                        this.owningControl.ValidateKeyDoesNotExist(value);
					
					// The node is removed from the control's key lookup while base.Key still holds
					// the old key. It is added back after the change, under the new key.
					if( null !=  this.owningControl )
						this.owningControl.RemoveNodeKey(this, false);

					base.Key = value; 

					if( null !=  this.owningControl )
						this.owningControl.AddNodeKey(this, false);
				}
			}
		}

		#endregion //Key
		
		#region ForceSuppresionOfExpansionIndicator

		/// <summary>
		/// If true the expansion indicator will be supressed for the node
		/// </summary>
		internal bool ForceSuppresionOfExpansionIndicator
		{
            get
            {
				return this.forceSuppresionOfExpansionIndicator;
            }
			set
			{
				this.forceSuppresionOfExpansionIndicator = value;
			}
		}

		/// <summary>
		/// Resets the value to false
		/// </summary>
		internal void ResetForceSuppresionOfExpansionIndicator()
		{
			this.forceSuppresionOfExpansionIndicator = false;

			// The flag is cleared on this node and then down the whole subtree.
			if (this.nodes != null && this.nodes.Count > 0 )
				this.nodes.ResetForceSuppresionOfExpansionIndicator();			
		}

		/// <summary>
		/// Resets the value to false
		/// </summary>
		internal void ResetForceSuppresionOfExpansionIndicator(int level)
		{
			// Clears the flag only on nodes at exactly the given level. For example, called with
			// level 2 on a level 0 node, it recurses through level 1 and clears level 2, and nodes
			// at level 3 and deeper are untouched.
			if (this.level > level)
				return;

			if (this.level == level)
			{
				this.forceSuppresionOfExpansionIndicator = false;
				return;
			}

			if (this.nodes != null && this.nodes.Count > 0 )
				this.nodes.ResetForceSuppresionOfExpansionIndicator(level);			
		}

		#endregion //ForceSuppresionOfExpansionIndicator
		
		#region ShouldExpandOnHover

		/// <summary>
		/// Returns true if we should allow droppping node on this node while hovering to expand the node
		/// </summary>
		internal bool ShouldExpandOnHover()
		{
            switch (this.AllowAutoDragExpandResolved)
			{
				case AllowAutoDragExpand.Never :
					return false;

				case AllowAutoDragExpand.ExpandOnDragHover :					
					// Hover expansion applies only to collapsed nodes that have children.
					if (!this.Expanded && this.HasNodes)
						return true;	
					
					return false;

				case AllowAutoDragExpand.ExpandOnDragHoverWhenExpansionIndicatorVisible :
					// Whether the node has children doesn't matter here. Only whether an expansion
					// indicator is shown does.
					if (this.HasExpansionIndicator)
						return true;	
					
					return false;
			}
			
			// Any other value, such as Default, gives no hover expansion.
			return false;
		}
		#endregion //ShouldExpandOnHover

		#region NewCheckValue
		internal CheckState NewCheckValue
		{
			get
			{
				UltraTreeNode node = this;

				// Tri-state cycle: Unchecked → Checked → Indeterminate → Unchecked.
				if (node.IsTriStateCheckBox) 
				{
					if (node.CheckedState == CheckState.Unchecked) 						
						return CheckState.Checked;

					if (node.CheckedState == CheckState.Checked) 
						return CheckState.Indeterminate;

					if (node.CheckedState == CheckState.Indeterminate)
						return CheckState.Unchecked;
				} 
				else if (node.IsStyleCheckBox) 
				{
					if (CheckState.Unchecked == node.CheckedState) 						
						return CheckState.Checked;
					return CheckState.Unchecked;
				} 					
				else if (node.IsStyleOptionButton)
				{
					// An option button turns off only when Checked. Anything else turns it on.
					if (node.CheckedState == CheckState.Checked) 
						return CheckState.Unchecked;

					return CheckState.Checked;
				}  					
				// Nodes with none of these styles always report Unchecked.
				return CheckState.Unchecked;
			}
		}
		#endregion NewCheckValue
		
		#region GetNodesOverride
		
		private Override GetNodesOverride()
		{
			
			if ( null == this.owningControl )
				return null;

			TreeNodesCollection coll = null;

			// Root-level nodes use the control's Nodes collection rather than a parent's.
			if ( this.level == 0 )
				coll = this.owningControl.Nodes;
			else
			{
				// A node below level 0 with no parent has no collection override.
				if ( null == this.parent )
					return null;

				coll = this.parent.Nodes;
			}

			// Returns null when the sibling collection has no override, so callers move on to the
			// level override.
			if ( coll.HasOverride )
				return coll.Override;

			return null;
		}
		#endregion //GetNodesOverride		
	
		#region HasActiveNodeAppearance

		/// <summary>
		/// Returns a boolean indicating if the Active node has visual settings
		/// </summary>
		internal bool HasActiveNodeAppearance
		{
			get
			{
                UltraTreeRole uiRole = this.owningControl != null ? this.owningControl.ComponentRole as UltraTreeRole : null;
				
                // An app-style appearance for the state counts first. After it come the node
                // override, sibling collection override, control override and level override. Note
                // that here the control override is checked before the level override.
                if (uiRole != null && uiRole.UseStyleInfo && uiRole.IsAppearanceSet(UltraTreeApplicationStylingRole.TreeNode, Infragistics.Win.AppStyling.RoleState.Active))
                {
                    return true;
                }
            
                if ( this.HasOverride && this.Override.HasActiveNodeAppearance )
					return true;

				Override ov = this.GetNodesOverride();

				if ( null != ov && ov.HasActiveNodeAppearance )
					return true;

				// Without a control, only node- and collection-level appearances can count.
				if ( null == this.owningControl )
					return false;

				if ( this.owningControl.HasOverride && this.owningControl.Override.HasActiveNodeAppearance )
					return true;

				// check level override
				if ( null !=  this.owningControl && this.owningControl.HasNodeLevelOverride( this.level ) && 
					this.owningControl.NodeLevelOverrides[ this.level ].HasActiveNodeAppearance )
					return true;

				return false;
			}
		}
		#endregion //HasActiveNodeAppearance		

		#region HasHotTrackingNodeAppearance

		/// <summary>
		/// Returns a boolean indicating if the HotTracking node has visual settings
		/// </summary>
		internal bool HasHotTrackingNodeAppearance
		{
			get
			{
                UltraTreeRole uiRole = this.owningControl != null ? this.owningControl.ComponentRole as UltraTreeRole : null;

				if (uiRole != null && uiRole.UseStyleInfo && uiRole.IsAppearanceSet(UltraTreeApplicationStylingRole.TreeNode, Infragistics.Win.AppStyling.RoleState.HotTracking))
                {
                    return true;
                }

                if (this.HasOverride && this.Override.HasHotTrackingNodeAppearance)
					return true;

				Override ov = this.GetNodesOverride();

				if ( null != ov && ov.HasHotTrackingNodeAppearance )
					return true;

				if ( null == this.owningControl )
					return false;

				if ( this.owningControl.HasOverride && this.owningControl.Override.HasHotTrackingNodeAppearance )
					return true;

				// check level override
				if ( null !=  this.owningControl && this.owningControl.HasNodeLevelOverride( this.level ) && 
					this.owningControl.NodeLevelOverrides[ this.level ].HasHotTrackingNodeAppearance )
					return true;

				return false;
			}
		}
		#endregion //HasHotTrackingNodeAppearance				
	
		#region HasExpandedNodeAppearance

		/// <summary>
		/// Returns a boolean indicating if the Expanded node has visual settings
		/// </summary>
		internal bool HasExpandedNodeAppearance
		{
			get
			{
                UltraTreeRole uiRole = this.owningControl != null ? this.owningControl.ComponentRole as UltraTreeRole : null;

				if (uiRole != null && uiRole.UseStyleInfo && uiRole.IsAppearanceSet(UltraTreeApplicationStylingRole.TreeNode, Infragistics.Win.AppStyling.RoleState.Expanded))
                {
                    return true;
                }

                if (this.HasOverride && this.Override.HasExpandedNodeAppearance)
					return true;

				Override ov = this.GetNodesOverride();

				if ( null != ov && ov.HasExpandedNodeAppearance )
					return true;

				if ( null == this.owningControl )
					return false;

				if ( this.owningControl.HasOverride && this.owningControl.Override.HasExpandedNodeAppearance )
					return true;

				// check level override
				if ( null !=  this.owningControl && this.owningControl.HasNodeLevelOverride( this.level ) && 
					this.owningControl.NodeLevelOverrides[ this.level ].HasExpandedNodeAppearance )
					return true;

				return false;
			}
		}

		#endregion //HasExpandedNodeAppearance				
		
		#region HasSelectedNodeAppearance

		/// <summary>
		/// Returns a boolean indicating if the Selected node has visual settings
		/// </summary>
		internal bool HasSelectedNodeAppearance
		{
			get
			{
                UltraTreeRole uiRole = this.owningControl != null ? this.owningControl.ComponentRole as UltraTreeRole : null;

				if (uiRole != null && uiRole.UseStyleInfo && uiRole.IsAppearanceSet(UltraTreeApplicationStylingRole.TreeNode, Infragistics.Win.AppStyling.RoleState.Selected))
                {
                    return true;
                }

                if ( this.HasOverride && this.Override.HasSelectedNodeAppearance )
					return true;
                
				Override ov = this.GetNodesOverride();

				if ( null != ov && ov.HasSelectedNodeAppearance )
					return true;

				if ( null == this.owningControl )
					return false;

				if ( this.owningControl.HasOverride && this.owningControl.Override.HasSelectedNodeAppearance )
					return true;

				// check level override
				if ( null !=  this.owningControl && this.owningControl.HasNodeLevelOverride( this.level ) && 
					this.owningControl.NodeLevelOverrides[ this.level ].HasSelectedNodeAppearance )
					return true;

				return false;
			}
		}

		#endregion //HasSelectedNodeAppearance				
	
		#region ClearIsEditingFlag

		/// <summary>
		/// Internal method used to clear editing flag on this object
		/// </summary>
		internal void ClearIsEditingFlag()
		{
			this.editing = false;
		}
		#endregion //ClearIsEditingFlag


        #region DrawImageBackgroundResolved

        /// <summary>
		/// <p class="body">Resolution Order: UltraTreeNode (Override) -> TreeNodesCollection (Override) -> UltraTree (Override) -> UltraTree</p>
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), LocalizedCategory("LC_Appearance")]
        [Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraTreeNodeTypeConverter_P_DrawImageBackgroundResolved")]
		public DefaultableBoolean DrawImageBackgroundResolved
		{
			get
			{					
				if ( this.HasOverride && this.overrideObj.ShouldSerializeDrawImageBackground() )
					return this.overrideObj.DrawImageBackground;
					
				// Resolve from middle most control
				Override middlemost = this.GetNodesOverride();
				if ( middlemost != null && middlemost.ShouldSerializeDrawImageBackground() )
					return middlemost.DrawImageBackground;

				// check level override
				if ( null !=  this.owningControl && this.owningControl.HasNodeLevelOverride( this.level ) 
					&& this.owningControl.NodeLevelOverrides[ this.level ].ShouldSerializeDrawImageBackground() )
					return this.owningControl.NodeLevelOverrides[ this.level ].DrawImageBackground;

				return this.owningControl != null ? this.owningControl.DrawImageBackgroundResolved : DefaultableBoolean.False; 
			}
		}
		#endregion DrawImageBackgroundResolved

		#region OnDeserialization


		/// <summary>
		/// Rehooks change notifications from the deserialized sub-objects, so their property
		/// changes reach this node again.
		/// </summary>
		void IDeserializationCallback.OnDeserialization( object sender )
		{ 
			
			if ( this.nodes != null )
				this.nodes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
            
			if ( this.overrideObj != null )
				this.overrideObj.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( this.leftImages != null )
				this.leftImages.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( this.rightImages != null )
				this.rightImages.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			// One less than the control's MetricsVersion, so the node's metrics don't match the
			// current version. For example, a control at 7 leaves the node at 6. Without a control
			// it is 0.
			this.metricsVersion = this.owningControl != null ? this.owningControl.MetricsVersion - 1 : 0;
		
			// The overridable hook runs last, after the handlers are attached and metricsVersion
			// is set.
			this.OnDeserialization();
		}

		/// <summary>
		/// Called when deserialization is complete (invoked from IDeserializationCallback.OnDeserialization)
		/// </summary>
		protected virtual void OnDeserialization()
		{
		}
		#endregion //OnDeserialization			

		#region IsActivateable

		internal bool IsActivateable
		{
 			get
			{
				// A node the control has marked for deletion is never activateable, even if
				// enabled and visible.
				if ( null != this.owningControl && this.owningControl.IsMarkedForDeletion(this) )
					return false;

				bool enabled = this.Enabled;

				if (enabled)
				{
					enabled = this.VisibleResolved;
				}
					
				return enabled;
			}
		}
		#endregion // IsActivateable

		#region GetActivateableSibling

		internal UltraTreeNode GetActivateableSibling(NodePosition nodePosition)
		{
			UltraTreeNode node = null;

			node = this.GetSibling(nodePosition);

			// Skips siblings that are disabled, hidden or marked for deletion, moving in the given
			// direction. Returns null when none is found.
			while ( null != node )
			{
				if ( node.IsActivateable )
					return node;
	
				node = node.GetSibling( nodePosition );
			}

			return node;
		}

        /// <summary>
		/// Returns true if the node can be selected
		/// </summary>
        internal bool CanBeSelected( bool clearExistingSelection )
        {
            // Defaults to programmatic selection, which doesn't require the node to be Visible.
            return CanBeSelected(clearExistingSelection, true);
        }

		/// <summary>
		/// Returns true if the node can be selected
		/// </summary>
        internal bool CanBeSelected(bool clearExistingSelection, bool programmatic)
		{
			// make sure we have a control
			if ( null == this.owningControl )
				return false;

			SelectedNodesCollection selectedNodes	= this.owningControl.SelectedNodes;

			// nodes from another collection can't be added to the selection
			// unless selection across collections is allowed
			if ( !clearExistingSelection && 
				 !this.owningControl.CanSelectAcrossCollections &&
				 0 != selectedNodes.Count &&
				 selectedNodes[0].ParentNodesCollection != this.ParentNodesCollection )
				return false;

			int version = this.owningControl.CanBeSelectedVersion;
		
			// Only the node's own part is cached, keyed by the control's CanBeSelectedVersion. The
			// cached result reflects the programmatic flag of the call that filled it.
			if ( this.canBeSelectedVersion != version )
			{
				if (!this.EnabledResolved || 
                    (!this.Visible && !programmatic) ||
					SelectType.None == this.SelectionTypeResolved )
					this.cachedCanBeSelected = CanBeSelectedType.None;
				else
				{
					SelectType selType = this.SelectionTypeResolved;

					// Extended and ExtendedAutoDrag skip the same-collection test below. Every
					// other selectable type is treated as Single.
					if ( SelectType.Extended == selType || SelectType.ExtendedAutoDrag == selType )
						this.cachedCanBeSelected = CanBeSelectedType.Extended;
					else
						this.cachedCanBeSelected = CanBeSelectedType.Single;
				}
			}

			switch ( this.cachedCanBeSelected )
			{
					// if selection type is none, then return false
				case CanBeSelectedType.None :
					return false;

					// if selecetion type of desired object is single then 
					// it can be selected as long as the first node in the 
					// selected colleciton does not exist or has the same 
					// parent as our parent
				case CanBeSelectedType.Single :
					// Single selection needs either a cleared selection, an empty selection, or
					// the same sibling collection as the first selected node.
					if ( clearExistingSelection || 0 == selectedNodes.Count || 
                         selectedNodes[0].ParentNodesCollection == this.ParentNodesCollection )
						return true;

					return false;
			}

			// Extended types are selectable once they pass the cross-collection check above.
			return true;
		}
		#endregion // CanBeSelected

		#region SelectionTypeResolved


		/// <summary>
		/// Returns the current selection type
		/// </summary>
		internal SelectType SelectionTypeResolved
		{
			get
			{
				TreeNodesCollection nodeColl = this.ParentNodesCollection;
				Override nodeCollOverride = (nodeColl != null && nodeColl.HasOverride) ? nodeColl.Override : null;
				// Default means the sibling collection has no override or leaves it unset.
				SelectType nodeCollSelType = (nodeCollOverride != null) ? nodeCollOverride.SelectionType : SelectType.Default;

				Override levelOverride = (this.owningControl != null && this.owningControl.HasNodeLevelOverride( this.level )) ? this.owningControl.NodeLevelOverrides[this.level] : null;
				SelectType levelSelType = (levelOverride != null) ? levelOverride.SelectionType : SelectType.Default;
			
				// if the control is in extended across collection mode
				// always return the extended type...
				SelectionBehavior behavior = this.owningControl != null ? this.owningControl.SelectionBehavior : SelectionBehavior.Normal;

                // Outside Normal behavior, None on the collection disables selection, as does None
                // on the level when the collection is unset. This is checked before the
                // across-collection modes force an extended type. The control override's None
                // isn't consulted here.
                if ( SelectionBehavior.Normal != behavior && (SelectType.None == nodeCollSelType || (SelectType.Default == nodeCollSelType && SelectType.None == levelSelType)))
					return SelectType.None;

				if ( SelectionBehavior.ExtendedAcrossCollections == behavior )
					return SelectType.Extended;

				if ( SelectionBehavior.ExtendedAutoDragAcrossCollections == behavior )
					return SelectType.ExtendedAutoDrag;

				// next check the nodes collection 
				if ( SelectType.Default != nodeCollSelType )
					return nodeCollSelType;

				// next check the nodeleveloverrides 
				if ( SelectType.Default != levelSelType )
					return levelSelType;

				// finally check the control override 
				Override ovr = null != this.owningControl && this.owningControl.HasOverride ? this.owningControl.Override : null;
				SelectType ctrlSelType = ovr != null ? ovr.SelectionType : SelectType.Default;

				if ( SelectType.Default != ctrlSelType )
					return ctrlSelType;
				else					
					return SelectType.Single ;
			}
		}

		#endregion // SelectionTypeResolved

		#region VerticalPositionVersion


		internal uint VerticalPositionVersion
		{
			get { return this.verticalPositionVersion; }
			set
			{ 
				this.verticalPositionVersion = value;
			}
		}
		#endregion //VerticalPositionVersion

        #region VisibleIndex
        
        internal int VisibleIndex
        {
            get
            {
                // use the manager to get us in sync if need be
                if (this.owningControl != null && this.owningControl.VisibleNodesManager.IsDirty)
                    this.owningControl.VisibleNodesManager.Reinitialize();

                return this.visibleIndex;
            }
            set
            {
                // -1 marks the cached overall top as unknown after a change of visible position.
                this.visibleIndex = value;

                // invalidate the overall top since it is now dirty
                this.cachedOverallTop = -1;
            }
        }

        #endregion VisibleIndex

        #region UIElement

        /// <summary>
        /// Returns the node element with the corresponding node and area
        /// </summary> 
		/// <seealso cref="TreeNodeUIElement" />
		/// <seealso cref="UltraTreeUIElement" />
		/// <seealso cref="Infragistics.Win.UIElement" />
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeNodeUIElement UIElement
        {
            get
            {
                UltraTreeUIElement utUIElem = (this.owningControl != null) ? this.owningControl.UIElement : null;
                NodeClientAreaUIElement nodeClientAreaElem = (utUIElem != null) ? utUIElem.NodeClientAreaUIElement : null;

                // Null when the control or its element tree hasn't been created, or when the node
                // has no element in the client area.
                if (nodeClientAreaElem == null)
                    return null;

                return nodeClientAreaElem.GetNodeElement(this);
            }
        }
        #endregion UIElement

        #region IsFirstViewableNode

        internal bool IsFirstViewableNode
        {
            get
            {
                // Nodes without a control are never first or last viewable.
                if ( null == this.owningControl )
					return false;

                // used the stored visibleIndex for speed
                return 0 == this.VisibleIndex;
            }
        }
        #endregion //IsFirstViewableNode

        #region IsLastViewableNode

        internal bool IsLastViewableNode
        {
            get
            {
                if ( null == this.owningControl )
					return false;

                // used the stored visibleIndex for speed
                return (this.VisibleIndex == (this.owningControl.VisibleNodesArray.Count - 1) );
            }
        }
		#endregion //IsLastViewableNode

		#endregion //Public Properties

	}
}
