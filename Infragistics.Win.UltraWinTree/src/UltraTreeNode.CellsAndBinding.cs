#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Security.Permissions;
using System.Security;
using System.Diagnostics;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.Layout;

#endregion Using directives

namespace Infragistics.Win.UltraWinTree
{
	#region UltraTreeNode

	/// <summary>
	/// The UltraTreeNode object represents a node in the UltraTree control.
	/// </summary>
	/// <remarks>
	/// <p class="body">This object is the basic building block of the UltraTree organization.  Each node can contain child nodes and together, this organization defines a tree structure.</p>
	/// </remarks>
	public partial class UltraTreeNode : 
		KeyedSubObjectBase, 
		System.Runtime.Serialization.ISerializable, 
		ICloneable, 
		IComparable,
		Infragistics.Shared.ISelectableItem,
        System.Runtime.Serialization.IDeserializationCallback
	{
        #region Public Properties

        #region Cells

        /// <summary>
        /// Returns the text associated with the specified cell in the node.
        /// </summary>
        /// <param name="column">Cell's column</param>
        /// <returns>Formatted text associated with the cell.</returns>
        public string GetCellText(UltraTreeNodeColumn column)
        {
            // Use cell values
            Object val = this.GetCellValue(column);

            // Both null and DBNull show the column's NullText and never reach the editor.
            if (val == null || val == System.DBNull.Value)
                return column.SettingsResolved.NullText;

            // A cell object exists only when cell-specific settings were created; otherwise the
            // column stands in as the editor owner.
            UltraTreeNodeCell cell = this.Cells.HasCell(column) ? this.Cells[column] : null;

            EmbeddableEditorBase editor = column.SettingsResolved.GetEditor(cell);

            Object owner = null;

            if (cell != null)
                owner = cell;
            else
                owner = column;

            return editor.DataValueToText(val, column.EditorOwner, owner);
        }

		/// <summary>
		/// Get the actual column in this node's data column set for the specified column in the node's display column set
		/// </summary>
		/// <param name="displayColumn">Column to locate</param>
		/// <returns>UltraTreeNodeColumn within the node's data set</returns>
		internal UltraTreeNodeColumn GetDataColumnFromDisplayColumn(UltraTreeNodeColumn displayColumn)
		{
			return this.GetDataColumnFromDisplayColumn(displayColumn, false);
		}

		/// <summary>
		/// Get the actual column in this node's data column set for the specified column in the node's display column set
		/// </summary>
		/// <param name="displayColumn">Column to locate</param>
		/// <param name="allowNull">Specifies that null should be returned if the column cannot be located</param>
		/// <returns>UltraTreeNodeColumn within the node's data set</returns>
		internal UltraTreeNodeColumn GetDataColumnFromDisplayColumn(UltraTreeNodeColumn displayColumn, bool allowNull)
        {
			if (displayColumn == null)
				return null;
			
			UltraTreeColumnSet displaySet = this.DisplayColumnSetResolved;
			UltraTreeColumnSet dataSet = this.DataColumnSetResolved;

            // The cache belongs to the display set and is keyed by the data set, so each pairing
            // of sets has its own mapping.
            return displaySet.DataColumnCache.DataColumnFromDisplayColumn(dataSet, displayColumn);
		}

		/// <summary>
		/// Get the visible column in this node's display column set that "maps" to the given column in the node's data column set
		/// </summary>
		/// <param name="dataColumn">Column to locate</param>
		/// <returns>UltraTreeNodeColumn within the node's display set</returns>
		internal UltraTreeNodeColumn GetDisplayColumnFromDataColumn(UltraTreeNodeColumn dataColumn)
		{
			if (dataColumn == null)
				return null;

			UltraTreeColumnSet displaySet = this.DisplayColumnSetResolved;
			UltraTreeColumnSet dataSet = this.DataColumnSetResolved;

			// If the two sets are the same, the data columns will always be displayed
			if (displaySet == dataSet)
				return dataColumn;

			VisibleColumnsCollection displayVisibleColumns = displaySet.VisibleColumns;
			VisibleColumnsCollection dataVisibleColumns = dataSet.VisibleColumns;

			// Display columns are matched in order: by MapToColumn key, then by the data column's
			// key, and finally by position. The position match does not check visibility, unlike
			// the two key matches.
			string mapToKey = dataColumn.MapToColumn;
			if (mapToKey != null && mapToKey.Length > 0)
			{
				if (displayVisibleColumns.Exists(mapToKey))
				{
					return displayVisibleColumns[mapToKey];
				}
			}

			if (dataColumn.Key != null && dataColumn.Key.Length > 0)
			{
				if (displayVisibleColumns.Exists(dataColumn.Key))
				{
					return displayVisibleColumns[dataColumn.Key];
				}
			}

			if (dataColumn.Index >= 0 && dataColumn.Index < displaySet.Columns.Count)
			{
				return displaySet.Columns[dataColumn.Index];
			}

			return null;
		}

		/// <summary>
		/// Resolved column set used to populate the node's data columns
		/// </summary>
        public UltraTreeColumnSet DataColumnSetResolved
        {
            get
            {
                return this.GetColumnSet(NodeColumnRelationship.Data);
            }
        }

		/// <summary>
		/// Resolved column set used to display cell content for the node's data columns
		/// </summary>
        public UltraTreeColumnSet DisplayColumnSetResolved
        {
            get
            {
                return this.GetColumnSet(NodeColumnRelationship.Display); 
            }
        }

        #region BringCellIntoView

        /// <summary>
        /// Makes sure the cell is visible.
        /// </summary>
        /// <remarks>
        /// <para class="body">The method will cause the UI to scroll horizontally in order to make the specified cell visible.</para>
        /// </remarks>
        public void BringCellIntoView(UltraTreeNodeColumn column)
        {
            this.BringColumnIntoViewHelper(column, LayoutItemType.Cell);
        }

        #endregion // BringCellIntoView

        #region BringLabelIntoView

        /// <summary>
        /// Makes sure the cell's header(label) is visible.
        /// </summary>
        /// <remarks>
        /// <para class="body">The method will cause the UI to scroll horizontally in order to make the label for the specified cell visible.</para>
        /// </remarks>
        public void BringLabelIntoView(UltraTreeNodeColumn column)
        {
            this.BringColumnIntoViewHelper(column, LayoutItemType.Header);
        }

        internal void BringColumnIntoViewHelper(UltraTreeNodeColumn column, LayoutItemType layoutItemType)
        {
            // A node that is not attached to a control has no scroll state, so this quietly does
            // nothing.
            if (null == this.owningControl)
                return;

            UltraTreeColumnSet displayColumnSet = this.DisplayColumnSetResolved;

            // The column must belong to the display set, because the position calculator only
            // knows display columns.
            if (displayColumnSet == null ||
                displayColumnSet.Columns.Contains(column) == false)
            {
                throw new Exception(SR.GetString("UltraTreeNode_Exception_BringCellIntoView"));
            }

            NodeLayoutLabelPosition     nodeLayoutLabelPosition     = displayColumnSet.SettingsResolved.LabelPosition;
            NodeLayoutLabelStyle        nodeLayoutLabelStyle        = displayColumnSet.SettingsResolved.LabelStyle;

            // A label is not laid out when labels are hidden or drawn separately, so there is
            // nothing to scroll to.
            if (layoutItemType == LayoutItemType.Header &&
                        (nodeLayoutLabelPosition == NodeLayoutLabelPosition.None ||
                         nodeLayoutLabelStyle == NodeLayoutLabelStyle.Separate))
            {
                return;
            }

            // In LabelOnly mode no cell area is laid out.
            if (layoutItemType == LayoutItemType.Cell &&
                        (nodeLayoutLabelPosition == NodeLayoutLabelPosition.LabelOnly))
            {
                return;
            }
      
            // first make sure this node is within the vertical
            // viewable area. We don't want to do anything
            // horizontally just yet so set the first parameter
            // to false
            this.BringIntoViewHelper( false, false ); 

            // Get the cell positions calculator
            ColumnSetLayoutManager.LayoutPositionCalculator cellPosition = new ColumnSetLayoutManager.LayoutPositionCalculator(this);

			// Get the content area for this element, stored relative to the control
			Rectangle elementViewableArea = cellPosition[column, layoutItemType];

            // Cell rectangles are relative to the node's content, so the node's indentation, plus
            // one control indent for non-root levels when root indentation is on, converts them to
            // control coordinates.
            int offset          = this.Indentation;
            int levelIndent     = 0;

			if ( this.Level > 0 )
			{
				levelIndent = this.owningControl.ShouldIndentRootLevel
                                ? this.owningControl.IndentResolved
                                : 0;

                offset += levelIndent;
			}

			// Get horizontal scroll starting point
			int hScrollPos = this.owningControl.ScrollbarControl.HScrollPosition;

            // Calculate the left and right edges of the element relative to the 
            // top-left of the control
            int absoluteLeft    = elementViewableArea.Left + offset;
            int absoluteRight   = elementViewableArea.Right + offset;

            // Calculate the size of the actual viewable area
            Size viewableAreaSize = this.owningControl.ViewableArea.Size;

            // No need to do absolute scroll. By this point we are already
            // within the viewable area, so we just need to check if it's fully within or if we should scroll left
            // or right to bring it into view.
            if (absoluteLeft >= hScrollPos && absoluteRight < (hScrollPos + viewableAreaSize.Width))
            {
                // It's already in view
                return;
            }
            else if (absoluteLeft < hScrollPos)
            {
                // Scroll left
                this.owningControl.ScrollbarControl.HScrollPosition = absoluteLeft;
            }
            else if (absoluteRight > hScrollPos + elementViewableArea.Width)  // Scroll right
            {
                // If the element is too large to fit in the viewable area, just scroll left to
                // the beginning of the element
                if (elementViewableArea.Width > viewableAreaSize.Width)
                {
                    this.owningControl.ScrollbarControl.HScrollPosition = absoluteLeft;
                    return;
                }

                // Adjust to the new left point that will put the right portion of the
                // element in view
                absoluteLeft -= (viewableAreaSize.Width - elementViewableArea.Width);

                this.owningControl.ScrollbarControl.HScrollPosition = absoluteLeft;
            }
        }

        #endregion // BringLabelIntoView

        #region ListIndex

        /// <summary>
        /// The index of this tree node within the collection of items in its parent collection's <see cref="TreeNodesCollection.BoundNodeList"/> (read-only).
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        public int ListIndex
        {
            get
            {
                // Returns -1 when the node is not in a bound collection or not found in it.
                // IndexOf makes this a linear search.
                if (null != this.ParentNodesCollection &&
                    null != this.ParentNodesCollection.BoundNodeList)
                    return this.ParentNodesCollection.BoundNodeList.IndexOf (this);

                return -1;
            }
        }

        #endregion // ListIndex

		#region ListObject

		/// <summary>
		/// Returns the list object, if any, bound to this tree node (read-only). Null if this node is not bound to a list object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
		public object ListObject
		{
			get
			{
				if (this.IsBound())
				{
                    // The cached list object is refreshed only when the parent collection's
                    // data-list version has changed. If the node is no longer found in the bound
                    // list, the stale object and version are kept, so the refresh is retried on
                    // the next access.
                    if (this.verifiedDataListVersion != this.ParentNodesCollection.dataListVersion)
                    {
                        int listIndex = this.ListIndex;
                        if (listIndex != -1)
                        {
                            this.listObject = this.ParentNodesCollection.DataList[listIndex];
                            this.verifiedDataListVersion = this.ParentNodesCollection.dataListVersion;
                        }
                    }
				}

				return this.listObject;
			}
		}

		#endregion ListObject

		#region IsBandNode

		/// <summary>
		/// Returns true if this node represents a 'band' resolved from the chapters defined in the DataMember specified for the tree.
		/// </summary>
		[Browsable(false)]
		public bool IsBandNode
		{
			get
			{
				return this.isBandNode;
			}
		}

		#endregion IsBandNode

		#region BandName

		/// <summary>
		/// Returns the band name associated with this node based on the chapters defined in the DataMember specified for the tree.
		/// </summary>
		[Browsable(false)]
		public string BandName
		{
			get
			{
				// A band node takes its name from the first chaptered property. Any other node
				// uses the parent collection's data member, which assumes the node has a parent
				// collection.
				return this.isBandNode ? this.propertyDescriptorInfo.GetFirstChapteredPropertyDescriptorName() :
					this.ParentNodesCollection.dataMember;
			}
		}

		#endregion BandName
        
  		#region BoundRootDescendantCount

		internal int BoundRootDescendantCount
		{
            get
            {
                return this.boundRootDescendantCount;
            }

            set
            {
                // Equal assignments are ignored. A negative value is clamped to 0 after an
                // assertion, so the count never goes below zero.
                if (this.boundRootDescendantCount == value)
                    return;

                if (value < 0)
                {
                    Debug.Assert(false, "Bad count going negative!");
                    this.boundRootDescendantCount = 0;
                    return;
                }
               
                this.boundRootDescendantCount = value;
            }
		} 

        internal void DecrementBoundRootDescendantCount()
        {
            this.DecrementBoundRootDescendantCount(1);
        }

        /// <summary>
        /// The change travels up through every ancestor and ends at the control, so each level
        /// holds the number of bound descendants beneath it.
        /// </summary>
        internal void DecrementBoundRootDescendantCount(int count)
        {
            if (count == 0)
                return;

            this.BoundRootDescendantCount -= count;

            // A root node has no parent, so the control holds the count for root nodes. A node
            // detached from any collection or control stops at itself.
            if (this.Parent != null)
                this.parent.DecrementBoundRootDescendantCount(count);
            else if (this.ParentNodesCollection != null && this.Control != null)
                this.Control.DecrementBoundRootDescendantCount(count);
        }

        internal void IncrementBoundRootDescendantCount()
        {
            this.BoundRootDescendantCount++;

            if (this.Parent != null)
                this.parent.IncrementBoundRootDescendantCount();
            else if (this.ParentNodesCollection != null && this.Control != null)
                this.Control.IncrementBoundRootDescendantCount();
        }

		#endregion BoundRootDescendantCount

		#region GetBoundPropertyDescriptor

		internal System.ComponentModel.PropertyDescriptor GetBoundPropertyDescriptor(UltraTreeNodeColumn column)
		{
			if (column == null)
				throw new NullReferenceException("column");

			string columnKey = column.Key;

            if (this.PropertyDescriptorInfo == null)
                return null;

            if (this.PropertyDescriptorInfo == null)
                return null;

			// Non-chaptered properties are looked up before chaptered ones, so a plain field wins
			// over a child list with the same key.
			PropertyDescriptor property = this.PropertyDescriptorInfo.GetNonChapteredPropertyDescriptor(columnKey);

			if (property != null)
				return property;

			property = this.PropertyDescriptorInfo.GetChapteredPropertyDescriptor(columnKey);

			if (property != null)
				return property;
			
			return null;
		}

		#endregion GetBoundPropertyDescriptor

		#region GetDataType

		internal System.Type GetDataType(UltraTreeNodeColumn column)
		{
			if (column == null)
				throw new NullReferenceException("column");

			// An empty key cannot match a bound property, so the column's own declared type is
			// used.
			if (column.Key.Length > 0)
			{
                PropertyDescriptor property = this.GetBoundPropertyDescriptor(column);
				if (property != null)
                    return property.PropertyType;
			}

			return column.DataType;
		}

		#endregion GetDataType

		#region GetNodesWithoutVerification

		internal TreeNodesCollection GetNodesWithoutVerification() 
		{                                                          
            if (false == this.HasNodesWithoutVerification)
				return null;

			return this.nodes;
		}

		internal bool HasNodesWithoutVerification
		{
			get
			{
				if ( this.HasNodesCollectionBeenCreated == false )
					return false;

				return this.nodes.ListCount > 0;				
			}
		}

		#endregion GetNodesWithoutVerification

		#region IsBound()

		internal bool IsBound(UltraTreeNodeColumn column)
		{
			if (column == null)
				throw new NullReferenceException("column");


            PropertyDescriptor property = this.GetBoundPropertyDescriptor(column);

			return property != null;
		}

		private bool IsBoundOrHasBoundDescendant
		{
			get
			{
                // A node that is bound, or has any bound descendant, cannot be cut, copied, pasted
                // or repositioned.
                return ( this.ParentNodesCollection != null && ParentNodesCollection.IsBound ) || 
						! (this.boundRootDescendantCount == 0);
			}
		}

		#endregion IsBound()

		#region ListObjectResolved

		internal object ListObjectResolved
		{
			get 
			{
				object listObject = null;

				// A band node has no list item of its own, so it reports its parent's list object.
				if (this.isBandNode == false)
				{
					listObject = this.ListObject;
				}
				else if (this.parent != null)
				{
					listObject = this.parent.ListObject;
				}

				return listObject;
			}
		}

		#endregion ListObjectResolved

        #region PropertyDescriptorInfo

        internal PropertyDescriptorInfo PropertyDescriptorInfo
		{
			get
			{
				return this.propertyDescriptorInfo;
			}
			set
			{
				this.propertyDescriptorInfo = value;
			}
        }

        #endregion //PropertyDescriptorInfo

        #region SparseArrayOwnerData

        internal object SparseArrayOwnerData
		{
			get
			{
				return this.sparseArrayOwnerData;
			}
			set
			{
				this.sparseArrayOwnerData = value;
			}
		}

        #endregion //SparseArrayOwnerData

        #region VerifyCanCutCopyOrPaste

        internal void VerifyCanCutCopyOrPaste()
		{
			if (this.IsBoundOrHasBoundDescendant)
			{
                throw new InvalidOperationException(SR.GetString("LE_Exception_54"));
			}
		}

        #endregion //VerifyCanCutCopyOrPaste

        #region VerifyCanReposition

        private void VerifyCanReposition(TreeNodesCollection originalNodesCollection, TreeNodesCollection newNodesCollection)
		{
            // The original and new node collections may or may not
            // still belong to this node so we need to take them as an argument rather than
            // just using this node's properties.
            if (null != originalNodesCollection &&
                originalNodesCollection.IsBound)
            {
                throw new InvalidOperationException(SR.GetString("LE_Exception_52"));
            }

            if (null != newNodesCollection &&
                newNodesCollection.IsBound)
            {
                throw new InvalidOperationException(SR.GetString("LE_Exception_53"));
            }
        }

        #endregion //VerifyCanReposition

        #region InitializeIndex

        internal void InitializeIndex( int index ) 
		{ 
			this.index = index; 
		}

        #endregion //InitializeIndex

        #region CellClickActionResolved

        internal CellClickAction CellClickActionResolved
        {
            get
            {
                // CellClickAction is taken from the most specific override that explicitly sets
                // it: node, then parent collection, then node level, then control. If none sets
                // it, the result is SelectNodeOnly.
                Override nodeOverride = this.HasOverride && this.Override.ShouldSerializeCellClickAction()
                                            ? this.Override : null;

                // This assumes ParentNodesCollection is not null whenever the node itself has no
                // explicit value.
                Override nodesCollectionOverride = nodeOverride == null
                                                    && this.ParentNodesCollection.HasOverride
                                                    && this.ParentNodesCollection.Override.ShouldSerializeCellClickAction()
                                                    ? this.ParentNodesCollection.Override : null;

                Override nodeLevelOverride = nodesCollectionOverride == null
                                            && this.owningControl != null
                                            && this.owningControl.HasNodeLevelOverride(this.Level)
                                            && this.owningControl.NodeLevelOverrides[this.Level].ShouldSerializeCellClickAction()
                                            ? this.owningControl.NodeLevelOverrides[this.Level] : null;

                Override layoutOverride = nodeLevelOverride == null
                                            && this.owningControl != null
                                            && this.owningControl.Override.ShouldSerializeCellClickAction()
                                            ? this.owningControl.Override : null;

                if (nodeOverride != null)
                    return nodeOverride.CellClickAction;

                if (nodesCollectionOverride != null)
                    return nodesCollectionOverride.CellClickAction;

                if (nodeLevelOverride != null)
                    return nodeLevelOverride.CellClickAction;

                if (layoutOverride != null)
                    return layoutOverride.CellClickAction;

                return CellClickAction.SelectNodeOnly;
            }
        }

        #endregion //CellClickActionResolved

        #region CellPositions
        
        // Returns a hashtable where the keys are the node's display columns and
        // the values are Rectangles indicating the position of the associated cell
        internal Hashtable CellPositions
        {
            get
            {
                // Don't return any positions if the node is unassociated
                if (this.owningControl == null)
                    return null;

                // The calculator is created lazily and kept per node.
                if (this.layoutPositionCalculator == null)
                    this.layoutPositionCalculator = new ColumnSetLayoutManager.LayoutPositionCalculator(this);

                return this.layoutPositionCalculator.CellPositions;
            }
        }

        #endregion //CellPositions

        #region DisplaysCells
        
        internal bool DisplaysCells
        {
            get
            {
                if (this.ShowColumnsResolved == false)
                    return false;

                Hashtable cellPositions = this.CellPositions;

                if (cellPositions == null)
                    return false;

                UltraTreeColumnSet columnSet = this.DisplayColumnSetResolved;

                if (columnSet == null)
                    return false;

                VisibleColumnsCollection visibleColumns = columnSet.VisibleColumns;

                // True only when some visible column has a non-empty laid-out rectangle. A column
                // set with all cells collapsed counts as showing no cells.
                for (int i = 0; i < visibleColumns.Count; i++)
                {
                    UltraTreeNodeColumn column = visibleColumns[i];

                    if (cellPositions.Contains(column))
                    {
                        if (((Rectangle)cellPositions[column]).IsEmpty == false)
                            return true;
                    }
                }

                return false;
            }
        }

        #endregion // DisplaysCells

        #region AllowCellEdit

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_UltraTreeNode_AllowCellEdit")]
        public AllowCellEdit AllowCellEdit
        {
            get { return this.allowCellEdit; }
            set
            {
                if (value != this.allowCellEdit)
                {
                    this.allowCellEdit = value;
                    this.NotifyPropChange(PropertyIds.AllowCellEdit);
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeAllowCellEdit()
        {
            return this.allowCellEdit != AllowCellEdit.Default;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAllowCellEdit()
        {
            this.AllowCellEdit = AllowCellEdit.Default;
        }

        #endregion //AllowCellEdit

        #region CanCellEnterEditMode
        // Semantic wrapper around ColumnSetting.CanCellEnterEditMode
        internal bool CanCellEnterEditMode(UltraTreeNodeColumn column)
        {
            return column == null ? false : column.SettingsResolved.CanCellEnterEditMode(this);
        }
        #endregion //CanCellEnterEditMode

        #region IsCellReadOnly
        // Semantic wrapper around ColumnSetting.IsCellReadOnly
        internal bool IsCellReadOnly(UltraTreeNodeColumn column)
        {
            return column == null ? false : column.SettingsResolved.IsCellReadOnly(this);
        }
        #endregion //IsCellReadOnly

        #region IsCellEnabled

        internal bool IsCellEnabled(UltraTreeNodeColumn column)
        {
            return column == null ? false : column.SettingsResolved.IsCellEnabled(this);
        }

        #endregion //IsCellEnabled

        #region GetFirstActivateableNodeInCollection

        internal UltraTreeNode GetFirstActivateableNodeInCollection(bool mustDisplayCells)
        {
            UltraTreeNode firstActivateable = null;

            TreeNodesCollection nodes = this.ParentNodesCollection;

            if (nodes != null)
            {
                // A collection under a collapsed parent has no activatable nodes.
                if (nodes.ParentNode == null || nodes.ParentNode.Expanded)
                {
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        UltraTreeNode node = nodes[i];

                        if (node.EnabledResolved && node.VisibleResolved)
                        {
                            // When cells are required, a node qualifies only if it actually lays
                            // out at least one non-empty cell and editing is not disabled.
                            if (mustDisplayCells == false ||
                                (node.DisplaysCells && node.AllowCellEdit != AllowCellEdit.Disabled))
                            {
                                firstActivateable = node;
                                break;
                            }
                        }
                    }
                }
            }

            return firstActivateable;
        }

        #endregion //GetFirstActivateableNodeInCollection

        #region GetLastActivateableNodeInCollection

        internal UltraTreeNode GetLastActivateableNodeInCollection(bool mustDisplayCells)
        {
            UltraTreeNode lastActivateable = null;

            TreeNodesCollection nodes = this.ParentNodesCollection;

            if (nodes != null)
            {
                if (nodes.ParentNode == null || nodes.ParentNode.Expanded)
                {
                    for (int i = nodes.Count - 1; i >= 0; i--)
                    {
                        UltraTreeNode node = nodes[i];

                        if (node.EnabledResolved && node.VisibleResolved)
                        {
                            if (mustDisplayCells == false ||
                                (node.DisplaysCells && node.AllowCellEdit != AllowCellEdit.Disabled))
                            {
                                lastActivateable = node;
                                break;
                            }
                        }
                    }
                }
            }

            return lastActivateable;
        }

        #endregion //GetLastActivateableNodeInCollection

        #region ActivateCell

        /// <summary>
        /// Activates the specified cell.
        /// </summary>
        /// <param name="column">Node's column in whose cell the focus should be set</param>
        /// <returns>Returns true if the cell is activated; otherwise false</returns>
        /// <seealso cref="UltraTreeNodeColumn.ActivateCell"/>
        /// <seealso cref="UltraTree.ActiveCellColumn"/>
        public bool ActivateCell(UltraTreeNodeColumn column)
        {
            if (null != this.owningControl)
                return this.owningControl.SetActiveCellHelper(this, column);

            return false;
        }

        #endregion //ActivateCell

        #region BeginCellEdit

        /// <summary>
        /// Puts the specified cell into edit mode.
        /// </summary>
        /// <param name="column">UltraTreeNode's cell's column to put into edit mode.</param>
        public bool BeginCellEdit (UltraTreeNodeColumn column)
        {
            if (null != this.owningControl)
            {
                bool result = this.ActivateCell (column);

                if (result)
                {
                    // The call is refused while an enter-edit event is running, to prevent
                    // re-entrant edit starts from event handlers.
                    if (this.owningControl.EventManager.InProgress (TreeEventIds.BeforeCellEnterEditMode) ||
                        this.owningControl.EventManager.InProgress (TreeEventIds.AfterCellEnterEditMode))
                    {
                        return false;
                    }

                    // The control must hold focus before the editor enters edit mode, or the
                    // editor would lose focus straight away.
                    if (false == this.owningControl.SetFocus ())
                        return false;
                    
                    // The element is looked up by ActiveCellColumn, which ActivateCell has just
                    // set to this column.
                    EmbeddableUIElementBase uiElement = this.GetCellEmbeddableElement (this.owningControl.ActiveCellColumn);
                        
                    if (uiElement != null)
                    {
                        EmbeddableEditorBase editor = uiElement.Editor;
                        if (false != editor.CanEditType (column.DataType))
                            return editor.EnterEditMode (uiElement);
                    }
                }
            }

            return false;
        }

        #endregion //BeginCellEdit

        #region EndCellEdit

        /// <summary>
        /// Ends edit mode for the cell
        /// if one is in edit mode given the this node is active.
        /// </summary>
        /// <param name="cancel">Indicates whether the editting should be cancelled or continued.</param>
        public bool EndCellEdit (bool cancel)
        {
            if (null != this.owningControl &&
                this.owningControl.IsCellInEditMode &&
                this.IsActive)
            {
                // The call is refused while an exit-edit event is running, to prevent re-entry
                // from handlers.
                if (this.owningControl.EventManager.InProgress (TreeEventIds.BeforeCellExitEditMode) ||
                    this.owningControl.EventManager.InProgress (TreeEventIds.AfterCellExitEditMode))
                {
                    return false;
                }

                bool result = true;
                    
                EmbeddableUIElementBase uiElement = this.GetCellEmbeddableElement (this.owningControl.ActiveCellColumn);
                        
                if (uiElement != null)
                {
                    EmbeddableEditorBase editor = uiElement.Editor;
                    // The first argument is false, so the exit can fail, for example on invalid
                    // input. The second argument applies the value unless the edit is cancelled.
                    // On failure the editor gets focus back so the user can correct the value.
                    result = editor.ExitEditMode (false, !cancel);

                    if (!result && editor.CanFocus)
                        editor.Focus ();
                }
        
                return result;
            }

            return false;
        }

        #endregion //EndCellEdit

        #region OnCellMouseDown

        internal void OnCellMouseDown(CellMouseDownInfo info)
        {
            // If the clicked cell is already the active cell in edit mode, there is nothing to do.
            if (this.owningControl != null &&
                this.owningControl.IsActiveCell(this, info.CellElement.DataColumn) &&
                this.owningControl.IsCellInEditMode)
                return;

            // first try to end edit mode
            if (null != this.owningControl &&
                this.owningControl.IsCellInEditMode)
            {
                // The current edit must end successfully before another cell takes focus. If it
                // fails, for example on a validation error, the click is swallowed so the invalid
                // cell stays active.
                bool result = this.owningControl.ActiveNode.EndCellEdit (false);

                if (!result)
                {
                    info.EatMessage = true;
                    info.NotifyParentElement = false;
                    return;
                }
            }
            
            UltraTreeNode node = info.CellElement != null ? info.CellElement.Node : null;
            if ( null != node && null == node.Control )
                return;
                        
            // don't allow the cell to enter edit mode on mouse down if the column set disallows it
            if (false == info.CellElement.Column.SettingsResolved.CanActivateCell (info.CellElement.Node))
            {
                info.EatMessage = true;
                info.NotifyParentElement = false;
                return;
            }

            // first get the clicking action for the cell
            CellClickAction action = this.CellClickActionResolved;
            
            switch (action)
            {
                case CellClickAction.SelectNodeOnly:
                    info.EatMessage = false;
                    info.NotifyParentElement = true;
                    return;

                case CellClickAction.EditCell:
                case CellClickAction.EditCellSelectText:
                case CellClickAction.ActivateCell:
                    
                    if ( action == CellClickAction.ActivateCell  )
                    {
                        // With Shift or Ctrl held in ActivateCell mode, the click goes on to node
                        // selection for extended selection instead of activating the cell.
                        if ( ( System.Windows.Forms.Control.ModifierKeys & Keys.Shift ) == Keys.Shift ||
                            ( System.Windows.Forms.Control.ModifierKeys & Keys.Control ) == Keys.Control  )
                        {
                            info.EatMessage = false;
                            info.NotifyParentElement = true;
                            return;
                        }
                    }

                    if ( info.MouseEventArgs.Button == MouseButtons.Left )
                    {
                        UltraTreeNodeColumn column = info.CellElement.DataColumn;

                        // try to activate the cell
                        bool result = this.ActivateCell(column);

                        if (result)
                        {
                            // mouse down started in the button then try to start drop down activity
                            if (info.PointInButtonArea && column.SettingsResolved.CanCellEnterEditMode(this) && !column.SettingsResolved.IsCellReadOnly(this))
                            {
                                this.BeginCellEdit(column);
                                info.EatMessage = true;
                                info.NotifyParentElement = false;
                                return;
                            }

                            // try to start edit mode
                            if (info.PointInEditArea &&
                                (action == CellClickAction.EditCell || action == CellClickAction.EditCellSelectText))
                            {
                                this.BeginCellEdit (column);
                                info.EatMessage = true;
                                info.NotifyParentElement = false;
                                return;
                            }
                        }
                        else // if we couldn't activate, eat the message
                        {
                            // If activation was cancelled, the click is swallowed so the node
                            // selection does not change either.
                            info.EatMessage = true;
                            info.NotifyParentElement = false;
                        }
                    }

                    return;
            }
        }

        #endregion //OnCellMouseDown

        #region GetPreviousVisibleNodeAtSameLevel
        
        internal UltraTreeNode GetPreviousVisibleNodeAtSameLevel()
        {
            int visIndex = this.VisibleIndex;

            if (this.owningControl == null || visIndex == -1)
                return null;

            // The visible-nodes array is scanned for the nearest enabled node at the same level;
            // disabled nodes are skipped.
            ArrayList nodes = this.owningControl.VisibleNodesArray;

            for (int i = visIndex - 1; i >= 0; i--)
            {
                UltraTreeNode node = nodes[i] as UltraTreeNode;

                if (node.EnabledResolved && node.Level == this.Level)
                    return node;
            }

            return null;
        }

        #endregion //GetPreviousVisibleNodeAtSameLevel

        #region GetNextVisibleNodeAtSameLevel

        internal UltraTreeNode GetNextVisibleNodeAtSameLevel()
        {
            int visIndex = this.VisibleIndex;

            if (this.owningControl == null || visIndex == -1)
                return null;

            ArrayList nodes = this.owningControl.VisibleNodesArray;
            int count = nodes.Count;

            for (int i = visIndex + 1; i < count; i++)
            {
                UltraTreeNode node = nodes[i] as UltraTreeNode;

                if (node.EnabledResolved && node.Level == this.Level)
                    return node;
            }

            return null;
        }

        #endregion //GetNextVisibleNodeAtSameLevel

        #region GetCellEmbeddableElement
        
        internal EmbeddableUIElementBase GetCellEmbeddableElement(UltraTreeNodeColumn dataColumn)
        {
            UltraTreeNodeCellUIElement uiElement = this.GetCellElement(dataColumn);

            if (uiElement != null)
            {
                EmbeddableUIElementBase embeddableUIElement =
                    uiElement.GetDescendant(typeof(EmbeddableUIElementBase)) as EmbeddableUIElementBase;

                return embeddableUIElement;
            }

            return null;
        }

        #endregion //GetCellEmbeddableElement

        #region GetCellElement
        
        internal UltraTreeNodeCellUIElement GetCellElement(UltraTreeNodeColumn dataColumn)
        {
            TreeNodeUIElement uiElement = this.UIElement;

            if (uiElement != null)
            {
                // Cell elements are created for display columns, so the data column is mapped
                // before searching.
                UltraTreeNodeColumn displayColumn = this.GetDisplayColumnFromDataColumn(dataColumn);

                if (displayColumn != null)
                {
                    UltraTreeNodeCellUIElement cellUIElement =
                        uiElement.GetDescendant(typeof(UltraTreeNodeCellUIElement), displayColumn) as UltraTreeNodeCellUIElement;

                    return cellUIElement;
                }
            }

            return null;
        }

        #endregion //GetCellElement

        #region Update

        /// <summary>
        /// Commits any cell changes made via the <see cref="SetCellValue(UltraTreeNodeColumn, object)"/> API.
        /// </summary>
        /// <returns>True if all changes were successfully committed; otherwise false.</returns>
        public bool Update()
        {
            if (this.owningControl == null)
                return true;

            // First, end any active cell editing
            if (this.owningControl.IsCellInEditMode && false == this.EndCellEdit(false))
                return false;

            // Validate all cell changes and assign them to the corresponding objects
            return this.CommitCellValues();
        }

        #endregion //Update

        #region CancelUpdate

        /// <summary>
        /// Undoes and cell changes made via the <see cref="SetCellValue(UltraTreeNodeColumn, object)"/> that have not yet been committed.
        /// </summary>
        public void CancelUpdate()
        {
            if (this.owningControl == null)
                return;

            // First, stop any active cell editing
            if (this.owningControl.IsCellInEditMode && false == this.EndCellEdit(true))
                return;

            this.UndoEdit(true, true);
        }

        #endregion //CancelUpdate

        #region VerifyCachedCellValues

        /// <summary>
        /// Keeps the cached cell value tables in step with the current data column set. If the
        /// cached keys belong to another set, both caches are dropped and rebuilt. After a column
        /// collection change, entries for removed columns are pruned and missing columns are added
        /// with null, or false in the changed-bound table.
        /// </summary>
        private void VerifyCachedCellValues()
        {
            UltraTreeColumnSet dataSet = this.DataColumnSetResolved;
            bool columnSetChanged = false;

            // First, if there are cached cell values, see if they belong to a different column set than we're using now...
            if (dataSet != null)
            {
                if (this.cellValues != null)
                {
                    UltraTreeNodeColumn column = null;

                    // Only the first column key is checked; all keys are assumed to come from the
                    // same column set.
                    foreach (object key in this.cellValues.Keys)
                    {
                        column = key as UltraTreeNodeColumn;

                        if (column != null)
                            break;
                    }

                    UltraTreeColumnSet columnSet = column != null ? column.ColumnSet : null;

                    if (columnSet != dataSet)
                    {
                        // ...they do, so blow away the cached cell data
                        columnSetChanged = true;
                        this.cellValues = null;
                        this.pendingCellValues = null;
                    }
                }
            }

            // Then, if the columns in the current set are different than the columns in the hashtables, append or remove columns as necessary
            if (dataSet != null &&
                (columnSetChanged ||
                 this.columnsCollectionVersion != dataSet.ColumnsCollectionVersion))
            {
                // The version is recorded before the early return, so an empty cache does not
                // rescan on every call.
                this.columnsCollectionVersion = dataSet.ColumnsCollectionVersion;

                TreeColumnsCollection columns = dataSet.Columns;
                // After a set change, the properties are used instead of the fields so the dropped
                // tables are recreated. Otherwise a table that was never created stays null and is
                // skipped.
                Hashtable cellValuesHash = columnSetChanged ? this.CellValues : this.cellValues;
                Hashtable pendingCellValuesHash = columnSetChanged ? this.PendingCellValues : this.pendingCellValues;

                if (cellValuesHash == null && pendingCellValuesHash == null)
                    return;

                // Keys are gathered first and removed afterwards, because removing from a
                // Hashtable while enumerating it throws.
                ArrayList keysToRemove = new ArrayList();

                if (cellValuesHash != null)
                {
                    foreach (DictionaryEntry kvp in cellValuesHash)
                    {
                        UltraTreeNodeColumn key = kvp.Key as UltraTreeNodeColumn;

                        if (key != null && columns.Contains(key) == false)
                            keysToRemove.Add(key);
                    }

                    foreach (object keyToRemove in keysToRemove)
                    {
                        UltraTreeNodeColumn key = keyToRemove as UltraTreeNodeColumn;
                        cellValuesHash.Remove(key);
                    }
                }

                if (pendingCellValuesHash != null)
                {
                    keysToRemove.Clear();

                    foreach (DictionaryEntry kvp in pendingCellValuesHash)
                    {
                        UltraTreeNodeColumn key = kvp.Key as UltraTreeNodeColumn;

                        if (key != null && columns.Contains(key) == false)
                            keysToRemove.Add(key);
                    }

                    foreach (object keyToRemove in keysToRemove)
                    {
                        UltraTreeNodeColumn key = keyToRemove as UltraTreeNodeColumn;
                        pendingCellValuesHash.Remove(key);
                    }
                }

                if (this.changedBoundCellsHash != null)
                {
                    keysToRemove.Clear();

                    foreach (DictionaryEntry kvp in this.changedBoundCellsHash)
                    {
                        UltraTreeNodeColumn key = kvp.Key as UltraTreeNodeColumn;

                        if (key != null && columns.Contains(key) == false)
                            keysToRemove.Add(key);
                    }

                    foreach (object keyToRemove in keysToRemove)
                    {
                        UltraTreeNodeColumn key = keyToRemove as UltraTreeNodeColumn;
                        this.changedBoundCellsHash.Remove(key);
                    }
                }

                // Then, fill in any missing values
                for (int i = 0; i < columns.Count; i++)
                {
                    UltraTreeNodeColumn column = columns[i];

                    if (cellValuesHash != null)
                    {
                        if (cellValuesHash.Contains(column) == false)
                            cellValuesHash.Add(column, null);
                    }

                    if (pendingCellValuesHash != null)
                    {
                        if (pendingCellValuesHash.Contains(column) == false)
                            pendingCellValuesHash.Add(column, null);
                    }

                    if (this.changedBoundCellsHash != null)
                    {
                        if (this.changedBoundCellsHash.Contains(column) == false)
                            this.changedBoundCellsHash.Add(column, false);
                    }
                }
            }
        }

        #endregion //VerifyCachedCellValues

        #endregion Cells

        #endregion // Public Properties

        #region Private/Internal Properties

        #region GetDefaultText

        private static string GetDefaultText(UltraTree owningControl)
		{
            // The index is consumed from the control even though it is only used for display text,
            // so every new node takes a distinct number. With no control the placeholder gets an
            // empty string.
            int nextIndex = owningControl == null ? -1 : owningControl.GetNextNodeIndexAndIncrement();

            string defVal = nextIndex >= 0 ? nextIndex.ToString() : string.Empty;
            return SR.GetString("UltraTreeNode_DefaultText", defVal);
		}

		#endregion GetDefaultText

		#region ShouldDrawSelected

		internal bool ShouldDrawSelected
		{
			get
			{
				if ( this.owningControl == null ||
					!this.Selected )
				{
					return false;
				}

                // A selected node looks selected unless HideSelection is on and the control does
                // not contain focus.
                return this.owningControl.HideSelection == false || this.owningControl.ContainsFocus;
			}

		} // ShouldDrawSelected

		#endregion ShouldDrawSelected

		#endregion Private/Internal Properties

        #region Private/Internal Methods

        #region ShouldSerializeCellValue

        internal bool ShouldSerializeCellValue(UltraTreeNodeColumn column)
        {
            if (this.cellValues == null)
                return false;

            object value = this.GetCellValue(column);
            return value != null;
        }

        #endregion //ShouldSerializeCellValue

        #region ShouldSerializeCellValues

        private bool ShouldSerializeCellValues()
        {
            // Bound nodes get their values from the data source, so they are never serialized. One
            // non-column key or one value that cannot be serialized excludes the whole table.
            if (this.cellValues == null || this.IsBound())
                return false;

            Hashtable hash = this.cellValues;

            foreach (DictionaryEntry entry in hash)
            {
                UltraTreeNodeColumn column = entry.Key as UltraTreeNodeColumn;

                if (column == null)
                    return false;

                object value = entry.Value;

                if (value == null)
                    continue;

                // If any values are not serializable, return false;
                if (Utils.IsSafelySerializable(value) == false)
                    return false;
            }

            return true;
        }

        #endregion //ShouldSerializeCellValues

        #region CanBeSelectedInAddRange

        internal bool CanBeSelectedInAddRange
        {
            get
            {
                // Called for its side effect of refreshing cachedCanBeSelected.
                this.CanBeSelected(false);
                return this.cachedCanBeSelected == CanBeSelectedType.Extended;
            }
        }

        #endregion // CanBeSelectedInAddRange

		#endregion Private/Internal Methods

		#region Resolved Properties (used in rendering)

		#region GlyphPaddingResolved

		/// <summary>
		/// Gets the Glyph Padding value for this node after checking the node's override,
		/// the nodes collection's override, the node level override, and the control's override.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int GlyphPaddingResolved
		{
			get 
			{
				// Glyph padding comes from the node override, then the nodes-collection override,
				// then the node level override, then the control override. The default is 0.
				if (this.overrideObj != null && this.overrideObj.ShouldSerializeGlyphPadding())
					return overrideObj.GlyphPadding;

				Override bandOverride = GetNodesOverride();
				if (bandOverride != null && bandOverride.ShouldSerializeGlyphPadding())
					return bandOverride.GlyphPadding;

				if (this.owningControl != null)
				{
					// Check Node Level Overrides
					if (owningControl.HasNodeLevelOverride(this.level) && 
						owningControl.NodeLevelOverrides[this.level].ShouldSerializeGlyphPadding())
						return owningControl.NodeLevelOverrides[this.level].GlyphPadding;

					// Check Layout Override
					if (owningControl.HasOverride && 
						owningControl.Override.ShouldSerializeGlyphPadding())
						return owningControl.Override.GlyphPadding;
				}
				return 0;
			}
		}

		#endregion GlyphPaddingResolved

       #endregion Resolved Properties (used in rendering)

        #region ScrollInfo Methods

        #region CalcTargetHorizontalScrollPosition

        private int CalcTargetHorizontalScrollPosition( bool leftOnly, bool includeChildNodes )
        {
            Rectangle viewableArea = this.owningControl.ViewableArea;

            UltraTreeNode lastVisibleChildNode = null;

            if (includeChildNodes && this.HasNodes)
                lastVisibleChildNode = this.nodes.LastVisibleNode;

            // Only calculate the right extent when there are visible child nodes
            int rightExtent = 0;
            // The right extent is only filled in when there is a visible last child; otherwise the
            // node's own right edge is used.
            if ( null != lastVisibleChildNode )
                this.CalcAllDescendantsHeight( ref rightExtent );

            Rectangle myBounds = this.Bounds;

            return this.CalcTargetHorizontalScrollPosition( leftOnly
                                                          , ref viewableArea
                                                          , lastVisibleChildNode
                                                          , rightExtent
                                                          , ref myBounds
                                                          );
        }

        /// <summary>
        /// Core of the horizontal scroll target. A node left of the viewable area gives a negative
        /// offset, and one past the right edge gives a positive offset. The result is clamped to
        /// the scrollbar's Minimum and Maximum, except for root-level nodes, which always scroll to
        /// 0 whenever any move is needed.
        /// </summary>
        private int CalcTargetHorizontalScrollPosition( bool            leftOnly
                                                      , ref Rectangle   viewableArea
                                                      , UltraTreeNode   lastVisibleChildNode
                                                      , int             rightExtent
                                                      , ref Rectangle   myBounds
                                                        )
        {
            int newPosition = 0;
            // When child nodes are included, the right extent comes from the descendants, not the
            // node's own bounds.
            int nodeRight = ( null != lastVisibleChildNode ) ? rightExtent : myBounds.Right;
            int horizontalLeft = this.owningControl.ScrollbarControl.HScrollPosition;

            // first handle the situation where the node is way off to the left
            if ( myBounds.Left < viewableArea.Left )
                newPosition = myBounds.Left - viewableArea.Left;
            else if ( nodeRight > viewableArea.Right && !leftOnly )
            {
                // The positive offset is capped at Left minus viewableArea.Left, so scrolling
                // right never pushes the node's left edge out of view. For example, with nodeRight
                // 500, viewable right 300, node left 120 and viewable left 0, the offset is
                // min(120, 200) = 120.
                newPosition = nodeRight - viewableArea.Right;

                // we don't want to scroll to the right so much that all references
                // to the left go out of range.
                int tempMax = myBounds.Left - viewableArea.Left;

                newPosition = Math.Min( tempMax, newPosition );
            }

            // Always scroll left to the far edge if the node is a root-level node.
            int targetLeft;
            // Root nodes ignore the offset's size and snap to 0, so the leftmost column of the
            // tree stays visible.
            if ( 0 == this.Level )
            {
                if ( 0 != newPosition )
                    targetLeft = 0;
                else
                    targetLeft = horizontalLeft;
            }
            else
            {
                if ( newPosition > 0 )
                    targetLeft = Math.Min( this.owningControl.ScrollbarControl.HorizontalScroll.Maximum,
                                                        horizontalLeft + newPosition );
                else if ( newPosition < 0 )
                    targetLeft = Math.Max( this.owningControl.ScrollbarControl.HorizontalScroll.Minimum,
                                                        horizontalLeft + newPosition );
                else
                    targetLeft = horizontalLeft;
            }

            return targetLeft;

        } // CalcTargetHorizontalScrollPosition

        #endregion CalcTargetHorizontalScrollPosition

        #endregion ScrollInfo Methods        

        #region DrawRoundedBorder Methods

        internal bool ShouldDrawRoundedBorders()
        {
            return this.ShouldDrawRoundedBorders(this.IsHotTracking);
        }

        internal bool ShouldDrawRoundedBorders(bool isHotTracking)
        {
            UltraTree control = this.Control;

            if (control == null)
                return false;

            // Rounded borders are never drawn when the node shows columns, and only the
            // WindowsVista style draws them, for hot-tracked or visibly selected nodes.
            if (this.ShowColumnsResolved)
                return false;

            switch (control.DisplayStyleResolved)
            {
                case UltraTreeDisplayStyle.WindowsVista:
                    return isHotTracking || this.ShouldDrawSelected;

                case UltraTreeDisplayStyle.Standard:
                case UltraTreeDisplayStyle.Default:
                default:
                    return false;
            }
        }

        #endregion DrawRoundedBorder Methods        
    }
	#endregion UltraTreeNode
}
