using System;
using System.Windows.Forms;

using System.Drawing;
using Infragistics.Win;		// For UIElementBorderStyle enum
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// UIElement for a treeControl's client area
    /// </summary>
    public class NodeClientAreaUIElement : UIElement
    {
		/// <summary>
		/// Maps each node laid out in the last pass to its element, for lookups that avoid a tree
		/// walk.
		/// </summary>
		private System.Collections.Generic.Dictionary<UltraTreeNode, TreeNodeUIElement> nodeElements;

        /// <summary>
        /// Visible index range laid out in the previous pass; -1 means no pass yet, which disables
        /// element caching.
        /// </summary>
        private int lastStartIndex = -1;
        private int lastEndIndex = -1;
        
        #region CONSTRUCTOR

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="parent">Parent UIElement</param>
        public NodeClientAreaUIElement(UIElement parent)
            : base(parent)
        {
        }

        #endregion CONSTRUCTOR

        #region PositionChildElements

        /// <summary>
        /// Repositions this element's child elements
        /// </summary>
        protected override void PositionChildElements()
        {
            UltraTree tree = this.Control as UltraTree;

            UIElementsCollection childElements = this.ChildElements;

            System.Drawing.Rectangle boundsBorders = this.RectInsideBorders;

			bool isOutlookViewStyle = tree.IsViewStyleOutlookExpress;

            // Clearing the child collection makes every element added below a fresh child; the old
            // ones stay reachable through childElements for reuse.
            this.childElementsCollection = null;

			// Bound nodes are brought up to date before the visible list is read, so counts and
			// indexes below match the data.
			tree.Nodes.VerifyBoundNodes();

			// With nothing visible, the lookup is emptied so no stale element is returned for a
			// removed node.
			if (tree.VisibleNodesArray.Count == 0)
			{				
				if (null != this.nodeElements)
				{
					this.nodeElements.Clear();
				}

				return;
			}
			
			Size maxScrollSize	=	tree.VisibleNodesManager.ScrollSize;

			UltraTreeNode node = null;
			int	indent	=	tree.IndentResolved;

			Rectangle workRectangle = boundsBorders;
			int	currentNodeX	= 	0,
				currentNodeY	=	boundsBorders.Top,
				currentNodeHeight,
				currentNodeSpacingBefore,
				currentNodeSpacingAfter;
			
			TreeNodeUIElement nodeElement;
			TreeNodeUIElement	tempNodeUI;

			ViewStyle	viewStyle		=	tree.ViewStyleResolved;
			bool		isViewStyleStandard	=	viewStyle	==	ViewStyle.Standard;

            TreeNodeUIElement nodeUI;
            TreeNodeUIElement parentNodeUI;
            NodeConnectorUIElement nodeConnector = null;

            // Keep track of the deepest node we have hit otherwise we will have a vertical scrollbar
            // even when all the nodes can be shown (since we may not get the last line elements drawn).
            //
            int maxLevel = 0;

            // Keep track of how much the column set element was drawn below the node's area. This is needed
            // for the cases where the column set element uses border in between its
            // cells in which case the column set element has to be intersected by 1 pixel above the node's bottom
            // to draw the border outlines of the header cells.
            //
            int prevColumnSetElemDrawnBelowNodeHeight = 0;
            
            // Replaced inside the loop by the last index actually laid out; stays at the count
            // only if the loop never runs.
            int lastVisibleIndex = tree.VisibleNodesArray.Count;

			int startNodeIndex = tree.TopNode.VisibleIndex;
			// A top node that is not visible reports a negative index, so layout then starts from
			// the first visible node.
			startNodeIndex = startNodeIndex >= 0 ? startNodeIndex : 0;

			System.Collections.Hashtable newNodeElementsTable = new System.Collections.Hashtable( childElements.Count / 2 );

			// Old node elements still in the visible range are moved into the table keyed by node,
			// so a scroll reuses each node's own element.
			CacheNodeElements( newNodeElementsTable, childElements, startNodeIndex );

			System.Collections.ArrayList visibleNodes = tree.VisibleNodesArray;
			int visibleNodeCount = visibleNodes.Count;

			// In this mode the 1 pixel header overlap below is never recalculated and stays at 0.
			bool drawOutlookBorder = viewStyle == ViewStyle.OutlookExpress 
				&& tree.ColumnSettings.RootColumnSet.SettingsResolved.BorderStyleCell == UIElementBorderStyle.None;

			if (null == this.nodeElements)
				this.nodeElements = new System.Collections.Generic.Dictionary<UltraTreeNode, TreeNodeUIElement>(10);
			else
				this.nodeElements.Clear();
            
            #region Draw Remaining Node UIElements

			for (int visibleIndex = startNodeIndex; visibleIndex < visibleNodeCount; visibleIndex++)
			{
                // Redundant with the loop bound, since visibleNodeCount was read from the same
                // list.
                if(visibleIndex < visibleNodes.Count)
                {
				    node = visibleNodes[visibleIndex] as UltraTreeNode;

                    // If we are showing full row selection mode, than we
                    // want to use the left value of the work rect.
                    //
				    if (tree.IsInFullRowSelectMode)
				    {
					    currentNodeX		= workRectangle.Left;
				    }
				    else
				    {
					    currentNodeX = node.HorizontalPosition;
				    }

				    currentNodeSpacingBefore	=	node.NodeSpacingBeforeResolved;
				    currentNodeY				+=	currentNodeSpacingBefore;

				    // Display the column headers.
				    // 
				    if( node.DisplaysHeaderArea )
				    {
					    UltraTreeColumnSet colSet = node.DisplayColumnSetResolved;

					    // See if there is an existing column set element, and if not create a new one.
					    // 
					    ColumnHeaderAreaUIElement columnSetElement = UIElement.ExtractExistingElement( childElements, typeof( ColumnHeaderAreaUIElement ), true ) as ColumnHeaderAreaUIElement;
					    if ( null == columnSetElement ) 
						    columnSetElement = new ColumnHeaderAreaUIElement( this, colSet );
					    else
						    columnSetElement.Initialize( colSet );

					    int elemOriginX = currentNodeX;

                        // If the ViewStyle is Outlook, don't add the indent
                        //
                        if (!isOutlookViewStyle)
						{
							// if we are not a root level node then start the ColumnSetElement indented
							if ( node.Level > 0 || tree.ShouldIndentRootLevel )
								elemOriginX += tree.IndentResolved;							
						}

						ColumnSetLayoutManager colSetLayoutManager = colSet.LayoutManager;

						Size headerSize = colSetLayoutManager.HeaderAreaSize;

						// We'll set the bounds on this element to line it up next to the node being displayed.
						columnSetElement.Rect = new Rectangle( new Point( elemOriginX, currentNodeY + prevColumnSetElemDrawnBelowNodeHeight ), headerSize );
					
						this.ChildElements.Add( columnSetElement );
						
						currentNodeY		+= headerSize.Height + prevColumnSetElemDrawnBelowNodeHeight;
				    }

				    nodeElement			= this.GetNodeElement( newNodeElementsTable, childElements, node );

				    currentNodeHeight	=	node.ItemHeightResolved; 

                    Rectangle nodeElementRect = new Rectangle( currentNodeX, currentNodeY, nodeElement.Node.Size.Width, currentNodeHeight );

				    // Set the width of the node ui elements to be the full width of the client area
				    // if full row select is enabled.
				    // 
				    if ( tree.IsInFullRowSelectMode )
				    {
					    // Taking the smaller left keeps a node scrolled to the left of the client
					    // area covered by its full row rectangle.
					    int left = Math.Min( workRectangle.Left, nodeElementRect.Left );
					    int width = workRectangle.Width;
					    nodeElementRect = new Rectangle( left, nodeElementRect.Top, width, nodeElementRect.Height );
				    }

				    // Set the new rect of the node ui element.
				    // 
				    nodeElement.Rect = nodeElementRect;

                    this.ChildElements.Add(nodeElement);

					// A node appears once in the visible list; the check only guards the
					// dictionary against a duplicate key exception.
					if (!this.nodeElements.ContainsKey(node))
						this.nodeElements.Add(node, nodeElement);

                    currentNodeSpacingAfter	=	node.NodeSpacingAfterResolved;

                    currentNodeHeight	+=	currentNodeSpacingAfter;

				    #region BorderStyleNode

				    if ( !drawOutlookBorder )
				    {
					    bool hasNodeBorder	=	node.BorderStyleNodeResolved != UIElementBorderStyle.None;

					    if ( isViewStyleStandard || false == node.ShowColumnsResolved )
						    prevColumnSetElemDrawnBelowNodeHeight	=	0;
					    else
						    prevColumnSetElemDrawnBelowNodeHeight	=	hasNodeBorder || ( currentNodeSpacingAfter != 0 ) ? 0 : 1;
				    }

				    #endregion BorderStyleNode

				    currentNodeY += currentNodeHeight - prevColumnSetElemDrawnBelowNodeHeight;

				    maxLevel = Math.Max( maxLevel, node.Level );

				    // Keep track of the maximum nodes that we can fit in. Otherwise we will have a vertical
				    // scroll bar even if all the nodes fit in.
				    // 
				    lastVisibleIndex = visibleIndex;

				    // Stops once the laid out rows pass the bottom; the last row may be only
				    // partly visible.
				    if (currentNodeY > boundsBorders.Bottom )
					    break;
                }
            }

            lastStartIndex = startNodeIndex;
            lastEndIndex = lastVisibleIndex;

            #endregion Draw Remaining Node UIElements

            #region Draw NodeConnectors

            if (tree.ShowLinesResolved)
            {
                nodeConnector = null;
                nodeUI = null;
                parentNodeUI = null;

                // used to measure the y position of nodeconnectors
                int referenceY = 0;

                // Without root lines, level 0 gets no vertical connector, so the pass starts at
                // level 1.
                int offset = tree.ShowRootLinesResolved ? 0 : 1;

                bool connectors = false;

                UltraTreeNode node2 = tree.VisibleNodesArray[0] as UltraTreeNode;

                bool nonStandardView = tree.IsViewStyleStandard == false;

                if (nonStandardView)
                    node2 = tree.TopNode;

                // Connectors are built one level at a time, each pass walking the laid out rows
                // from top to bottom and tracking referenceY, the Y where the current vertical
                // line starts.
                for (int level = offset; level <= maxLevel; level++)
                {
                    currentNodeY = boundsBorders.Top;
                    referenceY = currentNodeY;
                    currentNodeHeight = 0;

                    bool flag = true;

                    int start = startNodeIndex;

                    // lastEndIndex is read once as x; index is moved forward inside the loop when
                    // a parent is skipped to, which also ends the pass when it moves past x.
                    for (int x = lastEndIndex, index = start; index <= x; index++)
                    {
                        if (index >= tree.VisibleNodesArray.Count)
                            continue;

                        node = tree.VisibleNodesArray[index] as UltraTreeNode;

                        if (node.Level == level)
                        {
                            connectors = true;

                            // get the children indent
                            currentNodeX = node.HorizontalPosition;

                            // this is where the connector always ends
                            nodeUI = GetDescendant(typeof(TreeNodeUIElement), node) as TreeNodeUIElement;

                            // Only the first node of this level in the pass decides where its line
                            // begins: -1 when it is the first node shown, the parent's bottom when
                            // the parent is on screen, else the top edge so the line comes in from
                            // above.
                            if (flag)
                            {
                                flag = false;

                                int firstIndex = nonStandardView ? start : 0;

                                // continue connector from parent or previous sibling
                                if (node.VisibleIndex == firstIndex)
                                    referenceY = -1;
                                else if (node.Parent != null &&
                                    node.Parent.VisibleIndex <= x
                                    && node.Parent.VisibleIndex >= start
                                    )
                                {
                                    // we know the first node is either parent or 
                                    // sibling of parent because of fall through
                                    parentNodeUI = GetNextNodeUIElement(node.Level - 1, node.VisibleIndex, true);
                                    referenceY = parentNodeUI.Rect.Bottom;
                                }
                                else
                                {
                                    referenceY = boundsBorders.Top;
                                }
                            }

                            bool hasExpansionIndicator = node.HasExpansionIndicator;
                            bool isLastVisSibling = node.IsLastVisibleSibling;

                            // node is the indicated level, draw needed lines
                            if (hasExpansionIndicator || isLastVisSibling)
                            {
                                // A non-negative reference draws a line from it down to just above
                                // this node's expansion indicator or centre.
                                if (referenceY >= 0)
                                {
                                    nodeConnector =
                                        (NodeConnectorUIElement)UIElement.ExtractExistingElement(childElements, typeof(NodeConnectorUIElement), true);

                                    if (nodeConnector == null)
                                        nodeConnector = new NodeConnectorUIElement(this);

                                    nodeConnector.Rect = new Rectangle(
                                        currentNodeX,
                                        referenceY,
                                        indent,
                                        GetVConnectorTop(nodeUI) - referenceY - 1);

                                    this.ChildElements.Add(nodeConnector);
                                }
                                else if (flag == false)
                                {
                                    nodeConnector =
                                        (NodeConnectorUIElement)UIElement.ExtractExistingElement(childElements, typeof(NodeConnectorUIElement), true);

                                    if (nodeConnector == null)
                                        nodeConnector = new NodeConnectorUIElement(this);

                                    // Level 0 nodes take the line start from node2; deeper levels
                                    // from the first visible node.
                                    node2 = node.Level == 0 ? node2 : tree.VisibleNodesArray[0] as UltraTreeNode;

                                    tempNodeUI = GetDescendant(typeof(TreeNodeUIElement), node2) as TreeNodeUIElement;

                                    if (tempNodeUI != null && node2 != null)
                                        referenceY = GetVConnectorBottom(tempNodeUI);
                                    else
                                        referenceY = boundsBorders.Top;

                                    nodeConnector.Rect = new Rectangle(
                                        currentNodeX,
                                        referenceY,
                                        indent,
                                        GetVConnectorTop(nodeUI) - referenceY - 1);

                                    this.ChildElements.Add(nodeConnector);
                                }

                                // The last visible sibling ends this line; the scan jumps to the
                                // next expanded node one level up, whose children start a new line
                                // below it.
                                if (isLastVisSibling)
                                {
                                    // composite to start bottom vertical connector
                                    parentNodeUI = GetNextExpandedNodeUIElement(level - 1, index);

                                    // No such parent on screen: the line runs to the bottom edge
                                    // only if rows at this level continue past it, and this
                                    // level's pass then ends.
                                    if (parentNodeUI == null)
                                    {
                                        if (ShouldDrawVerticalConnectorToBottom(nodeUI))
                                        {
                                            nodeConnector =
                                                (NodeConnectorUIElement)UIElement.ExtractExistingElement(childElements, typeof(NodeConnectorUIElement), true);

                                            if (nodeConnector == null)
                                                nodeConnector = new NodeConnectorUIElement(this);

                                            if (hasExpansionIndicator)
                                                referenceY = GetVConnectorBottom(nodeUI);

                                            nodeConnector.Rect = new Rectangle(
                                                currentNodeX,
                                                referenceY,
                                                indent,
                                                boundsBorders.Bottom - referenceY);

                                            this.ChildElements.Add(nodeConnector);
                                        }

                                        break;
                                    }
                                    else
                                    {
                                        referenceY = parentNodeUI.Rect.Bottom;
                                        // The loop increment moves on to the first row after that
                                        // parent.
                                        index = parentNodeUI.Node.VisibleIndex;
                                        continue;
                                    }
                                }

                                // The next segment starts below this node's expansion indicator,
                                // or at its centre when it has none.
                                referenceY = GetVConnectorBottom(nodeUI);
                            }

                            if (ShouldDrawVerticalConnectorToBottom(nodeUI))
                            {
                                // No later sibling on screen means the line must run off the
                                // bottom of the client area.
                                TreeNodeUIElement nextNodeUI = GetNextNodeUIElement(node.Level, node.VisibleIndex, false);

                                if (nextNodeUI == null)
                                {
                                    nodeConnector =
                                        (NodeConnectorUIElement)UIElement.ExtractExistingElement(childElements, typeof(NodeConnectorUIElement), true);

                                    if (nodeConnector == null)
                                        nodeConnector = new NodeConnectorUIElement(this);

                                    // -1 means no start was found yet, so the start is taken from
                                    // the top row element.
                                    if (referenceY == -1)
                                    {
                                        node2 = node.Level == 0 ? node2 : tree.VisibleNodesArray[0] as UltraTreeNode;

                                        parentNodeUI = GetDescendant(typeof(TreeNodeUIElement), node2) as TreeNodeUIElement;

                                        if (parentNodeUI != null && node2 != null)
                                            referenceY = GetVConnectorTop(parentNodeUI);
                                        else
                                            referenceY = boundsBorders.Top;
                                    }

                                    nodeConnector.Rect = new Rectangle(
                                        currentNodeX,
                                        referenceY,
                                        indent,
                                        boundsBorders.Bottom - referenceY);

                                    this.ChildElements.Add(nodeConnector);

                                    // Nothing below needs drawing at this level once the line
                                    // reaches the bottom edge.
                                    break;
                                }
                                else if (referenceY != -1)
                                {
                                    nodeConnector =
                                        (NodeConnectorUIElement)UIElement.ExtractExistingElement(childElements, typeof(NodeConnectorUIElement), true);

                                    if (nodeConnector == null)
                                        nodeConnector = new NodeConnectorUIElement(this);

                                    nodeConnector.Rect = new Rectangle(
                                        currentNodeX,
                                        referenceY,
                                        indent,
                                        GetVConnectorTop(nodeUI) - referenceY - 1);

                                    this.ChildElements.Add(nodeConnector);
                                }

                                if (referenceY > -1)
                                {
                                    referenceY = GetVConnectorBottom(nodeUI);
                                }
                            }
                        }
                        else if (node.Level < level)
                        {
                            // an ancestor level node moves the reference point below itself
                            tempNodeUI = GetDescendant(typeof(TreeNodeUIElement), node) as TreeNodeUIElement;
                            // A row at a shallower level breaks the line; the next segment starts
                            // under that row.
                            referenceY = tempNodeUI != null ? tempNodeUI.Rect.Bottom : referenceY;
                        }
                    }

                    // The flag is set once and never reset, so this runs only while no level has
                    // yet had a node on screen.
                    if (connectors == false)
                    {
                        // no nodes found for this iteration, so draw a "pseudo" node
                        node = this.GetClosestNode(level, start, true);

                        // A line crosses the whole client area only if an off screen node above at
                        // this level has siblings after it.
                        if (node != null && node.IsLastViewableSibling == false)
                        {
                            nodeConnector =
                                (NodeConnectorUIElement)UIElement.ExtractExistingElement(childElements, typeof(NodeConnectorUIElement), true);

                            if (nodeConnector == null)
                                nodeConnector = new NodeConnectorUIElement(this);

                            if (tree.ShowRootLinesResolved)
                                currentNodeX = boundsBorders.Left + level * tree.IndentResolved;
                            else
                                currentNodeX = boundsBorders.Left + (level - 1) * tree.IndentResolved;

                            // The connector column scrolls with the content, so the horizontal
                            // scroll offset is subtracted from its X.
                            currentNodeX -= tree.ScrollbarControl.HScrollPosition;

                            nodeConnector.Rect = new Rectangle(currentNodeX, boundsBorders.Top,
                                tree.IndentResolved, boundsBorders.Height);

                            this.ChildElements.Add(nodeConnector);
                        }
                    }
                }
            }

            #endregion Draw NodeConnectors
        }
        #endregion PositionChildElements

        #region ExtractExistingNodeElement

		/// <summary>
		/// Prefers the element that already shows this node; otherwise reuses any other node
		/// element, taking from the end of the list.
		/// </summary>
		private UIElement ExtractExistingNodeElement( UIElementsCollection oldElements, UltraTreeNode node )
		{
			UIElement element = null;

			if (oldElements != null)
			{
				// This should be quite fast, since we'll most-likely find an exact match, and just return it
				//
				element = UIElement.ExtractExistingElement(oldElements, typeof(TreeNodeUIElement), true, node) as UIElement;

				// If we get an exact match, then just return that.  There is no need to search further in that case.
				//
				if (element != null)
					return element;

				// Don't reuse the TreeNodeUIElement that contains the element last entered by the mouse.
				//  
				UIElement treeMainUI = node.Control == null ? null : ((IUltraControlElement)node.Control).MainUIElement.LastElementEntered;
				UIElement treeNodeUIParent = treeMainUI == null ? null : treeMainUI.GetAncestor(typeof(TreeNodeUIElement));

				if (element == null)
				{
					for (int i = oldElements.Count - 1; i >= 0; i--)
					{
						element = (UIElement)oldElements[i];

						if (element != treeNodeUIParent && element is TreeNodeUIElement)
						{
                            // The slot is set to null so the same element cannot be handed out
                            // twice in one pass.
                            oldElements[i] = null;
                            return element;
						}
					}
				}
			}

            return null;
		}

        #endregion ExtractExistingNodeElement

        #region GetClosestNode

        /// <summary>
        /// Returns the closest node by traversing backwards or forwards.
        /// </summary>
        /// <param name="level">The level for which to find the closest node</param>
        /// <param name="visibleIndex">The visible index of the node at the desired level</param>
        /// <param name="previous">Indicates whether to search backward or forward through nodes. If true, search backward.</param>
        /// <returns>An UltraTreeNode, or null</returns>
        private UltraTreeNode GetClosestNode(int level, int visibleIndex, bool previous)
        {
            // With nothing before the first row or after the last, there is no closest node to
            // find.
            if (previous && visibleIndex == 0)
                return null;

            UltraTree tree = this.Control as UltraTree;

            if (!previous && visibleIndex == tree.VisibleNodesManager.VisibleNodes.Count - 1)
                return null;

            UltraTreeNode node = null;

            if (previous)
            {
                for (int i = visibleIndex - 1; i >= 0; i--)
                {
                    node = tree.VisibleNodesManager.VisibleNodes[i] as UltraTreeNode;

                    if (node.Level == level)
                        return node;
                }
            }
            else
            {
                for (int i = visibleIndex + 1; i < tree.VisibleNodesManager.VisibleNodes.Count; i++)
                {
                    node = tree.VisibleNodesManager.VisibleNodes[i] as UltraTreeNode;

                    if (node.Level == level)
                        return node;
                }
            }

            return null;
        }

        #endregion GetClosestNode

        #region GetNextNodeUIElement

        /// <summary>
        /// With previous false the last match in child order is kept, so the result is the last
        /// laid out node of that level after visibleIndex; with previous true, the last one before
        /// it. Null when none or level is negative.
        /// </summary>
        private TreeNodeUIElement GetNextNodeUIElement(int level, int visibleIndex, bool previous)
        {
            if (level < 0)
                return null;

            TreeNodeUIElement nodeUI = null, ui = null;

			for ( int childIndex = 0; childIndex < this.ChildElements.Count; childIndex++)
			{
                nodeUI = this.ChildElements[childIndex] as TreeNodeUIElement;

                if (nodeUI != null)
                {
                    if (nodeUI.Node.Level == level && !previous && nodeUI.Node.VisibleIndex > visibleIndex)
                        ui = nodeUI;

                    if (nodeUI.Node.Level == level)
                    {
                        if (previous && nodeUI.Node.VisibleIndex < visibleIndex)
                            ui = nodeUI;
                    }
                }
            }

            return ui;
        }

        #endregion GetNextNodeUIElement

        #region GetNextExpandedNodeUIElement

        /// <summary>
        /// Returns the first expanded node of the level after visibleIndex. With no match, the last
        /// child element is returned, or null if that child is not a node element.
        /// </summary>
        private TreeNodeUIElement GetNextExpandedNodeUIElement(int level, int visibleIndex)
        {
            if (level < 0)
                return null;

			TreeNodeUIElement nodeUI = null;

			for ( int childIndex = 0; childIndex < this.ChildElements.Count; childIndex++)
			{
				nodeUI = this.ChildElements[childIndex] as TreeNodeUIElement;

				if (nodeUI != null && nodeUI.Node.Level == level && nodeUI.Node.VisibleIndex > visibleIndex && nodeUI.Node.Expanded)
				{
					return nodeUI;
				}
			}

			return nodeUI;
        }

        #endregion GetNextExpandedNodeUIElement

        #region GetVConnectorTop

        /// <summary>
        /// Y at the top of the node's expansion indicator, or the node's centre without one; for
        /// example top 40, height 20, indicator 9 gives 40 + 10 - 4 = 46.
        /// </summary>
        private static int GetVConnectorTop(TreeNodeUIElement nodeUI)
        {
            if (nodeUI == null)
                return 0;

            int offset = 0;

            if (nodeUI.Node.HasExpansionIndicator)
            {
                UltraTree tree = nodeUI.Control as UltraTree;
                offset = tree != null ? tree.ExpansionIndicatorSizeResolved.Height / 2 : 4;
            }

            return nodeUI.Rect.Top + nodeUI.Rect.Height / 2 - offset;
        }
        #endregion GetVConnectorTop

        #region GetVConnectorBottom

        /// <summary>
        /// Y at the bottom of the expansion indicator: top 40, height 20, indicator 9 gives 40 + 10
        /// + 4 = 54. Without an indicator it is the centre.
        /// </summary>
        private static int GetVConnectorBottom(TreeNodeUIElement nodeUI)
        {
            if (nodeUI == null)
                return 0;

            Rectangle rect = nodeUI.Rect;

			UltraTreeNode node = nodeUI.Node;
			UltraTree tree = node != null ? node.Control : null;
            int ehsize = tree != null ? tree.ExpansionIndicatorSizeResolved.Height : 9;

            int offset = node == null || !node.HasExpansionIndicator ? 0 : (int)Math.Floor( (double)ehsize / 2d );

            return rect.Top + rect.Height / 2 + offset;
        }

        /// <summary>
        /// True when the rows after this node reach the bottom edge before another node of its
        /// level appears on screen, so its line must run to the bottom.
        /// </summary>
        private bool ShouldDrawVerticalConnectorToBottom(TreeNodeUIElement nodeUI)
        {
            if (nodeUI == null)
                return false;

            UltraTree tree = nodeUI.Control as UltraTree;

            UltraTreeNode node = null;

            int accumHeight = nodeUI.Rect.Bottom;

            Rectangle uitreeRect = RectInsideBorders;

            for (int index = nodeUI.Node.VisibleIndex + 1; index < tree.VisibleNodesArray.Count; index++)
            {
                node = tree.VisibleNodesArray[index] as UltraTreeNode;

                // Headers are added because they take room in the layout in addition to the row
                // itself.
                accumHeight += node.ItemHeightResolvedWithSpacing;

                if (node.DisplaysHeaderArea)
                    accumHeight += node.DisplayColumnSetResolved.LayoutManager.HeaderAreaSize.Height;

                if (accumHeight >= uitreeRect.Bottom && !nodeUI.Node.IsLastViewableSibling)
                    return true;

                if (node.Level == nodeUI.Node.Level && node.VerticalPosition < uitreeRect.Bottom)
                    return false;
            }

            return false;
        }

        #endregion GetVConnectorBottom

        #region DrawForeground

        /// <summary>
        /// Draws the foreground
        /// </summary>
        /// <param name="drawParams">Valid UIElementDrawParams instance with all the needed information for drawing the item </param>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
        }
        #endregion DrawForeground

        #region InitAppearance

        /// <summary>
        /// Prepares an AppearanceData structure with the appearance settings that
        /// should be used to draw the element
        /// </summary>
        /// <param name="appearance">The AppearanceData structure to initialize</param>
        /// <param name="requestedProps">Flags indictating which properties need to be set in the looked-up appearance</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            UltraTree tree = this.Control as UltraTree;
            if (tree != null )
            {
                tree.ResolveClientAreaAppearance( ref appearance, ref requestedProps );
            }
        }
        #endregion InitAppearance

        #region BorderStyle

        /// <summary>
        /// Overriden. Returns the border style of this element.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
			get
			{
				return UIElementBorderStyle.None;
			}			
		}

        /// <summary>
        /// Overridden. Returns the sides to paint for the border (no sides).
        /// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				return 0;
			}
		}

        #endregion BorderStyle

        #region ClipChildren

        /// <summary>
        /// Indicates whether the element should only paint its child
        /// elements within the visible portions of its rect.
        /// </summary>
        protected override bool ClipChildren
        {
            // This signifies that the child elements should be clipped to
            // lay within this elements bounds.
            //
            get { return true; }
        }
        #endregion ClipChildren
		
        #region UIRole

        /// <summary>
        /// Returns the UI role of the element.
        /// </summary>
        public override UIRole UIRole
        {
            get
            {
                UltraTree tree = this.Control as UltraTree;
                UltraTreeRole compRole = null != tree ? tree.ComponentRole as UltraTreeRole : null;

                return null != compRole ? compRole.GetRole( UltraTreeRoleInfo.ToInteger( Infragistics.Win.UltraWinTree.UltraTreeApplicationStylingRole.TreeControlArea ) ) : null;
            }
        }

        #endregion // UIRole

		#region Private Methods

		private void CacheNodeElements( System.Collections.Hashtable table, UIElementsCollection oldElements, int startIndex )
		{
			if ( null == table )
				return;

			if ( lastStartIndex < 0 || lastEndIndex < 0 )
				return;

			// Number of rows in the last pass, reused so the cached range keeps the same size
			// after a scroll.
			int visibleElementCount	= lastEndIndex - lastStartIndex;

			int firstVisibleIndex	= startIndex;
			int lastVisibleIndex	= firstVisibleIndex + visibleElementCount;

			int elementCount = oldElements.Count;
			int lastExistingIndex = elementCount - 1;

			// After scrolling down by n, the first n old elements belong to rows now above the
			// top, so the scan stops before them.
			int firstExistingIndex = ( startIndex > lastStartIndex ) 
				? startIndex - lastStartIndex : 0;
			
			// reverse loop to allow removal
			for ( int i = lastExistingIndex; i >= firstExistingIndex; i-- )
			{
				TreeNodeUIElement element = oldElements[ i ] as TreeNodeUIElement;

				if ( null != element )
				{
					UltraTreeNode node = element.Node;
					int visibleIndex = node.VisibleIndex;

					if ( visibleIndex >= firstVisibleIndex && visibleIndex <= lastVisibleIndex )
					{
						table[ node ] = element;

						// this removal will improve extraction time for non-visible elements
						oldElements.Remove( element );
					}
				}
			}

		}

		private TreeNodeUIElement GetNodeElement( System.Collections.Hashtable table, UIElementsCollection oldElements, UltraTreeNode node )
		{
			TreeNodeUIElement element = null;

			// the table contains a cache of the elements 
			if ( null != table )
			{
				element = table[ node ] as TreeNodeUIElement;
			}


			if ( null == element )
			{
				element = ExtractExistingNodeElement( oldElements, node ) as TreeNodeUIElement;

				if ( null == element )
				{
					//no existing TreeNodeUIElement's - make a new one
					element = new TreeNodeUIElement( this );
				}
				else
				{
					// DirtyChildElements not needed (it will be regenerated)
					element.DirtyChildElements( false );
				}

				// Only elements taken from old children or new ones are initialized; a cached
				// element already shows this node.
				element.InitializeNode( node );
			}
			
			return element;
		}
		
		// Gets the TreeNodeUIElement for a given Node
		internal TreeNodeUIElement GetNodeElement(UltraTreeNode node)
		{
			if (node == null)
				return null;

			// We should be able to find it in the dictionary
			//
			if (this.nodeElements != null)
			{
				TreeNodeUIElement nodeElement = null;

				if (this.nodeElements.TryGetValue(node, out nodeElement))
					return nodeElement;
			}
			
			// If not found, fall back to our original lookup method.
			// 
			return GetDescendant(typeof(TreeNodeUIElement), node) as TreeNodeUIElement;
		}

		#endregion Private Methods
	}
}
