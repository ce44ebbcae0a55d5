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

	/// <summary>Bit flags of the tree's current state, matched against the key action mappings.</summary>
	[Flags]
	public enum UltraTreeState : long
	{
		None = 0,
		ActiveCell = 1L << 0,
		ActiveCellIsInFirstLogicalColumn = 1L << 1,
		ActiveCellIsInLastLogicalColumn = 1L << 2,
		ActiveCellIsOnFirstLogicalRow = 1L << 3,
		ActiveCellIsOnLastLogicalRow = 1L << 4,
		ActiveNodeDisplaysCells = 1L << 5,
		AllowCopy = 1L << 6,
		AllowCut = 1L << 7,
		AllowPaste = 1L << 8,
		CellInEditMode = 1L << 9,
		CopyNodesAllowed = 1L << 10,
		CutNodesAllowed = 1L << 11,
		DrawFocusRectFalse = 1L << 12,
		FirstActivateableNodeActive = 1L << 13,
		FirstCellActive = 1L << 14,
		FirstNodeActive = 1L << 15,
		FirstVisibleNode = 1L << 16,
		HasCellValueChanges = 1L << 17,
		HasCheckBox = 1L << 18,
		HasChildNodes = 1L << 19,
		HasCollapsedNodes = 1L << 20,
		HasExpandableNodes = 1L << 21,
		HasNodeChangesPending = 1L << 22,
		HasOptionButton = 1L << 23,
		HasParent = 1L << 24,
		InCellEditMode = 1L << 25,
		InEdit = 1L << 26,
		InEditMode = 1L << 27,
		IsActiveNodeWithCellsDisplayingCells = 1L << 28,
		IsCheckbox = 1L << 29,
		IsFirstCellInNodeActive = 1L << 30,
		IsFirstLogicalColumnCellActive = 1L << 31,
		IsFirstLogicalRowCellActive = 1L << 32,
		IsLastCellInNodeActive = 1L << 33,
		IsLastLogicalColumnCellActive = 1L << 34,
		IsLastLogicalRowCellActive = 1L << 35,
		IsOptionButton = 1L << 36,
		LastActivateableNodeActive = 1L << 37,
		LastCellActive = 1L << 38,
		LastNodeActive = 1L << 39,
		NextNodeDisplaysCells = 1L << 40,
		NextNodeHasCellsDisplayingCells = 1L << 41,
		NoChildNodesAvailable = 1L << 42,
		NoFocusRect = 1L << 43,
		NodeChild = 1L << 44,
		NodeExpandable = 1L << 45,
		NodeExpanded = 1L << 46,
		NodeHasChildren = 1L << 47,
		PasteNodesAllowed = 1L << 48,
		PreviousNodeDisplaysCells = 1L << 49,
		PreviousNodeHasCellsDisplayingCells = 1L << 50,
		TabKeyNavigatesToNextCell = 1L << 51,
		TabKeyNavigatesToNextControl = 1L << 52,
		TabNavigationNextCell = 1L << 53,
		TabNavigationNextControl = 1L << 54,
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
