namespace Infragistics.Win.UltraWinTree 
{
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using Infragistics.Shared;
	using Infragistics.Win;

	#region UltraTree

	public partial class UltraTree
	{
		#region Methods

		/// <summary>
		/// Performs an action. Returns true if the action was performed, otherwise returns false.
		/// </summary>
		/// <param name="actionCode">The code for the action that should be performed.</param>
		/// <param name="shift">Indicates whether the Shift key is down.</param>
		/// <param name="control">Indicates whether the Control key is down.</param>
		/// <returns>True if the action was performed.</returns>
		public virtual bool PerformAction( 
			UltraTreeAction actionCode, 
			bool shift, 
			bool control )
		{
			// The mapping table decides first, using the state flags built by CurrentState; an
			// action that is not allowed in the current state returns false before any side
			// effect.
			if ( !this.KeyActionMappings.IsActionAllowed(actionCode, (long)this.CurrentState) )
				return false;

			// Cut, copy and paste are handled before the ActiveNode check so they work with no
			// active node; every other action returns false when ActiveNode is null.
			switch ( actionCode )
			{
				case UltraTreeAction.Cut:

					return this.CutSelectedNodesHelper( false, true );

				case UltraTreeAction.Copy:
					
					return this.CopySelectedNodesHelper( false, true );
					
				case UltraTreeAction.Paste:

					return this.PasteNodes( );

					// these actions depend on a node being active
					//
				default:

					if ( null != this.ActiveNode )
					{
						#region SwitchStatement

						switch ( actionCode )
						{
							case UltraTreeAction.ExpandNode:

								this.ActiveNode.Expanded = true;

								return true;

							case UltraTreeAction.ExpandAllNode:

								// if the nodes show an indicator but don't have children, then
								// ExpandAll( ExpandAllType.Default ) - which we would typically do -
								// will be premature because we don't have a chance to check for
								// children. So instead we'll use the "Always" option which will
								// ignore the empty nodes.
								//
								if ( this.ActiveNode.ShowExpansionIndicatorResolved == ShowExpansionIndicator.CheckOnExpand )
									this.ActiveNode.ExpandAll( ExpandAllType.Always );
								else
									this.ActiveNode.ExpandAll();

								return true;

							case UltraTreeAction.CollapseNode:

								this.ActiveNode.Expanded = false;

								return true;

							case UltraTreeAction.EnterEditMode:

								this.ActiveNode.BeginEdit( false );

								return true;

							case UltraTreeAction.ExitEditMode:
							case UltraTreeAction.ExitEditModeAndSave:
							{
								// ExitEditMode discards the edit and ExitEditModeAndSave keeps it;
								// the flag is negated when passed to the editor because that call
								// takes a save flag, not a cancel flag.
								bool cancel = UltraTreeAction.ExitEditMode == actionCode;
								
								UltraTreeNode node = this.ActiveNode;

								if ( null != node )
								{
									// Bound nodes that resolve an editor are ended through that
									// editor; all other nodes go through EndEdit with the cancel
									// flag.
									if ( node.IsBound( ) && null != node.EditorResolved )
									{										
										// Pass focusNextControl as false to ExitEditMode because this action
										// is supposed to exit edit mode and keep the focus on the current cell.
										// 
										node.EditorResolved.ExitEditMode( false, !cancel );
									}
									else 
									{										
										node.EndEdit( cancel );
									}
								}

								return true;
							}

							case UltraTreeAction.PrevNodeNoSelect:

								UltraTreeNode prevNode = this.ActiveNode.PrevVisibleNode;
								// At the first visible node there is no previous node and the
								// active node stays the same.
								this.ActiveNode = null != prevNode ? prevNode : this.ActiveNode;
								return true;

							case UltraTreeAction.NextNodeNoSelect:

								UltraTreeNode nextNode = this.ActiveNode.NextVisibleNode;
								this.ActiveNode = null != nextNode ? nextNode : this.ActiveNode;
								return true;

							case UltraTreeAction.FirstNodeNoSelect:

								// Nothing happens when the root collection is null or empty.
								if ( null != this.nodes && this.nodes.Count > 0 )
								{
									this.ScrollNodeIntoView( this.nodes[0], false );
									this.ActiveNode = this.nodes[0];
								}

								return true;

							case UltraTreeAction.LastNodeNoSelect:

								// Make sure that the node is in full view.
								// 
								UltraTreeNode lastVisibleNode = this.LastVisibleNode;
								this.ScrollNodeIntoView( lastVisibleNode, false );
								// ScrollNodeIntoView runs before the null check, so it receives a
								// null node when no node is visible.
								this.ActiveNode = null != lastVisibleNode ? lastVisibleNode : this.ActiveNode;

								return true;

							case UltraTreeAction.PageUpNoSelect:

								UltraTreeNode topNode = this.InternalTopNode;

								if ( this.ActiveNode != topNode )
									this.ActiveNode = null != topNode ? topNode : this.ActiveNode;
								
								// If we are at the top, then scroll up
								//
								else
								{
									// Clipping
									//
									int offSetValue = this.VScrollOriginOffSet - this.ScrollbarControl.LargeVerticalChange;
									// Clamped at zero so a page up near the top scrolls to the
									// origin instead of passing a negative position to the scroll
									// handler.
									offSetValue = offSetValue < 0 ? 0 : offSetValue;

									ScrollEventArgs scrollEventArgs = new ScrollEventArgs( ScrollEventType.LargeDecrement, offSetValue );
									ScrollbarControl.OnVerticalScroll( null, scrollEventArgs );

									// InternalTopNode is read again after the scroll because the
									// scroll changes which node is at the top.
									this.ActiveNode = this.InternalTopNode;					
								}
								
								return true;

							case UltraTreeAction.PageDownNoSelect:

								// If we are at the bottom, then scroll down
								//
								if ( ( this.ActiveNode == this.BottomVisibleNode ) && ( !this.AllVisibleNodesAreInView ) )
								{
									// Adding VScrollOriginOffSet is necessary when the tree is in
									// pixel scroll mode
									//
									int offSetValue = this.ScrollbarControl.LargeVerticalChange + this.VScrollOriginOffSet;
									ScrollEventArgs scrollEventArgs = new ScrollEventArgs( ScrollEventType.LargeIncrement, offSetValue );
									ScrollbarControl.OnVerticalScroll( null, scrollEventArgs );
								}

								// BottomVisibleNode is read after the scroll so activation lands
								// on the new bottom node.
								this.ActiveNode = this.BottomVisibleNode;

								return true;

							// The scroll actions set the TopNode only if the node is not within the
							// viewable area. Fixed nodes can never be the top node.
							// 
							case UltraTreeAction.ScrollUp:
								// TopNode is dereferenced without a null check, so these actions
								// assume a top node exists whenever a node is active.
								UltraTreeNode prevNode2 = this.TopNode.PrevVisibleNode;
								if ( null != prevNode2 )
									this.TopNode = prevNode2;
								return true;
							case UltraTreeAction.ScrollDown:
								UltraTreeNode nextNode2 = this.TopNode.NextVisibleNode;
								if ( null != nextNode2 )
									this.TopNode = nextNode2;
								return true;

							case UltraTreeAction.ScrollTop:
								UltraTreeNode firstNode = 
									null != this.VisibleNodesArray && this.VisibleNodesArray.Count > 0 ? (UltraTreeNode)this.VisibleNodesArray[0] : null;
								
								if ( null != firstNode )
									this.ScrollNodeIntoView( firstNode, false );
									
								return true;

							case UltraTreeAction.ScrollBottom:
							{
								UltraTreeNode lastNode = this.LastVisibleNode;
								if ( null != lastNode )
									this.ScrollNodeIntoView( lastNode, false );

								return true;
							}

							case UltraTreeAction.ScrollPageUp:
								ScrollLargeChange( ScrollEventType.LargeDecrement );
								return true;
							case UltraTreeAction.ScrollPageDown:
								ScrollLargeChange( ScrollEventType.LargeIncrement );
								return true;

							case UltraTreeAction.DeleteNodes:

								this.InternalDeleteNodesHelper(  this.selectedNodes );
								return true;

							case UltraTreeAction.ToggleCheckbox:

								// Toggling goes through the check box element's click path, so a
								// node with no check box element on screen is left unchanged.
								NodeCheckBoxUIElement nodeCheckBoxUIElement = 
									(NodeCheckBoxUIElement)this.UIElement.GetDescendant( typeof(NodeCheckBoxUIElement), this.ActiveNode );

								if ( null != nodeCheckBoxUIElement )
									nodeCheckBoxUIElement.InternalOnClick();

								return true;

							case UltraTreeAction.CheckOptionButton:

								// An option button is only ever checked by this action, never
								// unchecked.
								if ( this.ActiveNode.CheckedState != CheckState.Checked )
									this.ActiveNode.CheckedState = CheckState.Checked;

								return true;

							case UltraTreeAction.ClearAllSelectedNodes:

								this.SelectedNodes.Clear();
								// The child elements are dirtied so the cleared selection is
								// repainted.
								this.UIElement.DirtyChildElements();
								return true;

							case UltraTreeAction.SelectActiveNode:
							{
								// Node selection can be disabled.
								// 
								if ( null != this.ActiveNode && SelectType.None == this.ActiveNode.SelectionTypeResolved )
									return false;

								if ( null != this.ActiveNode && !this.ActiveNode.Selected )
									this.GetSelectionManager().SelectItem( this.ActiveNode, false );

								this.UIElement.DirtyChildElements();

								return true;
							}

							#region cell action constants

							case UltraTreeAction.NextCell:
								
								this.PerformActionNextCell();

								return true;

							case UltraTreeAction.PreviousCell:
								
								this.PerformActionPreviousCell();

								return true;

							case UltraTreeAction.FirstCellInNode:
							{
								UltraTreeNode node = this.ActiveNode;
								CellNavigator navigator = new CellNavigator(node);
								LightweightCell lightweightCell = navigator.FirstCellInNode;
								if (null != lightweightCell)
								{
									// Each cell action moves the active cell only when the
									// navigator finds a target; with none it still returns true,
									// so the key is treated as consumed.
									SetActiveCellHelper(lightweightCell.Node, lightweightCell.DataColumn);
								}

								return true;
							}

							case UltraTreeAction.LastCellInNode:

							{
								UltraTreeNode node = this.ActiveNode;
								CellNavigator navigator = new CellNavigator(node);
								LightweightCell lightweightCell = navigator.LastCellInNode;
								if (null != lightweightCell)
								{
									SetActiveCellHelper(lightweightCell.Node, lightweightCell.DataColumn);
								}

								return true;
							}
							
							case UltraTreeAction.FirstCellInNodesCollection:

							{
								UltraTreeNode node = this.ActiveNode;

								// The argument true is passed here, while CurrentState passes
								// false to the same family of lookups for its state flags.
								UltraTreeNode parentNode = node.GetFirstActivateableNodeInCollection(true);
								if (null != parentNode)
								{
									CellNavigator navigator = new CellNavigator(parentNode);
									LightweightCell lightweightCell = navigator.FirstCellInNode;
									if (null != lightweightCell)
									{
										SetActiveCellHelper(lightweightCell.Node, lightweightCell.DataColumn);
									}
								}

								return true;
							}

							case UltraTreeAction.LastCellInNodesCollection:

							{
								UltraTreeNode node = this.ActiveNode;

								UltraTreeNode lastNode = node.GetLastActivateableNodeInCollection(true);
								if (null != lastNode)
								{
									CellNavigator navigator = new CellNavigator(lastNode);
									LightweightCell lightweightCell = navigator.LastCellInNode;
									if (null != lightweightCell)
									{
										SetActiveCellHelper(lightweightCell.Node, lightweightCell.DataColumn);
									}
								}

								return true;
							}

							case UltraTreeAction.FirstCellInTree:

							{
								UltraTreeNode lastNode = this.GetFirstActivateableNodeInTree(true);
								if (null != lastNode)
								{
									CellNavigator navigator = new CellNavigator(lastNode);
									LightweightCell lightweightCell = navigator.FirstCellInNode;
									if (null != lightweightCell)
									{
										SetActiveCellHelper(lightweightCell.Node, lightweightCell.DataColumn);
									}
								}

								return true;
							}

							case UltraTreeAction.LastCellInTree:

							{
								UltraTreeNode lastNode = this.GetLastActivateableNodeInTree(true);
								if (null != lastNode)
								{
									CellNavigator navigator = new CellNavigator(lastNode);
									LightweightCell lightweightCell = navigator.LastCellInNode;
									if (null != lightweightCell)
									{
										SetActiveCellHelper(lightweightCell.Node, lightweightCell.DataColumn);
									}
								}

								return true;
							}
							
							case UltraTreeAction.AboveCell:

							{
								UltraTreeNode node = this.ActiveNode;
								CellNavigator navigator = new CellNavigator(node);
								LightweightCell lightweightCell = navigator.AboveCell;
								if (null != lightweightCell)
								{
									SetActiveCellHelper(lightweightCell.Node, lightweightCell.DataColumn);
								}

								return true;
							}

							case UltraTreeAction.BelowCell:

							{
								UltraTreeNode node = this.ActiveNode;
								CellNavigator navigator = new CellNavigator(node);
								LightweightCell lightweightCell = navigator.BelowCell;
								if (null != lightweightCell)
								{
									SetActiveCellHelper(lightweightCell.Node, lightweightCell.DataColumn);
								}

								return true;
							}

							case UltraTreeAction.EnterEditModeOnCell:
							{
								UltraTreeNode node = this.ActiveNode;
								UltraTreeNodeColumn column = this.ActiveCellColumn;

								node.BeginCellEdit(column);
								
								return true;
							}

							case UltraTreeAction.ExitEditModeOnCellSaveChanges:
							{
								this.ActiveNode.EndCellEdit( false );
								return true;
							}

							case UltraTreeAction.UndoCellEdit:

								this.ActiveNode.EndCellEdit( true );
								return true;

							case UltraTreeAction.NextCellEnterEditMode:
							{
								// Edit mode is entered only when the move to the next cell
								// succeeded; the action reports true either way.
								bool result = PerformActionNextCell();
								if ( result )
								{
									ActiveNode.BeginCellEdit( this.ActiveCellColumn );
								}

								return true;
							}

							case UltraTreeAction.PreviousCellEnterEditMode:
							{
								bool result = PerformActionPreviousCell();
								if ( result )
								{
									ActiveNode.BeginCellEdit( this.ActiveCellColumn );
								}

								return true;
							}

							case UltraTreeAction.SelectNextControl:

								// The cell edit is committed before focus moves, so leaving the
								// control by Tab never drops a pending value.
								this.ActiveNode.EndCellEdit( false );
								this.ProcessDialogKey( Keys.Tab );
								return true;

							case UltraTreeAction.SelectPreviousControl:

								this.ActiveNode.EndCellEdit( false );
								// Shift with Tab moves focus backwards through the dialog's
								// controls.
								this.ProcessDialogKey( Keys.Tab | Keys.Shift );
								return true;

							case UltraTreeAction.UndoNodeEdit:
								this.ActiveNode.UndoEdit( true, true );
								return true;

								// Deactivate the active cell (but don't deactivate the node) and dirty
								// the ui element because the attributes might have changed on the cell.
								//
							case UltraTreeAction.DeactivateCell:
							{
								// Passing a null column clears the active cell while the node
								// stays active.
								this.SetActiveCellHelper( this.ActiveNode, null );
								this.UIElement.DirtyChildElements();
								return true;
							}

							#endregion // cell action constants

							default:

								// GetSelectableItem may scroll the tree or change selection
								// itself, and may clear shift through the ref parameter, so it
								// runs before the level check below sees the modifier flags.
								UltraTreeNode selectableItem = this.GetSelectableItem( actionCode, ref shift, control );
								
								// At either end of the visible list the navigation actions can
								// yield no item; the active node is then reselected so the
								// keystroke still has a target. ToggleSelection is left out
								// because a null item there means it already toggled selection
								// itself.
								if ( actionCode != UltraTreeAction.ToggleSelection )
								{
									if (	selectableItem == null
										&&	(	this.ActiveNode == this.VisibleNodesArray[0] 
											||	this.ActiveNode == this.VisibleNodesArray[this.VisibleNodesArray.Count-1] ) )
									{
										selectableItem = this.ActiveNode;
									}
								}

								// Allow cross collection selection only when CanSelectAcrossCollections
								// is true or when no modifier keys are down.
								//
								if ( null != selectableItem && ! this.NodeLevelIsCurrentlySelectable( selectableItem.Level ) )
								{
									// Moving to a node on another level without modifiers still
									// selects it, replacing the selection; only extending the
									// selection across levels with Shift or Control is refused.
									if ( control || shift ) 
									{
										return false;
									}
								}

								this.UIElement.DirtyChildElements();

								return this.SelectNode( selectableItem, shift, control );
						}
						#endregion // SwitchStatement
					}
					return false;
			}
		}

