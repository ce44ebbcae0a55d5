/*
 * Holds the tree control's constants and per-instance state, and raises and registers its events.
 * Internal code hands an event id and its arguments to FireEvent. FireEvent drops the event while
 * the control is initializing, when the event manager refuses the id, or when the id is not a
 * defined TreeEventIds value. Otherwise it marks the id as in progress, casts the arguments to the
 * type that id expects and calls the matching On* method, then clears the in-progress mark in a
 * finally block. Each public event keeps its subscribers in EventsOptimized under an EVENT_* key,
 * and its add and remove accessors use that same key.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel.Com2Interop;
using System.Drawing;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Reflection;
using System.Collections.Specialized;
using System.Data.Common;
using Infragistics.Win;
using Infragistics.Shared;

#endregion Using directives

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A windows forms custom control that displays a hierarchical set of items
	/// with labels.
	/// </summary>
	[ToolboxBitmap(typeof(UltraTree), "ToolboxBitmaps.CLR2.UltraTree.png"),
	LocalizedDescription("LD_UltraTree"),
	DefaultEvent("AfterSelect"),
	Designer("Infragistics.Win.UltraWinTree.Design.UltraTreeDesigner, Infragistics.Win.v12.1.Design, Version=12.1.20121.2135, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb"),
	DefaultProperty("Nodes"),
	DesignerSerializer("Infragistics.Win.UltraWinTree.TreeCodeDomSerializer, Infragistics.Win.v12.1.Design, Version=12.1.20121.2135, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
	ComplexBindingProperties("DataSource", "DataMember"),
	UltraLicense("UltraTree"),
	LicenseProvider(typeof(UltraLicenseProvider))
	]
	public partial class UltraTree : UltraControlBase, IUltraLicensedComponent, ISelectionManager, ISupportInitialize, IScrollableControl, ISilentTextBoxOwner, IImageListProvider, Infragistics.Win.UltraWinTree.Design.ITreeDesignInfo, System.Configuration.IPersistComponentSettings, IValidatorClient
	{        
		#region Constants

		/// <summary>
		/// These are independent literals. DEFAULT_IMAGES_SIZE and HORIZONTAL_SCROLL_SMALL_CHANGE
		/// both equal 16, but editing one leaves the other unchanged, and both are const so every
		/// use inside this assembly picks up the new value only after a rebuild.
		/// </summary>
		internal const int DEFAULT_IMAGES_SIZE = 16;
		internal const int HORIZONTAL_SCROLL_SMALL_CHANGE = 16;
		internal const int HORIZONTAL_SCROLL_TIMER_MAX_INTERVAL = 250;
		internal const int DEFAULT_INDENT = 19;
		internal const int DEFAULT_IMAGE_PADDING = 3;
		internal const int KEYBOARD_SEARCH_INTERVAL = 500;
		/// <summary>
		/// Private, unlike most constants here, so only members of this partial class can refer to
		/// it.
		/// </summary>
		private const int autoDragScrollThreshold = 15;
		/// <summary>
		/// Matches the C# default of the synchronizeCurrencyManager field, which is false until
		/// something assigns it. Changing this constant alone does not change the field's starting
		/// value.
		/// </summary>
		internal const bool defaultSynchronizeCurrencyManager = false;
		internal const ShowBandNodes defaultShowBandNodes = ShowBandNodes.OnlyForSiblingBands;
		internal const int AUTO_DRAG_HOVER_INTERVAL_DEFAULT = 2000;
		internal const HideExpansionIndicators defaultHideExpansionIndicators = HideExpansionIndicators.Default;
		/// <summary>
		/// The general default and the Standard default hold the same
		/// HideExpansionIndicators.Default value, so choosing either one yields the same result.
		/// </summary>
		internal const HideExpansionIndicators defaultHideExpansionIndicatorsStandard = HideExpansionIndicators.Default;
		/// <summary>
		/// The value -1 differs from both concrete paddings below, 5 for the standard look and 4
		/// for the Windows Vista look. This keeps it distinguishable from either real padding
		/// value.
		/// </summary>
		internal const int defaultExpansionIndicatorPadding = -1;
		private const int defaultExpansionIndicatorPaddingStandard = 5;
		private const int defaultExpansionIndicatorPaddingWindowsVista = 4;
		/// <summary>
		/// The fade-out step is a quarter of the fade-in step, so the same range takes four times
		/// as many steps to fade out. Across a span of 255 that is 17 steps of 15 against 5 steps
		/// of 60, with the last fade-in step partial.
		/// </summary>
		private const short expansionIndicatorAlphaFadeOutIncrement = 15;
		private const short expansionIndicatorAlphaFadeInIncrement = 60;
		private const int horizontalScrollAnimationIncrement = 6;

		#endregion Constants

		#region Member variables

		private UltraLicense license;
		private UltraTreeUIElement element;
		private UIElementBorderStyle borderStyle;
		private TreeNodesCollection nodes;
		private Override overrideObj;
		private SubObjectPropChangeEventHandler subObjectPropChangeHandler;
		private int nextNodeIndex;
		private UltraTreeNode activeNode;
		private UltraTreeNode hotTrackingNode;
		private SelectedNodesCollection initialSelection;
		private SelectedNodesCollection selectedNodes;
		/// <summary>
		/// Internal rather than private, so other types in this assembly can read and reassign it
		/// directly without going through a property or any change notification.
		/// </summary>
		internal UltraTreeNode pivotItem;
		private ISelectionStrategyFilter selectionStrategyFilter;
		private NodeConnectorStyle nodeConnectorStyle;
		private ImageList imageList;
		private NodeLevelOverridesCollection nodeLevelOverrides;
		private AppearanceHolder appearanceHolder;
		private AppearancesCollection appearances;
		private ScrollbarControl scrollbarControl;
		private TreeKeyActionMappings keyActionMappings;
		private UltraTreeNode topNode;
		private TreeEventManager eventManager;
		/// <summary>
		/// A HybridDictionary stores entries in a list while the count is small and switches to a
		/// hashtable as it grows. Small key sets stay cheap, and large ones still get hashed
		/// lookups.
		/// </summary>
		private HybridDictionary treeNodeKeys;
		private bool initializing;
		private Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollbarLook;
		/// <summary>
		/// The tick handler is kept in a field next to its timer. That lets exactly the same
		/// delegate instance be detached later, because removing a newly built delegate only
		/// succeeds when it compares equal to the attached one.
		/// </summary>
		internal EventHandler keyboardTimerTickHandler;
		internal System.Windows.Forms.Timer keyboardTimer;
		internal EventHandler dragHoverTimerTickHandler;
		internal System.Windows.Forms.Timer dragHoverTimer;
		internal UltraTreeNode lastHoverNode;
		internal bool dragInProgress;
		internal ToolTip toolTip;
		private bool fullRowSelect;
		private string oldLabelEditText;
		private VisibleNodesManager visibleNodesManager;
		/// <summary>
		/// This is an unsigned counter. In an unchecked context, incrementing it past uint.MaxValue
		/// wraps it to zero instead of throwing.
		/// </summary>
		private uint verticalPositionVersion;
		private bool isScrollingVertically;
		private bool isOnNodePropertyEditor;
		private bool isInExternalDragDropOperation;
		private bool inBeginEdit;
		private UltraTreeNode showingTipForNode;
		private System.Windows.Forms.Timer mouseDownTimer;
		/// <summary>
		/// A WeakReference does not keep the form alive. Any reader must check Target for null,
		/// because the form may already have been collected.
		/// </summary>
		private WeakReference editorControlForm;
		private bool hasPainted;
		private bool saveSettings;
		private UltraTreeApplicationSettings settings;
		private SaveSettingsFormat saveSettingsFormat;
		private UltraTreeColumnSettings columnSettings;
		private UltraTreeNodeColumn selectedColumn;
		private UltraTreeGridBagLayoutDragManager gridBagLayoutDragManager;
		private System.Windows.Forms.Cursor spanResizeCursorVert;
		private System.Windows.Forms.Cursor spanResizeCursorHorz;
		private bool synchronizeCurrencyManager;
		private ViewStyle viewStyle;
		private EditorWithText defaultCellEditor;
		private PropertyDescriptorManager propertyDescriptorManager;
		/// <summary>
		/// Held as an int rather than a bool, so it can record more than two states.
		/// </summary>
		private int internalDesignerChangeNotificationsDisabled;
		internal bool inSetBindingManagerPosition;
		private int boundRootDescendantCount;
		private int columnStructureVersion;
		private bool forceSpanResizeMode;
		private bool preventColumnOverlap;
		private UltraTreeNodeColumn activeCellColumn;
		private bool activeCellEditValueChanged;
		private bool isEditorInputKey;
		private bool cancelNextActivation;
		private int sortVersion;
		private bool optimizeElementRegeneration;
		private SelectionBehavior selectionBehavior;
		private DefaultableBoolean includeCollapsedDescendantsOnRangeSelection;
		private SelectionStrategyBase[] selectionStrategies;
		private UltraTreeDisplayStyle displayStyle;
		private DefaultableBoolean drawsFocusRect;
		private System.Drawing.Image expansionIndicatorImageCollapsed;
		private System.Drawing.Image expansionIndicatorImageExpanded;
		private System.Drawing.Image expansionIndicatorImageCollapsedHotTracked;
		private System.Drawing.Image expansionIndicatorImageExpandedHotTracked;
		private HideExpansionIndicators hideExpansionIndicators;
		private List<ExpansionIndicatorUIElement> expansionIndicatorUIElementList;
		private DefaultableBoolean autoScrollHorizontal;
		private bool isMouseOverControl;
		private System.Windows.Forms.Timer expansionIndicatorAnimationTimer;
		private System.Windows.Forms.Timer horizontalScrollAnimationTimer;
		private int borderStyleNodeVersion;
		private KeyMessageType keyMessageType;
		private bool isInOnLeave;
		private UltraTreeNode.BringIntoViewInfo pendingBringIntoViewInfo;
		private int mouseWheelBuffer;
		private NodeSelectableAreaUIElement lastTooltipNodeElementEntered;
		internal bool preventPropChangeNotification;

		#endregion Member variables

		/// <summary>
		/// Central dispatcher that turns an event id and its arguments into a call to the matching
		/// On* method. Callers pass arguments of the exact type listed for that id below; a wrong
		/// type surfaces as an InvalidCastException from the cast. Suppressed events return
		/// silently, so a caller cannot tell whether the event was raised.
		/// </summary>
		internal void FireEvent(TreeEventIds id, EventArgs e)
		{
			// While the control is initializing, every event is discarded rather than queued.
			// Events that would have fired during that phase are lost, not replayed afterwards.
			if (this.Initializing)
				return;

			// The event manager decides per id whether the event may fire. An id it refuses is
			// dropped before the in-progress count changes, so nothing needs undoing.
			if (!this.EventManager.CanFireEvent(id))
				return;

			// IF the id is not one we know about then ignore it. For scenario if
			// you add a new event in the current version then the older client
			// runtime didn't know about it so skip firing it.
			if (!Enum.IsDefined(typeof(TreeEventIds), id))
				return;

			// The increment sits before the try block and the decrement in its finally block. Once
			// the count is raised it always comes back down, even when a handler throws. If
			// IncrementInProgress itself throws, no decrement runs, because the try was never
			// entered.
			this.EventManager.IncrementInProgress(id);

			try
			{
				// Each case casts e to the argument type that its On* method expects. An id that
				// is defined but has no case here still has its count raised and lowered, and does
				// nothing else.
				switch (id)
				{
					case TreeEventIds.AfterActivate:
						// NodeEventArgs is shared by AfterActivate, AfterCheck, AfterCollapse,
						// AfterExpand, AfterLabelEdit, AfterNodeUpdate and AfterNodeCancelUpdate.
						// One argument class therefore serves all of these after-notifications.
						this.OnAfterActivate((NodeEventArgs)e);
						break;
					case TreeEventIds.AfterCheck:
						this.OnAfterCheck((NodeEventArgs)e);
						break;
					case TreeEventIds.AfterCollapse:
						this.OnAfterCollapse((NodeEventArgs)e);
						break;
					case TreeEventIds.AfterCopy:
						this.OnAfterCopy((AfterCopyEventArgs)e);
						break;
					case TreeEventIds.AfterCut:
						this.OnAfterCut((AfterCutEventArgs)e);
						break;
					case TreeEventIds.AfterDelete:
						// AfterDelete receives e uncast, as a plain EventArgs. Any EventArgs
						// instance, including EventArgs.Empty, is accepted here without an
						// exception.
						this.OnAfterDelete(e);
						break;
					case TreeEventIds.AfterExpand:
						this.OnAfterExpand((NodeEventArgs)e);
						break;
					case TreeEventIds.AfterLabelEdit:
						this.OnAfterLabelEdit((NodeEventArgs)e);
						break;
					case TreeEventIds.AfterPaste:
						this.OnAfterPaste((AfterPasteEventArgs)e);
						break;
					case TreeEventIds.AfterSelect:
						this.OnAfterSelect((SelectEventArgs)e);
						break;
					case TreeEventIds.BeforeActivate:
						// CancelableNodeEventArgs is shared by BeforeActivate, BeforeCollapse,
						// BeforeExpand, BeforeLabelEdit, BeforeNodeUpdate and
						// BeforeNodeCancelUpdate. A caller that needs to honour cancellation reads
						// the same object back after FireEvent returns.
						this.OnBeforeActivate((CancelableNodeEventArgs)e);
						break;
					case TreeEventIds.BeforeCheck:
						// BeforeCheck has its own BeforeCheckEventArgs rather than the shared
						// cancelable node arguments. Passing a CancelableNodeEventArgs for this id
						// fails the cast.
						this.OnBeforeCheck((BeforeCheckEventArgs)e);
						break;
					case TreeEventIds.BeforeCollapse:
						this.OnBeforeCollapse((CancelableNodeEventArgs)e);
						break;
					case TreeEventIds.BeforeCopy:
						this.OnBeforeCopy((BeforeCopyEventArgs)e);
						break;
					case TreeEventIds.BeforeCut:
						this.OnBeforeCut((BeforeCutEventArgs)e);
						break;
					case TreeEventIds.BeforeDelete:
						this.OnBeforeDelete((BeforeNodesDeletedEventArgs)e);
						break;
					case TreeEventIds.BeforeExpand:
						this.OnBeforeExpand((CancelableNodeEventArgs)e);
						break;
					case TreeEventIds.BeforeLabelEdit:
						this.OnBeforeLabelEdit((CancelableNodeEventArgs)e);
						break;
					case TreeEventIds.BeforePaste:
						this.OnBeforePaste((BeforePasteEventArgs)e);
						break;
					case TreeEventIds.BeforeSelect:
						this.OnBeforeSelect((BeforeSelectEventArgs)e);
						break;
					case TreeEventIds.PasteError:
						this.OnPasteError((PasteErrorEventArgs)e);
						break;
					case TreeEventIds.SelectionDragStart:
						// OnSelectionDragStart takes no arguments, so whatever e holds is ignored,
						// and null is fine for this id.
						this.OnSelectionDragStart();
						break;
					case TreeEventIds.ValidateLabelEdit:
						this.OnValidateLabelEdit((ValidateLabelEditEventArgs)e);
						break;
					case TreeEventIds.Scroll:
						this.OnScroll((TreeScrollEventArgs)e);
						break;
					case TreeEventIds.AfterNodeLayoutItemResize:
						this.OnAfterNodeLayoutItemResize((AfterNodeLayoutItemResizeEventArgs)e);
						break;
					case TreeEventIds.AfterSortChange:
						this.OnAfterSortChange((AfterSortChangeEventArgs)e);
						break;
					case TreeEventIds.BeforeNodeLayoutItemResize:
						this.OnBeforeNodeLayoutItemResize((BeforeNodeLayoutItemResizeEventArgs)e);
						break;
					case TreeEventIds.BeforeSortChange:
						this.OnBeforeSortChange((BeforeSortChangeEventArgs)e);
						break;
					case TreeEventIds.InitializeDataNode:
						this.OnInitializeDataNode((InitializeDataNodeEventArgs)e);
						break;

					case TreeEventIds.BeforeDataNodesCollectionPopulated:
						this.OnBeforeDataNodesCollectionPopulated((BeforeDataNodesCollectionPopulatedEventArgs)e);
						break;
					case TreeEventIds.AfterDataNodesCollectionPopulated:
						this.OnAfterDataNodesCollectionPopulated((AfterDataNodesCollectionPopulatedEventArgs)e);
						break;
					case TreeEventIds.ColumnSetGenerated:
						this.OnColumnSetGenerated((ColumnSetGeneratedEventArgs)e);
						break;
					case TreeEventIds.BeforeColumnMoved:
						this.OnBeforeColumnMoved((BeforeColumnMovedEventArgs)e);
						break;
					case TreeEventIds.AfterColumnMoved:
						this.OnAfterColumnMoved((AfterColumnMovedEventArgs)e);
						break;
					case TreeEventIds.BeforeNodeLayoutItemSpanResize:
						this.OnBeforeNodeLayoutItemSpanResize((BeforeNodeLayoutItemSpanResizeEventArgs)e);
						break;
					case TreeEventIds.AfterNodeLayoutItemSpanResize:
						this.OnAfterNodeLayoutItemSpanResize((AfterNodeLayoutItemSpanResizeEventArgs)e);
						break;
					case TreeEventIds.BeforeCellActivate:
						this.OnBeforeCellActivate((BeforeCellActivateEventArgs)e);
						break;
					case TreeEventIds.AfterCellActivate:
						// Like AfterDelete, AfterCellActivate forwards e without a cast, so any
						// EventArgs value passes through.
						this.OnAfterCellActivate(e);
						break;
					case TreeEventIds.BeforeCellDeactivate:
						this.OnBeforeCellDeactivate((BeforeCellDeactivateEventArgs)e);
						break;
					case TreeEventIds.BeforeCellEnterEditMode:
						this.OnBeforeCellEnterEditMode((BeforeCellEnterEditModeEventArgs)e);
						break;
					case TreeEventIds.AfterCellEnterEditMode:
						this.OnAfterCellEnterEditMode((AfterCellEnterEditModeEventArgs)e);
						break;
					case TreeEventIds.BeforeCellExitEditMode:
						this.OnBeforeCellExitEditMode((BeforeCellExitEditModeEventArgs)e);
						break;
					case TreeEventIds.AfterCellExitEditMode:
						this.OnAfterCellExitEditMode((AfterCellExitEditModeEventArgs)e);
						break;
					case TreeEventIds.CellValueChanged:
						this.OnCellValueChanged((CellValueChangedEventArgs)e);
						break;
					case TreeEventIds.DataError:
						this.OnDataError((DataErrorEventArgs)e);
						break;
					case TreeEventIds.CellValidationError:
						this.OnCellValidationError((CellValidationErrorEventArgs)e);
						break;
					case TreeEventIds.BeforeNodeUpdate:
						// The node update notifications reuse the same cancelable and plain node
						// argument classes as activation and expansion. No cell-specific data
						// travels with them.
						this.OnBeforeNodeUpdate((CancelableNodeEventArgs)e);
						break;
					case TreeEventIds.AfterNodeUpdate:
						this.OnAfterNodeUpdate((NodeEventArgs)e);
						break;
					case TreeEventIds.BeforeNodeCancelUpdate:
						this.OnBeforeNodeCancelUpdate((CancelableNodeEventArgs)e);
						break;
					case TreeEventIds.AfterNodeCancelUpdate:
						this.OnAfterNodeCancelUpdate((NodeEventArgs)e);
						break;

				}
			}
			finally
			{
				// Lowers the in-progress count for this id on every exit path from the switch,
				// whether it returns normally or through an exception.
				this.EventManager.DecrementInProgress(id);
			}
		}

		#region Events

		/// <summary>
		/// Occurs after a node has become the active node.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_AfterActivate")]
		public event AfterNodeChangedEventHandler AfterActivate
		{
			// Subscribers are not held in a delegate field of their own. They are added to
			// EventsOptimized under the EVENT_AFTERACTIVATE key, and the remove accessor must use
			// the identical key to detach them.
			add
			{
				// The add accessor only stores the handler, so subscribing while FireEvent is
				// dispatching this id does not invoke the new handler during that call.
				this.EventsOptimized.AddHandler(EVENT_AFTERACTIVATE, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_AFTERACTIVATE, value);
					
			}
		}

		
		/// <summary>
		/// Occurs when the check state of a node has been changed.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_AfterCheck")]
		public event Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler AfterCheck
		{
			// The handler type is written fully qualified, but it is the same
			// AfterNodeChangedEventHandler used by AfterActivate, AfterCollapse, AfterExpand and
			// AfterLabelEdit.
			add
			{
				this.EventsOptimized.AddHandler(EVENT_AFTERCHECK, value);
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_AFTERCHECK, value);
			}
		}

		/// <summary>
		/// Occurs after a node has been collapsed.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_AfterCollapse")]
		public event AfterNodeChangedEventHandler AfterCollapse
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_AFTERCOLLAPSE, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_AFTERCOLLAPSE, value);
					
			}
		}

		/// <summary>
		/// Occurs when a node has been copied.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_AfterCopy")]
		public event AfterCopyEventHandler AfterCopy
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_AFTERCOPY, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_AFTERCOPY, value);
					
			}
		}

		/// <summary>
		/// Occurs when a node has been cut.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_AfterCut")]
		public event AfterCutEventHandler AfterCut
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_AFTERCUT, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_AFTERCUT, value);
					
			}
		}

		/// <summary>
		/// Occurs after nodes have been deleted.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_AfterDelete")]
		public event ChangedEventHandler AfterDelete
		{
			// Unlike the node events, AfterDelete uses ChangedEventHandler. FireEvent passes its
			// arguments through without a cast, so handlers should not assume a specific EventArgs
			// subclass.
			add
			{
				this.EventsOptimized.AddHandler(EVENT_AFTERDELETE, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_AFTERDELETE, value);
					
			}
		}

		/// <summary>
		/// Occurs after a node has been expanded.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_AfterExpand")]
		public event AfterNodeChangedEventHandler AfterExpand
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_AFTEREXPAND, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_AFTEREXPAND, value);
					
			}
		}
		/// <summary>
		/// Occurs after the label of a node has been edited.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_AfterLabelEdit")]
		public event AfterNodeChangedEventHandler AfterLabelEdit
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_AFTERLABELEDIT, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_AFTERLABELEDIT, value);
					
			}
		}

		/// <summary>
		/// Occurs after nodes have been pasted.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_AfterPaste")]
		public event AfterPasteEventHandler AfterPaste
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_AFTERPASTE, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_AFTERPASTE, value);
					
			}
		}
		

		/// <summary>
		/// Occurs after a node has been selected.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_AfterSelect")]
		public event AfterNodeSelectEventHandler AfterSelect
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_AFTERSELECT, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_AFTERSELECT, value);
					
			}
		}

		/// <summary>
		/// Occurs before a node is about to become the active node.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_BeforeActivate")]
		public event BeforeNodeChangedEventHandler BeforeActivate
		{
			add
			{
				// Handlers registered here are reached through FireEvent with
				// CancelableNodeEventArgs, which lets a subscriber veto the activation that
				// follows.
				this.EventsOptimized.AddHandler(EVENT_BEFOREACTIVATE, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_BEFOREACTIVATE, value);
					
			}
		}

		/// <summary>
		/// Occurs before the check state of a node changes.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_BeforeCheck")]
		public event BeforeCheckEventHandler BeforeCheck
		{
			add
			{
				// The BeforeCheck accessors use EVENT_BEFORECHECK. The accessors of AfterCheck use
				// EVENT_AFTERCHECK, so the two check events keep separate subscriber lists.
				this.EventsOptimized.AddHandler(EVENT_BEFORECHECK, value);
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_BEFORECHECK, value);
			}
		}

		/// <summary>
		/// Occurs prior to a node being collapsed.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_BeforeCollapse")]
		public event BeforeNodeChangedEventHandler BeforeCollapse
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_BEFORECOLLAPSE, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_BEFORECOLLAPSE, value);
					
			}
		}

		/// <summary>
		/// Occurs before a node that is marked for copy to the clipboard is actually copied.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_BeforeCopy")]
		public event BeforeCopyEventHandler BeforeCopy
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_BEFORECOPY, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_BEFORECOPY, value);
					
			}
		}

		/// <summary>
		/// Occurs before a node that is going to be cut is actually cut.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_BeforeCut")]
		public event BeforeCutEventHandler BeforeCut
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_BEFORECUT, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_BEFORECUT, value);
					
			}
		}

		/// <summary>
		/// Occurs before nodes are deleted.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_BeforeDelete")]
		public event BeforeNodeDeleteChangedEventHandler BeforeDelete
		{
			add
			{
				// BeforeDelete uses BeforeNodesDeletedEventArgs, and FireEvent casts to that type
				// for this id.
				this.EventsOptimized.AddHandler(EVENT_BEFOREDELETE, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_BEFOREDELETE, value);
					
			}
		}

		/// <summary>
		/// Occurs before a node label is edited.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_BeforeLabelEdit")]
		public event BeforeNodeChangedEventHandler BeforeLabelEdit
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_BEFORELABELEDIT, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_BEFORELABELEDIT, value);
					
			}
		}

		/// <summary>
		/// Occurs prior to a node being expanded.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_BeforeExpand")]
		public event BeforeNodeChangedEventHandler BeforeExpand
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_BEFOREEXPAND, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_BEFOREEXPAND, value);
					
			}
		}

		/// <summary>
		/// Occurs before the paste operation has actually taken place.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_BeforePaste")]
		public event BeforePasteEventHandler BeforePaste
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_BEFOREPASTE, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_BEFOREPASTE, value);
					
			}
		}

		/// <summary>
		/// Occurs before a node is selected.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_BeforeSelect")]
		public event BeforeNodeSelectEventHandler BeforeSelect
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_BEFORESELECT, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_BEFORESELECT, value);
					
			}
		}

		/// <summary>
		/// Occurs when there is a paste error.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_PasteError")]
		public event PasteErrorEventHandler PasteError
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_PASTEERROR, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_PASTEERROR, value);
					
			}
		}


		/// <summary>
		/// Occurs while the scroll position is changing.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_Scroll")]
		public event TreeScrollEventHandler Scroll
		{
			add
			{
				// Stored under EVENT_SCROLL. FireEvent casts the arguments for this id to
				// TreeScrollEventArgs, so the scroll position travels in that object.
				this.EventsOptimized.AddHandler(EVENT_SCROLL, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_SCROLL, value);
					
			}
		}


		/// <summary>
		/// Occurs when a user starts dragging a selected node.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_SelectionDragStart")]
		public event EventHandler SelectionDragStart
		{
			add
			{
				// SelectionDragStart is a plain EventHandler. FireEvent calls its On* method
				// without arguments, so the EventArgs a subscriber receives is not the one passed
				// to FireEvent.
				this.EventsOptimized.AddHandler(EVENT_SELECTIONDRAGSTART, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_SELECTIONDRAGSTART, value);
					
			}
		}

		/// <summary>
		/// Occurs when the edited label of a node is validated.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_event")]
		public event ValidateLabelEditEventHandler ValidateLabelEdit
		{
			add
			{
				// The key EVENT_VALIDATELABELEDIT pairs with the ValidateLabelEdit case in
				// FireEvent, which casts to ValidateLabelEditEventArgs.
				this.EventsOptimized.AddHandler(EVENT_VALIDATELABELEDIT, value);
					
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_VALIDATELABELEDIT, value);
					
			}
		}

		/// <summary>
		/// Occurs after a node's layout item has been resized.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_AfterNodeLayoutItemResize")]
		public event AfterNodeLayoutItemResizeEventHandler AfterNodeLayoutItemResize
		{
			add
			{
				// Resize notifications come in a before/after pair with separate keys,
				// EVENT_BEFORENODELAYOUTITEMRESIZE and EVENT_AFTERNODELAYOUTITEMRESIZE.
				// Subscribing to one does not subscribe to the other.
				this.EventsOptimized.AddHandler(EVENT_AFTERNODELAYOUTITEMRESIZE, value);
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_AFTERNODELAYOUTITEMRESIZE, value);
			}
		}


        #region AfterSortChange

		/// <summary>
		/// Notifies that the sort order of all or part of the Tree has changed.
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraTree_E_AfterSortChange")]
        public event AfterSortChangeEventHandler AfterSortChange
        {
            add
            {
				// Sort change events are also split by key. FireEvent casts their arguments to
				// AfterSortChangeEventArgs and BeforeSortChangeEventArgs respectively.
				this.EventsOptimized.AddHandler(EVENT_AFTERSORTCHANGE, value);
            }
            remove
            {
				this.EventsOptimized.RemoveHandler(EVENT_AFTERSORTCHANGE, value);
            }
        }
        #endregion //AfterSortChange

		#region BeforeNodeLayoutItemResize

		/// <summary>
		/// Occurs before a node's layout item is resized.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraTree_E_BeforeNodeLayoutItemResize")]
		public event BeforeNodeLayoutItemResizeEventHandler BeforeNodeLayoutItemResize
		{
			add
			{
				this.EventsOptimized.AddHandler(EVENT_BEFORENODELAYOUTITEMRESIZE, value);
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_BEFORENODELAYOUTITEMRESIZE, value);
			}
		}
		#endregion //BeforeNodeLayoutItemResize

        #region BeforeSortChange

        /// <summary>
		/// Notifies immediately before all or part of the Tree's sort state changes.
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraTree_E_BeforeSortChange")]
        public event BeforeSortChangeEventHandler BeforeSortChange
        {
            add
            {
				this.EventsOptimized.AddHandler(EVENT_BEFORESORTCHANGE, value);
            }
            remove
            {
				this.EventsOptimized.RemoveHandler(EVENT_BEFORESORTCHANGE, value);
            }
        }
        #endregion //BeforeSortChange

        #region InitializeDataNode

		/// <summary>
		/// Notifies that a <see cref="UltraTreeNode"/> has been populated with data.
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraTree_E_InitializeDataNode")]
        public event InitializeDataNodeEventHandler InitializeDataNode
        {
            add
            {
				// Fired through FireEvent with InitializeDataNodeEventArgs. Like every event here,
				// it is dropped while the control is initializing.
				this.EventsOptimized.AddHandler(EVENT_INITIALIZEDATANODE, value);
            }
            remove
            {
				this.EventsOptimized.RemoveHandler(EVENT_INITIALIZEDATANODE, value);
            }
        }
        #endregion //InitializeDataNode

        #region BeforeDataNodesCollectionPopulated

        /// <summary>
        /// Notifies immediately before the child nodes of a <see cref="UltraTreeNode"/> are about to be populated with data.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraTree_E_BeforeDataNodesCollectionPopulated")]
        public event BeforeDataNodesCollectionPopulatedEventHandler BeforeDataNodesCollectionPopulated
        {
            add
            {
				// The key name EVENT_BEFORENODESCOLLECTIONPOPULATED does not repeat the word Data
				// from the event name. Anyone searching for where this event is raised or stored
				// must look for that key as spelled.
				this.EventsOptimized.AddHandler(EVENT_BEFORENODESCOLLECTIONPOPULATED, value);
            }
            remove
            {
				this.EventsOptimized.RemoveHandler(EVENT_BEFORENODESCOLLECTIONPOPULATED, value);
            }
        }
        #endregion //BeforeDataNodesCollectionPopulated

		#region AfterDataNodesCollectionPopulated

		/// <summary>
		/// Notifies immediately after the child nodes of a <see cref="UltraTreeNode"/> have been populated with data.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraTree_E_AfterDataNodesCollectionPopulated")]
		public event AfterDataNodesCollectionPopulatedEventHandler AfterDataNodesCollectionPopulated
		{
			add
			{
				// Paired with the Before key above through EVENT_AFTERNODESCOLLECTIONPOPULATED.
				// FireEvent casts the arguments for this id to
				// AfterDataNodesCollectionPopulatedEventArgs.
				this.EventsOptimized.AddHandler(EVENT_AFTERNODESCOLLECTIONPOPULATED, value);
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_AFTERNODESCOLLECTIONPOPULATED, value);
			}
		}
		#endregion //AfterDataNodesCollectionPopulated

		#region ColumnSetGenerated

		/// <summary>
		/// Notifies after the columns of a column set have been generated.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraTree_E_ColumnSetGenerated")]
		public event ColumnSetGeneratedEventHandler ColumnSetGenerated
		{
			add
			{
				// Stored under EVENT_COLUMNSETGENERATED. FireEvent casts the arguments for this id
				// to ColumnSetGeneratedEventArgs.
				this.EventsOptimized.AddHandler(EVENT_COLUMNSETGENERATED, value);
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_COLUMNSETGENERATED, value);
			}
		}
		#endregion //ColumnSetGenerated

		#region BeforeColumnMoved

		/// <summary>
		/// Occurs before a <see cref="UltraTreeNodeColumn"/> is moved.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_BeforeColumnMoved")]
		[LocalizedCategory("LC_Behavior")]
		public event BeforeColumnMovedEventHandler BeforeColumnMoved
		{
			add
			{
				// Column moves use distinct before and after keys. A handler that needs both
				// notifications must subscribe to BeforeColumnMoved and AfterColumnMoved
				// separately.
				this.EventsOptimized.AddHandler(EVENT_BEFORECOLUMNMOVED, value);
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_BEFORECOLUMNMOVED, value);
			}
		}
		#endregion //BeforeColumnMoved

		#region AfterColumnMoved

		/// <summary>
		/// Occurs after a <see cref="UltraTreeNodeColumn"/> has been moved.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraTree_E_AfterColumnMoved")]
		public event AfterColumnMovedEventHandler AfterColumnMoved
		{
			add
			{
				// The remove accessor mirrors add with the same EVENT_AFTERCOLUMNMOVED key.
				// Removing a handler that was never added goes to EventsOptimized with that key
				// just the same.
				this.EventsOptimized.AddHandler(EVENT_AFTERCOLUMNMOVED, value);
			}
			remove
			{
				this.EventsOptimized.RemoveHandler(EVENT_AFTERCOLUMNMOVED, value);
			}
		}
		#endregion //AfterColumnMoved
		#endregion Events
	}
}
