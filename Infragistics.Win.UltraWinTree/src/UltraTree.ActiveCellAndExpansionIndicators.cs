using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Collections.Generic;

using Infragistics.Win.AppStyling;



namespace Infragistics.Win.UltraWinTree
{
	#region UltraTree Class

	public partial class UltraTree : Infragistics.Win.UltraControlBase, 
		Infragistics.Shared.IUltraLicensedComponent
	{
		#region SetActiveCellHelper

		/// <summary>
		/// Moves the active cell to the given node and column. Returns false when the change is
		/// refused: a cancelled BeforeCellDeactivate, a failed EndCellEdit, a column that cannot
		/// activate on the node, or activation of the new node that did not take. Returns true when
		/// nothing needed to change or the change went through.
		/// </summary>
		internal bool SetActiveCellHelper( UltraTreeNode newActiveNode, UltraTreeNodeColumn newActiveCellColumn )
		{
			// This value is assigned but never read inside this method.
			bool delayingDispatch = this.IsUpdating;

			bool deactivated = false;

			// used to track if display properties have changed.
			bool verticalScrollPositionChanged = false;
			bool horizontalScrollPositionChanged = false;
			// This value is assigned but never read inside this method.
			bool resetOptimizedElementRegeneration = false;

			ScrollbarControl scrollbarControl = this.ScrollbarControl;
			int verticalScrollPositionOld = scrollbarControl.VScrollPosition;
			int horizontalScrollPositionOld = scrollbarControl.HScrollPosition;

			UltraTreeNode node = this.activeNode;
			UltraTreeNodeColumn cellColumn = this.activeCellColumn;

			// if the new node is null, then there can be
			// no new column. getting to this point in the
			// code may have happened if the active node
			// became disabled or hidden
			//
			try
			{
				// With no active cell, a request that lacks either a node or a column has nothing
				// to deactivate or activate, so it succeeds at once.
				if (this.activeCellColumn == null)
				{
					if (newActiveNode == null || newActiveCellColumn == null)
					{
						return true;
					}
				}

				// Shouldn't attempt if it's the same node and if it's the same column.
				if (this.IsActiveCell(newActiveNode, newActiveCellColumn))
					return true;

				// This check happens before the current cell is deactivated, so a column that
				// cannot be activated leaves the existing active cell untouched.
				if (newActiveCellColumn != null && !newActiveCellColumn.SettingsResolved.CanActivateCell(newActiveNode))
					return false;

				// determine if the active node is currently null
				//
				bool activeNodeWasNull = (this.activeNode == null);

				UltraTreeNode oldNode = this.ActiveNode;

				// Deactivation steps run only when there really is an active cell, meaning both a
				// node and a column are set.
				if (oldNode != null && this.activeCellColumn != null)
				{
					// are we in edit mode?
					//
					if (this.IsCellInEditMode)
					{
						// ensure that the call to SetActiveCellHelper is NOT cancelable
						// and that we would have an exception if it failed (due to an
						// exception in value validation, for example), so only call
						// the method to end cell editing IF the value has truly changed.
						// Also, suppress value changed events and only allow them if
						// we have successfully completed all of our "EndCellEdit" processing.
						bool didEndCellEditSuccessfully = oldNode.EndCellEdit( false );

						// If ending the edit fails, for example because validation rejected the
						// value, the cell stays active and in edit mode, and the whole change is
						// refused.
						if ( false == didEndCellEditSuccessfully )
							return false;
					}

					BeforeCellDeactivateEventArgs args = new BeforeCellDeactivateEventArgs(
									  oldNode, this.activeCellColumn);

					this.FireEvent(TreeEventIds.BeforeCellDeactivate, args);
					
					// Cancelling BeforeCellDeactivate leaves both the active node and the active
					// column exactly as they were.
					if (args.Cancel) return false;

					deactivated = true;

					// If active cell was changed, attempt to commit Cell value
					// according to the update mode.
					//
					this.OnCommitCellValue(CellValueCommittedEventType.CellDeactivated);

					// Cleared after the OnCommitCellValue call, in case the client
					// modifies the ActiveCellColumn in response to the BeforeCellUpdate event
					//
					this.activeCellColumn = null;
				}

				// A node is auto-selected when the tree had no active node before this call.
				// Selection also happens below whenever the active node changes.
				bool shouldSelectNode = 
					newActiveNode != null && activeNodeWasNull ? true : false;

				if (oldNode != newActiveNode && newActiveNode != null)
				{
					deactivated = true;

					// Activating the node raises events, and handlers may dispose the node or
					// redirect activation elsewhere. The two checks that follow catch both of
					// those cases.
					SetActiveNode( newActiveNode, true, false, NodeActivationReason.ActiveCell );

					if ( newActiveNode.Disposed )
						return false;

					// A handler moved activation to a different node, so the cell column is not
					// applied to a node that is no longer active.
					if ( newActiveNode != this.ActiveNode )
						return false;

					shouldSelectNode = true;
				}

				if ( shouldSelectNode && newActiveNode.SelectionTypeResolved != SelectType.None)
					this.InternalSelectItem( newActiveNode, true, true, false );

				// Running SetActiveNode may have changed ActiveNode, so it is compared again here
				// before the cell column is applied.
				if ( newActiveNode != null && newActiveCellColumn != null 
					&& newActiveNode == this.ActiveNode )
				{
					UltraTreeNodeColumn displayColumn = newActiveCellColumn == null 
						? null : this.ActiveNode.GetDisplayColumnFromDataColumn( newActiveCellColumn );

					// A data column that has no display column on the active node cannot be shown.
					// This is treated as an error rather than silently ignored.
					if ( newActiveCellColumn != null && null == displayColumn )
						throw new Exception( SR.GetString( "UltraTree_Exception_ActiveCellColumnHasNoDisplayColumn" ) );

					BeforeCellActivateEventArgs args = new BeforeCellActivateEventArgs(newActiveNode, newActiveCellColumn );
					this.FireEvent(TreeEventIds.BeforeCellActivate, args);
				
					if (!args.Cancel)
					{
						deactivated = true;

						// The field is set before BringColumnIntoViewHelper and AfterCellActivate
						// run, so both of them already see the new active cell.
						this.activeCellColumn = newActiveCellColumn;

						// If there is no display column, the node is filtered out
						//
						if ( displayColumn != null )
							newActiveNode.BringColumnIntoViewHelper(displayColumn, LayoutItemType.Cell);

						this.FireEvent(TreeEventIds.AfterCellActivate, EventArgs.Empty);

						// send accessibility event
						if ( this.ContainsFocus && this.ActiveCell != null )
						{
							// Use the number of visible nodes, rather than the number of visible cells on 
							// the node, because there will always be cells for a node, even if they are 
							// hidden by scrolling.
							int visibleRowCount = this.VisibleNodesArray.Count;

							// The Count property is never negative, so this condition always holds
							// whenever the focus and active-cell checks pass.
							if ( visibleRowCount >= 0 )
								this.AccessibilityNotifyClientsInternal( AccessibleEvents.Focus, visibleRowCount );
						}
					}
				}

				// we set this flag to false if either the hscroll or vscroll position
				// of the scrollbar control changed, that would indicate that the display
				// properties of the column changed and shouldn't be optimized.
				//
				verticalScrollPositionChanged = verticalScrollPositionOld != scrollbarControl.VScrollPosition;
				// Scroll positions are compared against the values captured on entry. Bringing the
				// column into view is one of the steps that can scroll the control.
				horizontalScrollPositionChanged = horizontalScrollPositionOld != scrollbarControl.HScrollPosition;

				// (recursively) conditionally dirty the UIElement tree
				// to make better use of optimize element regeneration
				//
				if (deactivated)
				{
					this.NotifyPropChange(PropertyIds.ActiveCell);

					UIElement dirtyElement = null;

					// If the scroll position(s) have changed, this will cause different columns to be represented
					// in the layout, which could affect the column index used by UltraTreeCellUIElement instances, which
					// is calculated using UltraTreeNodeCellUIElementEventArgs.ColumnIndex
					if ( verticalScrollPositionChanged || horizontalScrollPositionChanged )
					{
						dirtyElement = this.UIElement;
					}
					else if ( newActiveNode != null )
					{
						// Dirty this node's element so that the OptimizeElementRegeneration flag
						// is invalidated and row presenters dirty themselves.
						dirtyElement = newActiveNode != null ? newActiveNode.UIElement : null;
					}


					if ( dirtyElement != null )
						dirtyElement.DirtyChildElements(true);
				}

				return true;
			}
			finally
			{
				// The inner try/finally makes sure OptimizeElementRegeneration is always reset to
				// false, even if the element dirtying below throws. The flag is only meant to stay
				// on for this one repaint pass.
				try
				{
					// only optimize element regeneration if no scrolling occurred
					this.OptimizeElementRegeneration = !verticalScrollPositionChanged && 
						!horizontalScrollPositionChanged;

					// Both the old and the new cell elements are regenerated and verified before
					// Update(), so the previous active cell stops drawing as active and the new
					// one draws as active in the same paint.
					if ( newActiveCellColumn != null )
					{
						TreeNodeUIElement dirtyNodeElement = null;
						UltraTreeNodeCellUIElement dirtyCellElement = null;

						// node and cellColumn were captured on entry, before any field was
						// changed, so they still refer to the cell that was active before this
						// call.
						if ( node != null && cellColumn != null )
						{
							dirtyNodeElement = node.UIElement;
							dirtyCellElement = dirtyNodeElement != null ?
								dirtyNodeElement.GetDescendant( typeof(UltraTreeNodeCellUIElement), cellColumn ) as UltraTreeNodeCellUIElement : null;

							if ( dirtyNodeElement != null && dirtyCellElement != null )
							{
								// Dirty this node's element so that the OptimizeElementRegeneration flag
								// is invalidated and row presenters dirty themselves.
								dirtyNodeElement.DirtyChildElements(true);
								dirtyNodeElement.VerifyChildElements();

								dirtyCellElement.DirtyChildElements(true);
								dirtyCellElement.VerifyChildElements();
							}
						}

						if ( newActiveNode != null && newActiveCellColumn != null )
						{
							dirtyNodeElement = newActiveNode.UIElement;
							dirtyCellElement = dirtyNodeElement != null ?
								dirtyNodeElement.GetDescendant( typeof(UltraTreeNodeCellUIElement), newActiveCellColumn ) as UltraTreeNodeCellUIElement : null;

							if ( dirtyNodeElement != null && dirtyCellElement != null )
							{
								// Dirty this node's element so that the OptimizeElementRegeneration flag
								// is invalidated and row presenters dirty themselves.
								dirtyNodeElement.DirtyChildElements(true);
								dirtyNodeElement.VerifyChildElements();

								dirtyCellElement.DirtyChildElements(true);
								dirtyCellElement.VerifyChildElements();
							}
						}

						this.Update();
					}
				}
				finally
				{
					this.OptimizeElementRegeneration = false;
				}
			}
		}

		#endregion SetActiveCellHelper

		#region IsCellInEditMode

		internal bool IsCellInEditMode
		{
			get
			{
				// A cell can be in edit mode only while there is an active cell, and its
				// embeddable editor element must itself report IsInEditMode.
				if (this.HasActiveCell)
				{
					UltraTreeNode node = this.ActiveNode;
					UltraTreeNodeColumn column = this.ActiveCellColumn;
					EmbeddableUIElementBase embeddableUIElement = node != null && column != null ? 
						node.GetCellEmbeddableElement( column ) : null;

					if (embeddableUIElement != null && embeddableUIElement.IsInEditMode)
						return true;
				}

				return false;
			}
		}

		#endregion IsCellInEditMode

				#region HasActiveCell

		internal bool HasActiveCell
		{
			get
			{
				// An active cell needs both an active cell column and an active node. A column
				// left behind after the active node is cleared does not count as an active cell.
				return (null != this.activeCellColumn) && (null != this.ActiveNode);
			}
		}

		#endregion HasActiveCell

        #region ActiveCellColumn

        internal UltraTreeNodeColumn ActiveCellColumn
        {
            get
            {
                return this.activeCellColumn;
            }
        }

		#endregion ActiveCellColumn

		#region ClearActiveCellColumn
		
		internal void ClearActiveCellColumn()
		{
			this.activeCellColumn = null;
		}
		
		#endregion ClearActiveCellColumn

		#region ActiveCellDisplayColumn
		internal UltraTreeNodeColumn ActiveCellDisplayColumn
		{
			get
			{				
				// Returns null when there is no active cell, or when the active node has no
				// display column for the active data column.
				if ( true == this.HasActiveCell )
					return this.ActiveNode.GetDisplayColumnFromDataColumn( this.ActiveCellColumn );

				return null;
			}
		}
		#endregion //ActiveCellDisplayColumn

		#region ActiveCellEditValueChanged
		internal bool ActiveCellEditValueChanged
		{
			get { return this.activeCellEditValueChanged; }
			set { this.activeCellEditValueChanged = value; }
		}

		#endregion ActiveCellEditValueChanged

		#region UpdateMode

		/// <summary>
		/// Returns/sets a value that determines how cell modifications are sent to the data source.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>UpdateMode</b> specifies when changes made to cells are sent to the data source, or when to assign the value of the <see cref="P:UltraWinTree.UltraTree.Text"/> to the node cell.
		/// For example, if the <b>UpdateMode</b> is <b>OnActiveCellChange</b> then changes made to cells are sent to the data source when the active cell changes.
		/// </para>
		/// </remarks>
		/// <seealso cref="P:Infragistics.Win.UltraWinTree.UltraTree.ActiveNode"/> 
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTree_UpdateMode")]
		public UpdateMode UpdateMode
		{
			get
			{
				return this.updateMode;
			}
			
			set
			{
				if ( value != this.updateMode)
				{
					if ( !Enum.IsDefined( typeof(UpdateMode), value) )
						throw new InvalidEnumArgumentException( "UpdateMode", (int)value, typeof(UpdateMode) );

					this.updateMode = value;

					this.NotifyPropChange( PropertyIds.UpdateMode );
				}
			}
		}
		
		/// <summary>
		/// Returns true if the object has been changed from its default value and needs to be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeUpdateMode()
		{
			// OnActiveNodeChangeOrLostFocus is the default, so it matches ResetUpdateMode and is
			// not serialized.
			return this.updateMode != UpdateMode.OnActiveNodeChangeOrLostFocus;
		}		

		/// <summary>
		/// Resets the Update mode to its default setting of <b>OnActiveNodeChangeOrLostFocus</b>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetUpdateMode()
		{
			this.UpdateMode = UpdateMode.OnActiveNodeChangeOrLostFocus;
		}
		#endregion //UpdateMode

		#region GetFirstActivateableNodeInTree

		/// <summary>
		/// Returns the first visible, enabled node in display order. When mustDisplayCells is true,
		/// the node must also display cells that are not edit-disabled. Returns null if no node
		/// qualifies, including when the list is empty.
		/// </summary>
		internal UltraTreeNode GetFirstActivateableNodeInTree( bool mustDisplayCells )
		{
            // Cache the visible nodes array
            ArrayList visibleNodes = this.VisibleNodesArray;

			UltraTreeNode node = null;
			
			for ( int i = 0; i < visibleNodes.Count; i++ )
			{
                UltraTreeNode currentNode = visibleNodes[i] as UltraTreeNode;

				
					// The as-cast result is used without a null check, so every entry in
					// VisibleNodesArray is expected to be an UltraTreeNode.
					if ( currentNode.EnabledResolved && currentNode.VisibleResolved )
					{
						if ( false == mustDisplayCells || (currentNode.DisplaysCells && currentNode.AllowCellEdit != AllowCellEdit.Disabled) )
						{
							node = currentNode;
							break;
						}
					}
				
			}

			return node;
		}

		#endregion GetFirstActivateableNodeInTree
		
		#region GetLastActivateableNodeInTree

		/// <summary>
		/// This is the mirror of GetFirstActivateableNodeInTree. It scans from the bottom and
		/// returns the last node that qualifies, or null.
		/// </summary>
		internal UltraTreeNode GetLastActivateableNodeInTree( bool mustDisplayCells )
		{
            // Cache the visible nodes array
            ArrayList visibleNodes = this.VisibleNodesArray;

			UltraTreeNode node = null;

			for ( int i = visibleNodes.Count - 1; i >= 0; i-- )
			{
                UltraTreeNode currentNode = visibleNodes[i] as UltraTreeNode;

				
					if ( currentNode.EnabledResolved  && currentNode.VisibleResolved	)
					{
						if ( false == mustDisplayCells || (currentNode.DisplaysCells && currentNode.AllowCellEdit != AllowCellEdit.Disabled) )
						{
							node = currentNode;
							break;
						}
					}
				
			}
			
			return node;
		}

		#endregion GetLastActivateableNodeInTree

		#region IsActiveCell

		internal bool IsActiveCell(UltraTreeNode node, UltraTreeNodeColumn column)
		{
			// Two nulls never count as a match, so a null node or column is never reported as the
			// active cell.
			return (node != null) && (node == this.ActiveNode) 
				&& (column != null) && (column == this.activeCellColumn);
		}

		#endregion IsActiveCell

		#region InternalOnKeyDown, InternalOnKeyUp, InternalOnKeyPress

		/// <summary>
		/// These let other classes raise the control's base key events without going through any
		/// overrides on the tree itself.
		/// </summary>
		internal void InternalOnKeyDown( System.Windows.Forms.KeyEventArgs e )
			{ base.OnKeyDown( e ); }

		internal void InternalOnKeyUp( System.Windows.Forms.KeyEventArgs e )
			{ base.OnKeyUp( e ); }

		internal void InternalOnKeyPress( System.Windows.Forms.KeyPressEventArgs e )
			{ base.OnKeyPress( e ); }

		#endregion InternalOnKeyDown, InternalOnKeyUp, InternalOnKeyPress

		#region PerformActionNextCell 

		/// <summary>
		/// Moves to the next cell according to CellNavigator. Returns false if the current edit
		/// cannot end, if there is no next cell, or if activating that cell fails.
		/// </summary>
		internal bool PerformActionNextCell( )
		{
			// Ending the cell edit needs to be done first. Otherwise it will invalidate the active
			// node (since it will be modified as a result of data binding).
			// 
			UltraTreeNode activeNode_Last = this.ActiveNode;

			if ( null != activeNode_Last )
			{
				// If the edit cannot be ended, the focus stays on the current cell and no
				// navigation happens.
				if ( this.IsCellInEditMode && ! activeNode_Last.EndCellEdit( false ) )
					return false;
			}

			CellNavigator navigator = new CellNavigator( activeNode_Last );
			LightweightCell cell    = navigator.NextCell;

			// The next cell may belong to a different node, so the cell is activated through its
			// own node.
			return null != cell && cell.Node.ActivateCell( cell.DataColumn );
		}

		#endregion PerformActionNextCell

		#region PerformActionPreviousCell 

		internal bool PerformActionPreviousCell( )
		{
			// Ending the cell edit needs to be done first. Otherwise it will invalidate the active
			// node (since it will be modified as a result of data binding).
			// 
			UltraTreeNode activeNode_Last = this.ActiveNode;

			if ( null != activeNode_Last )
			{
				if ( this.IsCellInEditMode && !activeNode_Last.EndCellEdit( false ) )
					return false;
			}

			CellNavigator navigator = new CellNavigator( activeNode_Last );
			LightweightCell cell    = navigator.PreviousCell;

			return null != cell && cell.Node.ActivateCell( cell.DataColumn );
		}

		#endregion PerformActionPreviousCell
		
		#region OnCommitCellValue

		/// <summary>
		/// Commits pending cell values when the UpdateMode matches the event. For example, with
		/// OnActiveCellChange a CellDeactivated event commits only the active column, while a
		/// LostFocus event commits nothing.
		/// </summary>
		internal bool OnCommitCellValue( CellValueCommittedEventType eventType )
		{

			try
			{
				UpdateMode updateMode = this.UpdateMode;
				bool bCommitActiveNode = false;
				bool bCommitActiveCell = false;

				switch (eventType)
				{
					case CellValueCommittedEventType.CellDeactivated:
						// The CellChange modes commit a single cell. The NodeChange modes commit
						// every cell on the node in the next case.
						if ( updateMode == Infragistics.Win.UltraWinTree.UpdateMode.OnActiveCellChange || 
							updateMode == Infragistics.Win.UltraWinTree.UpdateMode.OnActiveCellChangeOrLostFocus )
							bCommitActiveCell = true;
						break;

					case CellValueCommittedEventType.NodeDeactivated:
						if (updateMode == Infragistics.Win.UltraWinTree.UpdateMode.OnActiveNodeChange || 
							updateMode == Infragistics.Win.UltraWinTree.UpdateMode.OnActiveNodeChangeOrLostFocus )
							bCommitActiveNode = true;
						break;

					// On LostFocus, only the two OrLostFocus modes commit, each at its own
					// granularity: the whole node or the single cell.
					case CellValueCommittedEventType.LostFocus:

						if ( updateMode == Infragistics.Win.UltraWinTree.UpdateMode.OnActiveNodeChangeOrLostFocus)
							bCommitActiveNode = true;
						else if ( updateMode == Infragistics.Win.UltraWinTree.UpdateMode.OnActiveCellChangeOrLostFocus)
							bCommitActiveCell = true;

						break;
				}

				// Returning true here means nothing needed committing, so no commit was attempted.
				if ( bCommitActiveNode == false && bCommitActiveCell == false)
					return true;

				UltraTreeNode node = this.ActiveNode;

				if ( node != null )
				{
					bool bSuccess = false;
					
					if ( bCommitActiveNode )
					{
						 bSuccess = node.CommitCellValues( );
					}
					else if ( bCommitActiveCell )
					{
						// In a cell-level mode with no active cell column, nothing is committed,
						// bSuccess stays false, and the method returns false.
						UltraTreeNodeColumn column = this.ActiveCellColumn;

						if ( column != null)
						{
							 bSuccess = node.CommitCellValue( column );
						}
					
					}

					return bSuccess;
				}
			}
			catch
			{
				// just eat the exception and return false.
			}

			// This is also reached when a commit was called for but there is no active node.
			return false;
		}

		#endregion OnCommitCellValue

		#region VerifyEditModeExited

		internal bool VerifyEditModeExited()
		{
			// Returns true when no cell is being edited. Otherwise it returns whether the edit
			// ended successfully.
			return this.IsCellInEditMode ? this.ActiveNode.EndCellEdit( false ) : true;
		}

		#endregion VerifyEditModeExited

		#region SetFocus

		internal bool SetFocus()
		{
			// Focus is not moved when this control or one of its children already has it. This
			// avoids taking focus away from an embedded editor.
			if ( this.ContainsFocus )
				return true;

			return TreeUtils.FocusControl( this );
		}

		#endregion SetFocus
		
		#region CreateCellAccessibilityInstance

		/// <summary>
		/// Creates a new accessibility instance of a tree node.
		/// </summary>
		/// <param name="cell">The cell to create the accessible object for.</param>
		/// <remarks>
		/// <p class="body">
		/// Note that this method will be called for each <see cref="UltraTreeNodeCell"/> that clients are requesting info about. 
		/// No attempt is made to cache the accessibility objects. The AccessibleObjects returned may be either a newly created object, or one of several instance objects created by Infragistics.
		/// </p>
		/// </remarks>
		/// <seealso cref="CreateHeaderAccessibilityInstance"/>
		protected internal virtual AccessibleObject CreateCellAccessibilityInstance( UltraTreeNodeCell cell)
		{
			UltraTreeNodeCell.CellAccessibleObject cao = new UltraTreeNodeCell.CellAccessibleObject( cell );
			return cao.AccessibleObject;
		}

		#endregion CreateCellAccessibilityInstance

		#region CreateHeaderAccessibilityInstance

		/// <summary>
		/// Creates a new accessibility instance of a logical header element.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Note that this method will be called for each <see cref="UIElement"/> that clients are requesting info about. No attempt is made to cache the accessibility objects. The AccessibleObjects returned may be either a newly created object, or one of several instance objects created by Infragistics.
		/// </p>
		/// </remarks>
		/// <seealso cref="CreateCellAccessibilityInstance"/>
		protected internal virtual AccessibleObject CreateHeaderAccessibilityInstance( UltraTreeNodeColumnHeaderUIElement headerUIElement )
		{
			UltraTreeNodeColumnHeaderUIElement.HeaderAccessibleObject hao = new UltraTreeNodeColumnHeaderUIElement.HeaderAccessibleObject( headerUIElement );
			return hao.AccessibleObject;
		}

		#endregion CreateHeaderAccessibilityInstance

		#region VerifyCanCutCopyOrPaste
		
		internal void VerifyCanCutCopyOrPaste( UltraTreeNode parentNode )
		{
			// Without a parent node the operation targets root nodes, and that is refused while
			// the tree is bound to a DataSource.
			if ( null != parentNode )
				parentNode.VerifyCanCutCopyOrPaste();
			else
				if ( this.DataSource != null )
					throw new InvalidOperationException( SR.GetString( "LE_Exception_54" ) );
		}
	
		#endregion VerifyCanCutCopyOrPaste

		#region CreateComponentRole

		/// <summary>
		/// Creates a role for this customizable component to use for all customizable appearance properties.
		/// </summary>
		/// <returns>The role for this component.</returns>
		protected override Infragistics.Win.AppStyling.ComponentRole CreateComponentRole()
		{
			return new UltraTreeRole( this );
		}
		#endregion CreateComponentRole

		#region OnApplicationStyleChanged

		/// <summary>
		/// Invoked when an application's stylesheet is applied to the component or when specific style properties are modified.
		/// </summary>
		internal void OnApplicationStyleChanged()
		{
			// The metrics may be styled differently.
			this.BumpMetricsVersion( true );

			// Dirty the BorderStyleNode version so the nodes resolve their border style again.
			this.DirtyBorderStyleNodeVersion();

			// The expansion indicators may be styled differently.
			this.RefreshExpansionIndicators();
		}

		#endregion // OnApplicationStyleChanged

        #region SynchBackColor

        internal void SynchBackColor()
        {			
            // While initializing, or without an Appearance, BackColor is cleared to Color.Empty
            // rather than copied from Appearance.
            if ( HasAppearance && !this.initializing )
                this.BackColor = Appearance.BackColor;
            else
                this.BackColor = System.Drawing.Color.Empty;
        }

        #endregion SynchBackColor

		#region SortVersion

		internal int SortVersion
		{
			get
			{
				return this.sortVersion;
			}
		}

		#endregion SortVersion

        #region OptimizeElementRegeneration

        internal bool OptimizeElementRegeneration
        {
            get
            {
                return this.optimizeElementRegeneration;
            }

            set
            {
                this.optimizeElementRegeneration = value;
            }
        }

        #endregion OptimizeElementRegeneration

		#region CanSelectAcrossCollections

		internal bool CanSelectAcrossCollections
		{
			get
			{
				SelectionBehavior behavior = this.SelectionBehavior;

				// Only the two AcrossCollections behaviors allow one selection to span nodes from
				// different collections.
				return behavior == Infragistics.Win.UltraWinTree.SelectionBehavior.ExtendedAcrossCollections 
							|| behavior == Infragistics.Win.UltraWinTree.SelectionBehavior.ExtendedAutoDragAcrossCollections;
			}
		}

		#endregion CanSelectAcrossCollections

		#region SelectionBehavior

		/// <summary>
		/// Get / Set the selection behavior
		/// </summary>
		/// <seealso cref="IncludeCollapsedDescendantsOnRangeSelection"/>
		[LocalizedDescription("LD_Ultratree_P_SelectionBehavior")]
		[LocalizedCategory("LC_Behavior")]
		public SelectionBehavior SelectionBehavior
		{
			get
			{
				return this.selectionBehavior;
			}
			set
			{
				if ( value != this.selectionBehavior )
				{
					if ( !Enum.IsDefined( typeof( SelectionBehavior ), value ) )
						throw new InvalidEnumArgumentException( "SelectionBehavior", (int)value, typeof( SelectionBehavior ) );

					this.selectionBehavior = value;

					// Clear the SelectedNodes collection.
					//
					if ( SelectionBehavior.SingleSelect == this.selectionBehavior )
					{
						this.SelectedNodes.Clear( );
					}

					this.NotifyPropChange( PropertyIds.SelectionBehavior );
				}
			}
		}

		/// <summary>
		/// Returns true if the object has been changed from its default value and needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeSelectionBehavior()
		{
			// UseOverride is the default, matching ResetSelectionBehavior.
			return this.selectionBehavior != SelectionBehavior.UseOverride;
		}

		/// <summary>
		/// Resets to the default value.
		/// </summary>
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectionBehavior()
		{
			this.SelectionBehavior = SelectionBehavior.UseOverride;
		}
		#endregion SelectionBehavior

		#region IncludeCollapsedDescendantsOnRangeSelection

		/// <summary>
		/// Returns/sets whether to include collapse descendants when selecting a range of nodes using shift
		/// key or mouse range selection
		/// </summary>
		/// <seealso cref="SelectionBehavior"/>
		[LocalizedDescription("LD_Ultratree_P_IncludeCollapsedDescendantsOnRangeSelection")]
		[LocalizedCategory("LC_Behavior")]
		public DefaultableBoolean IncludeCollapsedDescendantsOnRangeSelection
		{
			get
			{
				return this.includeCollapsedDescendantsOnRangeSelection;
			}
			set
			{
				if ( value != this.includeCollapsedDescendantsOnRangeSelection )
				{
					if ( !Enum.IsDefined( typeof( DefaultableBoolean ), value ) )
						throw new InvalidEnumArgumentException( "IncludeCollapsedDescendantsOnRangeSelection",
							(int)value, typeof( DefaultableBoolean ) );

					this.includeCollapsedDescendantsOnRangeSelection = value;

					this.NotifyPropChange( PropertyIds.IncludeCollapsedDescendantsOnRangeSelection );
				}
			}
		}

		/// <summary>
		/// Returns true if the object has been changed from its default value and needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeIncludeCollapsedDescendantsOnRangeSelection()
		{
			return this.includeCollapsedDescendantsOnRangeSelection != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetIncludeCollapsedDescendantsOnRangeSelection()
		{
			this.IncludeCollapsedDescendantsOnRangeSelection = DefaultableBoolean.Default;
		}

		#endregion IncludeCollapsedDescendantsOnRangeSelection

		#region CanBeSelectedVersion

		internal int CanBeSelectedVersion
		{
			get
			{
				return this.canBeSelectedVersion;
			}
		}

		#endregion CanBeSelectedVersion

		#region BumpCanBeSelectedVersion

		/// <summary>
		/// Skips zero when the version wraps. For example, int.MaxValue + 1 overflows to
		/// int.MinValue without an exception, and -1 + 1 becomes int.MinValue instead of 0, so a
		/// cached value of 0 never matches a live version.
		/// </summary>
		private void BumpCanBeSelectedVersion()
		{
			this.canBeSelectedVersion++;

			if ( 0 == this.canBeSelectedVersion )
				this.canBeSelectedVersion = Int32.MinValue;
		}

		#endregion BumpCanBeSelectedVersion

		#region DirtyCanBeSelectedVersion

		private void DirtyCanBeSelectedVersion( Infragistics.Shared.PropChangeInfo propChangeInfo )
		{
			// Only changes that can affect whether a node is selectable bump the version, and an
			// Enabled change bumps it only when it comes from a node.
			if ( null != propChangeInfo && propChangeInfo.PropId is PropertyIds )
			{
				bool bump = false;

				switch ( (PropertyIds)propChangeInfo.PropId )
				{
					case PropertyIds.Enabled:
						// Check if the source is a tree node. If a control is disabled via the
						// Enabled property then its child controls become disabled as well, but
						// the child controls don't fire an Enabled property changed notification
						// of their own.
						//
						if ( propChangeInfo.Source is UltraTreeNode )
							bump = true;
						break;

					case PropertyIds.SelectType:
					case PropertyIds.SelectionBehavior:
						bump = true;
						break;
				}

				if ( bump )
					this.BumpCanBeSelectedVersion( );
			}
		}

		#endregion DirtyCanBeSelectedVersion

		#region BuildExpansionIndicatorUIElementList

		private void BuildExpansionIndicatorUIElementList()
		{
			// Retrieve all of the ExpansionIndicatorUIElements from the current node list
			//
			this.expansionIndicatorUIElementList = new List<ExpansionIndicatorUIElement>( this.VisibleNodesArray.Count );
			foreach ( UltraTreeNode visibleNode in this.VisibleNodesArray )
			{
				if ( visibleNode.UIElement != null )
				{
					ExpansionIndicatorUIElement expansionIndicatorUIElement = visibleNode.UIElement.GetDescendant( typeof( ExpansionIndicatorUIElement ) ) as ExpansionIndicatorUIElement;
					// A node element is searched for only its first ExpansionIndicatorUIElement,
					// and duplicates are skipped so each indicator is invalidated once per tick.
					if ( expansionIndicatorUIElement != null ) 
						if ( !this.expansionIndicatorUIElementList.Contains( expansionIndicatorUIElement ) )
							this.expansionIndicatorUIElementList.Add( expansionIndicatorUIElement );
				}
			}
		}

		#endregion // BuildExpansionIndicatorUIElementList

		#region ClearBitmapCache

		private void ClearBitmapCache()
		{
			// The bound 4 matches the four cases that GetCachedBitmap handles. Each image is
			// disposed before its stream is closed, since a GDI+ image may still read from the
			// stream it was created from.
			for ( int i = 0; i < 4; i++ )
			{
				if ( this.cachedBitmaps[ i ] != null )
				{
					this.cachedBitmaps[ i ].Dispose();
					this.cachedBitmaps[ i ] = null;
				}

				if ( this.cachedBitmapStreams[ i ] != null )
				{
					this.cachedBitmapStreams[ i ].Close();
					this.cachedBitmapStreams[ i ] = null;
				}
			}
		}

		#endregion // ClearBitmapCache

		#region GetCachedBitmap

		/// <summary>
		/// Loads the image for the index from an embedded resource the first time it is requested,
		/// then serves the cached copy. Returns null for an unknown index or a missing resource. A
		/// missing resource is looked up again on each call.
		/// </summary>
		private Image GetCachedBitmap( CachedBitmapIndex index )
		{
			if ( this.cachedBitmaps[ (int)index ] == null )
			{
				// Get the appropriate bitmap resource for the Cached Bitmap Index
				//
				string manifestResName;
				switch ( index )
				{
					case CachedBitmapIndex.WindowsVistaExpansionIndicatorCollapsed:
						manifestResName = "Images.WindowsVistaExpansionIndicatorCollapsed.png";
						break;
					case CachedBitmapIndex.WindowsVistaExpansionIndicatorCollapsedHotTracked:
						manifestResName = "Images.WindowsVistaExpansionIndicatorCollapsedHotTracked.png";
						break;
					case CachedBitmapIndex.WindowsVistaExpansionIndicatorExpanded:
						manifestResName = "Images.WindowsVistaExpansionIndicatorExpanded.png";
						break;
					case CachedBitmapIndex.WindowsVistaExpansionIndicatorExpandedHotTracked:
						manifestResName = "Images.WindowsVistaExpansionIndicatorExpandedHotTracked.png";
						break;
					default:
						return null;
				}

				// Get the current assembly.
				//
				Type currentType = typeof( UltraTree );
				Assembly asm = currentType.Module.Assembly;

				// Get the Embedded resource stream.
				//
				this.cachedBitmapStreams[ (int)index ] = asm.GetManifestResourceStream( currentType, manifestResName );

				// Initialize the cached resource
				//
				Stream stream = this.cachedBitmapStreams[ (int)index ];
				if ( stream != null )
				{
					// Create a image from the stream.
					//
					this.cachedBitmaps[ (int)index ] = Image.FromStream( stream ); 
				}
			}

			return this.cachedBitmaps[ (int)index ];
		}

		#endregion // GetCachedBitmap

		#region InvalidateExpansionIndicators

		private void InvalidateExpansionIndicators()
		{
			if ( this.expansionIndicatorUIElementList == null )
				return;

			foreach ( ExpansionIndicatorUIElement expansionIndicatorUIElement in this.expansionIndicatorUIElementList )
				expansionIndicatorUIElement.Invalidate();
		}

		#endregion // InvalidateExpansionIndicators

		#region RefreshExpansionIndicators

		/// <summary>
		/// Sets the target alpha: 255 shows the indicators fully and 0 hides them, depending on the
		/// resolved hide mode, focus and mouse position. It then starts the fade and repaints.
		/// </summary>
		private void RefreshExpansionIndicators()
		{
			// Determine whether to animate the alpha blending
			//
			switch ( this.HideExpansionIndicatorsResolved )
			{
				case HideExpansionIndicators.Never:
					// The expansion indicators should always be displayed 
					//
					this.expansionIndicatorAlphaTarget = 255;
					break;
				case HideExpansionIndicators.OnLostFocus:
					// Only respect the HideExpansionIndicatorResolved setting when
					// we have lost focus, display the indicators when we have
					// the focus
					//
					this.expansionIndicatorAlphaTarget = (short)( ( this.Focused == true ) ? 255 : 0 );
					break;
				case HideExpansionIndicators.OnMouseLeave:
					// Only respect the HideExpansionIndicatorResolved setting when
					// we do not have the mouse focus, show them when we do
					//
					this.expansionIndicatorAlphaTarget = (short)( ( this.IsMouseOverControl == true ) ? 255 : 0 );
					break;
				case HideExpansionIndicators.OnLostFocusAndNotMouseOver:
					// Only respect the HideExpansionIndicatorResolved setting when
					// we do not have the focus and do not have the mouse focus,
					// show them when we have either focus or mouse focus
					//
					this.expansionIndicatorAlphaTarget = (short)( ( this.IsMouseOverControl == true || this.Focused == true ) ? 255 : 0 );
					break;
				// default same as never
				case HideExpansionIndicators.Default:
				default:
					this.expansionIndicatorAlphaTarget = 255;
					break;
			}

			// Start / Stop the Expansion Indicator Animation timer, repaint the control
			//
			this.StartExpansionIndicatorAlphaAnimationTimer();
			this.Invalidate();
		}

		#endregion // RefreshExpansionIndicators

		#region StartExpansionIndicatorAlphaAnimationTimer

		/// <summary>
		/// The timer is stopped first so that at most one fade runs at a time. If the alpha is
		/// already at its target, no timer is started and the indicator list is left null.
		/// </summary>
		private void StartExpansionIndicatorAlphaAnimationTimer()
		{
			// Stop the animation timer which might already be running
			// We do not want to have more than one running at a time
			//
			this.StopExpansionIndicatorAlphaAnimationTimer();

			// See if the current Expansion Indicator alpha equals the target, if it does
			// there is no reason to continue
			//
			if ( this.expansionIndicatorAlpha == this.expansionIndicatorAlphaTarget )
				return;

			// Rebuild the list of expansion indicators which will need to be repainted (ie. are visible
			// in the control bounds
			//
			this.BuildExpansionIndicatorUIElementList();

			// Start the timer which repaints the expansion indicators
			//
			this.ExpansionIndicatorAnimationTimer.Start();
		}

		#endregion // StartExpansionIndicatorAlphaAnimationTimer

		#region StopExpansionIndicatorAlphaAnimationTimer

		private void StopExpansionIndicatorAlphaAnimationTimer()
		{
			// Stop the timer and clean up the list of Expansion Indicators
			//
			if ( this.expansionIndicatorAnimationTimer != null )
				this.expansionIndicatorAnimationTimer.Stop();

			// Dropping the list makes InvalidateExpansionIndicators do nothing until the next fade
			// starts.
			if ( this.expansionIndicatorUIElementList != null )
				this.expansionIndicatorUIElementList = null;
		}

		#endregion // StopExpansionIndicatorAlphaAnimationTimer

		#region StartHorizontalScrollAnimationTimer

		/// <summary>
		/// Clamps the target to the scrollbar range, then starts the smooth horizontal scroll.
		/// int.MinValue marks "no animation pending", so a target equal to the current position
		/// starts nothing.
		/// </summary>
		internal void StartHorizontalScrollAnimationTimer( int horizontalScrollPositionTarget )
		{
			// Clamp the horizontal position target within the scroll bounds
			//
			if ( horizontalScrollPositionTarget < this.ScrollbarControl.HorizontalScroll.Minimum )
				horizontalScrollPositionTarget = this.ScrollbarControl.HorizontalScroll.Minimum;

			if ( horizontalScrollPositionTarget > this.ScrollbarControl.HorizontalScroll.Maximum )
				horizontalScrollPositionTarget = this.ScrollbarControl.HorizontalScroll.Maximum;

			// Test to see if a scroll animation is even necessary
			//
			if ( this.horizontalScrollPositionTarget == horizontalScrollPositionTarget )
				return;

			// Store off the end-point
			//
			this.horizontalScrollPositionTarget = horizontalScrollPositionTarget;

			// If the we are already at the target point, do not start the timer
			//
			if ( this.ScrollbarControl.HScrollPosition == this.horizontalScrollPositionTarget )
				this.horizontalScrollPositionTarget = int.MinValue;

			// If we are not supposed to animate the horizontal scrolling, get out
			//
			if ( this.horizontalScrollPositionTarget == int.MinValue )
				return;

			// Start the timer which regulates the horizontal scrolling animation
			//
			this.HorizontalScrollAnimationTimer.Start();
		}

		#endregion // StartHorizontalScrollAnimationTimer

		#region StopHorizontalScrollAnimationTimer
	
		private void StopHorizontalScrollAnimationTimer()
		{
			// Resetting the target to int.MinValue lets the next
			// StartHorizontalScrollAnimationTimer call animate again, even toward the same
			// position.
			if ( this.horizontalScrollAnimationTimer != null )
			{
				// Stop the timer
				//
				this.horizontalScrollAnimationTimer.Stop();

				// Reset the horizontal scroll position target
				//
				this.horizontalScrollPositionTarget = int.MinValue;
			}
		}

		#endregion // StopHorizontalScrollAnimationTimer

		#region AutoScrollHorizontal

		/// <summary>
		/// Indicates whether the horizontal scroll bar will automatically scroll when changing the <see cref="UltraTree.ActiveNode"/>.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>AutoScrollHorizontal</b> determines whether the tree's ScrollbarState.Horizontal object will scroll when the <see cref="UltraTree.ActiveNode"/> is changed. Use this property to prevent the horizontal scrollbar from automatically scrolling.
		/// </para>
		/// </remarks>
		/// <seealso cref="UltraTree.ActiveNode"/> 
		/// <seealso cref="Infragistics.Win.UltraWinTree.ScrollbarState.Horizontal"/>
		[LocalizedDescription("LD_UltraTree_P_AutoScrollHorizontal")]
		[LocalizedCategory("LC_Behavior")]
		public Infragistics.Win.DefaultableBoolean AutoScrollHorizontal
		{
			get
			{
				return this.autoScrollHorizontal;
			}
			set
			{
				if ( value != this.autoScrollHorizontal )
				{
					if ( !System.Enum.IsDefined( typeof(Infragistics.Win.DefaultableBoolean), value) )
						throw new InvalidEnumArgumentException( "AutoScrollHorizontal", (int)value, typeof(Infragistics.Win.DefaultableBoolean) );

					this.autoScrollHorizontal = value;


					this.NotifyPropChange( PropertyIds.AutoScrollHorizontal );
				}
			}
		}
		

		
		/// <summary>
		/// Returns true if the object has been changed from its default value and needs to be serialized.
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeAutoScrollHorizontal()
		{
			return this.autoScrollHorizontal != Infragistics.Win.DefaultableBoolean.Default;
		}
		

		
		/// <summary>
		/// Resets the default value.
		/// </summary>
		
		
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAutoScrollHorizontal()
		{
			this.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.Default;
		}
		#endregion AutoScrollHorizontal

		#region DisplayStyle

		/// <summary>
		/// Returns/sets a value that determines whether the dashes that connect the nodes together are displayed.
		/// </summary>
		/// <seealso cref="P:Infragistics.Win.UltraWinTree.Node.IsLeafNode"/>
		/// <seealso cref="P:Infragistics.Win.UltraWinTree.Node.Expanded"/>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraTree_P_DisplayStyle")]
		public UltraTreeDisplayStyle DisplayStyle
		{
			get
			{
				return this.displayStyle;
			}

			set
			{
				if ( value != this.displayStyle)
				{
					if ( !Enum.IsDefined( typeof(UltraTreeDisplayStyle), value ) )
						throw new InvalidEnumArgumentException( "value", (int)value, typeof(UltraTreeDisplayStyle) );

					this.displayStyle = value;

					// force metrics recalc
					this.BumpMetricsVersion();

					// DisplayStyle can change node sizes, so with default scroll bounds the
					// visible node list has to be recalculated.
					if ( ScrollBounds == ScrollBounds.Default )
						this.VisibleNodesManager.IsDirty = true;

					this.DirtyBorderStyleNodeVersion();

					this.NotifyPropChange( PropertyIds.DisplayStyle );
				}
			}
		}


		/// <summary>
		/// Returns true if the object has been changed from its default value and needs to be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeDisplayStyle()
		{
			return this.displayStyle != UltraTreeDisplayStyle.Default;
		}		

		/// <summary>
		/// Resets the displayStyle to its default setting UltraTreeDisplayStyle.Default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDisplayStyle()
		{
			this.DisplayStyle = UltraTreeDisplayStyle.Default;
		}
		#endregion //DisplayStyle

		#region DrawsFocusRect

		/// <summary>
		/// Get/ Sets a value determining whether a focus rectangle is drawn around the active tree node.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_P_DrawsFocusRect")]
		[LocalizedCategory("LC_Appearance")]
		public Infragistics.Win.DefaultableBoolean DrawsFocusRect
		{
			get
			{
				return this.drawsFocusRect;
			}
			set
			{
				if ( value != this.drawsFocusRect)
				{
					if ( !System.Enum.IsDefined( typeof(Infragistics.Win.DefaultableBoolean), value) )
						throw new InvalidEnumArgumentException( "DrawsFocusRect", (int)value, typeof(Infragistics.Win.DefaultableBoolean) );

					this.drawsFocusRect = value;

					this.NotifyPropChange( PropertyIds.DrawsFocusRect );
				}
			}
		}
		

		/// <summary>
		/// Returns true if the object has been changed from its default value and needs to be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeDrawsFocusRect()
		{
			return this.drawsFocusRect != Infragistics.Win.DefaultableBoolean.Default;
		}
		

		/// <summary>
		/// Resets the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDrawsFocusRect()
		{
			this.DrawsFocusRect = Infragistics.Win.DefaultableBoolean.Default;
		}

		#endregion //DrawsFocusRect

		#region ExpansionIndicatorImageCollapsed

		/// <summary>
		/// Returns/sets the image to be used when drawing the collapsed state of the ExpansionIndicator.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_P_ExpansionIndicatorImageCollapsed")]
		[LocalizedCategory("LC_Appearance")]
		public System.Drawing.Image ExpansionIndicatorImageCollapsed
		{
			get
			{
				return this.expansionIndicatorImageCollapsed;
			}
			set
			{
				if ( value != this.expansionIndicatorImageCollapsed )
				{
					this.expansionIndicatorImageCollapsed = value;

					this.NotifyPropChange( PropertyIds.ExpansionIndicatorImageCollapsed );
				}
			}
		}

		/// <summary>
		/// Returns true if the object has been changed from its default value and needs to be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeExpansionIndicatorImageCollapsed()
		{
			return this.expansionIndicatorImageCollapsed != null;
		}

		/// <summary>
		/// Resets the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetExpansionIndicatorImageCollapsed()
		{
			this.ExpansionIndicatorImageCollapsed = null;
		}

		#endregion // ExpansionIndicatorImageCollapsed

		#region ExpansionIndicatorImageExpanded

		/// <summary>
		/// Returns/sets  the image to be used when drawing the expanded state of the ExpansionIndicator.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraTree_P_ExpansionIndicatorImageExpanded")]
		public System.Drawing.Image ExpansionIndicatorImageExpanded
		{
			get
			{
				return this.expansionIndicatorImageExpanded;
			}
			set
			{
				if ( value != this.expansionIndicatorImageExpanded )
				{
					this.expansionIndicatorImageExpanded = value;

					this.NotifyPropChange( PropertyIds.ExpansionIndicatorImageExpanded );
				}
			}
		}


		/// <summary>
		/// Returns true if the object has been changed from its default value and needs to be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeExpansionIndicatorImageExpanded()
		{
			return this.expansionIndicatorImageExpanded != null;
		}		

		/// <summary>
		/// Resets to default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetExpansionIndicatorImageExpanded()
		{
			this.ExpansionIndicatorImageExpanded = null;
		}
		#endregion //ExpansionIndicatorImageExpanded

	}

	#endregion // UltraTree Class
}