		/// <summary>
		/// A level may be selected when nothing is selected, when cross collection selection is on,
		/// or when it matches the level of the first selected node.
		/// </summary>
		internal bool NodeLevelIsCurrentlySelectable( int level )
		{
			if ( 0 == this.SelectedNodes.Count )
				return true;

			if ( this.CanSelectAcrossCollections )
				return true;

			if ( this.SelectedNodes[ 0 ].Level == level )
				return true;

			return false;
		}

		/// <summary>
		/// Returns the node that a navigation action should select, or null. It may scroll the tree
		/// as a side effect, and for ToggleSelection it changes the selection itself and then
		/// returns null.
		/// </summary>
		internal UltraTreeNode GetSelectableItem( UltraTreeAction actionCode, ref bool shiftKeyDown, bool ctlKeyDown )
		{
			UltraTreeNode selectableItem = null;

			switch ( actionCode )
			{
				case UltraTreeAction.NextNode :
					
					UltraTreeNode nextNode = this.ActiveNode.GetNextVisibleNode( false );

					// If we are at the bottom then return the same node.
					//
					if ( null == nextNode )
						return this.ActiveNode;

					// Only scroll if we are at the bottom and the active node is not the
					// last viewable node.
					// 
					if ( this.ActiveNode == this.BottomVisibleNode && ! this.ActiveNode.IsLastViewableNode )
						this.TopNode = (UltraTreeNode)this.VisibleNodesArray[ this.TopNode.VisibleIndex + 1 ];

					selectableItem = nextNode;

					break;

				case UltraTreeAction.PrevNode :
					
					UltraTreeNode prevNode = this.ActiveNode.GetPrevVisibleNode( false );

					// If we are at the top then return the same node.
					//
					if ( null == prevNode )
						return this.ActiveNode;

					// Scroll only if the previous node is not in view.
					// 
					if ( ! this.ActiveNode.IsFirstViewableNode && prevNode.VisibleIndex < this.TopNode.VisibleIndex )
						this.TopNode = prevNode;	

					selectableItem = prevNode;
					break;

				case UltraTreeAction.FirstNode :
				
					if ( null != this.VisibleNodesArray && this.VisibleNodesArray.Count > 0 )
					{
						// Set the TopNode to the first node in the VisibleNodesArray (which is sorted)
						// and then use the top node as the first node.
						//
						this.TopNode = (UltraTreeNode)this.VisibleNodesArray[ 0 ];

						// A disabled first node is skipped for the next visible node.
						if ( this.TopNode.EnabledResolved )
							selectableItem = this.TopNode;
						else
							selectableItem = this.TopNode.GetNextVisibleNode( false );
					}
					break;

				case UltraTreeAction.ParentNode :

					// For a root node Parent is null and the method returns null; IsNodeInFullView
					// treats null as not in view.
					UltraTreeNode parentNode = this.ActiveNode.Parent;

					if ( ! this.IsNodeInFullView( parentNode ) )
						this.ScrollNodeIntoView( parentNode, false );

					selectableItem = parentNode;
					break;

				case UltraTreeAction.LastNode :
					
					UltraTreeNode lastVisibleNode = this.LastVisibleNode;

					// Make sure that the node is enabled.
					if ( ! lastVisibleNode.EnabledResolved )
						lastVisibleNode = lastVisibleNode.GetPrevVisibleNode( false );

					this.ScrollNodeIntoView( lastVisibleNode, false );
					selectableItem = lastVisibleNode;
					break;

				case UltraTreeAction.PageDown :

					UltraTreeNode bottomVisibleNode = this.BottomVisibleNode;

					// Make sure that the node is enabled.
					//
					if ( ! bottomVisibleNode.EnabledResolved )
						bottomVisibleNode = bottomVisibleNode.GetPrevVisibleNode( false );

					// If we are at the bottom, then scroll down
					//
					if ( ( this.ActiveNode == bottomVisibleNode ) && ( !this.AllVisibleNodesAreInView ) )
						this.ScrollLargeChange( ScrollEventType.LargeIncrement );

					// Once we are back here after scrolling, make sure we are returning the correct node.
					//
					bottomVisibleNode = this.BottomVisibleNode;
					if ( ! bottomVisibleNode.EnabledResolved )
						return bottomVisibleNode.GetPrevVisibleNode( false );

					selectableItem = bottomVisibleNode;
					break;

				case UltraTreeAction.PageUp :

					// A disabled top node is replaced by the next visible node before comparing it
					// with the active node.
					UltraTreeNode topVisibleNode = this.TopNode.EnabledResolved ? this.TopNode : this.TopNode.GetNextVisibleNode( false );

					// If we are at the top, then scroll the list
					//
					if ( this.ActiveNode == topVisibleNode )
						this.ScrollLargeChange( ScrollEventType.LargeDecrement );

					// Once we are back here after scrolling, make sure we are returning the correct node.
					//
					if ( ! this.TopNode.EnabledResolved )
						return this.TopNode.GetNextVisibleNode( false );

					selectableItem = this.TopNode;
					break;

				case UltraTreeAction.ToggleSelection :
					
					// If the active node isn't selected, the user 
					// probably tabbed onto the control so just return
					// the node as the selectable item
					//
					if (false == this.ActiveNode.Selected)
						return this.ActiveNode;

					ISelectionStrategy ss = this.GetSelectionManager( ).GetSelectionStrategy( this.ActiveNode );
					
					// Single selection strategies are left alone; under multi selection, Control
					// held adds the node and without Control the node alone is selected.
					if ( null != ss && typeof(SelectionStrategySingle) != ss.GetType( ) &&
						typeof(SelectionStrategySingleAutoDrag) != ss.GetType( ) )
					{
						if ( ( System.Windows.Forms.Control.ModifierKeys & Keys.Control) != Keys.Control )
							this.InternalSelectItem( this.ActiveNode, true, false );
						else
							this.InternalSelectItem( this.ActiveNode, false, false );
					}

					break;
			}
			return selectableItem;
		}
		
