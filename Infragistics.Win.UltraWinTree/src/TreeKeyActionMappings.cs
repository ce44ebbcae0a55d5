/*
 * Holds the tree control's keyboard mapping table as a typed collection of TreeKeyActionMapping
 * entries built on KeyActionMappingsBase. LoadDefaultMappings fills it with the stock bindings.
 * Each binding pairs a key and two modifier masks with a tree action and two sets of
 * UltraTreeState flags. CreateActionStateMappingsCollection supplies a separate per-action list of
 * state masks. The indexer, CopyTo and GetEnumerator each call VerifyMappingsAreLoaded before they
 * reach the underlying list, so every typed access passes through that check first, and the nested
 * enumerator only narrows the base enumerator's Current to the tree mapping type.
 */
#region Using directives

using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Shared;

using Infragistics.Win; // for SpecialKeys

#endregion // Using directives

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Represents a collection of <see cref="TreeKeyActionMapping"/> instances.
	/// </summary>
	public class TreeKeyActionMappings : Infragistics.Win.KeyActionMappingsBase
	{
		#region TreeKeyActionMappingEnumerator Class
		/// <summary>
		/// Used to iterate over a collection of <see cref="TreeKeyActionMapping"/> instances.
		///  <seealso cref="Infragistics.Shared.DisposableObjectEnumeratorBase"/>
		/// </summary>
		public class TreeKeyActionMappingEnumerator : DisposableObjectEnumeratorBase
		{
			#region Constructor

			/// <summary>
			/// Initializes a new instance of the <see cref="TreeKeyActionMappings.TreeKeyActionMappingEnumerator"/> class.
			/// </summary>
			public TreeKeyActionMappingEnumerator(TreeKeyActionMappings mappings) : base(mappings) { }					
			#endregion //Constructor

			#region Current
			/// <summary>
			/// Returns the <see cref="TreeKeyActionMapping"/> instance currently being enumerated.
			/// </summary>
			public new TreeKeyActionMapping Current 
			{
				// The cast to IEnumerator reaches the base class's interface implementation of
				// Current rather than this property. This property is declared with new instead of
				// override, so a plain this.Current here would call itself and recurse without
				// end. The outer cast to TreeKeyActionMapping throws InvalidCastException if the
				// list holds an item of another non-null type.
				get { return (TreeKeyActionMapping)((IEnumerator)this).Current; }
			}
			#endregion //Current

		}
		#endregion //TreeKeyActionMappingEnumerator Class
	
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="TreeKeyActionMappings"/> class.
		/// </summary>
		public TreeKeyActionMappings() : base(75)
		{
		}
		#endregion //Constructor

		#region Properties

		#region Item

		/// <summary>
		/// Returns the <see cref="TreeKeyActionMapping"/> instance found at the specified index.
		/// </summary>
		public TreeKeyActionMapping this[int index]
		{
			// Reads and writes both run the loading check before the list is touched. Callers
			// using the indexer therefore always see the collection as it stands after
			// VerifyMappingsAreLoaded returns, never an earlier state.
			get 
			{ 
				// This call comes before GetItem, so the index is resolved against the collection
				// after the check, not before it.
				this.VerifyMappingsAreLoaded();

				// GetItem hands back an untyped entry from the base collection, and the cast
				// narrows it. The index is passed on unchanged, so handling of a negative or
				// too-large index is left to GetItem.
				return (TreeKeyActionMapping)this.GetItem(index);
			}
			set 
			{ 
				// The check also runs before a write, so a replacement lands in the list after it
				// has been through the same loading step that reads go through.
				this.VerifyMappingsAreLoaded();

				// The setter writes straight into the base List at the given position and replaces
				// the entry there rather than inserting a new one. The value is typed as
				// TreeKeyActionMapping, so this path can place only tree mappings into the list.
				this.List[index] = value;
			}
		}
		#endregion // Item

		#endregion // Properties

		#region Methods

		#region CreateActionStateMappingsCollection

		/// <summary>
		/// Returns a collection of <see cref="KeyActionMappingsBase.ActionStateMapping"/> instances
		/// that represents the order in which states associated with a specific action should be evaluated.
		/// </summary>
		protected override ActionStateMappingsCollection CreateActionStateMappingsCollection()
		{
			// Each ActionStateMapping pairs an action with two long masks made from UltraTreeState
			// flags. Combined flags such as InEdit | ActiveCell are ORed before the widening cast,
			// so one long carries both bits, and a zero means no state in that position. The
			// entries broadly follow the order of the default list below, with masks that echo, in
			// reduced form, that list's third and fourth arguments. For example, the first entry,
			// NextNode with NodeExpandable and NodeHasChildren, matches the Right-arrow mapping
			// that rules out NodeExpandable and needs NodeHasChildren. ExpandNode and CollapseNode
			// appear three times each, and ParentNode, NextNode and FirstCellInNode twice each,
			// once per related default mapping.
			return new KeyActionMappingsBase.ActionStateMappingsCollection(
				new KeyActionMappingsBase.ActionStateMapping[] 
				{ 
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.NextNode,							    (long)UltraTreeState.NodeExpandable,						  (long)UltraTreeState.NodeHasChildren),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ParentNode,						    (long)UltraTreeState.NodeExpanded,							  (long)UltraTreeState.NodeChild),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.PrevNode,							    (long)UltraTreeState.InEdit,								  0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.NextNode,							    (long)UltraTreeState.InEdit,								  0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.FirstNode,						    (long)UltraTreeState.InEdit,								  0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.LastNode,							    (long)UltraTreeState.InEdit,								  0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ExpandNode,						      (long)UltraTreeState.InEdit,								  (long)UltraTreeState.NodeExpandable),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.CollapseNode,						      (long)UltraTreeState.InEdit,								  (long)UltraTreeState.NodeExpanded),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.PageUp,							      (long)UltraTreeState.InEdit,								  0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.PageDown,							    (long)UltraTreeState.InEdit,								  0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ExitEditMode,						    0,									      (long)UltraTreeState.InEdit),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ExitEditModeAndSave,				  0,									      (long)UltraTreeState.InEdit),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.EnterEditMode,						    (long)UltraTreeState.InEdit,								  0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ExpandAllNode,						    (long)UltraTreeState.InEdit,								  0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ExpandNode,						      (long)UltraTreeState.InEdit,								  (long)UltraTreeState.NodeExpandable),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.CollapseNode,						      (long)UltraTreeState.InEdit,								  (long)UltraTreeState.NodeExpanded),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ParentNode,						    (long)UltraTreeState.InEdit,								  (long)UltraTreeState.NodeChild),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ToggleSelection,					  (long)(UltraTreeState.InEdit | UltraTreeState.ActiveCell),	  0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ClearAllSelectedNodes,				(long)UltraTreeState.InEdit,								  0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.SelectActiveNode,					  (long)UltraTreeState.InEdit,								  0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ToggleCheckbox,					    (long)UltraTreeState.InEdit,								  (long)UltraTreeState.IsCheckbox),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.CheckOptionButton,					  (long)UltraTreeState.InEdit,								  (long)UltraTreeState.IsOptionButton),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.DeleteNodes,						      (long)UltraTreeState.InEdit,								  0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ExpandNode,						      (long)UltraTreeState.InEdit,								  (long)UltraTreeState.NodeExpandable),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.CollapseNode,						      (long)UltraTreeState.InEdit,								  (long)UltraTreeState.NodeExpanded),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.PrevNodeNoSelect,					  (long)(UltraTreeState.InEdit | UltraTreeState.NoFocusRect),	UltraTreeState.None == 0 ? 0 : 0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.NextNodeNoSelect,					  (long)(UltraTreeState.InEdit | UltraTreeState.NoFocusRect),	0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.FirstNodeNoSelect,					  (long)(UltraTreeState.InEdit | UltraTreeState.NoFocusRect),	0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.LastNodeNoSelect,					  (long)(UltraTreeState.InEdit | UltraTreeState.NoFocusRect),	0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.PageUpNoSelect,					    (long)(UltraTreeState.InEdit | UltraTreeState.NoFocusRect),	0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.PageDownNoSelect,					  (long)(UltraTreeState.InEdit | UltraTreeState.NoFocusRect),	0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ScrollUp,							    (long)UltraTreeState.InEdit,								  (long)UltraTreeState.NoFocusRect),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ScrollDown,						    (long)UltraTreeState.InEdit,								  (long)UltraTreeState.NoFocusRect),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ScrollTop,							    (long)UltraTreeState.InEdit,								  (long)UltraTreeState.NoFocusRect),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ScrollBottom,						    (long)UltraTreeState.InEdit,								  (long)UltraTreeState.NoFocusRect),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ScrollPageUp,						  (long)UltraTreeState.InEdit,								  (long)UltraTreeState.NoFocusRect),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ScrollPageDown,					  (long)UltraTreeState.InEdit,								  (long)UltraTreeState.NoFocusRect),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.Cut,								      0,									  (long)UltraTreeState.AllowCut),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.Copy,								    0,									  (long)UltraTreeState.AllowCopy),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.Paste,								    0,									  (long)UltraTreeState.AllowPaste),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.NextCell,							    (long)UltraTreeState.CellInEditMode,						  (long)UltraTreeState.ActiveCell),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.PreviousCell,						  (long)UltraTreeState.CellInEditMode,						  (long)UltraTreeState.ActiveCell),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.FirstCellInNode,					    (long)UltraTreeState.CellInEditMode,						  (long)UltraTreeState.ActiveCell),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.LastCellInNode,						    (long)UltraTreeState.CellInEditMode,						  (long)UltraTreeState.ActiveCell),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.FirstCellInNodesCollection,			(long)UltraTreeState.CellInEditMode,						  (long)UltraTreeState.FirstCellActive),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.LastCellInNodesCollection,			(long)UltraTreeState.CellInEditMode,						  (long)UltraTreeState.LastCellActive),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.FirstCellInTree,					    (long)UltraTreeState.CellInEditMode,						  (long)UltraTreeState.ActiveCell),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.LastCellInTree,					    (long)UltraTreeState.CellInEditMode,						  (long)UltraTreeState.ActiveCell),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.AboveCell,							    (long)UltraTreeState.CellInEditMode,						  (long)UltraTreeState.ActiveCell),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.BelowCell,							    (long)UltraTreeState.CellInEditMode,						  (long)UltraTreeState.ActiveCell),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.EnterEditModeOnCell,				  (long)UltraTreeState.CellInEditMode,						  (long)UltraTreeState.ActiveCell),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.ExitEditModeOnCellSaveChanges,		0,									  (long)(UltraTreeState.ActiveCell | UltraTreeState.CellInEditMode)),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.UndoCellEdit,						    0,									  (long)(UltraTreeState.ActiveCell | UltraTreeState.CellInEditMode)),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.UndoNodeEdit,						    (long)(UltraTreeState.InEdit | UltraTreeState.CellInEditMode),	0),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.SelectNextControl,					  (long)(UltraTreeState.TabKeyNavigatesToNextCell | UltraTreeState.TabKeyNavigatesToNextControl),(long)(UltraTreeState.LastCellActive | UltraTreeState.LastNodeActive)),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.SelectPreviousControl,				(long)(UltraTreeState.TabKeyNavigatesToNextCell | UltraTreeState.TabKeyNavigatesToNextControl),(long)(UltraTreeState.FirstCellActive | UltraTreeState.FirstNodeActive)),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.NextCellEnterEditMode,				(long)UltraTreeState.TabKeyNavigatesToNextCell,				(long)UltraTreeState.ActiveCell),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.PreviousCellEnterEditMode,			(long)UltraTreeState.TabKeyNavigatesToNextCell,				(long)UltraTreeState.ActiveCell),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.DeactivateCell,					    (long)UltraTreeState.CellInEditMode,						  (long)UltraTreeState.ActiveCell),
					new KeyActionMappingsBase.ActionStateMapping(UltraTreeAction.FirstCellInNode,					    (long)UltraTreeState.ActiveCell,		(long)UltraTreeState.ActiveNodeDisplaysCells)
				}
			);
		}
		#endregion //CreateActionStateMappingsCollection

		#region CopyTo
		/// <summary>
		/// Copies all the elements of the current instance to an one-dimensional Array, 
		/// starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="TreeKeyActionMapping"/> array that is the destination of the elements copied from the current instance.</param>
		/// <param name="index">An integer representing a zero-based index in array at which copying begins.</param>
		public void CopyTo(TreeKeyActionMapping[] array, int index)
		{
			// The loading check runs first, so the copied entries are the ones present once
			// VerifyMappingsAreLoaded has returned. The typed array parameter lets callers receive
			// TreeKeyActionMapping values without casting each one.
			this.VerifyMappingsAreLoaded();

			// Bounds, length and null checks on the destination are left to the base CopyTo. This
			// overload adds only the typed signature and the preceding check.
			base.CopyTo(array, index);
		}
		#endregion // CopyTo

		#region GetEnumerator
		/// <summary>
		/// Returns an enumerator that can iterate through a collection.
		/// </summary>
		/// <returns>An <see cref="TreeKeyActionMappingEnumerator"/> that can be used to iterate through the collection.</returns>
		public TreeKeyActionMappingEnumerator GetEnumerator()
		{
			// verify that the mappings mappings are loaded
			this.VerifyMappingsAreLoaded();

			// The enumerator is given this collection itself. Because C# foreach binds to a public
			// GetEnumerator by pattern, a foreach over this collection uses this method and yields
			// typed TreeKeyActionMapping values through the enumerator's new Current.
			return new TreeKeyActionMappingEnumerator(this);
		}
		#endregion // GetEnumerator

		#region LoadDefaultMappings

		/// <summary>
		/// Creates and adds the <see cref="KeyActionMappingBase"/> instances needed to invoke actions 
		/// for the stock key commands.
		/// </summary>
		public override void LoadDefaultMappings()
		{
			#region TreeKeyActionMapping declaration

			// The third argument lists states that must be absent and the fourth lists states that
			// must be present, as the closing comment on the Space entry shows. The fifth and
			// sixth arguments play the same roles for modifier keys, as the Tab pair shows:
			// SelectNextControl rules out all modifiers, while SelectPreviousControl rules out Alt
			// and Ctrl and needs Shift. Several entries share one key and differ only in these
			// masks. For Space with Ctrl held, not in edit and with no active cell,
			// ToggleSelection matches because it needs Ctrl, while ClearAllSelectedNodes and
			// SelectActiveNode both rule out Ctrl and so fail.
			TreeKeyActionMapping[] defaultMappings = new TreeKeyActionMapping[]{

			new TreeKeyActionMapping(Keys.Right,    UltraTreeAction.NextNode,           
				UltraTreeState.ActiveCell | UltraTreeState.InEdit | UltraTreeState.NodeExpandable,      
				UltraTreeState.NodeHasChildren, SpecialKeys.AltCtrl, 0),
			new TreeKeyActionMapping(Keys.Left, UltraTreeAction.ParentNode, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit | UltraTreeState.NodeExpanded,	    
				UltraTreeState.NodeChild,		SpecialKeys.AltCtrl, 0),

			new TreeKeyActionMapping(Keys.Up    , UltraTreeAction.PrevNode, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.AltCtrl, 0),
			new TreeKeyActionMapping(Keys.Down  , UltraTreeAction.NextNode, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.AltCtrl, 0),
			new TreeKeyActionMapping(Keys.Home  , UltraTreeAction.FirstNode, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.AltCtrl, 0),
			new TreeKeyActionMapping(Keys.End   , UltraTreeAction.LastNode, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.AltCtrl, 0),

			new TreeKeyActionMapping(Keys.Right , UltraTreeAction.ExpandNode, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.NodeExpandable, SpecialKeys.Alt, 0),
			new TreeKeyActionMapping(Keys.Left  , UltraTreeAction.CollapseNode, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.NodeExpanded, SpecialKeys.Alt, 0),

			new TreeKeyActionMapping(Keys.PageUp, UltraTreeAction.PageUp, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.AltCtrl, 0),
			new TreeKeyActionMapping(Keys.PageDown , UltraTreeAction.PageDown, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.AltCtrl, 0),

			//Functions pertaining to edit mode
			new TreeKeyActionMapping(Keys.Escape, UltraTreeAction.ExitEditMode, 
				UltraTreeState.CellInEditMode, 
				UltraTreeState.InEdit,     SpecialKeys.Alt, 0),
			new TreeKeyActionMapping(Keys.Return, UltraTreeAction.ExitEditModeAndSave, 
				UltraTreeState.CellInEditMode, 
				UltraTreeState.InEdit,     SpecialKeys.AltCtrl, 0),
			new TreeKeyActionMapping(Keys.F2, UltraTreeAction.EnterEditMode, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.Alt, 0),
			new TreeKeyActionMapping(Keys.F2, UltraTreeAction.ExitEditModeAndSave, 
				UltraTreeState.CellInEditMode, 
				UltraTreeState.InEdit,     SpecialKeys.Alt, 0),

			// leaving this up as an option in tree with *, +, and - keys
			new TreeKeyActionMapping(Keys.Multiply, UltraTreeAction.ExpandAllNode, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit,
				0,     SpecialKeys.All, 0),
			new TreeKeyActionMapping(Keys.Add, UltraTreeAction.ExpandNode, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.NodeExpandable, SpecialKeys.Alt, 0),
			new TreeKeyActionMapping(Keys.Subtract, UltraTreeAction.CollapseNode, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.NodeExpanded, SpecialKeys.Alt, 0),

			// go to parent (backspace)
			new TreeKeyActionMapping(Keys.Back, UltraTreeAction.ParentNode,	
				UltraTreeState.ActiveCell | UltraTreeState.InEdit,
				UltraTreeState.NodeChild,		SpecialKeys.AltCtrl, 0),

			//Node Selection handling
			new TreeKeyActionMapping(Keys.Space, UltraTreeAction.ToggleSelection, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit,
				0,     SpecialKeys.Alt, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.Space, UltraTreeAction.ClearAllSelectedNodes, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.AltCtrl, 0),
			new TreeKeyActionMapping(Keys.Space, UltraTreeAction.SelectActiveNode, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.AltCtrl, 0),
			//checkboxes
			new TreeKeyActionMapping(Keys.Space, UltraTreeAction.ToggleCheckbox, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.IsCheckbox, SpecialKeys.AltCtrl, 0),
			new TreeKeyActionMapping(Keys.Space, UltraTreeAction.CheckOptionButton, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.IsOptionButton, SpecialKeys.AltCtrl, 0),
			
			new TreeKeyActionMapping(Keys.Delete, UltraTreeAction.DeleteNodes, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.AltCtrl, 0),	
			
			// leaving this up as an option in tree with right and left arrow keys
			new TreeKeyActionMapping(Keys.Right, UltraTreeAction.ExpandNode, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.NodeExpandable, SpecialKeys.Alt, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.Left, UltraTreeAction.CollapseNode, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.NodeExpanded, SpecialKeys.Alt, SpecialKeys.Ctrl),

			//mapping for keys without selecting a node
			new TreeKeyActionMapping(Keys.Up    , UltraTreeAction.PrevNodeNoSelect,   
				UltraTreeState.NoFocusRect | UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.Alt, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.Down  , UltraTreeAction.NextNodeNoSelect,   
				UltraTreeState.NoFocusRect | UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.Alt, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.Home  , UltraTreeAction.FirstNodeNoSelect,  
				UltraTreeState.NoFocusRect | UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.Alt, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.End   , UltraTreeAction.LastNodeNoSelect,   
				UltraTreeState.NoFocusRect | UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.Alt, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.PageUp, UltraTreeAction.PageUpNoSelect,     
				UltraTreeState.NoFocusRect | UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.Alt, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.PageDown , UltraTreeAction.PageDownNoSelect,
				UltraTreeState.NoFocusRect | UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				0,     SpecialKeys.Alt, SpecialKeys.Ctrl),
			//scroll keys
			new TreeKeyActionMapping(Keys.Up    , UltraTreeAction.ScrollUp,       
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.NoFocusRect,     SpecialKeys.Alt, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.Down  , UltraTreeAction.ScrollDown,     
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.NoFocusRect,     SpecialKeys.Alt, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.Home  , UltraTreeAction.ScrollTop,      
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.NoFocusRect,     SpecialKeys.Alt, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.End   , UltraTreeAction.ScrollBottom,   
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.NoFocusRect,     SpecialKeys.Alt, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.PageUp, UltraTreeAction.ScrollPageUp,   
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.NoFocusRect,     SpecialKeys.Alt, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.PageDown , UltraTreeAction.ScrollPageDown,    
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.NoFocusRect,     SpecialKeys.Alt, SpecialKeys.Ctrl),

			//Clipboard Mapping	
			new TreeKeyActionMapping(Keys.X, UltraTreeAction.Cut,   
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.AllowCut,     SpecialKeys.AltShift, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.C, UltraTreeAction.Copy,  
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.AllowCopy,    SpecialKeys.AltShift, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.V, UltraTreeAction.Paste, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.AllowPaste,   SpecialKeys.AltShift, SpecialKeys.Ctrl),

			new TreeKeyActionMapping(Keys.Delete,UltraTreeAction.Cut,   
				UltraTreeState.ActiveCell | UltraTreeState.InEdit,   					       
				UltraTreeState.AllowCut,     SpecialKeys.AltCtrl, SpecialKeys.Shift),
			new TreeKeyActionMapping(Keys.Insert, UltraTreeAction.Copy,  
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.AllowCopy,    SpecialKeys.AltShift, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.Insert, UltraTreeAction.Paste, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit, 
				UltraTreeState.AllowPaste,   SpecialKeys.AltCtrl, SpecialKeys.Shift),

			// Add support for left/right child navigation
			new TreeKeyActionMapping(Keys.Left, UltraTreeAction.NoAction, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit | UltraTreeState.NodeChild | UltraTreeState.NodeExpanded, 
				0, SpecialKeys.AltCtrl, 0),
			new TreeKeyActionMapping(Keys.Right, UltraTreeAction.NoAction, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit | UltraTreeState.NodeHasChildren, 
				0, SpecialKeys.AltCtrl, 0),
			new TreeKeyActionMapping(Keys.Left, UltraTreeAction.ParentNode, 
				UltraTreeState.ActiveCell | UltraTreeState.InEdit | UltraTreeState.NodeHasChildren, 
				UltraTreeState.NodeExpanded | UltraTreeState.NodeChild, SpecialKeys.AltCtrl, 0),

			//mapping for editing purposes

			new TreeKeyActionMapping(Keys.Right , UltraTreeAction.NextNode, 
				UltraTreeState.CellInEditMode | UltraTreeState.NextNodeDisplaysCells, 
				UltraTreeState.ActiveCellIsInLastLogicalColumn | UltraTreeState.ActiveCell,     
				SpecialKeys.All, 0),
			new TreeKeyActionMapping(Keys.Down  , UltraTreeAction.NextNode,   UltraTreeState.CellInEditMode | UltraTreeState.NextNodeDisplaysCells, 
				UltraTreeState.ActiveCellIsOnLastLogicalRow | UltraTreeState.ActiveCell,		
				SpecialKeys.All, 0),
			new TreeKeyActionMapping(Keys.Left  , UltraTreeAction.PrevNode,   UltraTreeState.CellInEditMode | UltraTreeState.PreviousNodeDisplaysCells, 
				UltraTreeState.ActiveCellIsInFirstLogicalColumn | UltraTreeState.ActiveCell,     
				SpecialKeys.All, 0),
			new TreeKeyActionMapping(Keys.Up    , UltraTreeAction.PrevNode,   
				UltraTreeState.CellInEditMode | UltraTreeState.PreviousNodeDisplaysCells, 
				UltraTreeState.ActiveCellIsOnFirstLogicalRow | UltraTreeState.ActiveCell, 
				SpecialKeys.All, 0),

			new TreeKeyActionMapping(Keys.Home  , UltraTreeAction.FirstCellInNode,    UltraTreeState.CellInEditMode | UltraTreeState.FirstCellActive,  
				UltraTreeState.ActiveCell, SpecialKeys.All, 0),
			new TreeKeyActionMapping(Keys.End   , UltraTreeAction.LastCellInNode,     UltraTreeState.CellInEditMode | UltraTreeState.LastCellActive, 
				UltraTreeState.ActiveCell, SpecialKeys.All, 0),
			new TreeKeyActionMapping(Keys.Home  , UltraTreeAction.FirstCellInNodesCollection, 
				UltraTreeState.CellInEditMode, UltraTreeState.FirstCellActive, 
				SpecialKeys.All, 0),
			new TreeKeyActionMapping(Keys.End   , UltraTreeAction.LastCellInNodesCollection,  
				UltraTreeState.CellInEditMode, UltraTreeState.LastCellActive,  
				SpecialKeys.All, 0),

			new TreeKeyActionMapping(Keys.Home  , UltraTreeAction.FirstCellInTree,    
				UltraTreeState.CellInEditMode, UltraTreeState.ActiveCell, 
				SpecialKeys.AltShift, SpecialKeys.Ctrl),
			new TreeKeyActionMapping(Keys.End   , UltraTreeAction.LastCellInTree,     
				UltraTreeState.CellInEditMode, UltraTreeState.ActiveCell,  
				SpecialKeys.AltShift, SpecialKeys.Ctrl),

			new TreeKeyActionMapping(Keys.End   , UltraTreeAction.LastCellInTree,     
				UltraTreeState.CellInEditMode, UltraTreeState.ActiveCell,  
				SpecialKeys.AltShift, SpecialKeys.Ctrl),

			new TreeKeyActionMapping(Keys.Right   , UltraTreeAction.NextCell,     	  
				UltraTreeState.CellInEditMode, UltraTreeState.ActiveCell, SpecialKeys.All, 0),
			new TreeKeyActionMapping(Keys.Left    , UltraTreeAction.PreviousCell,     
				UltraTreeState.CellInEditMode, UltraTreeState.ActiveCell, SpecialKeys.All, 0),
			new TreeKeyActionMapping(Keys.Up      , UltraTreeAction.AboveCell,     	  
				UltraTreeState.CellInEditMode, UltraTreeState.ActiveCell, SpecialKeys.All, 0),
			new TreeKeyActionMapping(Keys.Down    , UltraTreeAction.BelowCell,     	  
				UltraTreeState.CellInEditMode, UltraTreeState.ActiveCell, SpecialKeys.All, 0),

			new TreeKeyActionMapping(Keys.F2      , UltraTreeAction.EnterEditModeOnCell,  
				UltraTreeState.CellInEditMode,       UltraTreeState.ActiveCell, SpecialKeys.All, 0),
			new TreeKeyActionMapping(Keys.F2      , UltraTreeAction.ExitEditModeOnCellSaveChanges,      
				0,        UltraTreeState.ActiveCell | UltraTreeState.CellInEditMode, 
				SpecialKeys.All, 0),

			new TreeKeyActionMapping(Keys.Escape  , UltraTreeAction.UndoCellEdit,         0,        
				UltraTreeState.ActiveCell | UltraTreeState.CellInEditMode, SpecialKeys.All, 0),
			new TreeKeyActionMapping(Keys.Escape  , UltraTreeAction.UndoNodeEdit,		  
				UltraTreeState.InEdit | UltraTreeState.CellInEditMode, 
				UltraTreeState.HasNodeChangesPending,		  SpecialKeys.All, 0),

			new TreeKeyActionMapping(Keys.Tab     , UltraTreeAction.SelectNextControl,    
				UltraTreeState.TabKeyNavigatesToNextControl | UltraTreeState.TabKeyNavigatesToNextCell, 
				UltraTreeState.LastCellActive | UltraTreeState.LastNodeActive,   
				SpecialKeys.All, 0),
			new TreeKeyActionMapping(Keys.Tab     , UltraTreeAction.SelectPreviousControl,    
				UltraTreeState.TabKeyNavigatesToNextControl | UltraTreeState.TabKeyNavigatesToNextCell, 
				UltraTreeState.FirstCellActive | UltraTreeState.FirstNodeActive, 
				SpecialKeys.AltCtrl, SpecialKeys.Shift),
			new TreeKeyActionMapping(Keys.Tab     , UltraTreeAction.NextCellEnterEditMode,
				0,                                UltraTreeState.ActiveCell, 
				SpecialKeys.All, 0),
			new TreeKeyActionMapping(Keys.Tab     , UltraTreeAction.PreviousCellEnterEditMode,
				0,                                UltraTreeState.ActiveCell, 
				SpecialKeys.AltCtrl, SpecialKeys.Shift),
			new TreeKeyActionMapping(Keys.Space   , UltraTreeAction.DeactivateCell,  
				UltraTreeState.CellInEditMode, UltraTreeState.ActiveCell, 
				SpecialKeys.AltShift, SpecialKeys.Ctrl),

			// needed when the space key is pressed while the active node 
			// displays cells but no cell is active
			new TreeKeyActionMapping(Keys.Space   , UltraTreeAction.FirstCellInNode,  
				UltraTreeState.ActiveCell, UltraTreeState.ActiveNodeDisplaysCells, 
				SpecialKeys.AltShift, SpecialKeys.Ctrl),
			};
			#endregion //TreeKeyActionMapping declaration			

			// add the default mappings that we just created
			foreach ( TreeKeyActionMapping mapping in defaultMappings )
			{
				// Each entry goes to Add in array order, so the positions later seen through the
				// indexer follow the order of the declaration. Take Left with no modifier on an
				// expanded child node that has children, not in edit and with no active cell. The
				// first ParentNode entry fails on NodeExpanded. The Alt-only CollapseNode entry
				// qualifies. The Ctrl CollapseNode entry lacks Ctrl. The NoAction entry rules out
				// NodeChild. The later ParentNode entry rules out NodeHasChildren. The cell
				// entries all need ActiveCell.
				this.Add( mapping );
			}
		}		
		#endregion //LoadDefaultMappings

		#endregion // Methods
	}
}
