#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using Microsoft.Win32;
using System.Runtime.Serialization;				// for Serialization
using System.Security;
using System.Security.Permissions;

using Infragistics.Shared.Serialization;			// for Serialization
using Infragistics.Shared;							// for SubObjectBase
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

#endregion Using directives

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Override contains a collection of properties that will be applied to <see cref="UltraTree"/> objects without having to individually set each property.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(Override.OverrideTypeConverter))]
	public class Override : SubObjectBase, ISerializable, IDeserializationCallback
	{
		#region Private Vars
		/// <summary>
		/// This must equal the highest OverrideAppearanceIndex value (LabelEdit = 5). The holder
		/// array is sized to this plus one, which gives 6 slots. Adding an appearance means raising
		/// this value, extending the enum and appending to AppearancePropIds in the same position.
		/// </summary>
		private const int LastOverrideAppearanceIndex = 5;

		/// <summary>
		/// Created lazily through the AppearanceHolders property. Slot i holds the holder for
		/// OverrideAppearanceIndex i, and a slot stays null until that appearance is first read or
		/// set.
		/// </summary>
		private AppearanceHolder[] appearanceHolders;

		/// <summary>
		/// Null when the override is not attached to a tree. Appearance collection hookup, column
		/// set resolution and editor component lookup are all skipped while it is null.
		/// </summary>
		private UltraTree treeControl;

		private UIElementBorderStyle borderStyleNode;
		private int itemHeight;

		private DefaultableBoolean labelEdit;

		private DefaultableBoolean reserveCheckBoxSpace;

		private DefaultableBoolean reserveImageSpace;

		private SortType sort;

		private NodeStyle nodeStyle;

		private SelectType selectType;

		private System.Collections.IComparer sortComparer;

		private ShowExpansionIndicator showExpansionIndicator;
		private DefaultableBoolean hotTracking;
		private NodeDoubleClickAction nodeDoubleClickAction;
		private DefaultableBoolean allowDelete;
		private DefaultableBoolean allowCut;
		private DefaultableBoolean allowCopy;
		private DefaultableBoolean allowPaste;
		private AllowAutoDragExpand allowAutoDragExpand;
		private TipStyleNode tipStyleNode;
		private DefaultableBoolean drawImageBackground;

		private EmbeddableEditorBase editor;
		private System.Windows.Forms.Control editorControl;
		/// <summary>
		/// (-1, -1) means "not set". ShouldSerializeImageSize and ResetImageSize depend on this
		/// sentinel.
		/// </summary>
		private System.Drawing.Size imageSize = new System.Drawing.Size(-1, -1);
		private string editorControlName = null;
		/// <summary>
		/// For the spacing, label size and glyph padding fields, -1 means "not set". Setters reject
		/// anything below -1, and only values of 0 or more are persisted.
		/// </summary>
		private int nodeSpacingBefore = -1;
		private int nodeSpacingAfter = -1;
		private int maxLabelWidth = -1;
		private int maxLabelHeight = -1;
		private DefaultableBoolean multiline;
		private DefaultableBoolean useEditor;
		private ShowEditorButtons showEditorButtons;
		private UltraTreeColumnSet columnSet;
		/// <summary>
		/// Pending index into the tree's column sets, used when a column set is stored by index
		/// rather than by reference. It is resolved to columnSet on the first ColumnSet read once a
		/// tree with column sets is attached, and -1 means nothing is pending.
		/// </summary>
		int columnSetIndex = -1;
		private DefaultableBoolean showColumns;
		private CellClickAction cellClickAction;
		private int glyphPadding = -1;
		private System.ComponentModel.Component editorComponent = null;
		/// <summary>
		/// Name of an editor component still to be looked up in the tree's editor container. The
		/// EditorComponent getter resolves it lazily and then clears it.
		/// </summary>
		private string editorComponentName = null;
		#endregion //Private Vars

		#region Constructor/Destructor

		/// <summary>
		/// Initializes a new <see cref="Override"/>
		/// </summary>
		public Override()
		{
			// Puts every property at its default, so a new instance persists nothing.
			this.Reset();
		}

		/// <summary>
		/// Initializes a new <see cref="Override"/> with a specific <see cref="UltraTree"/> control.
		/// </summary>
		/// <param name="treeControl">Associated <see cref="UltraTree"/> control.</param>
		public Override(UltraTree treeControl)
		{
			// Assigned before Reset so the instance is attached to its tree from the start.
			this.treeControl = treeControl;
			this.Reset();
		}
		#endregion Constructor/Destructor

		#region Public Properties

		#region BorderStyleNode
		/// <summary>
		/// Gets or sets the UIElementBorderStyle enumeration that specifies the borderstyle for a node.
		/// </summary>
		[
			LocalizedCategory("LC_Appearance"),
			LocalizedDescription("LD_Override_P_BorderStyleNode")
		]
		public UIElementBorderStyle BorderStyleNode
		{
			get
			{
				return this.borderStyleNode;
			}
			set
			{
				// Validation only runs when the value changes. Assigning the current value, even
				// an undefined one, returns without checking.
				if (value != this.borderStyleNode)
				{
					if (!Enum.IsDefined(typeof(UIElementBorderStyle), value))
						throw new ArgumentException(SR.GetString("LE_ArgumentException_9"));

					this.borderStyleNode = value;

					this.NotifyPropChange(PropertyIds.BorderStyleNode);
				}
			}
		}

		/// <summary>
		/// Determines whether the BorderStyleNode property needs to be persisted.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeBorderStyleNode()
		{
			return this.borderStyleNode != UIElementBorderStyle.Default;
		}

		/// <summary>
		/// Resets the BorderStyleNode property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBorderStyleNode()
		{
			this.BorderStyleNode = UIElementBorderStyle.Default;
		}
		#endregion BorderStyleNode

		#region ItemHeight 

		/// <summary>
		/// Indicates the height of a node when displayed in its default state.
		/// </summary>
		[
			LocalizedCategory("LC_Appearance"),LocalizedDescription("LD_Override_P_ItemHeight")
		]
		public int ItemHeight
		{
			get
			{
				return this.itemHeight;
			}
			set
			{
				if (value != this.itemHeight)
				{
					this.itemHeight = value;

					this.NotifyPropChange(PropertyIds.ItemHeight);
				}
			}
		}

		/// <summary>
		/// Determines whether the ItemHeight property needs to be persisted.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeItemHeight()
		{
			// -1 is the unset value for ItemHeight. Any other number, including 0, is persisted.
			return this.itemHeight != -1;
		}

		/// <summary>
		/// Resets the ItemHeight property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetItemHeight()
		{
			this.ItemHeight = -1;
		}
		#endregion

		#region LabelEdit
		/// <summary>
		/// Gets or sets the LabelEdit. 
		/// </summary>
		[
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_Override_P_LabelEdit")
		]
		public DefaultableBoolean LabelEdit
		{
			get
			{
				return this.labelEdit;
			}

			set
			{
				if (this.labelEdit != value)
				{
					this.labelEdit = value;

					this.NotifyPropChange(PropertyIds.LabelEdit);
				}
			}
		}
		#endregion LabelEdit 

		#region LabelEditAppearance
		/// <summary>
		/// Gets or sets the LabelEditAppearance object to be used.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Override_P_LabelEditAppearance")]
		public AppearanceBase LabelEditAppearance
		{
			get
			{
				return this.GetAppearance(OverrideAppearanceIndex.LabelEdit);
			}
			set
			{
				this.SetAppearance(OverrideAppearanceIndex.LabelEdit, value);
			}
		}

		/// <summary>
		/// Indicates if the LabelEditAppearance has been set for the override.
		/// </summary>
		[
		LocalizedCategory("LC_Data"),
		LocalizedDescription("LD_Override_P_HasLabelEditAppearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasLabelEditAppearance
		{
			get
			{
				return this.HasAppearance(OverrideAppearanceIndex.LabelEdit);
			}
		}

		/// <summary>
		/// Determines if the LabelEditAppearance property needs to be serialized.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeLabelEditAppearance()
		{
			return this.ShouldSerializeAppearance(OverrideAppearanceIndex.LabelEdit);
		}

		/// <summary>
		/// Resets the LabelEditAppearance property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetLabelEditAppearance()
		{
			this.ResetAppearance(OverrideAppearanceIndex.LabelEdit);
		}
		#endregion LabelEditAppearance

		#region NodeAppearance
		/// <summary>
		/// The appearance that will be applied to nodes
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Override_P_NodeAppearance")]
		public AppearanceBase NodeAppearance
		{
			get
			{
				return this.GetAppearance(OverrideAppearanceIndex.Node);
			}
			set
			{
				this.SetAppearance(OverrideAppearanceIndex.Node, value);
			}
		}

		/// <summary>
		/// Indicates if the NodeAppearance has been set for the override.
		/// </summary>
		[
		LocalizedCategory("LC_Data"),
		LocalizedDescription("LD_Override_P_HasNodeAppearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasNodeAppearance
		{
			get
			{
				return this.HasAppearance(OverrideAppearanceIndex.Node);
			}
		}

		/// <summary>
		/// Determines if the NodeAppearance property needs to be serialized.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeNodeAppearance()
		{
			return this.ShouldSerializeAppearance(OverrideAppearanceIndex.Node);
		}

		/// <summary>
		/// Resets NodeAppearance property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNodeAppearance()
		{
			this.ResetAppearance(OverrideAppearanceIndex.Node);
		}
		#endregion NodeAppearance

		#region ReserveCheckBoxSpace
		/// <summary>
		/// Gets or sets a value that controls whether space will be reserved if the node indicates it can contain a check box.
		/// </summary>
		/// <value>Returns/sets what will affect behaviors to the reserveCheckBoxSpace object and how to resolve the object</value>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Override_P_ReserveCheckBoxSpace")]
		public DefaultableBoolean ReserveCheckBoxSpace
		{
			get
			{
				return this.reserveCheckBoxSpace;
			}
			set
			{
				if (this.reserveCheckBoxSpace != value)
				{
					this.reserveCheckBoxSpace = value;

					this.NotifyPropChange(PropertyIds.ReserveCheckBoxSpace);
				}
			}
		}
		#endregion ReserveCheckBoxSpace 

		#region DrawImageBackground
		/// <summary>
		/// Gets or sets a value that controls whether the image background will be drawn.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_Override_P_DrawImageBackground")]
		public DefaultableBoolean DrawImageBackground
		{
			get
			{
				return this.drawImageBackground;
			}
			set
			{
				if (this.drawImageBackground != value)
				{
					this.drawImageBackground = value;

					this.NotifyPropChange(PropertyIds.DrawImageBackground);
				}
			}
		}
		#endregion DrawImageBackground 
       
		#region NodeStyle
		/// <summary>
		/// Determines how nodes are displayed. 
		/// </summary>
		/// <remarks>
		/// <seealso cref="NodeStyle"/>
		/// </remarks>
		[
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_Override_P_NodeStyle")
		]
		public NodeStyle NodeStyle
		{
			get
			{
				return this.nodeStyle;
			}
			set
			{
				if (this.nodeStyle != value)
				{
					this.nodeStyle = value;

					this.NotifyPropChange(PropertyIds.NodeStyle);
				}
			}
		}
		#endregion NodeStyle

		#region ReserveImageSpace
		/// <summary>
		/// Gets or sets a value that controls whether space will be reserved if the node indicates it can contain an image.
		/// </summary>
		/// <value>Returns/sets what will affect behaviors to the reserveImageSpace object and how to resolve the object</value>
		/// <remarks>
		/// Gets or sets a value that controls whether space will be reserved if the node indicates it can contain an image.
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Override_P_ReserveImageSpace")]
		public DefaultableBoolean ReserveImageSpace
		{
			get
			{
				return this.reserveImageSpace;
			}
			set
			{
				if (this.reserveImageSpace != value)
				{
					this.reserveImageSpace = value;

					this.NotifyPropChange(PropertyIds.ReserveImageSpace);
				}
			}
		}
		#endregion ReserveImageSpace 
		       
		#region Sort
		/// <summary>
		/// Gets or sets a value that controls whether and how a node is sorted relative to other nodes.
		/// </summary>
		[
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_Override_P_Sort")
		]
		public SortType Sort
		{
			get
			{
				return this.sort;
			}
			set
			{
				if (this.sort != value)
				{
					this.sort = value;

					this.NotifyPropChange(PropertyIds.Sort);
				}
			}
		}
		#endregion Sort 

		#region SortComparer

		/// <summary>
		/// Used for sorting
		/// </summary>
		[
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_Override_P_SortComparer")
		]
		public System.Collections.IComparer SortComparer
		{
			get
			{
				return this.sortComparer;
			}
			set
			{
				if (this.sortComparer != value)
				{
					this.sortComparer = value;
					this.NotifyPropChange(PropertyIds.SortComparer);
				}
			}
		}
		#endregion

		#region SelectionType
		/// <summary>
		/// Gets or sets the SelectType enumeration that determines how nodes can be selected.
		/// </summary>
		[
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_Override_P_SelectionType")
		]
		public SelectType SelectionType
		{			
			get
			{
				return this.selectType;
			}
			set
			{
				if (value != this.selectType)
				{
					if (!Enum.IsDefined(typeof(SelectType), value))
						throw new ArgumentException(SR.GetString("LE_ArgumentException_10"));

					this.selectType = value;

					this.NotifyPropChange(PropertyIds.SelectType);
				}
			}
		}

		/// <summary>
		/// Determines whether the SelectionType property needs to be persisted.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeSelectionType()
		{
			return this.selectType != SelectType.Default;
		}

		/// <summary>
		/// Resets the SelectionType property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectionType()
		{
			// Assigns the field directly, so no property change notification is raised, unlike
			// setting SelectionType.
			this.selectType = SelectType.Default;
		}
		#endregion SelectionType

		#region ActiveNodeAppearance
		/// <summary>
		/// Gets or sets the ActiveNodeAppearance.
		/// </summary>
		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_Override_P_ActiveNodeAppearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible)
		]
		public AppearanceBase ActiveNodeAppearance
		{
			get
			{
				return this.GetAppearance(OverrideAppearanceIndex.ActiveNode);
			}
			set
			{
				this.SetAppearance(OverrideAppearanceIndex.ActiveNode, value);
			}
		}
		/// <summary>
		///  Returns or sets a value that determines whether the ui element has an ActiveNodeAppearance specified.
		/// </summary>
		[
		LocalizedCategory("LC_Data"),
		LocalizedDescription("LD_Override_P_HasActiveNodeAppearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasActiveNodeAppearance
		{
			get
			{
				return this.HasAppearance(OverrideAppearanceIndex.ActiveNode);
			}
		}
		/// <summary>
		/// Determines whether the ActiveNodeAppearance property must be persisted.
		/// </summary>
		/// <returns>A Boolean indicating whether the current value of the property is other than its default value</returns>
		public bool ShouldSerializeActiveNodeAppearance()
		{
			return this.ShouldSerializeAppearance(OverrideAppearanceIndex.ActiveNode);
		}

		/// <summary>
		/// Resets the value of the ActiveNodeAppearance property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActiveNodeAppearance()
		{
			this.ResetAppearance(OverrideAppearanceIndex.ActiveNode);
		}
		#endregion ActiveNodeAppearance

		#region SelectedNodeAppearance
		/// <summary>
		/// Gets or sets the SelectedNodeAppearance.
		/// </summary>
		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_Override_P_SelectedNodeAppearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible)
		]
		public AppearanceBase SelectedNodeAppearance
		{
			get
			{
				return this.GetAppearance(OverrideAppearanceIndex.SelectedNode);
			}
			set
			{
				this.SetAppearance(OverrideAppearanceIndex.SelectedNode, value);
			}
		}

		/// <summary>
		/// Returns or sets a value that determines whether the ui element has an SelectedNodeAppearance specified.
		/// </summary>
		[
		LocalizedCategory("LC_Data"),
		LocalizedDescription("LD_Override_P_HasSelectedNodeAppearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasSelectedNodeAppearance
		{
			get
			{
				return this.HasAppearance(OverrideAppearanceIndex.SelectedNode);
			}
		}
		/// <summary>
		/// Returns whether the SelectedNodeAppearance is persisted.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeSelectedNodeAppearance()
		{
			return this.ShouldSerializeAppearance(OverrideAppearanceIndex.SelectedNode);
		}
		/// <summary>
		/// Resets the value of the SelectedNodeAppearance to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedNodeAppearance()
		{
			this.ResetAppearance(OverrideAppearanceIndex.SelectedNode);
		}
		#endregion SelectedNodeAppearance
	
		#region ExpandedNodeAppearance
		/// <summary>
		/// Gets or sets the ExpandedNodeAppearance.
		/// </summary>
		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_Override_P_ExpandedNodeAppearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible)
		]
		public AppearanceBase ExpandedNodeAppearance
		{
			get
			{
				return this.GetAppearance(OverrideAppearanceIndex.ExpandedNode);
			}
			set
			{
				this.SetAppearance(OverrideAppearanceIndex.ExpandedNode, value);
			}
		}

		/// <summary>
		/// Returns or sets a value that determines whether the ui element has an ExpandedNodeAppearance specified.
		/// </summary>
		[
		LocalizedCategory("LC_Data"),
		LocalizedDescription("LD_Override_P_HasExpandedNodeAppearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasExpandedNodeAppearance
		{
			get
			{
				return this.HasAppearance(OverrideAppearanceIndex.ExpandedNode);
			}
		}
		/// <summary>
		/// Returns whether the ExpandedNodeAppearance is persisted.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeExpandedNodeAppearance()
		{
			return this.ShouldSerializeAppearance(OverrideAppearanceIndex.ExpandedNode);
		}
		/// <summary>
		/// Resets the value of the ExpandedNodeAppearance to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetExpandedNodeAppearance()
		{
			this.ResetAppearance(OverrideAppearanceIndex.ExpandedNode);
		}
		#endregion ExpandedNodeAppearance

		#region HotTrackingNodeAppearance
		/// <summary>
		/// Gets or sets the HotTrackingNodeAppearance.
		/// </summary>
		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_Override_P_HotTrackingNodeAppearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible)
		]
		public AppearanceBase HotTrackingNodeAppearance
		{
			get
			{
				return this.GetAppearance(OverrideAppearanceIndex.HotTrackingNode);
			}
			set
			{
				this.SetAppearance(OverrideAppearanceIndex.HotTrackingNode, value);
			}
		}

		/// <summary>
		/// Returns or sets a value that determines whether the ui element has an HotTrackingNodeAppearance specified.
		/// </summary>
		[
		LocalizedCategory("LC_Data"),
		LocalizedDescription("LD_Override_P_HasHotTrackingNodeAppearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasHotTrackingNodeAppearance
		{
			get
			{
				return this.HasAppearance(OverrideAppearanceIndex.HotTrackingNode);
			}
		}
		/// <summary>
		/// Returns whether the HotTrackingNodeAppearance is persisted.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeHotTrackingNodeAppearance()
		{
			return this.ShouldSerializeAppearance(OverrideAppearanceIndex.HotTrackingNode);
		}
		/// <summary>
		/// Resets the value of the HotTrackingNodeAppearance to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHotTrackingNodeAppearance()
		{
			this.ResetAppearance(OverrideAppearanceIndex.HotTrackingNode);
		}
		#endregion HotTrackingNodeAppearance

		#region ShowExpansionIndicator 
		/// <summary>
		/// gets or sets the ShowExpansionIndicator property
		/// 
		/// returns/sets what will happen behaviors to the ShowExpansionIndicator object and how to resolve the object
		/// </summary>
		/// <value>Returns/sets what will affect behaviors to the ShowExpansionIndicator object and how to resolve the object</value>
		/// <remarks>
		/// Gets or sets a value that determines whether a plus or minus is displayed in the button area if this node contains child nodes.
		/// <seealso cref="ShowExpansionIndicator"/>
		/// </remarks>
		[
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_Override_P_ShowExpansionIndicator")
		]
		public ShowExpansionIndicator ShowExpansionIndicator
		{
			get
			{
				return this.showExpansionIndicator;
			}
			set
			{
				if (this.showExpansionIndicator != value)
				{
					this.showExpansionIndicator = value;

					this.NotifyPropChange(PropertyIds.ShowExpansionIndicator);
				}
			}
		}

		/// <summary>
		/// Determines whether the ShowExpansionIndicator property needs to be persisted.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeShowExpansionIndicator()
		{
			return this.showExpansionIndicator != ShowExpansionIndicator.Default;
		}

		/// <summary>
		/// Resets the ShowExpansionIndicator property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowExpansionIndicator()
		{
			// Field assignment only; no change notification is raised. The same holds for the
			// other Reset methods that write a field instead of going through the property setter.
			this.showExpansionIndicator = ShowExpansionIndicator.Default;
		}
		#endregion ShowExpansionIndicator 

		#region HotTracking
		/// <summary>
		/// Gets or sets the HotTracking. 
		/// </summary>
		[
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_Override_P_HotTracking")
		]
		public DefaultableBoolean HotTracking
		{
			get
			{
				return this.hotTracking;
			}

			set
			{
				if (this.hotTracking != value)
				{
					this.hotTracking = value;

					this.NotifyPropChange(PropertyIds.HotTracking);
				}
			}
		}

		/// <summary>
		/// Determines whether the HotTracking property needs to be persisted.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeHotTracking()
		{
			return this.hotTracking != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the HotTracking property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHotTracking()
		{
			this.hotTracking = DefaultableBoolean.Default;
		}
		#endregion HotTracking 

		#region NodeDoubleClickAction
		/// <summary>
		/// Gets or sets the NodeDoubleClickAction. 
		/// </summary>
		[
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_Override_P_NodeDoubleClickAction")
		]
		public NodeDoubleClickAction NodeDoubleClickAction
		{
			get
			{
				return this.nodeDoubleClickAction;
			}
			set
			{
				if (this.nodeDoubleClickAction != value)
				{
					this.nodeDoubleClickAction = value;

					this.NotifyPropChange(PropertyIds.NodeDoubleClickAction);
				}
			}
		}

		/// <summary>
		/// Determines whether the NodeDoubleClickAction property needs to be persisted.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeNodeDoubleClickAction()
		{
			return this.nodeDoubleClickAction != NodeDoubleClickAction.Default;
		}

		/// <summary>
		/// Resets the NodeDoubleClickAction property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNodeDoubleClickAction()
		{
			this.nodeDoubleClickAction = NodeDoubleClickAction.Default;
		}
		#endregion NodeDoubleClickAction 

		#region AllowDelete
		/// <summary>
		/// Gets or sets the AllowDelete.
		/// </summary>
		[
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_Override_P_AllowDelete")
		]
		public DefaultableBoolean AllowDelete
		{
			get
			{
				return this.allowDelete;
			}
			set
			{
				if (this.allowDelete != value)
				{
					this.allowDelete = value;
					this.NotifyPropChange(PropertyIds.AllowDelete);
				}
			}
		}

		/// <summary>
		/// Determines whether the AllowDelete property needs to be persisted.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeAllowDelete()
		{
			return this.allowDelete != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the AllowDelete property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowDelete()
		{
			this.allowDelete = DefaultableBoolean.Default;
		}
		#endregion AllowDelete 

		#region AllowCopy
		/// <summary>
		/// Gets or sets the AllowCopy.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_OverrideTypeConverter_P_AllowCopy")]
		public DefaultableBoolean AllowCopy
		{
			get
			{
				return this.allowCopy;
			}
			set
			{
				if (this.allowCopy != value)
				{
					this.allowCopy = value;

					this.NotifyPropChange(PropertyIds.AllowCopy);
				}
			}
		}

		/// <summary>
		/// Determines whether the AllowCopy property needs to be persisted.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeAllowCopy()
		{
			return this.allowCopy != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the AllowCopy property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowCopy()
		{
			this.allowCopy = DefaultableBoolean.Default;
		}
		#endregion AllowCopy 

		#region AllowCut
		/// <summary>
		/// Gets or sets the AllowCut.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_OverrideTypeConverter_P_AllowCut")]
		public DefaultableBoolean AllowCut
		{
			get
			{
				return this.allowCut;
			}
			set
			{
				if (this.allowCut != value)
				{
					this.allowCut = value;

					this.NotifyPropChange(PropertyIds.AllowCut);
				}
			}
		}

		/// <summary>
		/// Determines whether the AllowCut property needs to be persisted.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeAllowCut()
		{
			return this.allowCut != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the AllowCut property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowCut()
		{
			this.allowCut = DefaultableBoolean.Default;
		}
		#endregion AllowCut 

		#region AllowPaste
		/// <summary>
		/// Gets or sets the AllowPaste. 
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_OverrideTypeConverter_P_AllowPaste")]
		public DefaultableBoolean AllowPaste
		{
			get
			{
				return this.allowPaste;
			}
			set
			{
				if (this.allowPaste != value)
				{
					this.allowPaste = value;

					this.NotifyPropChange(PropertyIds.AllowPaste);
				}
			}
		}

		/// <summary>
		/// Determines whether the AllowPaste property needs to be persisted.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeAllowPaste()
		{
			return this.allowPaste != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the AllowPaste property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowPaste()
		{
			this.allowPaste = DefaultableBoolean.Default;
		}
		#endregion AllowPaste 
        
        #region AllowAutoDragExpand
		/// <summary>
		/// Gets or sets the AllowAutoDragExpand. 
		/// </summary>
		[
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_Override_P_AllowAutoDragExpand")
		]
		public AllowAutoDragExpand AllowAutoDragExpand
		{
			get
			{
				return this.allowAutoDragExpand;
			}
			set
			{
				if (this.allowAutoDragExpand != value)
				{
					this.allowAutoDragExpand = value;

					this.NotifyPropChange(PropertyIds.AllowAutoDragExpand);
				}
			}
		}

		/// <summary>
		/// Determines whether the AllowAutoDragExpand property needs to be persisted.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeAllowAutoDragExpand()
		{
			return this.allowAutoDragExpand != AllowAutoDragExpand.Default;
		}

		/// <summary>
		/// Resets the AllowAutoDragExpand property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowAutoDragExpand()
		{
			this.allowAutoDragExpand = AllowAutoDragExpand.Default;
		}
		#endregion AllowAutoDragExpand 

		#region TipStyleNode
		/// <summary>
		/// Gets or sets the tooltip for nodes. 
		/// </summary>
		/// <remarks>
		/// <seealso cref="TipStyleNode"/>
		/// </remarks>
		[
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_Override_P_TipStyleNode")
		]
		public TipStyleNode TipStyleNode
		{
			get
			{
				return this.tipStyleNode;
			}
			set
			{
				if (this.tipStyleNode != value)
				{
					if (!Enum.IsDefined(typeof(TipStyleNode), value))
						throw new ArgumentException(SR.GetString("LE_ArgumentException_11"));

					this.tipStyleNode = value;
					this.NotifyPropChange(PropertyIds.TipStyleNode);
				}
			}
		}

		/// <summary>
		/// Determines if the TipStyleNode needs to be serialized. Used by the designer.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeTipStyleNode() 
		{
			return this.TipStyleNode != TipStyleNode.Default;
		}

		/// <summary>
		/// Resets TipStyleNode to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetTipStyleNode()
		{
			this.tipStyleNode = TipStyleNode.Default;
		}
		#endregion TipStyleNode
		#endregion Public Properties

		#region Appearances

		/// <summary>
		/// Number of appearance slots, e.g. 5 + 1 = 6.
		/// </summary>
		internal int NumOfAppearances { get { return LastOverrideAppearanceIndex + 1; } }

		/// <summary>
		/// The numeric values are persisted. Each holder is written under its index as text (Node
		/// as "3"), so renumbering these would load saved appearances into the wrong slots.
		/// </summary>
		internal enum OverrideAppearanceIndex
		{
			ActiveNode			= 0,
			ExpandedNode		= 1,
			HotTrackingNode		= 2,
			Node				= 3,
			SelectedNode		= 4,
			LabelEdit			= 5,
		}

		/// <summary>
		/// Ordered to match OverrideAppearanceIndex, so AppearancePropIds[i] is the property id for
		/// slot i. Both SetAppearance and OnSubObjectPropChanged index into it that way.
		/// </summary>
		private static readonly PropertyIds[] AppearancePropIds = new PropertyIds[] 
		{
			PropertyIds.ActiveNodeAppearance,
			PropertyIds.ExpandedNodeAppearance,
			PropertyIds.HotTrackingNodeAppearance,
			PropertyIds.NodeAppearance,
			PropertyIds.SelectedNodeAppearance,
			PropertyIds.LabelEditAppearance
		};

		/// <summary>
		/// Used for evaluating the need to perist properties.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerialize()
		{
			// True when any listed property differs from its default. The designer uses it to
			// decide whether to persist the override at all.
			return this.ShouldSerializeActiveNodeAppearance()
				|| this.ShouldSerializeAllowAutoDragExpand()
				|| this.ShouldSerializeAllowDelete()
				|| this.ShouldSerializeAllowCopy()
				|| this.ShouldSerializeAllowCut()
				|| this.ShouldSerializeAllowPaste()
				|| this.ShouldSerializeBorderStyleNode()
				|| this.ShouldSerializeEditorControl()
				|| ShouldSerializeEditorComponent()
				|| this.ShouldSerializeExpandedNodeAppearance()
				|| this.ShouldSerializeHotTracking()
				|| this.ShouldSerializeHotTrackingNodeAppearance()
				|| this.ShouldSerializeImageSize()
				|| this.ShouldSerializeItemHeight()
				|| this.ShouldSerializeLabelEdit()
				|| this.ShouldSerializeNodeAppearance()
				|| this.ShouldSerializeNodeDoubleClickAction()
				|| this.ShouldSerializeNodeSpacingAfter()
				|| this.ShouldSerializeNodeSpacingBefore()
				|| this.ShouldSerializeGlyphPadding()
				|| this.ShouldSerializeDrawImageBackground()
				|| this.ShouldSerializeMaxLabelWidth()
				|| this.ShouldSerializeMaxLabelHeight()
				|| this.ShouldSerializeMultiline()
				|| this.ShouldSerializeShowEditorButtons()
				|| this.ShouldSerializeUseEditor()
				|| this.ShouldSerializeNodeStyle()
				|| this.ShouldSerializeReserveCheckBoxSpace()
				|| this.ShouldSerializeReserveImageSpace()
				|| this.ShouldSerializeSelectedNodeAppearance()
				|| this.ShouldSerializeSelectionType()
				|| this.ShouldSerializeShowExpansionIndicator()
				|| this.ShouldSerializeSort()
				|| this.ShouldSerializeSortComparer()
                || this.ShouldSerializeTag()
                || this.ShouldSerializeTipStyleNode()
				|| this.ShouldSerializeColumnSet()
				|| this.ShouldSerializeShowColumns()
				|| this.ShouldSerializeCellClickAction();
		}

		/// <summary>
		/// Resets all persisted properties to their default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void Reset()
		{
			// Each appearance reset raises a notification only if its holder already exists, so a
			// fresh instance raises none of these.
			this.ResetItemHeight();
			this.ResetActiveNodeAppearance();
			this.ResetExpandedNodeAppearance();
			this.ResetHotTrackingNodeAppearance();
			this.ResetNodeAppearance();
			this.ResetSelectedNodeAppearance();

			// ResetAppearances goes through ResetAppearance and notifies per slot.
			// ResetAppearanceHolders then resets the holders directly with no notification of its
			// own.
			this.ResetAppearances();
			this.ResetAppearanceHolders();

			this.ResetSelectionType();
			this.ResetNodeStyle();
			this.ResetBorderStyleNode();

			this.ResetImageSize();       
			this.ResetLabelEdit();
			this.ResetReserveCheckBoxSpace();
			this.ResetReserveImageSpace();
			this.ResetSortComparer();
			this.ResetShowExpansionIndicator();
			this.ResetHotTracking();
			this.ResetNodeDoubleClickAction();
			this.ResetSort();

			this.ResetAllowAutoDragExpand();
			this.ResetTipStyleNode();
			this.ResetDrawImageBackground();
			this.ResetAllowDelete();
			this.ResetAllowCopy();
			this.ResetAllowCut();
			this.ResetAllowPaste();

			// Editor, EditorControl and EditorComponent are reset separately. EditorControl is
			// only a view over EditorComponent, and Editor is an independent field.
			this.ResetEditor();
			this.ResetEditorControl();
			this.ResetEditorComponent();

			this.ResetNodeSpacingAfter();
			this.ResetNodeSpacingBefore();
			this.ResetMaxLabelWidth();
			this.ResetMaxLabelHeight();
			this.ResetMultiline();
			this.ResetShowEditorButtons();
			this.ResetUseEditor();
			// Setting ColumnSet to null detaches the change handler from any current column set.
			this.ResetColumnSet();
			this.ResetShowColumns();
			this.ResetCellClickAction();
		}

		/// <summary>
		/// Resets all AppearanceHolders in the override.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppearances()
		{
			// Null means no appearance was ever touched, so there is nothing to reset.
			if (this.appearanceHolders != null)
			{
				for (int i = 0; i < appearanceHolders.Length; i++)
				{
					if (this.appearanceHolders[i] != null)
						this.ResetAppearance((OverrideAppearanceIndex)i);
				}
			}
		}

		/// <summary>
		/// Disposes of the overrides structures.
		/// </summary>
		protected override void OnDispose()
		{
			if (this.appearanceHolders != null)
			{
				for (int i = 0; i < appearanceHolders.Length; i++)
				{
					if ( null != appearanceHolders[i])
					{					
						// The handler is removed before Reset so that changes made by the reset
						// are not forwarded through an override that is being disposed.
						this.appearanceHolders[i].SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						this.appearanceHolders[i].Reset();
						this.appearanceHolders[i] = null;
					}
				}
			}

			if ( null != this.columnSet )
			{
				// Unhooked so the column set no longer raises changes into this override.
				this.columnSet.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.columnSet = null;
			}

			base.OnDispose( );
		}

		/// <summary>
		/// Returns an empty string, overriding the default ToString implementation.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// An empty string keeps the designer from showing type-name text for this expandable
			// entry.
			return string.Empty;
		}

		/// <summary>
		/// Returns true if an appearance has been persisted to the override.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeAppearanceHolders()
		{
			// True as soon as any existing holder reports something to persist. Null slots and a
			// null array count as nothing to persist.
			if (this.appearanceHolders != null)
			{
				for (int i = 0; i < appearanceHolders.Length; i++)
				{
					if (this.appearanceHolders[i] != null && this.appearanceHolders[i].ShouldSerialize())
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Reset all entries in the AppearanceHolders array
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppearanceHolders()
		{
			if (this.appearanceHolders != null)
			{
				for (int i = 0; i < appearanceHolders.Length; i++)
				{
					if (this.appearanceHolders[i] != null)
					{
						this.appearanceHolders[i].Reset();
					}
				}
			}
		}

		/// <summary>
		/// Lazy created, so first access creates and initializes array.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private AppearanceHolder[] AppearanceHolders
		{
			get
			{
				// lazy create
				if (null == this.appearanceHolders)
				{
					// Sized from LastOverrideAppearanceIndex, so every OverrideAppearanceIndex
					// value maps to a valid slot.
					this.appearanceHolders = new AppearanceHolder[LastOverrideAppearanceIndex + 1];
				}

				return this.appearanceHolders;
			}
		}
		#endregion Appearances

		#region Public Methods


		#region Clone
		
		/// <summary>
		/// MemberwiseClone shares every reference field with the source, including the tree, column
		/// set, comparer and editor objects. Only the appearance holders get new copies, so
		/// appearance edits on the clone do not reach the source.
		/// </summary>
		internal Override Clone()
		{
			Override retValue = (Override)this.MemberwiseClone();
			retValue.itemHeight = this.itemHeight;
			retValue.selectType = this.selectType;

			if (this.appearanceHolders != null)
			{
				retValue.appearanceHolders = new AppearanceHolder[this.appearanceHolders.Length];
				for (int i = 0; i < this.appearanceHolders.Length; i++)
				{
					// Null slots stay null. The cloned holders are not hooked to this clone's
					// SubObjectPropChangeHandler here.
					retValue.appearanceHolders[i] = (null != this.appearanceHolders[i] ? this.appearanceHolders[i].Clone() : null);
				}
			}

			return retValue;
		}
		#endregion //Clone

		/// <summary>
		/// Used for initializing this override from a copy.
		/// </summary>
		/// <param name="cloneOverride"></param>
		internal void CloneFrom(Override cloneOverride)
		{
			// This first group goes through the property setters, so each changed value raises its
			// notification, and the enum setters also validate.
			this.AllowDelete = cloneOverride.AllowDelete;
			this.BorderStyleNode = cloneOverride.BorderStyleNode;
			this.HotTracking = cloneOverride.HotTracking;
			this.ImageSize = cloneOverride.ImageSize;
			this.ItemHeight = cloneOverride.ItemHeight;
			this.LabelEdit = cloneOverride.LabelEdit;
			this.NodeDoubleClickAction = cloneOverride.NodeDoubleClickAction;
			this.NodeStyle = cloneOverride.NodeStyle;
			this.ReserveCheckBoxSpace = cloneOverride.ReserveCheckBoxSpace;
			this.ReserveImageSpace = cloneOverride.ReserveImageSpace;
			this.SelectionType = cloneOverride.SelectionType;
			this.ShowExpansionIndicator = cloneOverride.ShowExpansionIndicator;
			this.Sort = cloneOverride.Sort;
			this.Tag = cloneOverride.Tag;
			this.AllowAutoDragExpand = cloneOverride.AllowAutoDragExpand;
			this.DrawImageBackground = cloneOverride.DrawImageBackground;
			this.TipStyleNode = cloneOverride.TipStyleNode;

			// The editor and spacing fields below are copied directly, with no validation and no
			// change notification.
			this.editor = cloneOverride.editor;
			this.editorControl = cloneOverride.editorControl;
			this.editorControlName = cloneOverride.editorControlName; // legacy
			this.editorComponent = cloneOverride.editorComponent;
			this.editorComponentName = cloneOverride.editorComponentName;

			this.nodeSpacingAfter = cloneOverride.nodeSpacingAfter;
			this.nodeSpacingBefore = cloneOverride.nodeSpacingBefore;
			this.glyphPadding = cloneOverride.glyphPadding;
			this.maxLabelWidth = cloneOverride.maxLabelWidth;
			this.maxLabelHeight = cloneOverride.maxLabelHeight;
			this.multiline = cloneOverride.multiline;
			this.showEditorButtons = cloneOverride.showEditorButtons;
			this.useEditor = cloneOverride.useEditor;

			this.allowCopy = cloneOverride.allowCopy;
			this.allowCut = cloneOverride.allowCut;
			this.allowPaste = cloneOverride.allowPaste;
			//
			// Copy Appearance Holders

			if (cloneOverride.appearanceHolders != null)
			{
				// Replaces this override's holder array with clones of the source's slots. Any
				// holders this instance already had are dropped without being unhooked or reset.
				this.appearanceHolders = new AppearanceHolder[cloneOverride.appearanceHolders.Length];
				for (int i = 0; i < cloneOverride.appearanceHolders.Length; i++)
				{
					this.appearanceHolders[i] = (null != cloneOverride.appearanceHolders[i] ? cloneOverride.appearanceHolders[i].Clone() : null);
				}
			}
		}

		#region internal Appearance Get/Set Methods
		internal bool HasAppearance(OverrideAppearanceIndex index)
		{
			// Reads the field instead of the AppearanceHolders property, so checking never
			// allocates the array or a holder.
			return null != this.appearanceHolders &&
				null != this.appearanceHolders[(int)index] &&
				this.appearanceHolders[(int)index].HasAppearance;
		}

		internal bool ShouldSerializeAppearance(OverrideAppearanceIndex index)
		{
			// HasAppearance is checked first so that GetAppearance, which creates missing holders,
			// runs only for a slot that already has one.
			return this.HasAppearance(index) && this.GetAppearance(index).ShouldSerialize();
		}

		internal void ResetAppearance(OverrideAppearanceIndex index)
		{
			// Does nothing for slots that were never created.
			if (this.appearanceHolders != null && null != this.appearanceHolders[(int)index])
			{
				this.appearanceHolders[(int)index].Reset();
				// Raises the general Appearance id, not the slot's own id from AppearancePropIds.
				this.NotifyPropChange(PropertyIds.Appearance);
			}
		}

		internal AppearanceBase GetAppearance(OverrideAppearanceIndex index)
		{
			// Reading an appearance creates its holder, and so also the array, on first access.
			// Callers that only need to test should use HasAppearance.
			if (this.AppearanceHolders[(int)index] == null)
			{
				this.AppearanceHolders[(int)index] = new AppearanceHolder();

				// Hooked at creation so edits to the appearance bubble up through
				// OnSubObjectPropChanged.
				this.appearanceHolders[(int)index].SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			// Hook up the AppearanceHolder.Collection to the AppearancesCollection. This will cause the default logic
			// in the AppearanceHolder() to avoid going to AppearancesCollection and directly initiate the Appearance
			// from the collection.
			//
			if (null != this.treeControl)
				this.appearanceHolders[(int)index].Collection = this.treeControl.Appearances;

			return this.AppearanceHolders[(int)index].Appearance;
		}

		private void SetAppearance(OverrideAppearanceIndex index, AppearanceBase appearance)
		{
			// Proceeds when the slot is missing, has no appearance yet, or holds a different
			// appearance. Assigning the same instance again is a no-op.
			if (this.AppearanceHolders[(int)index] == null ||
				!this.AppearanceHolders[(int)index].HasAppearance ||
				appearance != this.AppearanceHolders[(int)index].Appearance)
			{
				if (this.AppearanceHolders[(int)index] == null)
				{
					this.AppearanceHolders[(int)index] = new AppearanceHolder();

					this.appearanceHolders[(int)index].SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (null != this.treeControl)
					this.appearanceHolders[(int)index].Collection = this.treeControl.Appearances;

				this.AppearanceHolders[(int)index].Appearance = appearance;

				// Unlike ResetAppearance, this raises the slot-specific id, e.g.
				// SelectedNodeAppearance for slot 4.
				this.NotifyPropChange(AppearancePropIds[(int)index]);
			}
		}
		
		#endregion // Appearance Get/Set Methods...

		/// <summary>
		/// Handles  ISerialization.GetObjectData in a code-generation friendly way
		/// (since you can't control the order of base and derived objects
		/// getting this call you can't control the order they get called in deserialization
		/// which can prevent previously initialized objects from being referenced
		/// during initialization).
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context)
		{
			// serialize all the properties
			//
			if ( this.ShouldSerializeBorderStyleNode() )
				Utils.SerializeProperty( info, "BorderStyleNode", this.BorderStyleNode);

			if (this.ShouldSerializeImageSize() )
				Utils.SerializeProperty( info, "ImageSize", this.ImageSize);

			if ( this.ShouldSerializeItemHeight() )
				Utils.SerializeProperty( info, "ItemHeight", this.itemHeight);

			if ( this.ShouldSerializeLabelEdit() )
				Utils.SerializeProperty( info, "LabelEdit", this.LabelEdit);

			if ( this.ShouldSerializeNodeStyle() )
				Utils.SerializeProperty( info, "NodeStyle", this.NodeStyle);

			if ( this.ShouldSerializeReserveCheckBoxSpace() )
				Utils.SerializeProperty( info, "ReserveCheckBoxSpace", this.ReserveCheckBoxSpace);

			if ( this.ShouldSerializeReserveImageSpace() )
				Utils.SerializeProperty( info, "ReserveImageSpace", this.ReserveImageSpace);

			if ( this.ShouldSerializeSelectionType() )
				Utils.SerializeProperty( info, "SelectionType", this.SelectionType);

			if ( this.ShouldSerializeSort() )
				Utils.SerializeProperty( info, "Sort", this.Sort);

			// Tag is written by the base class in its own format, and the Tag case in the
			// deserializing constructor reads it back.
			base.SerializeTag( info );

			if ( this.ShouldSerializeHotTracking() )
				Utils.SerializeProperty( info, "HotTracking", this.HotTracking);

			if ( ShouldSerializeAllowDelete() )
				Utils.SerializeProperty( info, "AllowDelete", this.AllowDelete);

			if ( ShouldSerializeAllowCopy() )
				Utils.SerializeProperty( info, "AllowCopy", this.allowCopy);

			if ( ShouldSerializeAllowCut() )
				Utils.SerializeProperty( info, "AllowCut", this.allowCut);
			
			if ( ShouldSerializeAllowPaste() )
				Utils.SerializeProperty( info, "AllowPaste", this.allowPaste);

			
			// serialize the AppearanceHolder members differently
			// (we need to know which index it represents.
			//
			int i;
			// Each holder is stored under its slot number as text so the deserializing constructor
			// can parse the name back into an index.
			if ( null != this.appearanceHolders )
			{
				for ( i = 0; i < this.appearanceHolders.Length; i++ )
				{
					if ( null != this.appearanceHolders[ i ] )
					{
						if ( this.appearanceHolders[ i ].ShouldSerialize() )
						{
							Utils.SerializeProperty( info, i.ToString(), this.appearanceHolders[ i ]);
						}
					}
				}
			}
			//

			if ( ShouldSerializeAllowAutoDragExpand() )
				Utils.SerializeProperty( info, "AllowAutoDragExpand", this.AllowAutoDragExpand);

			if ( this.ShouldSerializeDrawImageBackground())
				Utils.SerializeProperty( info, "DrawImageBackground", this.DrawImageBackground );

			if ( this.ShouldSerializeNodeDoubleClickAction())
				Utils.SerializeProperty( info, "NodeDoubleClickAction", this.NodeDoubleClickAction );

			if ( this.ShouldSerializeShowExpansionIndicator())
				Utils.SerializeProperty( info, "ShowExpansionIndicator", this.ShowExpansionIndicator );

			if ( this.ShouldSerializeTipStyleNode() )
				Utils.SerializeProperty( info, "TipStyleNode", this.TipStyleNode);

			// The name from EditorControl is saved under the legacy key "EditorControlName". If no
			// control is set, any still-unresolved legacy name is written back unchanged.
			if (this.ShouldSerializeEditorControl())
				Utils.SerializeProperty( info, "EditorControlName", this.EditorControl.Name);			
			else
				if ( this.editorControlName != null && this.editorControlName.Length > 0 )
					Utils.SerializeProperty( info, "EditorControlName", this.editorControlName );
			
			// Reading EditorComponent may first try to resolve a pending component name from the
			// tree's editor container.
			System.ComponentModel.Component comp = this.EditorComponent;
			INamedComponent named = comp as INamedComponent;
			System.Windows.Forms.Control ctrl = comp as System.Windows.Forms.Control;
			// A Control takes precedence over INamedComponent for the saved name. If neither
			// applies, a still-pending name is written as is, so an unresolved reference survives
			// a save.
			if ( ctrl != null )
				Utils.SerializeProperty( info, "EditorComponentName", ctrl.Name );
			else if ( named != null )
				Utils.SerializeProperty( info, "EditorComponentName", named.Name);
			else if ( this.editorComponentName != null )
				Utils.SerializeProperty( info, "EditorComponentName", this.editorComponentName );

			if (this.ShouldSerializeNodeSpacingBefore())
				Utils.SerializeProperty(info, "NodeSpacingBefore", this.nodeSpacingBefore);

			if (this.ShouldSerializeNodeSpacingAfter())
				Utils.SerializeProperty(info, "NodeSpacingAfter", this.nodeSpacingAfter);

			if (this.ShouldSerializeGlyphPadding())
				Utils.SerializeProperty(info, "GlyphPadding", this.glyphPadding);

			if (this.ShouldSerializeMaxLabelWidth())
				Utils.SerializeProperty(info, "MaxLabelWidth", this.maxLabelWidth);
			if (this.ShouldSerializeMaxLabelHeight())
				Utils.SerializeProperty(info, "MaxLabelHeight", this.maxLabelHeight);

			if (this.ShouldSerializeMultiline())
				Utils.SerializeProperty(info, "Multiline", this.multiline);
			if (this.ShouldSerializeShowEditorButtons())
				Utils.SerializeProperty(info, "ShowEditorButtons", this.showEditorButtons);
			if (this.ShouldSerializeUseEditor())
				Utils.SerializeProperty(info, "UseEditor", this.useEditor);

			if ( this.ShouldSerializeColumnSet() )
				Utils.SerializeProperty( info, "ColumnSet", this.columnSet );
			if ( this.ShouldSerializeShowColumns() )
				Utils.SerializeProperty( info, "ShowColumns", this.showColumns );

			if ( this.ShouldSerializeCellClickAction() )
				Utils.SerializeProperty( info, "CellClickAction", this.cellClickAction );

			// Derived classes append their own data last, after all base entries.
			this.GetObjectData( info, context );
		}

		/// <summary>
		/// Standard Deserialization constructor the derived
		/// class can use to initialize the base object 
		/// during deserialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected Override( SerializationInfo info, StreamingContext context)
		{
			// just in case any members don't get deserialized make sure they are initialized
			//
			this.Reset( );
			//
			// iterate over the serialized data
			//
			foreach ( SerializationEntry entry in info )
			{
				// if the type is a AppearanceHolder then we need to use our special
				// trick to figure out what index it should go in
				//
				if ( typeof( AppearanceHolder ) == entry.ObjectType )
				{
					// the entry.Name is the index the appearance holder
					// needs to go in
					//
					int appIndex = int.Parse( entry.Name );

					// The entry name is the slot index written in GetObjectData. A null holder or
					// an index outside 0..5 is silently dropped.
					AppearanceHolder appearanceHolder =

						// deserialize the object member
						//
						(AppearanceHolder)Utils.DeserializeProperty(
						entry,					// name
						typeof(AppearanceHolder),	// type
						null );						// no default value

					// if the value is valid and the index is within range then
					// use it.
					//
					if ( null != appearanceHolder && 
						appIndex >= 0 &&
						appIndex < this.AppearanceHolders.Length )
					{
						this.AppearanceHolders[ appIndex ] = appearanceHolder;
					}
				}
				else
				{
					// for simple type members use a swith on the entry name
					//
					switch ( entry.Name )
					{
						// deserialize the objects out...
						//
						case "BorderStyleNode":
						{
							// Each read passes the current field as the fallback default. After
							// the Reset at the top of this constructor, that fallback is the
							// property's default value.
							this.borderStyleNode = (UIElementBorderStyle)Utils.DeserializeProperty(
								entry, typeof(UIElementBorderStyle), this.borderStyleNode );
							break;
						}
						case "EditorControlName":
						{
							this.editorControlName = (string)Utils.DeserializeProperty(
								entry, typeof(string), this.editorControlName );
							break;
						}
						case "EditorComponentName":
						{
							this.editorComponentName = (string)Utils.DeserializeProperty(
								entry, typeof(string), this.editorComponentName );
							break;
						}
						case "ShowEditorButtons":
						{
							this.showEditorButtons = (ShowEditorButtons)Utils.DeserializeProperty(
								entry, typeof(ShowEditorButtons), this.showEditorButtons );
							break;
						}
						case "UseEditor":
						{
							this.useEditor = (DefaultableBoolean)Utils.DeserializeProperty(
								entry, typeof(DefaultableBoolean), this.useEditor );
							break;
						}
						case "ImageSize":
						{
							this.imageSize = (System.Drawing.Size)Utils.DeserializeProperty(
								entry, typeof(System.Drawing.Size), this.imageSize );
							break;
						}
						case "ItemHeight":
						{
							this.itemHeight = (int)Utils.DeserializeProperty(
								entry, typeof(int), this.itemHeight );
							break;
						}
						case "LabelEdit":
						{
							this.labelEdit = (DefaultableBoolean)Utils.DeserializeProperty(
								entry, typeof(DefaultableBoolean), this.labelEdit );
							break;
						}
						case "MaxLabelWidth":
						{
							this.maxLabelWidth = (int)Utils.DeserializeProperty(
								entry, typeof(int),this.maxLabelWidth);
							break;
						}
						case "MaxLabelHeight":
						{
							this.maxLabelHeight = (int)Utils.DeserializeProperty(
								entry, typeof(int), this.maxLabelHeight);
							break;
						}
						case "Multiline":
						{
							this.multiline = (DefaultableBoolean)Utils.DeserializeProperty(
								entry, typeof(DefaultableBoolean), this.multiline);
							break;
						}
						case "NodeSpacingBefore":
						{
							this.nodeSpacingBefore = (int)Utils.DeserializeProperty(
								entry, typeof(int), this.nodeSpacingBefore);
							break;
						}
						case "NodeSpacingAfter":
						{
							this.nodeSpacingAfter = (int)Utils.DeserializeProperty(
								entry, typeof(int), this.nodeSpacingAfter);
							break;
						}
						case "GlyphPadding":
						{
							this.glyphPadding = (int)Utils.DeserializeProperty(
								entry, typeof(int), this.glyphPadding);
							break;
						}
						case "NodeStyle":
						{
							this.nodeStyle = (NodeStyle)Utils.DeserializeProperty(
								entry, typeof(NodeStyle), this.nodeStyle );
							break;
						}
						case "ReserveCheckBoxSpace":
						{
							this.reserveCheckBoxSpace = (DefaultableBoolean)Utils.DeserializeProperty(
								entry, typeof(DefaultableBoolean), this.reserveCheckBoxSpace );
							break;
						}
						case "ReserveImageSpace":
						{
							this.reserveImageSpace = (DefaultableBoolean)Utils.DeserializeProperty(
								entry, typeof(DefaultableBoolean), this.reserveImageSpace );
							break;
						}
						case "SelectionType":
						{
							this.selectType = (SelectType)Utils.DeserializeProperty(
								entry, typeof(SelectType), this.selectType );
							break;
						}
						case "Sort":
						{
							this.sort = (SortType)Utils.DeserializeProperty(
								entry, typeof(SortType), this.sort );
							break;
						}
						case "Tag":
						{
							// this is a custom created object, so call the standard function to deserialize it
							//
							this.DeserializeTag( entry );
							break;
						}
						case "HotTracking":
						{
							this.hotTracking = (DefaultableBoolean)Utils.DeserializeProperty(
								entry, typeof(DefaultableBoolean), this.hotTracking );
							break;
						}
						case "AllowDelete":
						{
							this.allowDelete = (DefaultableBoolean)Utils.DeserializeProperty(
								entry, typeof(DefaultableBoolean), this.allowDelete );
							break;
						}
						case "AllowCopy":
						{
							this.allowCopy = (DefaultableBoolean)Utils.DeserializeProperty(
								entry, typeof(DefaultableBoolean), this.allowCopy );
							break;
						}
						case "AllowCut":
						{
							this.allowCut = (DefaultableBoolean)Utils.DeserializeProperty(
								entry, typeof(DefaultableBoolean), this.allowCut );
							break;
						}
						case "AllowPaste":
						{
							this.allowPaste = (DefaultableBoolean)Utils.DeserializeProperty(
								entry, typeof(DefaultableBoolean), this.allowPaste );
							break;
						}
						case "AllowAutoDragExpand":
						{
							this.allowAutoDragExpand = (AllowAutoDragExpand)Utils.DeserializeProperty(
								entry, typeof(AllowAutoDragExpand), this.allowAutoDragExpand );
							break;
						}
						case "DrawImageBackground":
						{
							this.drawImageBackground = (DefaultableBoolean)Utils.DeserializeProperty(
								entry, typeof(DefaultableBoolean), this.drawImageBackground );
							break;
						}
						case "NodeDoubleClickAction":
						{
							this.nodeDoubleClickAction = (NodeDoubleClickAction)Utils.DeserializeProperty(
								entry, typeof(NodeDoubleClickAction), this.nodeDoubleClickAction );
							break;
						}
						case "ShowExpansionIndicator":
						{
							this.showExpansionIndicator = (ShowExpansionIndicator)Utils.DeserializeProperty(
								entry, typeof(ShowExpansionIndicator), this.showExpansionIndicator );
							break;
						}
						case "TipStyleNode":
						{
							this.tipStyleNode = (TipStyleNode)Utils.DeserializeProperty(
								entry, typeof(TipStyleNode), this.tipStyleNode );
							break;
						}
						case "ColumnSet":
						{
							// The loaded column set is not hooked for change notifications or
							// attached to a tree here; OnDeserialization does that.
							this.columnSet = (UltraTreeColumnSet)Utils.DeserializeProperty(
								entry, typeof(UltraTreeColumnSet), this.columnSet );
							break;
						}
						case "ShowColumns":
						{
							this.showColumns = (DefaultableBoolean)Utils.DeserializeProperty(
								entry, typeof(DefaultableBoolean), this.showColumns );
							break;
						}
						case "CellClickAction":
						{
							this.cellClickAction = (CellClickAction)Utils.DeserializeProperty(
								entry, typeof(CellClickAction), this.cellClickAction );
							break;
						}
					}
				}
			}

			// Data that only has the legacy EditorControlName key is moved to editorComponentName,
			// so the EditorComponent getter resolves it. The legacy field is then cleared so the
			// name is not carried twice.
			if ( null == this.editorComponentName || this.editorComponentName.Length == 0 )
			{
				this.editorComponentName = this.editorControlName;
				this.editorControlName = null;
			}
		}


		/// <summary>
		/// Returns the serialization form of the override object.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, SerializationFormatter=true)]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}


		/// <summary>
		/// Evaluates whether the NodeStyle needs to be persisted.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeNodeStyle() 
		{
			return this.nodeStyle != Infragistics.Win.UltraWinTree.NodeStyle.Default;
		}


		/// <summary>
		/// Resets the NodeStyle property back  to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNodeStyle()
		{
			this.nodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.Default;
		}

		/// <summary>
		/// Gets or sets the ImageSize. If this object is not set or has a value of (-1, -1), the ImagesSize property from ImageList will be used.
		/// </summary>
		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_Override_P_ImageSize")
		]
		public System.Drawing.Size ImageSize
		{
			get
			{
				return this.imageSize;
			}
			set
			{
                if (this.imageSize != value)
                {
                    this.imageSize = value;

                    this.NotifyPropChange(PropertyIds.ImageSize);
                }
			}
		}

		/// <summary>
		/// Evaluates if the ImageSize needs to be persisted.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeImageSize()
		{
			// Persisted when either dimension differs from -1, e.g. (16, -1) is saved.
			return this.imageSize.Height != -1 || this.imageSize.Width != -1;
		}

		/// <summary>
		/// Resets the ImageSize to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetImageSize()
		{
			this.imageSize = new System.Drawing.Size(-1, -1);
		}

		
		/// <summary>
		/// Determines whether the LabelEdit property needs to be persisted. Used by the designer.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeLabelEdit() 
		{
			return this.labelEdit != DefaultableBoolean.Default;
		}
		

		/// <summary>
		/// Resets the LabelEdit to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetLabelEdit()
		{
			this.labelEdit = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Determines whether the ReserveCheckBoxSpace property needs to be persisted. Used by the designer.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeReserveCheckBoxSpace() 
		{
			return this.reserveCheckBoxSpace != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the ReserveCheckBoxSpace to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetReserveCheckBoxSpace()
		{
			this.reserveCheckBoxSpace = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Determines whether the DrawImageBackground property needs to be persisted. Used by the designer.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeDrawImageBackground() 
		{
			return this.drawImageBackground != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the DrawImageBackground to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDrawImageBackground()
		{
			this.drawImageBackground = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Determines whether the ReserveImageSpace needs to be persisted. Used by the designer.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeReserveImageSpace() 
		{
			return this.reserveImageSpace != DefaultableBoolean.Default;
		}


		/// <summary>
		/// Resets the ReserveImageSpace to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetReserveImageSpace()
		{
			this.reserveImageSpace = DefaultableBoolean.Default;
		}


		/// <summary>
		/// Determines whether the Sort needs to be persisted. Used by the designer.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeSort() 
		{
			// Reads through the Sort property; the result is the same as reading the field
			// directly.
			return this.Sort != SortType.Default;
		}


		/// <summary>
		/// Resets Sort to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSort()
		{
			this.sort = SortType.Default;
		}

		/// <summary>
		/// Determines whether the SortComparer needs to be persisted. Used by the designer.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeSortComparer() 
		{
			// Any non-null comparer counts as a change, regardless of its type.
			return null != this.sortComparer;
		}

		
		/// <summary>
		/// Resets SortComparer to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSortComparer()
		{
			this.sortComparer = null;
		}

		#endregion Public Methods

		#region Private Methds

		/// <summary>
		/// Only replaces the reference. Unlike InitControl, it does not reattach appearance holders
		/// or the column set.
		/// </summary>
		internal void InternalSetOwningControl(UltraTree owningControl)
		{
			this.treeControl = owningControl;
		}

		#region SubObjectBase overrides
		/// <summary>
		/// Called when a sub object has been modified.
		/// </summary>
		/// <param name="propChange">The PropChangeInfo object that represents the change to the one of the appearance objects</param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			// If this is an appearance then we need to provide
			// the PropId values for that appearance... otherwise
			// they are sometimes using PropertyId = PropertyIds.Appearance
			//
			if (null != this.appearanceHolders)
			{
				// Only a change whose source is a slot's root appearance is mapped to that slot's
				// own id. The first matching slot wins.
				for ( int i = 0; i < this.appearanceHolders.Length; i++ )
				{
					if ( null != this.appearanceHolders[ i ] &&
						this.appearanceHolders[ i ].HasAppearance && 
						propChange.Source == this.appearanceHolders[ i ].RootAppearance)
					{
						this.NotifyPropChange( AppearancePropIds[ i ], propChange );
						return;
					}
				}
			}

			// Changes from any other source are not forwarded. The base handler is not called.
			if ( propChange.Source == this.columnSet )
			{
				this.NotifyPropChange( PropertyIds.ColumnSet, propChange );
				return;
			}
		}
		#endregion//SubObjectBase overrides


		/// <summary>
		/// Initialized the override by initializing the appearance holders.
		/// </summary>
		/// <param name="treeControl"></param>
		internal void InitControl(UltraTree treeControl)
		{
			// The tree is assigned first because InitAppearanceHolders and ColumnSet.InitControl
			// both read it.
			this.treeControl = treeControl;		
		
			this.InitAppearanceHolders();

			// Initiaize the columnset object.
			// 
			if ( this.HasColumnSet && null == this.ColumnSet.Control )
				this.ColumnSet.InitControl( this.treeControl );
		}

		/// <summary>
		/// Hook up the AppearanceHolder.Collection to the AppearancesCollection. This will cause the default logic
		/// in the AppearanceHolder() to avoid going to AppearancesCollection and directly initiate the Appearance
		/// from the collection.
		/// </summary>
		internal void InitAppearanceHolders()
		{
			// Without a tree there is no appearance collection to attach, so holders are left as
			// they are.
			if ( this.appearanceHolders != null && null != this.treeControl )
			{
				for (int i = 0; i < this.appearanceHolders.Length; i++)
				{
					if (this.appearanceHolders[i] != null)
						this.appearanceHolders[i].Collection = this.treeControl.Appearances;
				}
			}
		}

		#endregion Private Methods

		#region Private Properties
		internal UltraTree Control{get{return this.treeControl;}}
		#endregion Private Properties

		#region OverrideTypeConverter Class
		
		/// <summary>
		/// Type converter used at design time to initialize a new instance of the class.
		/// </summary>
		public sealed class OverrideTypeConverter : ExpandableObjectConverter
		{
			/// <summary>
			/// Returns whether this converter can convert an object to the given destination type using the context.
			/// </summary>
			/// <param name="context">An  that provides a format context.</param>
			/// <param name="destinationType">A  that represents the type you want to convert to.</param>
			/// <returns>true if this converter can perform the conversion; otherwise, false.</returns>
			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			{
				// Claiming InstanceDescriptor support lets the designer emit a constructor call
				// for this object.
				if (destinationType == typeof(InstanceDescriptor))
					return true;

				return base.CanConvertTo(context, destinationType);
			}

			/// <summary>
			/// Overrides the ConvertTo method of TypeConverter.
			/// </summary>
			/// <param name="context">An ITypeDescriptorContext that provides a format context that can be used to extract additional information about the environment from which this converter is invoked. </param>
			/// <param name="culture">The CultureInfo to use as the current culture. </param>
			/// <param name="value">The Object to convert</param>
			/// <param name="destinationType">The Type to convert to</param>
			/// <returns>If successful, returns the converted object; otherwise, returns null</returns>
			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
			{
				if (destinationType == null)
					throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_12"));

				if (destinationType == typeof(InstanceDescriptor) && 
					value is Override)
				{					
					// Looks up the runtime type's public parameterless constructor. If the type
					// has none, conversion falls back to the base converter. The designer then
					// sets the non-default properties one by one after the constructor call.
					ConstructorInfo ci = value.GetType().GetConstructor(new Type[]{});
					if(null != ci)
						return new InstanceDescriptor(ci, new object[]{}, false);					
				}
				
				return base.ConvertTo(context, culture, value, destinationType);
			}
		}

		#endregion //OverrideTypeConverter Class

		#region IDeserializationCallback Members

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// hook up objects which are not runtime deserialized with
			// the SubObjectPropChangeHandler - i.e. AppearanceHolders.
			//
			if(this.appearanceHolders != null)
			{
				// Holders restored by deserialization have no subscribers yet. Without this,
				// appearance edits after a load would not bubble up.
				foreach (AppearanceHolder holder in this.appearanceHolders)
				{
					if(holder != null)
						holder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
			}

			if ( null != columnSet )
			{
				this.columnSet.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				// treeControl may still be null at this point in a load, and InitControl receives
				// whatever value it holds.
				this.columnSet.InitControl( this.treeControl );
			}
			
			// Derived classes get their post-load hook only after the base objects are wired.
			this.OnDeserialization(sender);
		}

		/// <summary>
		/// Called after the override has been deserialized.
		/// </summary>
		/// <param name="sender"></param>
		protected virtual void OnDeserialization(object sender)
		{
		}
		
		#endregion //IDeserializationCallback Members

		


		#region Editor Stuff

		/// <summary>
		/// Gets or sets the object that implements EmbeddableEditorBase that will be associated with this override.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public EmbeddableEditorBase Editor
		{
			get
			{
				return this.editor;
			}

			set
			{
				if (value != editor)
				{
					this.editor = value;
					this.NotifyPropChange(PropertyIds.Editor);
				}
			}
		}

		/// <summary>
		/// This property is no longer used. Use the EditorComponent to specify the editor that should be used for editing cells that belong to this column.
		/// </summary>
		/// <remarks>
		/// This property is no longer used. Use the EditorComponent to specify the editor that should be used for editing cells that belong to this column.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_OverrideTypeConverter_P_EditorControl")]
		[LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(Infragistics.Win.EmbeddableEditorBase.EmbeddableEditorControlConverter))]
		[Obsolete("This property has been deprecated; use the EditorComponent property instead.")]
		public System.Windows.Forms.Control EditorControl
		{
			get
			{
				// Returns null when the component is set but is not a Control.
				return this.EditorComponent as System.Windows.Forms.Control;
			}
			set
			{
				this.EditorComponent = value;
			}
		}

		/// <summary>
		/// Determines wheter the Editor Property needs to be persisted.  
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeEditorControl() 
		{
			// Reading EditorControl goes through the EditorComponent getter, so this may trigger a
			// lookup by name.
			return this.EditorControl != null;
		}


		/// <summary>
		/// Resets the Editor property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEditor()
		{
			this.Editor = null;
		}



		/// <summary>
		/// This property is no longer used. Use the EditorComponent to specify the editor that should be used for editing cells that belong to this column.
		/// </summary>
		/// <remarks>
		/// This property is no longer used. Use the EditorComponent to specify the editor that should be used for editing cells that belong to this column.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEditorControl()
		{
			this.EditorControl = null;
		}

		internal EmbeddableEditorBase EditorResolved
		{
			get
			{
				// An explicitly set Editor takes precedence over the editor supplied by
				// EditorComponent.
				if (this.editor != null)
					return this.editor;

				IProvidesEmbeddableEditor iep = this.EditorComponent as IProvidesEmbeddableEditor;
				if (iep != null)
					return iep.Editor;

				return null;
				
			}
		}

		#endregion //Editor Stuff

		#region Multiline
		/// <summary>
		/// Returns or sets the value that determines if this UltraTree allows multiple lines to be displayed in a cell.
		/// </summary>
		/// <remarks>
		/// <para class="body">UltraTreeOverride.Multiline affects the behavior for the UIElementTextBox.DrawText and 
		/// the UIElementTextBox.TruncateText methods.  It does not affect the soft returns in a string, only adding hard returns.</para>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_OverrideTypeConverter_P_Multiline")]
		public DefaultableBoolean Multiline
		{
			get
			{
				return this.multiline;
			}
			set
			{
				if (value != this.multiline)
				{
					// Undefined enum values are rejected only when they differ from the current
					// value.
					if ( Enum.IsDefined(typeof(DefaultableBoolean), value))
					{
						this.multiline =value;
						this.NotifyPropChange(PropertyIds.Multiline);
					}
					else
					{
						throw new ArgumentException(SR.GetString("LE_V3_Exception_39"));
					}
				}
			}
		}
		/// <summary>
		/// Determines whether the Multiline property needs to be persisted.
		/// </summary>
		/// <returns>Indicates whether to persist the property.</returns>
		public bool ShouldSerializeMultiline() 
		{
			return this.multiline != DefaultableBoolean.Default;
		}
		/// <summary>
		/// Resets the value of the Multiline property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMultiline()
		{
			// Goes through the setter, so resetting from a non-default value raises a Multiline
			// change.
			this.Multiline = DefaultableBoolean.Default;
		}

		#endregion //Multiline

		#region ShowEditorButtons

		/// <summary>
		/// Gets or sets the value that determines what editor buttons are shown for cells in this column.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_OverrideTypeConverter_P_ShowEditorButtons")]
		public ShowEditorButtons ShowEditorButtons
		{
			get	
			{
				return this.showEditorButtons;
			}
			set
			{
				if (value != this.showEditorButtons )
				{
					if ( Enum.IsDefined(typeof(ShowEditorButtons), value) )
					{
						this.showEditorButtons = value;
						this.NotifyPropChange(PropertyIds.ShowEditorButtons);
					}
					else
					{
						throw new ArgumentException(SR.GetString("LE_V3_Exception_40"));
					}
				}
			}
		}
		/// <summary>
		/// Determines if the ShowEditorButtons property needs to be persisted. Used by the designer.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeShowEditorButtons() 
		{
			return this.showEditorButtons != ShowEditorButtons.Default;
		}
		/// <summary>
		/// Resets ShowEditorButtons to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowEditorButtons()
		{
			this.ShowEditorButtons = ShowEditorButtons.Default;
		}
		#endregion //ShowEditorButtons

		#region UseEditor
		/// <summary>
		/// Returns or sets a value that determines whether this editor will use the EditorControl (valid setting types: 
		/// DefaultableBoolean.True or False) or a built-in editor depending on the value of this column's DataType. 
		/// If UseEditor is DefaultableBoolean.Default, then the Band.UseEditor setting is used, and if that is 
		/// DefaultableBoolean.Default, then the UltraTree.UseEditors value is used.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_OverrideTypeConverter_P_UseEditor")]
		public DefaultableBoolean UseEditor
		{
			get
			{
				return this.useEditor;
			}
			set
			{
				if (value != this.useEditor)
				{
					if ( Enum.IsDefined(typeof(DefaultableBoolean), value))
					{
						this.useEditor = value;
						this.NotifyPropChange(PropertyIds.UseEditor);
					}
					else
					{
						throw new ArgumentException(SR.GetString("LE_V3_Exception_41"));
					}
				}
			}
		}
		/// <summary>
		/// Determines if the UseEditor property needs to be serialized.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeUseEditor() 
		{
			return this.useEditor != DefaultableBoolean.Default;
		}
		/// <summary>
		/// Resets the UseEditor property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetUseEditor()
		{
			this.UseEditor = DefaultableBoolean.Default;
		}
		#endregion //UseEditor

		#region Column Set Related

		/// <summary>
		/// Gets or sets the UltraTreeColumnSet object that determines the set of columns to display in the UltraTree. 
		/// </summary>
		[ Editor( typeof( Infragistics.Win.UltraWinTree.Design.UltraTreeColumnSetTypeEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
		[LocalizedDescription("LD_Override_P_ColumnSet")]
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public UltraTreeColumnSet ColumnSet
		{
			get 
			{
				// If this override is associated with an UltraTree control and the 
				// ColumnSetIndex is set, then resolve the ColumnSetIndex.
				// 
				if ( -1 != this.columnSetIndex && null != treeControl )
				{
					// The tree is already known to be non-null here. The nested null check only
					// guards the ColumnSets access when the tree reports no column sets.
					ColumnSetsCollection columnSets = this.treeControl
						!= null && this.treeControl.ColumnSettings.HasColumnSets
						? this.treeControl.ColumnSettings.ColumnSets : null;

					// If the index is out of range that mean's the column set object has been deleted.
					// In that case reset the columnSetIndex back to -1.
					// 
					if ( null != columnSets )
					{
						// An index outside the collection leaves columnSet unchanged, and the
						// index is still cleared, so resolution is tried only once. If the tree
						// has no column sets yet, the index stays pending.
						if ( this.columnSetIndex >= 0 && this.columnSetIndex <  columnSets.Count )
							this.columnSet = columnSets[ this.columnSetIndex ];

						// Now that it's resolved, set it back to -1.
						// 
						this.columnSetIndex = -1;
					}
				}

				// Make sure the ColumnSet object is initialized.
				// 
				if ( null != this.columnSet && null == this.columnSet.Control )
					this.columnSet.InitControl( this.treeControl );

				return this.columnSet; 
			}
			set 
			{ 
				if ( value != this.columnSet )
				{
					// The handler is removed from the outgoing set so a column set that is no
					// longer used cannot raise changes here.
					if ( null != this.columnSet )
					{
						this.columnSet.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					}

					this.columnSet = value;

					if ( null != this.columnSet )
					{
						// Call InitControl if the control has been set,
						// 
						if ( null != this.treeControl )
							this.columnSet.InitControl( this.treeControl );

						this.columnSet.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Now that the ColumnSet property has been set, ColumnSetIndex is of no
					// importance so set it to -1.
					// 
					this.columnSetIndex = -1;


					this.NotifyPropChange( PropertyIds.ColumnSet );
				}
			}
		}

		internal bool HasColumnSet
		{
			get 
			{ 
				// With a pending index, the ColumnSet getter is used so the index is resolved
				// before the check.
				if ( this.columnSetIndex >= 0 )
					return null != this.ColumnSet && this.ShouldSerializeColumnSet();

				return null != this.columnSet && this.ShouldSerializeColumnSet(); 
			}
		}

		/// <summary>
		/// Returns true if ColumnSet property needs to be serialized.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeColumnSet( )
		{
			// A column set that reports nothing to persist counts as absent, both here and in
			// HasColumnSet.
			return null != this.columnSet && this.columnSet.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the column set to its default value i.e. null indicating no column set.
		/// </summary>
		public void ResetColumnSet( )
		{
			this.ColumnSet = null;
		}

		/// <summary>
		/// Gets or sets the index of the column set entry in the UltraTreeOverride.ColumnSets 
		/// collection that this override uses. Ignored at runtime.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int ColumnSetIndex
		{
			get
			{
				// When a column set and a tree are both present, the live position in the tree's
				// collection is returned instead of the stored field.
				if ( null != this.columnSet && null != this.treeControl )
					return this.treeControl.ColumnSettings.ColumnSets.IndexOf( this.columnSet );

				return this.columnSetIndex;
			}
			set
			{
				// Stored as given and resolved on the next ColumnSet read when a tree is attached.
				// Assigning ColumnSet clears it.
				this.columnSetIndex = value;
			}
		}

		/// <summary>
		/// Persisted only for a non-negative index. Reading ColumnSetIndex may query the tree's
		/// column sets.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable( false )]
		protected bool ShouldSerializeColumnSetIndex( )
		{
			return this.ColumnSetIndex >= 0;
		}
		#endregion //Column Set Related

		#region ShowColumns
		/// <summary>
		/// Gets or sets a value that determines whether the children nodes will display column values. 
		/// </summary>
		[LocalizedDescription("LD_P_Override_ShowColumns")]
		[LocalizedCategory("LC_Behavior")]
		public DefaultableBoolean ShowColumns
		{
			get 
			{
				return this.showColumns;
			}
			set 
			{ 
				if ( this.showColumns != value )
				{
					this.showColumns = value;
					this.NotifyPropChange( PropertyIds.ShowColumns );
				}
			}
		}

		/// <summary>
		/// Returns true if ShowColumns property needs to be serialized.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeShowColumns( )
		{
			return DefaultableBoolean.Default != this.showColumns;
		}

		/// <summary>
		/// Resets the ShowColumns property back to it's default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetShowColumns( )
		{
			this.showColumns = DefaultableBoolean.Default;
		}
		#endregion //ShowColumns

		#region CellClickAction
		/// <summary>
		/// Specifies the what will happen when the user clicks on a Cell
		/// </summary>
		/// <remarks>
		/// <seealso cref="CellClickAction"/>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_Override_CellClickAction")]
		public CellClickAction CellClickAction
		{
			get 
			{
				return this.cellClickAction;
			}
			set 
			{ 
				if ( this.cellClickAction != value )
				{
					this.cellClickAction = value;
					this.NotifyPropChange( PropertyIds.CellClickAction );
				}
			}
		}

		/// <summary>
		/// Returns true if CellClickAction property needs to be serialized.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeCellClickAction( )
		{
			return CellClickAction.Default != this.cellClickAction;
		}

		/// <summary>
		/// Resets CellClickAction to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetCellClickAction( )
		{
			this.cellClickAction = CellClickAction.Default;
		}

		#endregion //CellClickAction

		#region GlyphPadding
		/// <summary>
		/// Gets or sets the padding around glyphs (expansion, selection and check box glyphs). Specify -1 to use the UltraTree.GlyphPadding.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_OverrideTypeConverter_P_GlyphPadding")]
		public int GlyphPadding
		{
			get
			{
				return this.glyphPadding;
			}
			set
			{
				if (value != this.glyphPadding)
				{
					// -1 is accepted as "use the tree's GlyphPadding". 0 is a real value and is
					// persisted.
					if (value < -1)
					{
						throw new ArgumentOutOfRangeException(SR.GetString("LE_V3_Exception_34"), (object)value, SR.GetString("LE_V3_Exception_35"));
					}

					this.glyphPadding = value;
					this.NotifyPropChange(PropertyIds.GlyphPadding);
				}
			}
		}
		/// <summary>
		/// Determines whether the GlyphPadding property needs to be persisted.
		/// </summary>
		/// <returns>True if there's a need to serialize.</returns>
		public bool ShouldSerializeGlyphPadding()
		{
			return this.GlyphPadding >= 0;
		}
		/// <summary>
		/// Resets the value of the GlyphPadding property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetGlyphPadding()
		{
			this.GlyphPadding = -1;
		}
		#endregion //GlyphPadding

		#region NodeSpacing

		/// <summary>
		/// The extra number of pixels to display above the tree node. Valid values are 0 to MaxValue. Return -1 if the property is not set.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_OverrideTypeConverter_P_NodeSpacingBefore")]
		public int NodeSpacingBefore
		{
			get
			{
				return this.nodeSpacingBefore;
			}
			set
			{
				if (value != this.nodeSpacingBefore)
				{
					// -1 is the unset marker. Values from 0 to int.MaxValue are accepted.
					if (value < -1)
					{
						throw new ArgumentOutOfRangeException (SR.GetString("LE_V3_Exception_34"), value, SR.GetString("LE_V3_Exception_35"));
					}
					this.nodeSpacingBefore = value;
					this.NotifyPropChange(PropertyIds.NodeSpacingBefore );
				}
			}
		}
		/// <summary>
		/// Determines whether the NodeSpacingBefore property needs to be persisted.
		/// </summary>
		/// <returns>True if there's a need to serialize.</returns>
		public bool ShouldSerializeNodeSpacingBefore()
		{
			// 0 spacing is persisted; only -1 is treated as unset.
			return this.NodeSpacingBefore >= 0;
		}
		/// <summary>
		/// Resets the value of the NodeSpacingBefore property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNodeSpacingBefore()
		{
			this.NodeSpacingBefore = -1;
		}

		/// <summary>
		/// The extra number of pixels to display below the tree node. Valid values are 0 to MaxValue. Return -1 if the property is not set.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_OverrideTypeConverter_P_NodeSpacingAfter")]
		public int NodeSpacingAfter
		{
			get
			{
				return this.nodeSpacingAfter;
			}
			set
			{
				if (value != this.nodeSpacingAfter)
				{
					if (value < -1)
					{
						throw new ArgumentOutOfRangeException (SR.GetString("LE_V3_Exception_36"), value, SR.GetString("LE_V3_Exception_35"));
					}
					this.nodeSpacingAfter = value;
					this.NotifyPropChange(PropertyIds.NodeSpacingAfter );
				}
			}
		}
		/// <summary>
		/// Determines whether the NodeSpacingAfter property needs to be persisted.
		/// </summary>
		/// <returns>True if values needs to persisted else returns false</returns>
		public bool ShouldSerializeNodeSpacingAfter()
		{
			return this.NodeSpacingAfter >= 0;
		}
		/// <summary>
		/// Resets the value of the NodeSpacingAfter property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNodeSpacingAfter()
		{
			this.NodeSpacingAfter = -1;
		}
		#endregion //NodeSpacing

		#region MaxLabel
		/// <summary>
		/// The restriction height of the tree node's label. Valid values are 0 to MaxValue. Return -1 if the property is not set.
		/// </summary>
		[LocalizedDescription("LD_OverrideTypeConverter_P_MaxLabelHeight")]
		[LocalizedCategory("LC_Appearance")]
		public int MaxLabelHeight
		{
			get
			{
				return this.maxLabelHeight;
			}
			set
			{
				if (value != this.maxLabelHeight)
				{
					if (value < -1)
					{
						throw new ArgumentOutOfRangeException (SR.GetString("LE_V3_Exception_37"), value, SR.GetString("LE_V3_Exception_35"));
					}
					this.maxLabelHeight = value;
					this.NotifyPropChange(PropertyIds.MaxLabelHeight );
				}
			}
		}
		/// <summary>
		/// Determines whether the MaxLabelHeight property needs to be persisted.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeMaxLabelHeight()
		{
			return this.MaxLabelHeight >= 0;
		}
		/// <summary>
		/// Resets the value of the MaxLabelHeight property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaxLabelHeight()
		{
			this.MaxLabelHeight = -1;
		}

		/// <summary>
		/// The restriction width of the tree node's label. Valid values are 0 to MaxValue. Return -1 if the property is not set.
		/// </summary>
		[LocalizedDescription("LD_OverrideTypeConverter_P_MaxLabelWidth")]
		[LocalizedCategory("LC_Appearance")]
		public int MaxLabelWidth
		{
			get
			{
				return this.maxLabelWidth;
			}
			set
			{
				if (value != this.maxLabelWidth)
				{
					if (value < -1)
					{
						throw new ArgumentOutOfRangeException (SR.GetString("LE_V3_Exception_38"), value, SR.GetString("LE_V3_Exception_35"));
					}
					this.maxLabelWidth= value;
					this.NotifyPropChange(PropertyIds.MaxLabelWidth );
				}
			}
		}
		/// <summary>
		/// Determines whether the MaxLabelWidth property needs to be persisted.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeMaxLabelWidth()
		{
			return this.MaxLabelWidth >= 0;
		}
		/// <summary>
		/// Resets the value of the MaxLabelWidth property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaxLabelWidth()
		{
			this.MaxLabelWidth = -1;
		}
		#endregion //MaxLabel

		#region EditorComponent
		/// <summary>
		/// Returns/sets the component that will be used for editing cells that belong to this column.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_OverrideTypeConverter_P_EditorComponent")]
		[TypeConverter( typeof( Infragistics.Win.EmbeddableEditorBase.EmbeddableEditorComponentConverter ))]
		public System.ComponentModel.Component EditorComponent
		{
			get
			{
				// If the form is being Initialized or is being disposed, don't
				// try to resolve the editor component via the name from the
				// container.
				//
				if ( null == this.editorComponent && null != this.editorComponentName
					&& null != this.treeControl && !this.treeControl.Initializing
					&& !( this.treeControl.Disposing || this.treeControl.IsDisposed ) )
				{
					// The lookup runs at most once per pending name. The name is cleared even when
					// nothing matching is found, so later reads return null without searching
					// again.
					try
					{
						UIPermission perm = new UIPermission(UIPermissionWindow.AllWindows);
						// The UI permission is asserted only when assertion is allowed. Without
						// it, a SecurityException may follow, and it is swallowed below.
						if (Utilities.CanAssert)
							perm.Assert();

						System.Windows.Forms.Control parentControl = 
							this.treeControl.EditorControlContainer;
					
					
						System.ComponentModel.Component control = null;
						if ( null != parentControl )
							control = Utilities.FindContainedComponentByName( 
							parentControl, this.editorComponentName );
					
						// A component found under the name is kept only if it provides an editor.
						// Otherwise the result stays null and the name is still cleared.
						if ( control is IProvidesEmbeddableEditor )
							this.editorComponent = control;

						this.editorComponentName = null;
					}
						// ignore SecurityExceptions if we can't assert the CodeAccessPermissions
						//
					catch(SecurityException )
					{
					}
				}
            
				return editorComponent;
			}
			set
			{
				if (value != editorComponent)
				{
					// Null is allowed and clears the editor. Anything else must implement
					// IProvidesEmbeddableEditor, and the check runs only when the value changes.
					if ( null != value && !( value is IProvidesEmbeddableEditor ) )
						throw new ArgumentException( SR.GetString("LER_Exception_ComponentMustImplementIProvidesEmbeddableEditor") );
            
					this.editorComponent = value;
					// An explicit assignment replaces any pending name, so a stale lookup can
					// never overwrite it.
					this.editorComponentName = null;
					this.NotifyPropChange(PropertyIds.EditorComponent);
				}
			}
		}

		/// <summary>
		/// Determines wheter the EditorComponent Property needs to be persisted.  
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeEditorComponent() 
		{
			// Like ShouldSerializeEditorControl, this reads through the getter and may trigger
			// name resolution.
			return this.EditorComponent != null;
		}


		/// <summary>
		/// Resets the EditorComponent with it's default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEditorComponent()
		{
			this.EditorComponent = null;
		}
		#endregion //EditorComponent
	}
}