		#region FindNodeFromActiveNode

		/// <summary>
		/// Searches forward from the node after the active one, wraps once to the first visible
		/// node, and stops at the active node or after a second end of list, so each node is
		/// checked at most once per call.
		/// </summary>
		internal UltraTreeNode FindNodeFromActiveNode( string findString )
		{
			bool cycled = false;
			UltraTreeNode node = this.ActiveNode.NextVisibleNode;

			while ( true )
			{
				if ( node == null )
				{ 
					if ( cycled )
						break;

					cycled = true;
					node = FirstVisibleNode;
					continue;
				}

				string start = "";
				// Nodes whose text is shorter than the search text never match; an empty search
				// string never matches either, because the length check below rejects it.
				if ( node.Text.Length >= findString.Length )
					start = node.Text.Substring( 0, findString.Length );

				// The prefix match ignores case.
				if ( start.Length > 0 && CompareStrings( start, findString, false ) )
				{
					return node;
				}

				if ( cycled && node == this.ActiveNode )
					break;
            
				node = node.NextVisibleNode;
			}

			return null;
		}

		internal static bool CompareStrings( string string1, 
			string string2, 
			bool caseSensitive )
		{
			if ( caseSensitive )
				return string.Compare( string1, string2, false, System.Globalization.CultureInfo.CurrentCulture ) == 0;

			// CaseInsensitiveComparer uses the current thread culture for its case rules.
			CaseInsensitiveComparer comparer = new CaseInsensitiveComparer( );

			return comparer.Compare( string1, string2 ) == 0;
		}
		#endregion // FindNodeFromActiveNode

