using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A tree node cell UI element
	/// </summary>
	public class UltraTreeNodeCellUIElement : AdjustableUIElement
	{
		/// <summary>
		/// Draws one node cell: its editor element, its borders, the expansion indicator in the
		/// Outlook Express view style, its tooltip and focus rectangle, and its drag-resizing
		/// through the column.
		/// </summary>
		private UltraTreeNode			node;
		private UltraTreeNodeColumn		column;
		private UltraTree				treeControl;
		/// <summary>
		/// Boxed Border3DSide cached on the first read of BorderSides. It stays null until then,
		/// and Initialize clears it.
		/// </summary>
		private object					calculatedBorderSides = null;
        /// <summary>
        /// Static and shared by every tree, so only one cell element is hot-tracked at a time in
        /// the process.
        /// </summary>
        internal static UltraTreeNodeCellUIElement hotTrackingElement = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent">The node selectable area element that contains the cell</param>
		/// <param name="column">The column object to use for determining appearance</param>
		public UltraTreeNodeCellUIElement( NodeSelectableAreaUIElement parent, UltraTreeNodeColumn column )
			: base(parent, true, true)
		{
			this.Initialize( parent.Node, column );
		}

		/// <summary>
		/// Initializes the element with the specified node and column.
		/// </summary>
		/// <param name="node">The associated node</param>
		/// <param name="column">The associated column</param>
		public void Initialize( UltraTreeNode node, UltraTreeNodeColumn column )
		{
			this.node = node;
			this.column = column;
			// Clears the cached border sides because the node or column may have changed.
			this.calculatedBorderSides = null;

			// Sets the primary context only when the cell already exists, so initializing the
			// element does not create one. The Cell getter fills it in later.
			if ( this.node.Cells.HasCell( this.DataColumn ) )
				this.PrimaryContext = this.Cell;

			this.Enabled = this.column.SettingsResolved.IsCellEnabled( this.node );
		}
		
		
		/// <summary>
		/// Returns the associated node
		/// </summary>
		public UltraTreeNode Node
		{
			get { return this.node; }
		}

		/// <summary>
		/// returns the associated cell
		/// </summary>
		public UltraTreeNodeCell Cell
		{
			get
			{
				// Reading this creates the cell if it does not exist yet.
				UltraTreeNodeCell cell = this.node.Cells[ this.DataColumn ];
				if ( null == this.PrimaryContext )
					this.PrimaryContext = cell;
				return cell;
			}
		}

		/// <summary>
		/// Returns the associated column
		/// </summary>
		public UltraTreeNodeColumn Column
		{
            get { return this.column; }
		}

		internal UltraTreeNodeColumn DataColumn
		{
			get
			{
				UltraTreeColumnSet       columnSet     = this.column.ColumnSet;
				// Returns the data column that backs this display column. Node cells and the
				// active-cell checks use the data column, not the display column.
				return node.GetDataColumnFromDisplayColumn(this.column);
			}
		}

		/// <summary>
		/// Returns the control the element is being displayed in.
		/// </summary>
		public UltraTree UltraTree
		{
			get 
			{ 
				if ( this.treeControl == null )
					this.treeControl = this.Control as UltraTree;

				return this.treeControl;
			}
		}

		internal bool DesignMode
		{
			get { return this.column.DesignMode; }
		}		

		#region Base Class Overrides

		/// <summary>
		/// Get the Border3DSides from the settings object
		/// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				// Computed once and then cached. Changing the layout settings afterward does not
				// refresh it until Initialize runs again.
				if (this.calculatedBorderSides == null)
				{
					// Start out with all sides visible
					//
					Border3DSide calcBorderSides = Border3DSide.All;

                    bool displaysHeaderArea = this.node.DisplaysHeaderArea;
                    // Labels are drawn apart from the cell when there is no column set, or when
                    // the column set uses a separate label style.
                    bool usesAllOtherStyle = null == this.column.ColumnSet || this.column.ColumnSet.SettingsResolved.LabelStyle == NodeLayoutLabelStyle.Separate;
                    NodeLayoutLabelPosition headerLabelPosition = this.column.SettingsResolved.LabelPosition;
                    bool usesOtherStyle = usesAllOtherStyle 
                        || headerLabelPosition == NodeLayoutLabelPosition.Left
                        || headerLabelPosition == NodeLayoutLabelPosition.Right
                        || headerLabelPosition == NodeLayoutLabelPosition.None;
                    bool headersLineUpVertically = this.HeadersLineUpVertically;
                    // Insets are drawn outside the cell. Any top inset keeps the top border,
                    // because no neighbouring border overlaps it.
                    bool hasInsets = this.column.LayoutInfo.CellInsets.Top > 0;

					// If header label and cell are displayed in same "column" then draw borders accordingly.
					//
                    if (usesOtherStyle)
                    {
						// DisplaysHeaderArea is false when the UltraTree.ShowNodeHeaders = false
                        if (displaysHeaderArea)
                        {
                            // If the headers line up vertically then remove the top border when the
                            // node draws no border of its own.
                            //
                            if (headersLineUpVertically && !hasInsets && this.node.BorderStyleNodeResolved == UIElementBorderStyle.None)
                            {
                                // The header's own border already draws this line. Removing the
                                // cell's top border avoids drawing the line twice.
                                calcBorderSides &= ~Border3DSide.Top;
                            }
                        }
					}
                    else
                    {
						// If the headers are on top then remove the common border between them. Also only do this when there
						// are no insets on the cells because the insets appear outside of the cell and prevent the cell's 
						// border drawing class from drawing over the border we just removed.
						// 
                        if (!usesAllOtherStyle && headerLabelPosition == NodeLayoutLabelPosition.Top && !hasInsets)
                        {
                            calcBorderSides &= ~Border3DSide.Top;
                        }
					}
					
					this.calculatedBorderSides = calcBorderSides;
				}

				return (Border3DSide)this.calculatedBorderSides;
			}
		}


		#endregion

		#region HeadersLineUpVertically

		// This is needed by the BorderSides property of the cell UI element
		//
		private bool HeadersLineUpVertically
		{
			get
			{
				// Returns true only when every visible column has the same OriginY and SpanY. The
				// value -2 marks that no column has been seen yet, so with zero or one column the
				// result is true.
				UltraTreeColumnSet columnSet  = this.node.DisplayColumnSetResolved;				
				VisibleColumnsCollection visibleColumns = columnSet.VisibleColumns;
				int prevY = -2;
				int prevSpanY = -2;

				for ( int i = 0; i < visibleColumns.Count; i++ )
				{
					int y = visibleColumns[i].LayoutInfo.OriginY;
					
					if ( prevY != -2 && y != prevY )
						return false;

					// The spans must line up as well
					//
					int spanY = visibleColumns[i].LayoutInfo.SpanY;

					if (prevSpanY != -2 && spanY != prevSpanY)
						return false;

					prevY = y;
					prevSpanY = spanY;
				}

				return true;
			}
		}


		#endregion // HeadersLineUpVertically
		
		#region BorderStyle

		/// <summary>
		/// Returns the value of Appearance.BorderStyle based upon whether the tree should display
		/// resizing borders or not. 
		/// </summary>
		public override Infragistics.Win.UIElementBorderStyle BorderStyle
		{
			get
			{					
				return this.column.SettingsResolved.BorderStyleCell;
			}
		}

		#endregion // BorderStyle

		/// <summary>
		/// returns true if the element is responsible for clipping the rectangle passed
		/// into its DrawBackColor, DrawBackground and DrawBorder methods.
		/// </summary>
		protected override bool ClipSelf
		{
			get
			{
				return true;
			}
		}


		#region AllowAdjustment

		/// <summary>
		/// Returns true if the adjustment is Adjustable
		/// </summary>
		public override bool Adjustable
		{
			get
			{
				// override to retrun true for Adjustable UIElements 
				return true;
			}
		}

		private bool AllowResize
		{
			get { return this.column.SettingsResolved.AllowCellSizing != LayoutSizing.None; }
		}

		private bool AllowSpanResize
		{
			get 
			{
				return this.column.SettingsResolved.AllowCellSpanSizing != GridBagLayoutAllowSpanSizing.None;
			}
		}

		private IAdjustableLayoutItem AdjustableLayoutItem
		{
			get
			{
				return this.column;
			}
		}

		#endregion Allow

		/// <summary>
		/// Returns true if the focus rect should be drawn for the cell.
		/// </summary>
		protected override bool DrawsFocusRect
		{
			get 
			{
				UltraTree tree = this.UltraTree;

				// A focus rectangle is drawn only on the active cell, and only while it is not
				// being edited, because the editor shows its own caret instead.
				if ( ! tree.DrawsFocusRectResolved )
					return false;

				if ( tree.HasActiveCell )
				{
					bool isActiveCell			 = tree.IsActiveCell( this.node, this.DataColumn );
					bool isActiveCellInEditMode	 = this.UltraTree.IsCellInEditMode;

					return isActiveCell && ! isActiveCellInEditMode;
				}

				return false;
			}
		}

		/// <summary>
		/// Draws the focus rectangle.
		/// </summary>
		protected override void DrawFocus(ref UIElementDrawParams drawParams)
		{
			if ( !this.DrawsFocusRect)
				return;

			if (this.BorderStyle == UIElementBorderStyle.Solid)
			{
				Rectangle rect = this.Rect;
				// With a solid border the rectangle is one pixel shorter, so its bottom edge is
				// not drawn over the border line.
				rect.Height -= 1;
				drawParams.DrawFocusRectangle(rect);
			}
			else
				base.DrawFocus(ref drawParams);
		}

		/// <summary>
		/// Returns null if the cell cannot be activated.
		/// </summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem 
		{
			get 
			{
				// A cell that cannot be activated cannot be selected by clicking.
				if (!this.column.SettingsResolved.CanActivateCell(node))
					return null;

				return base.SelectableItem;
			}
		}


        #region HotTracking

        // We need this to optimize the mouse hover notifications. See the WantsMouseHoverNotification 
        // property for more information.
        //		
        private bool ShouldDisplayTooltip
        {
            get
            {
                if (null == this.node.Control)
                {
                    return false;
                }

                // No tooltip while a cell is in edit mode.
                if (this.UltraTree.IsCellInEditMode)
                    return false;

                // If tooltips are disabled then don't display them.
                //
                if (this.column.SettingsResolved.DisplaysCellTooltips)
                {
                    EmbeddableUIElementBase elem = this.GetDescendant(typeof(EmbeddableUIElementBase)) as EmbeddableUIElementBase;

                    if (null != elem)
                        return !elem.IsDataFullyVisible;
                }

                return false;
            }
        }

        #endregion	// HotTracking


		#region UIRole/UIState

		/// <summary>
		/// Overridden. <see cref="UIElement.UIRole"/>
		/// </summary>
		public override UIRole UIRole 
		{ 
			get 
			{
				UltraTree tree = this.Control as UltraTree;
				UltraTreeRole treeRole = null != tree ? tree.ComponentRole as UltraTreeRole : null;

				if ( null == treeRole )
					return null;

				return treeRole.GetRole( UltraTreeRoleInfo.ToInteger( UltraTreeApplicationStylingRole.TreeCell ) );
			}
		}

		internal RoleState UIState
		{
			get
			{
				RoleState state = RoleState.Normal;
				UltraTree tree  = this.UltraTree;
				
				if ( null != tree && null != this.node && null != this.column )
				{
					if ( this.node.IsActive )
						state |= RoleState.Active;

					if ( tree.IsActiveCell( this.node, this.column ) )
						state |= RoleState.ActiveCell;

					// HotTracked is set by checking the static hotTrackingElement, which the mouse
					// enter and leave handlers keep up to date.
					if ( this == (UIElement)UltraTreeNodeCellUIElement.hotTrackingElement )
						state |= RoleState.HotTracked;
				}

				return state;
			}
		}

		#endregion // UIRole/UIState


        #region InitAppearance

        /// <summary>
        /// Sets up the appearance object (the isnhered property member) with the
        /// appearance of this element. 
        /// </summary>
        /// <param name="appearance">Appearance object to init</param>
        /// <param name="requestedProps">Requested property flags.</param>
        protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
            this.column.SettingsResolved.ResolveCellAppearance( this.node, ref appearance, ref requestedProps );
        }


        #endregion InitAppearance

        #region PositionChildElements

        /// <summary>
		/// OnPositionChildElements
		/// </summary>
		protected override void PositionChildElements()
		{
			
			UltraTreeNode          node          = this.Node;
			UltraTreeNodeColumn    column        = this.Column;
			UltraTree              tree          = this.UltraTree;
			Rectangle              rect          = this.RectInsideBorders;
			EmbeddableEditorBase   embeddableEditor = null;

            // First get the embeddable editor
            UltraTreeNodeColumn dataColumn = this.DataColumn;
            UltraTreeNodeCell treeNodeCell = ( node.Cells.HasCell( dataColumn ) ? node.Cells[dataColumn] : null );

			// Get the cell editor
			embeddableEditor = column.SettingsResolved.GetEditor( treeNodeCell );


			// now create or grab the embeddable UI element that will be used
			//
			UIElementsCollection	childElements = this.ChildElements;

			// Clear out of date cached child elements before we start
			// fetching existing UIElement objects.
			// 
			this.childElementsCollection = null;

            // Get the ShowEditorButton before extracting the editor element
            //
            bool showEditorButtonIfApplicable = column.ShowEditorButton(node, this.UIState);

            // Reuses an element of the editor's type if one is already there, so it does not have
            // to be created again on every layout pass.
            EmbeddableUIElementBase elem = (EmbeddableUIElementBase)UIElement.ExtractExistingElement(
				childElements,
				embeddableEditor.GetEmbeddableElementType(), true);

            // now get/update the element passing in the embedder ( ie, the column ).
            //
            elem = embeddableEditor.GetEmbeddableElement(
                this,
                (EmbeddableEditorOwnerBase)column.EditorOwner,
                this,
				showEditorButtonIfApplicable,
                showEditorButtonIfApplicable,
                false,
                elem );

			Rectangle embeddableRect = rect;
			UltraTreeNodeColumn columnToScrollBy = node.GetDisplayColumnFromDataColumn( column );

			// Check to see if the node is indented - if it is save off the 
			// indent and shift the editor element to the right that much.
			if (tree.IsViewStyleOutlookExpress
				&& columnToScrollBy != null
				&& columnToScrollBy.IsExpansionIndicatorColumn)
			{
				// Indent for this level. For example, with level 1, an indent of 16 and a 9-pixel
				// indicator, the indicator starts at 32 - 9 = 23 pixels from the left and the
				// editor starts right after it at 32.
				int indent = (node.Level + 1) * tree.IndentResolved;
				if (node.HasExpansionIndicator)
				{
					// Uses 9 pixels when the node has no control to resolve the size from.
					int optionSize = node.Control != null ? node.Control.ExpansionIndicatorSizeResolved.Width : 9;

					Rectangle exIndRect = embeddableRect;

					// Get the width of the collapse +/- box
					//
					exIndRect.X += indent - optionSize;
					exIndRect.Y = rect.Top + (rect.Height/2) - optionSize/2;
					exIndRect.Width = optionSize;
					exIndRect.Height = optionSize;

					// The indicator is added only if some of it falls inside the cell.
					if (exIndRect.Left < rect.Right)
					{
						ExpansionIndicatorUIElement ele = ExpansionIndicatorUIElement.ExtractExistingElement(childElements,
							typeof(ExpansionIndicatorUIElement), true) as ExpansionIndicatorUIElement;

						if (null == ele)
							ele= new ExpansionIndicatorUIElement(this);

						ele.Rect = exIndRect;
						this.ChildElements.Add(ele);
					}

					embeddableRect.X = exIndRect.Right;
					embeddableRect.Width = rect.Right - exIndRect.Right;
				}
				else
				{
					embeddableRect.X += indent;
					embeddableRect.Width -= indent;
				}
			}

			// if the editor is clipped out, we don't have to add it
			if ( embeddableRect.Left < rect.Right )
			{
				UIElementBorderWidths borderWidths = DrawUtility.CalculateBorderWidths(BorderStyle);
				Border3DSide borderSides = BorderSides;
                
                // Where a border side is not drawn, the editor is made shorter by that border's
                // width. This is the height only, the top is not shifted.
                if ( ( borderSides & Border3DSide.Top ) == 0 )
                    embeddableRect.Height -= borderWidths.Top;

                if ( ( borderSides & Border3DSide.Bottom ) == 0 )
                    embeddableRect.Height -= borderWidths.Bottom;

                // set its bounds
				elem.Rect = embeddableRect;
				this.ChildElements.Add( elem );
				
			}
		}



		#endregion PositionChildElements

		#region GetContext
		/// <summary>
		/// Returns the UI element's context (if any) that is associated with the specified type. This method can
		/// be overriden to provide this information for custom UI elements.
		/// </summary>
		/// <param name="type">Type of requested context. Usually this is one of the context's that the element is decorated with.
		/// All elements decorated indirectly are also likely to be accessible using this API</param>
		/// <param name="checkParentElementContexts">When true, if the element doesn't have the context of the requested type, it will also
		/// check its parent element's and their sub-elements' contexts.</param>
		/// <returns>An object from which the requested context can be retrieved.</returns>
		public override object GetContext(Type type, bool checkParentElementContexts)
		{
			if (null != type)
			{
				// Handle derived types too.
				if (type == typeof(UltraTreeNodeCell) || type.IsSubclassOf(typeof(UltraTreeNodeCell)))
					return this.Cell;
			}

			// Requests for the cell or the column type, or types derived from them, are answered
			// directly. Everything else goes to the base class.
			if (null != type)
			{
				// Retrieve the column
				//
				if (type == typeof(UltraTreeNodeColumn) || type.IsSubclassOf(typeof(UltraTreeNodeColumn)))
					return this.Column;            
			}

			return base.GetContext(type, checkParentElementContexts);
		}
		#endregion //GetContext

		#region GetDescendant
		/// <summary>
		/// Returns a descendant element that is (or inherits from) the specified type and matches (at least partially) the specified contexts.
		/// </summary>
		/// <param name="type">Type of requested element</param>
		/// <param name="contexts">Subset of contexts that the requested element is decorated with.</param>
		/// <returns>And element instance if there's a match or null.</returns>
		/// <remarks>This method checks this element and ignores its peers. If you want to check its peers too 
		/// then use the parent elemnet's GetDescendant method.</remarks>
		public override UIElement GetDescendant(Type type, object[] contexts)
		{
			// Check if this is derived from the specified type
			//
 			if (type != null && ( type == this.GetType() || type.IsSubclassOf(this.GetType())))
			{
				// Matches only when the two contexts are this element's node and column, in either
				// order.
				if (contexts != null && contexts.Length == 2)
				{
					UltraTreeNode node = contexts[0] is UltraTreeNode ? contexts[0] as UltraTreeNode : contexts[1] is UltraTreeNode ? contexts[1] as UltraTreeNode : null;

					UltraTreeNodeColumn column = contexts[0] is UltraTreeNodeColumn ? contexts[0] as UltraTreeNodeColumn : contexts[1] is UltraTreeNodeColumn ? contexts[1] as UltraTreeNodeColumn : null;

					// check to see if the two contexts are the ones attibutable to the associated
					// node/band
					//
					if (node != null && node == this.node &&
						column != null && column == this.column)
						return this;
				}
			}

			return base.GetDescendant(type, contexts);
		}
		#endregion //GetDescendant

		#region OnMouseDown

		/// <summary>
		/// Called when mouse down happens.
		/// </summary>
		/// <param name="e">MouseEventArgs object.</param>
		/// <param name="adjustableArea">True if it's an adjustable area, false otherwise.</param>
		/// <param name="captureMouseForElement">The element that should capture the mouse.</param>
		/// <returns>True to discontinue mouse button tracking, false otherwise.</returns>
		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
            // Captures the mouse for a span resize only when span sizing is allowed and the drag
            // manager is already in span-resize mode.
            if (adjustableArea && this.AllowSpanResize && this.UltraTree.GridBagLayoutDragManager.IsInSpanResizeMode)
                captureMouseForElement = this;

			EmbeddableUIElementBase descElem = this.GetDescendant( typeof(EmbeddableUIElementBase) ) as EmbeddableUIElementBase;

			// Fire the CellMouseDown anywhere in the cell. The third parameter
			// indicates whether the mouse is over the editor's data area.
			//
			bool isInDataElem = 
				null != descElem && descElem.Rect.Contains( e.X, e.Y ) 
				&& !this.SupportsLeftRightAdjustmentsFromPoint( new Point( e.X, e.Y ) )
				&& !this.SupportsUpDownAdjustmentsFromPoint( new Point( e.X, e.Y ) );

			CellMouseDownInfo mouseDownInfo = new CellMouseDownInfo( e, this, isInDataElem );
			// The cell mouse-down notification goes out before the base class handles the click.
			node.OnCellMouseDown( mouseDownInfo );

			// call the base class
			bool retVal = base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);

			return retVal;
		}

		#endregion OnMouseDown

		#region OnDoubleClick
		/// <summary>
		/// Called when double click happens.
		/// </summary>
		protected override void OnDoubleClick(bool adjustableArea)
		{
			// If the cell can be resized, then auto-resize the column.
			//
			if ( adjustableArea && this.column.SettingsResolved.CanResizeCellHorizontal )
				this.column.PerformAutoResizeHelper( this, this.column.SettingsResolved.AutoSizeMode );
			else
				base.OnDoubleClick( adjustableArea );
		}
		#endregion OnDoubleClick
		
		#region OnMouseHover
		
		/// <summary>
		/// Called when mouse hovers over the element.
		/// </summary>
		protected override void OnMouseHover()
		{
			UltraTree tree = this.UltraTree;
			ToolTip toolTip = tree.ToolTip;

			Rectangle screenRect = tree.RectangleToScreen(this.Rect);
			EmbeddableUIElementBase elem = this.GetDescendant(typeof(EmbeddableUIElementBase)) as EmbeddableUIElementBase;

			if (null != elem)
			{
				// The tooltip covers the cell's screen rectangle and shows the editor's data.
				toolTip.Show(screenRect, true, true, true, Rectangle.Empty, false, false, elem.Editor, elem.Owner, this);
			}

			base.OnMouseHover();
		}
		
		#endregion OnMouseHover

		#region OnMouseLeave
		/// <summary>
		/// OnMouseLeave
		/// </summary>
		protected override void OnMouseLeave()
		{
			// Last chance to hide a tooltip upon mouseleave
			UltraTree tree = this.UltraTree;
			ToolTip toolTip = tree.ToolTip;

			// if we're showing a tooltip we need to hide it
			toolTip.Hide();

			base.OnMouseLeave();

            // Clears the static only if it still points to this element, so a cell that has just
            // been entered is not cleared.
            if (hotTrackingElement == this)
            {
                hotTrackingElement = null;
            }

			// Have to dirty the child elements so they get repositioned too in order to update their 
			// focus rect state.
			//
			this.DirtyChildElements( true );
		}

		#endregion // OnMouseLeave

		#region OnMouseEnter

		/// <summary>
		/// Called when the mouse enters the element.
		/// </summary>
		protected override void OnMouseEnter()
		{
			base.OnMouseEnter();

            hotTrackingElement = this;

			// Have to dirty the child elements so they get repositioned too in order to update their 
			// focus rect state.
			//
			this.DirtyChildElements( true );
		}

		#endregion // OnMouseEnter

		#region WantsMouseHoverNotification

		// We only need the mouse hover notifications if we are going to show a tool tip.
		//
		/// <summary>
		/// Gets a bool whether the element requires mouse hover notifications.
		/// </summary>
		protected override bool WantsMouseHoverNotification
		{
			get
			{
				// Hover events are requested only when a tooltip would actually be shown, which
				// keeps hover handling down.
				return this.ShouldDisplayTooltip;
			}
		}


		#endregion // WantsMouseHoverNotification

		#region LayoutItem Implementation

		/// <summary>
		/// Returns true if the element provides support for left right adjustments
		/// from the specified point
		/// </summary>
		/// <param name="point">Relative to the element&apos;s origin</param>
		public override bool SupportsLeftRightAdjustmentsFromPoint(Point point)
		{
			// The column's layout item must allow the adjustment first, and then the base element
			// must allow it too.
			if (!this.AdjustableLayoutItem.SupportsLeftRightAdjustmentsFromPoint( point, false))
				return false;
			
			return base.SupportsLeftRightAdjustmentsFromPoint(point);
		}

		/// <summary>
		/// Returns true if the element provides support for left up adjustments
		/// from the specified point
		/// </summary>
		/// <param name="point">Relative to the element&apos;s origin</param>
		public override bool SupportsUpDownAdjustmentsFromPoint(Point point)
		{
			if (!this.AdjustableLayoutItem.SupportsUpDownAdjustmentsFromPoint( point , false))
				return false;

			return base.SupportsUpDownAdjustmentsFromPoint(point);
		}

		/// <summary>
		/// Applies the adjustment that was detemined using the last call
		/// to GetAdjustmentRange during a resize operation
		/// </summary>
		/// <param name="delta"></param>
		public override void ApplyAdjustment(System.Drawing.Point delta)
		{
			AdjustableLayoutItem.ApplyAdjustment(delta, this);
		}

		/// <summary>
		/// returns the min and max adjustable values as well as the layout item
		/// that owns this element in order to perform an adjustment.
		/// </summary>
		/// <param name="point">The point passed down from the OnMouseDown event</param>
		/// <param name="range">An esult parameter to be populated with the applicable values</param>
		public override void GetAdjustmentRange(Point point, out UIElementAdjustmentRangeParams range)
		{
			bool supportsX = this.SupportsLeftRightAdjustmentsFromPoint( point );
			bool supportsY = this.SupportsUpDownAdjustmentsFromPoint( point );

			// Falls back to Vertical when neither direction applies.
			LayoutItemResizeDirection direction =
				supportsX && supportsY
				? LayoutItemResizeDirection.Both
				: supportsX
				? LayoutItemResizeDirection.Horizontal
				: LayoutItemResizeDirection.Vertical;
 
			AdjustableLayoutItem.GetAdjustmentRange(point, out range, this, direction);
		}

		/// <summary>
		/// notification that OnMouseDown was called on an element from
		/// which an element adjustment operation was discontinued due 
		/// to an invalid range or a return value of null from CanStartAdjustment
		/// </summary>
		public override void OnElementAdjustmentAborted()
		{
			this.AdjustableLayoutItem.OnElementAdjustmentAborted();
		}

		/// <summary>
		/// Shoud return whether the element allows element adjustments
		/// from this element&apos;s start point
		/// </summary>
		/// <param name="e">The MouseEventArgs object that was passed into the OnMouseDown call</param>
		/// <returns>A bool value indicating whether adjustments are allowed</returns>
		protected override bool CanStartAdjustment(MouseEventArgs e)
		{
			// Horizontal wins when the point supports both directions.
			Orientation orientation = 
				this.SupportsLeftRightAdjustmentsFromPoint( new Point( e.X, e.Y ) )
				? Orientation.Horizontal 
				: Orientation.Vertical;

			return this.AdjustableLayoutItem.CanStartAdjustment(e, this.AllowSpanResize, orientation, this);
		}

		/// <summary>
		/// Called when the DeltaX value is changing
		/// </summary>
		/// <param name="newDeltaX">The new DetaX value</param>
		protected override void OnNewDeltaX(int newDeltaX)
		{
			this.AdjustableLayoutItem.OnNewDeltaX(newDeltaX, this);
			base.OnNewDeltaX (newDeltaX);
		}

		/// <summary>
		/// Called when the DeltaY value is changing
		/// </summary>
		/// <param name="newDeltaY">The new DeltaY value</param>
		protected override void OnNewDeltaY(int newDeltaY)
		{
			this.AdjustableLayoutItem.OnNewDeltaY(newDeltaY, this);
			base.OnNewDeltaY (newDeltaY);
		}

		/// <summary>
		/// returns the cursor for the specified point of this element
		/// or null if no valid cursor exists
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public override Cursor GetAdjustableCursor(Point point)
		{
			bool supportsX = this.SupportsLeftRightAdjustmentsFromPoint( point );
			bool supportsY = this.SupportsUpDownAdjustmentsFromPoint( point );

			LayoutItemResizeDirection direction =
				supportsX && supportsY
				? LayoutItemResizeDirection.Both
				: supportsX
				? LayoutItemResizeDirection.Horizontal
				: LayoutItemResizeDirection.Vertical;

			Cursor cursor = AdjustableLayoutItem.GetAdjustableCursor(point, AllowSpanResize, direction);

			if ( cursor != null )
				return cursor;

            return base.GetAdjustableCursor(point);
		}

		#endregion // LayoutItem Implementation
		
		#region Accessibility

		#region IsAccessibleElement

		/// <summary>
		/// Returns true (default).
		/// </summary>
		public override bool IsAccessibleElement
		{
			get
			{
				return true;
			}
		}


		#endregion //IsAccessibleElement

		#region AccessibilityInstance

		/// <summary>
		/// Gets the instance of the AccessibleObject that is associated with this element
		/// </summary>
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				// Reading Cell creates the cell if it does not exist yet.
				return this.Cell.AccessibilityObject;
			}
		}


		#endregion //AccessibilityInstance


		#endregion // Accessibility
	}
}
