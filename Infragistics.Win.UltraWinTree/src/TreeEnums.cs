// Enumerations of the tree assembly that the first commit's files use but do not declare.
using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Identifies the property that changed in a change notification.</summary>
	public enum PropertyIds
	{
		ActiveCell,
		ActiveCellAppearance,
		ActiveNode,
		ActiveNodeAppearance,
		AllowAutoDragExpand,
		AllowAutoDragScrolling,
		AllowCellEdit,
		AllowCellSizing,
		AllowCellSpanSizing,
		AllowColMoving,
		AllowCopy,
		AllowCut,
		AllowDelete,
		AllowEdit,
		AllowKeyboardSearch,
		AllowLabelSizing,
		AllowLabelSpanSizing,
		AllowMoving,
		AllowPaste,
		AllowSorting,
		Appearance,
		Appearances,
		AutoDragExpandDelay,
		AutoFitColumns,
		AutoGenerateColumnSets,
		AutoScrollHorizontal,
		AutoSizeMode,
		BorderStyle,
		BorderStyleCell,
		BorderStyleColumnHeader,
		BorderStyleNode,
		ButtonDisplayStyle,
		CanShowExpansionIndicator,
		CellAppearance,
		CellClickAction,
		CellWrapText,
		Cells,
		CheckedState,
		ColumnAutoSizeMode,
		ColumnHeaderAppearance,
		ColumnHeaderImageSize,
		ColumnHeaderWrapText,
		ColumnSet,
		ColumnSets,
		ColumnSettings,
		Columns,
		DataKey,
		DataMember,
		DataSource,
		DataType,
		DisplayStyle,
		DrawImageBackground,
		DrawsFocusRect,
		Editor,
		EditorComponent,
		Enabled,
		ExpandedNodeAppearance,
		ExpansionIndicatorColor,
		ExpansionIndicatorImageCollapsed,
		ExpansionIndicatorImageCollapsedHotTracked,
		ExpansionIndicatorImageExpanded,
		ExpansionIndicatorImageExpandedHotTracked,
		ExpansionIndicatorPadding,
		ExpansionIndicatorSize,
		Format,
		FormatProvider,
		FullRowSelect,
		GlyphPadding,
		HeaderAppearance,
		HeaderStyle,
		HideExpansionIndicators,
		HideSelection,
		HotTracking,
		HotTrackingNodeAppearance,
		ImageList,
		ImagePadding,
		ImageSize,
		ImageTransparentColor,
		IncludeCollapsedDescendantsOnRangeSelection,
		Indent,
		IsChaptered,
		IsExpanded,
		ItemHeight,
		LabelEdit,
		LabelEditAppearance,
		LabelPosition,
		LabelStyle,
		LayoutInfo,
		LeftImages,
		LeftImagesAlignment,
		LeftImagesSize,
		MapToColumn,
		MaxLabelHeight,
		MaxLabelWidth,
		MaxLength,
		MultiSortModifierKey,
		Multiline,
		NodeAppearance,
		NodeConnectorColor,
		NodeConnectorStyle,
		NodeDoubleClickAction,
		NodeLevelOverrides,
		NodeSpacingAfter,
		NodeSpacingBefore,
		NodeStyle,
		NodeTextColumn,
		Nodes,
		NullText,
		Nullable,
		OriginX,
		OriginY,
		Override,
		PathSeparator,
		ReserveCheckBoxSpace,
		ReserveImageSpace,
		RightImages,
		RightImagesAlignment,
		RightImagesSize,
		RootColumnSet,
		SaveSettings,
		SaveSettingsFormat,
		ScrollBarLook,
		ScrollBounds,
		Scrollable,
		SelectType,
		SelectedNodeAppearance,
		SelectionBehavior,
		SettingsKey,
		ShowBandNodes,
		ShowColumns,
		ShowEditorButtons,
		ShowExpansionIndicator,
		ShowLines,
		ShowRootLines,
		ShowSortIndicators,
		Sort,
		SortComparer,
		SortType,
		SortedColumns,
		SpanX,
		SpanY,
		SynchronizeCurrencyManager,
		TabNavigation,
		Text,
		TipStyleCell,
		TipStyleNode,
		TopNode,
		UpdateMode,
		UseEditor,
		Value,
		ValueList,
		ViewStyle,
		Visible,
	}

	/// <summary>Bit flags of the tree's current state (GetCurrentState sets the first group; the key mappings also name them by the second group's names).</summary>
	[Flags]
	public enum UltraTreeState : long
	{
		None = 0,
		ActiveCell = 1L << 0,
		CopyNodesAllowed = 1L << 1,
		CutNodesAllowed = 1L << 2,
		DrawFocusRectFalse = 1L << 3,
		FirstActivateableNodeActive = 1L << 4,
		FirstVisibleNode = 1L << 5,
		HasCellValueChanges = 1L << 6,
		HasCheckBox = 1L << 7,
		HasChildNodes = 1L << 8,
		HasCollapsedNodes = 1L << 9,
		HasExpandableNodes = 1L << 10,
		HasOptionButton = 1L << 11,
		HasParent = 1L << 12,
		InCellEditMode = 1L << 13,
		InEditMode = 1L << 14,
		IsActiveNodeWithCellsDisplayingCells = 1L << 15,
		IsFirstCellInNodeActive = 1L << 16,
		IsFirstLogicalColumnCellActive = 1L << 17,
		IsFirstLogicalRowCellActive = 1L << 18,
		IsLastCellInNodeActive = 1L << 19,
		IsLastLogicalColumnCellActive = 1L << 20,
		IsLastLogicalRowCellActive = 1L << 21,
		LastActivateableNodeActive = 1L << 22,
		NextNodeHasCellsDisplayingCells = 1L << 23,
		NoChildNodesAvailable = 1L << 24,
		PasteNodesAllowed = 1L << 25,
		PreviousNodeHasCellsDisplayingCells = 1L << 26,
		TabNavigationNextCell = 1L << 27,
		TabNavigationNextControl = 1L << 28,
		ActiveCellIsInFirstLogicalColumn = IsFirstLogicalColumnCellActive,
		ActiveCellIsInLastLogicalColumn = IsLastLogicalColumnCellActive,
		ActiveCellIsOnFirstLogicalRow = IsFirstLogicalRowCellActive,
		ActiveCellIsOnLastLogicalRow = IsLastLogicalRowCellActive,
		ActiveNodeDisplaysCells = IsActiveNodeWithCellsDisplayingCells,
		AllowCopy = CopyNodesAllowed,
		AllowCut = CutNodesAllowed,
		AllowPaste = PasteNodesAllowed,
		CellInEditMode = InCellEditMode,
		FirstCellActive = IsFirstCellInNodeActive,
		FirstNodeActive = FirstActivateableNodeActive,
		HasNodeChangesPending = HasCellValueChanges,
		InEdit = InEditMode,
		IsCheckbox = HasCheckBox,
		IsOptionButton = HasOptionButton,
		LastCellActive = IsLastCellInNodeActive,
		LastNodeActive = LastActivateableNodeActive,
		NextNodeDisplaysCells = NextNodeHasCellsDisplayingCells,
		NoFocusRect = DrawFocusRectFalse,
		NodeChild = HasParent,
		NodeExpandable = HasCollapsedNodes,
		NodeExpanded = HasChildNodes,
		NodeHasChildren = HasChildNodes,
		PreviousNodeDisplaysCells = PreviousNodeHasCellsDisplayingCells,
		TabKeyNavigatesToNextCell = TabNavigationNextCell,
		TabKeyNavigatesToNextControl = TabNavigationNextControl,
	}

	/// <summary>Actions that keys are mapped to.</summary>
	public enum UltraTreeAction
	{
		AboveCell,
		BelowCell,
		CheckOptionButton,
		ClearAllSelectedNodes,
		CollapseNode,
		Copy,
		Cut,
		DeactivateCell,
		DeleteNodes,
		EnterEditMode,
		EnterEditModeOnCell,
		ExitEditMode,
		ExitEditModeAndSave,
		ExitEditModeOnCellSaveChanges,
		ExpandAllNode,
		ExpandNode,
		FirstCellInNode,
		FirstCellInNodesCollection,
		FirstCellInTree,
		FirstNode,
		FirstNodeNoSelect,
		LastCellInNode,
		LastCellInNodesCollection,
		LastCellInTree,
		LastNode,
		LastNodeNoSelect,
		NextCell,
		NextCellEnterEditMode,
		NextNode,
		NextNodeNoSelect,
		NoAction,
		PageDown,
		PageDownNoSelect,
		PageUp,
		PageUpNoSelect,
		ParentNode,
		Paste,
		PrevNode,
		PrevNodeNoSelect,
		PreviousCell,
		PreviousCellEnterEditMode,
		ScrollBottom,
		ScrollDown,
		ScrollPageDown,
		ScrollPageUp,
		ScrollTop,
		ScrollUp,
		SelectActiveNode,
		SelectNextControl,
		SelectPreviousControl,
		ToggleCheckbox,
		ToggleSelection,
		UndoCellEdit,
		UndoNodeEdit,
	}

	/// <summary>Identifies the tree's events (an index into the event manager's tables).</summary>
	public enum TreeEventIds
	{
		AfterActivate,
		AfterActiveNodeChanged,
		AfterCellActivate,
		AfterCellEnterEditMode,
		AfterCellExitEditMode,
		AfterCellUpdate,
		AfterCheck,
		AfterCheckStateChanged,
		AfterCollapse,
		AfterColumnMoved,
		AfterControlKeyDown,
		AfterControlKeyUp,
		AfterCopy,
		AfterCut,
		AfterDataNodesCollectionPopulated,
		AfterDelete,
		AfterExpand,
		AfterLabelEdit,
		AfterNodeCancelUpdate,
		AfterNodeLayoutItemResize,
		AfterNodeLayoutItemSpanResize,
		AfterNodeStateChanged,
		AfterNodeUpdate,
		AfterPaste,
		AfterSelect,
		AfterShiftKeyDown,
		AfterShiftKeyUp,
		AfterSortChange,
		BeforeActivate,
		BeforeActiveNodeChanged,
		BeforeCellActivate,
		BeforeCellDeactivate,
		BeforeCellEnterEditMode,
		BeforeCellExitEditMode,
		BeforeCellUpdate,
		BeforeCheck,
		BeforeCheckStateChanged,
		BeforeCollapse,
		BeforeColumnMoved,
		BeforeControlKeyDown,
		BeforeControlKeyUp,
		BeforeCopy,
		BeforeCut,
		BeforeDataNodesCollectionPopulated,
		BeforeDelete,
		BeforeExpand,
		BeforeLabelEdit,
		BeforeNodeCancelUpdate,
		BeforeNodeLayoutItemResize,
		BeforeNodeLayoutItemSpanResize,
		BeforeNodeStateChanged,
		BeforeNodeUpdate,
		BeforePaste,
		BeforeSelect,
		BeforeShiftKeyDown,
		BeforeShiftKeyUp,
		BeforeSortChange,
		CellValidationError,
		CellValueChanged,
		ColumnSetGenerated,
		DataError,
		InitializeDataNode,
		MouseEnterElement,
		MouseLeaveElement,
		PasteError,
		Scroll,
		SelectionDragStart,
		ValidateLabelEdit,
		NumberOfEvents,
	}

	public enum NodeLayoutLabelPosition
	{
		Default,
		Bottom,
		LabelOnly,
		Left,
		None,
		Right,
		Top,
	}

	public enum UltraTreeDisplayStyle
	{
		Default,
		Standard,
		WindowsVista,
	}

	public enum SortType
	{
		Default,
		None,
		Ascending,
		Descending,
		Uspecified,
	}

	public enum ViewStyle
	{
		Default,
		FreeForm,
		Grid,
		OutlookExpress,
		Standard,
	}

	public enum SelectType
	{
		Default,
		Extended,
		ExtendedAutoDrag,
		None,
		Single,
		SingleAutoDrag,
	}

	public enum NodeLayoutLabelStyle
	{
		Default,
		Separate,
		WithCellData,
	}

	public enum UltraTreeApplicationStylingCustomProperty
	{
		DisplayStyle,
		DrawsFocusRect,
		ExpansionIndicatorColor,
		ExpansionIndicatorImageCollapsed,
		ExpansionIndicatorImageCollapsedHotTracked,
		ExpansionIndicatorImageExpanded,
		ExpansionIndicatorImageExpandedHotTracked,
		ExpansionIndicatorPadding,
		ExpansionIndicatorSize,
		HideExpansionIndicators,
		ImageTransparentColor,
		NodeConnectorColor,
		NodeConnectorStyle,
	}

	public enum NodePosition
	{
		First,
		Last,
		Next,
		Previous,
	}

	public enum NavigationDirection
	{
		None,
		Above,
		Below,
		First,
		Last,
		Next,
		Previous,
	}

	public enum UltraTreeApplicationStylingRole
	{
		TreeCell,
		TreeColumnHeader,
		TreeControlArea,
		TreeNode,
		TreeNodeExpansionIndicator,
	}

	public enum LayoutSizing
	{
		Default,
		Both,
		Horizontal,
		None,
		Vertical,
	}

	public enum LayoutItemType
	{
		Cell,
		Header,
	}

	public enum NodeStyle
	{
		Default,
		CheckBox,
		CheckBoxTriState,
		OptionButton,
		Standard,
	}

	public enum ShowExpansionIndicator
	{
		Default,
		Always,
		CheckOnDisplay,
		CheckOnExpand,
		Never,
	}

	public enum ShowEditorButtons
	{
		Default,
		Active,
		ActiveAndHotTracked,
		Always,
		HotTracked,
		LabelEditOnly,
	}

	public enum NodeConnectorStyle
	{
		Default,
		Dashed,
		Dotted,
		Inset,
		None,
		Raised,
		Solid,
	}

	public enum SelectionBehavior
	{
		Default,
		ExtendedAcrossCollections,
		ExtendedAutoDragAcrossCollections,
		Normal,
		SingleSelect,
		UseOverride,
	}

	public enum ScrollBounds
	{
		Default,
		ScrollToFill,
		ScrollToLastItem,
	}

	public enum UpdateMode
	{
		OnActiveCellChange,
		OnActiveCellChangeOrLostFocus,
		OnActiveNodeChange,
		OnActiveNodeChangeOrLostFocus,
	}

	public enum TipStyleCell
	{
		Default,
		Hide,
	}

	public enum TabNavigation
	{
		Default,
		NextCell,
		NextControl,
	}

	public enum NodeDoubleClickAction
	{
		Default,
		ToggleExpansion,
		ToggleExpansionWhenExpansionIndicatorVisible,
	}

	public enum NodeColumnRelationship
	{
		Data,
		Display,
	}

	public enum TipStyleNode
	{
		Default,
		Hide,
		Show,
	}

	public enum ShowBandNodes
	{
		Always,
		OnlyForSiblingBands,
	}

}