		#region IsNodeInFullView
		internal bool IsNodeInFullView( UltraTreeNode node )
		{
			if ( null != node )
			{
				if ( this.UIElement == null )
					return false;

				TreeNodeUIElement tnui = (TreeNodeUIElement)
					this.UIElement.GetDescendant(
					typeof(TreeNodeUIElement), node  );

				if ( tnui == null )
					return false;

				// Only a node whose whole rectangle lies inside the viewable area counts; a partly
				// clipped node returns false.
				if ( tnui.Rect.Top >= this.ViewableArea.Top &&
					tnui.Rect.Bottom <= this.ViewableArea.Bottom )
				{
					return true;
				}

				return false;
			}

			return false;
		}
		#endregion // IsNodeInFullView

		/// <summary>
		/// Indicates whether the specified key is a regular input key or a special key that modifies a control (for example, UP ARROW, SHIFT, and TAB).
		/// </summary>
		/// <remarks>
		/// This method is used to determine if a key should raise a KeyDown event or be passed to the control.
		/// <para>OVERRIDDEN. The UltraTree control checks to determine whether its Key/Action mappings
		/// are associated with the specified key. </para>
		/// </remarks>
		/// <param name="keyData">One of the <b>Keys</b> values.</param>
		/// <returns><b>true</b> if the specified <i>keyData</i> is not a regular input key; otherwise, <b>false</b>.</returns>
		protected override bool IsInputKey( Keys keyData )
		{
			// Without focus no key is an input key, so key mappings only apply while the tree or
			// one of its children has focus.
			if ( ! this.ContainsFocus )
				return false;

			// If the Tab key is pressed and tab navigation moves to the next control,
			// then the Tab key is not an input key for view styles other than Standard.
			//
			if ( this.ViewStyleResolved != ViewStyle.Standard &&
				( keyData & Keys.KeyCode ) == Keys.Tab &&
				(this.ColumnSettings.TabNavigationResolved == TabNavigation.NextControl) )
			{
				return false;
			}                    
			
			// If any of the embeddable controls is editing, then call their IsInputKey
			// method to determine if it's an input key.
			//
			if ( IsCellInEditMode )
			{
				EmbeddableUIElementBase embeddableElement = 
					this.ActiveNode.GetCellEmbeddableElement( this.ActiveCellColumn );

				EmbeddableEditorBase editor = null != embeddableElement ? embeddableElement.Editor : null;
				if ( null != editor )
				{
					// A focusable editor has its own control, which receives keys directly; only
					// an editor drawn by the tree is asked here.
					if ( ! editor.CanFocus && ! editor.Focused )
					{
						if ( editor.IsInputKey( keyData ) )
							return true;
					}
				}
			}

			// If node is in edit mode then check with the node's editor to see if
			// the key is an input key. If it is return true.
			// 
			UltraTreeNode node = this.ActiveNode;
			if ( null != node && node.IsEditing )
			{
				EmbeddableEditorBase editor = node.EditorResolved;
				if ( null != editor && editor.IsInEditMode
					&& !editor.CanFocus && !editor.Focused
					&& editor.IsInputKey( keyData ) )
				{
					return true;
				}
			}

			// If we have the action mapping with a matching resulting state and the key asociated
			// with the action mapping, then the key is an input key.
			//
			if ( KeyActionMappings.IsKeyMapped( keyData, (long)CurrentState ) )
				return true;
			
			return base.IsInputKey( keyData );
		}

		/// <summary>
		/// Object representing the key and action mappings for this control. This object is responsible for resolving which action is to be performed based on the user's key presses and if required, it keeps track of various modifier key states. As an example, pressing the ctrl key and then the 'n' key or pressing the n key then the o key may result in the control adding a new node.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public TreeKeyActionMappings KeyActionMappings 
		{
			get
			{
				// Created on first access so the mappings are never null.
				if ( null == this.keyActionMappings )
				{
					this.keyActionMappings = new TreeKeyActionMappings( );
				}

				return this.keyActionMappings;
			}
		}

		/// <summary>
		/// Returns an enumeration that indicates the current state of the tree.
		/// </summary>
		/// <remarks>
		/// Use the CurrentState property to acquire an enumeration that represents many states that can be examined together 
		/// to determine what is occurring within the control at a particular moment.
		/// </remarks>
		[ Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public UltraTreeState CurrentState
		{
			get
			{
				// Builds a bit mask of flags that the key mappings test against each action's
				// required and disallowed states.
				int actionState = 0;

				// Call ActiveNode.HasNodes, which does a more accurate check to determine whether
				// item has any child nodes.
				//
				bool hasChildren = (null == this.ActiveNode) ?
                    false : this.ActiveNode.HasNodes;

				// With no active node only the paste flag can be set; an explicit AllowPaste on
				// the root override wins over the resolved value.
				if ( null == this.ActiveNode )
				{
					// Enable paste state based on the AllowPaste property.
					//
					if ( null != this.nodes )
					{
						if( this.nodes.HasOverride && this.nodes.Override.ShouldSerializeAllowPaste() )
						{
							if( this.nodes.Override.AllowPaste == DefaultableBoolean.True )
								actionState |= (int)UltraTreeState.PasteNodesAllowed;
						}
						else
						{
							if ( this.AllowPasteResolved )
								actionState |= (int)UltraTreeState.PasteNodesAllowed;
						}
					}

					return (UltraTreeState)actionState;
				}

				// In edit mode?
				if ( ActiveNode.IsEditing )
				{	
					actionState |= (int)UltraTreeState.InEditMode;
				}
	
				if ( hasChildren )
				{
					if ( ActiveNode.Expanded )
					{
						actionState |= (int)UltraTreeState.HasChildNodes;
					}
				}
				
				// expand must be engaged to get to child nodes
				if ( ActiveNode.Expanded && ActiveNode.ShowExpansionIndicatorResolved != 
					ShowExpansionIndicator.Never )
				{
					actionState |= (int)UltraTreeState.HasChildNodes;
				}

				// Has a parent?
				if ( ActiveNode.Parent != null )
				{	
					actionState |= (int)UltraTreeState.HasParent;
				}

				// Is it the first visible node in the list?
				if ( ActiveNode.VisibleIndex == 0 )
				{
					actionState |= (int)UltraTreeState.FirstVisibleNode; 
				}

				// Are there any child nodes collapsed?
				if ( hasChildren && ( !ActiveNode.Expanded ) )
				{
					actionState |= (int)UltraTreeState.HasCollapsedNodes;
				}

				if (((!ActiveNode.Expanded) && (ActiveNode.ShowExpansionIndicatorResolved 
					!= ShowExpansionIndicator.Never)))
				{
					actionState |= (int)UltraTreeState.HasCollapsedNodes;
				}

				// Can't find any child nodes
				if ( !hasChildren  || ActiveNode.Expanded )
				{	
					actionState |= (int)UltraTreeState.NoChildNodesAvailable;
				}

				// Has child nodes?
				if ( hasChildren )
				{	
					actionState |= (int)UltraTreeState.HasExpandableNodes;
				}

				// Can toggle the checkbox?
				if ( ActiveNode.IsStyleCheckBox )
				{
					actionState |= (int)UltraTreeState.HasCheckBox;
				}

				// Can check the option button?
				if ( ActiveNode.IsStyleOptionButton )
				{
					actionState |= (int)UltraTreeState.HasOptionButton;
				}

				if ( ActiveNode.AllowPasteResolved )
				{
					actionState |= (int)UltraTreeState.PasteNodesAllowed;
				}

				// Are there selected nodes?
				if ( null != this.selectedNodes )
				{
					int selNodeCount = this.selectedNodes.Count;

					// Check if selected nodes can be copied.
					//
					for ( int i = 0; i < selNodeCount; i++ )
					{
						if ( this.selectedNodes[i].AllowCopyResolved )
						{
							actionState |= (int)UltraTreeState.CopyNodesAllowed;
							break;
						}
					}

					// Check if selected nodes can be cut.
					//
					for ( int i = 0; i < selNodeCount; i++ )
					{
						if ( this.selectedNodes[i].AllowCutResolved )
						{
							actionState |= (int)UltraTreeState.CutNodesAllowed;
							break;
						}
					}
				}

				if ( this.HasActiveCell )
				{
					actionState |= (int)UltraTreeState.ActiveCell;

					if ( this.IsCellInEditMode )
					{
						actionState |= (int)UltraTreeState.InCellEditMode;
					}

					CellNavigator cellNavigator = new CellNavigator(this.ActiveNode);
					if (cellNavigator.IsFirstCellInNodeActive)
					{
						actionState |= (int)UltraTreeState.IsFirstCellInNodeActive;
					}
					if (cellNavigator.IsLastCellInNodeActive)
					{
						actionState |= (int)UltraTreeState.IsLastCellInNodeActive;
					}

					// States for edge case navigation.
					//
					CellPosition cellPosition = cellNavigator.ActiveCellPosition;
					if ( ( cellPosition & CellPosition.InFirstLogicalColumn ) == CellPosition.InFirstLogicalColumn )
						actionState |= (int)UltraTreeState.IsFirstLogicalColumnCellActive;
					if ( ( cellPosition & CellPosition.InLastLogicalColumn ) == CellPosition.InLastLogicalColumn )
						actionState |= (int)UltraTreeState.IsLastLogicalColumnCellActive;
					if ( ( cellPosition & CellPosition.OnFirstLogicalRow ) == CellPosition.OnFirstLogicalRow )
						actionState |= (int)UltraTreeState.IsFirstLogicalRowCellActive;
					if ( ( cellPosition & CellPosition.OnLastLogicalRow ) == CellPosition.OnLastLogicalRow )
						actionState |= (int)UltraTreeState.IsLastLogicalRowCellActive;

					TabNavigation tabNavigation = this.ColumnSettings.SettingsResolved.TabNavigation;
					if ( tabNavigation == TabNavigation.NextControl )
						actionState |= (int)UltraTreeState.TabNavigationNextControl;
					else if ( tabNavigation == TabNavigation.NextCell )
						actionState |= (int)UltraTreeState.TabNavigationNextCell;
				}

				UltraTreeNode activeNode = this.ActiveNode;
				if ( null != activeNode )
				{
					UltraTreeNode firstNode = this.GetFirstActivateableNodeInTree( false );
					UltraTreeNode lastNode = this.GetLastActivateableNodeInTree( false );
					if ( null != firstNode && firstNode.IsActive )
						actionState |= (int)UltraTreeState.FirstActivateableNodeActive;

					if ( null != lastNode && lastNode.IsActive )
						actionState |= (int)UltraTreeState.LastActivateableNodeActive;

					if ( activeNode.DisplaysCells )
						actionState |= (int)UltraTreeState.IsActiveNodeWithCellsDisplayingCells;
					
					UltraTreeNode prevNode = activeNode.GetPrevVisibleNode( false );
					// A missing neighbour counts as displaying cells, which keeps the flag set at
					// either end of the tree.
					if ( null == prevNode || prevNode.DisplaysCells )
						actionState |= (int)UltraTreeState.PreviousNodeHasCellsDisplayingCells;

					UltraTreeNode nextNode = activeNode.GetNextVisibleNode( false );
					if ( null == nextNode || nextNode.DisplaysCells )
						actionState |= (int)UltraTreeState.NextNodeHasCellsDisplayingCells;

					if ( activeNode.HasCellChanges )
						actionState |= (int)UltraTreeState.HasCellValueChanges;
				}

				if ( ! this.DrawsFocusRectResolved )
					actionState |= (int)UltraTreeState.DrawFocusRectFalse;

				return (UltraTreeState)actionState;
			}
		}


		/// <summary>
		/// Determines the node at a given point. 
		/// </summary>
		/// <param name="X">The client X co-ordinate</param>
		/// <param name="Y">The client Y co-ordinate</param>
		public UltraTreeNode GetNodeFromPoint(int X, int Y)
		{
			return GetNodeFromPoint( new Point( X, Y ) );
		}

		/// <summary>
		/// Determines the node at a given point. 
		/// </summary>
		public UltraTreeNode GetNodeFromPoint( Point pt )
		{
			UIElement element = this.UIElement.ElementFromPoint( pt );

			if ( null != element )
			{
				return (UltraTreeNode)element.GetContext( typeof(UltraTreeNode), true );
			}

			return null;
		}
		
		/// <summary>
		/// Determines the number of nodes in the tree.
		/// </summary>
		/// <param name="includeSubTrees">Determines whether to add the count of child nodes as well.</param>
		/// <returns>The number of nodes</returns>
		public int GetNodeCount( bool includeSubTrees )
		{
            int count = this.Nodes.Count;
			
			if ( ! includeSubTrees )
				return count;
			
			// Each root node's count includes its own subtree, added to the root count taken
			// above.
			for ( int i = 0; i < this.nodes.Count; i++ )
				count += nodes[i].GetNodeCount( true );

			return count;
		}


		#region BeginEdit

		internal bool BeginEdit( UltraTreeNode node )
		{
			return this.BeginEdit(node, false);
		}

		// Overload that takes in a flag indicating whether to ignore the 
		// LabelEdit property and force editing.
		//
		internal bool BeginEdit(UltraTreeNode node, bool ignoreLabelEdit)
		{
			return this.BeginEdit( node, ignoreLabelEdit, true );
		}
	
		// Overload of BeginEdit that takes in a flag for whether to call EnterEditMode or not.
		//
		internal bool BeginEdit( UltraTreeNode node, bool ignoreLabelEdit, bool callEnterEditMode )
		{
			// Returns false and leaves the node unedited on any refusal; for a data bound node
			// without an editor it throws instead.
			if (node == null)
				return false;

			// Begin edit is not allowed for nodes that are group header nodes
			if ( node.ShowColumnsResolved || node.IsBandNode)
				return false;

			if ( ! ignoreLabelEdit && ! node.LabelEditResolved )
			{
				// When label editing is off the label edit box is deactivated so no stale editor
				// stays shown.
				this.LabelEditNode.Active = false;

				return false;
			}

			bool isDataBoundNode = node.IsBound();

			// don't let them edit data bound nodes
			if (isDataBoundNode && !node.UseEditorResolved)
				throw new Exception( SR.GetString("Exception_CannotEditDataBoundNode") );

			// A nested call made from a BeforeLabelEdit or AfterLabelEdit handler returns true
			// without starting a second edit.
			if ( this.EventManager.InProgress(TreeEventIds.BeforeLabelEdit) || 
				this.EventManager.InProgress(TreeEventIds.AfterLabelEdit) )
			{
				return true;
			}

			if ( node != this.ActiveNode )
			{
				this.ActiveNode = node;
				// Activation can be refused, for example by event handlers; editing then stops.
				if ( node != this.ActiveNode ) // node can't get active
					return false;
			}

			// don't allow edit mode to begin when the node has an editor
			// that won't allow us to edit it
			EmbeddableEditorBase expectedEditor = node.EditorResolved;


			if (expectedEditor != null && !expectedEditor.CanEditType(typeof(string)))
				return false;
			
			// The text is saved before BeforeLabelEdit fires and cleared if the edit is cancelled,
			// so undo can restore it.
			oldLabelEditText = node.Text;

			// The flag stays set until the finally block, so changing the active node or selection
			// during setup does not end the edit being set up.
			inBeginEdit = true;
			try 
			{
				CancelableNodeEventArgs e = new CancelableNodeEventArgs(ActiveNode);

				this.FireEvent( TreeEventIds.BeforeLabelEdit, e );

				if ( e.Cancel )
				{
					oldLabelEditText = null;
					return false;
				}

				if (!Utilities.IsControlOnActiveForm(this, true)) // We should only take the focus if we are on the active form
					return false;

				// Any other selected nodes are dropped so only the edited node stays selected, if
				// it was selected.
				if ( this.SelectedNodes.Count > 1 ||
					( this.SelectedNodes.Count == 1 && 
					this.SelectedNodes[0] != node ) )
				{
					SelectedNodesCollection sn = new SelectedNodesCollection( true );

					if ( this.SelectedNodes.Contains( node ) )
						sn.InternalAdd( node );

					this.SelectNewSelection( sn );
				}

				ActiveNode.BringIntoView();
				this.UIElement.VerifyChildElements( true );
				ActiveNode.InternalSetEditing(true);

				UIElement element = ActiveNode.UIElement;

				if ( element == null )
					return false;

				ActiveNode.RecalcSize = true;
				ActiveNode.TextRectangle = Rectangle.Empty;
				// The node's elements are rebuilt with a fresh size and text rectangle so the edit
				// element exists before the editor attaches to it.
				element.Parent.DirtyChildElements(true);
				element.Parent.VerifyChildElements(true);
				
				if( null != expectedEditor)
				{
					// Look for the edit element among the descendants, which may not have
					// been verified yet.
					//
					EmbeddableUIElementBase elem = (EmbeddableUIElementBase)
						element.GetDescendant(typeof(EmbeddableUIElementBase));
					if ( null == elem )
						return false;

					// Add the listeners
					//
					HookIntoEditorEvents( expectedEditor );

					if ( callEnterEditMode )
					{
						expectedEditor.EnterEditMode( elem );

						// The editor may refuse edit mode; the node is then reported as not
						// editing.
						if ( !expectedEditor.IsInEditMode )
							return false;

						ActiveNode.RecalcSize = true;
						
						element.Parent.DirtyChildElements(true);
						element.Parent.VerifyChildElements(true);
						AccessibilityNotifyClientsInternal( System.Windows.Forms.AccessibleEvents.Reorder, -1 );
					}
				}
				else
				{
					this.LabelEditNode.SetupEdit( node );
					this.LabelEditNode.Show(true);
					AccessibilityNotifyClientsInternal( System.Windows.Forms.AccessibleEvents.Reorder, -1 );
				}
				
				return true;
			}
			finally
			{
				inBeginEdit = false;
			}

		}



		/// <summary>
		/// Returns true when the control is in the process of setting up the edit. Begin edit
		/// procedure requires selecting the node being edited which conflicts with exit edit mode
		/// when the active node changes. This flag is used to overcome that.
		/// </summary>
		internal bool InBeginEdit
		{
			get
			{
				return this.inBeginEdit;
			}
		}

		#endregion // BeginEdit

		#region EndEdit

		internal void EndEdit(UltraTreeNode node, bool cancel)
		{
			EndEdit(node, cancel, true);
		}

		internal bool InEndEdit
		{
			get
			{
				return inEndEdit;
			}
		}
		
		#endregion // EndEdit

		#endregion // Methods
    }

	#endregion // UltraTree
}
