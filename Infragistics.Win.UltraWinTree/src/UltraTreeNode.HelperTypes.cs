namespace Infragistics.Win.UltraWinTree
{
    #region Using directives

    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.Serialization;
    using System.Diagnostics;
    using System.Text;
    using System.Security.Permissions;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;

    using System.Globalization;
    using Infragistics.Shared;
    using Infragistics.Shared.Serialization;
    using Infragistics.Win.UltraMessageBox;
    #endregion Using directives

    #region UltraTreeNode Class

	/// <summary>
	/// Represents a single node of the <see cref="Infragistics.Win.UltraWinTree.UltraTree"/> control.
	/// </summary>
	public partial class UltraTreeNode : KeyedSubObjectBase, ISerializable, ICloneable, IComparable, Infragistics.Shared.ISelectableItem, IDeserializationCallback
	{
		/// <summary>
		/// The minimum node size
		/// </summary>
        internal static readonly Size MINIMUM_SIZE = new Size ( 4, 16 );

		// Determines if and how a node can be selected
		//
		internal enum CanBeSelectedType  
		{
			None			= 0
			, Single		= 1
			, Extended  	= 2
		}


		#region UltraTreeNodeTypeConverter

		// Added UltraTreeNodeTypeConverter to implement CanConvertTo and return 
		// instance descriptor to be able to serialize the collection.
		//
		/// <summary>
		/// UltraTreeNode TypeConverter.
		/// </summary>
		public sealed class UltraTreeNodeTypeConverter : TypeConverter
		{
			/// <summary>
			/// returns whether this converter can convert the object to the specified type of sourceType.
			/// </summary>
			/// <param name="context">Context</param>
			/// <param name="destinationType">Destination type</param>
			/// <returns>True if conversion is possible</returns>
			public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
			{
				// Advertising InstanceDescriptor support is what lets the designer serialize the
				// node collection into code; every other destination type goes to the base
				// converter.
				if ( typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) == destinationType ) 
					return true;
				else 
					return base.CanConvertTo( context, destinationType );
			}
 
			/// <summary>
			/// Converts the value to requested type represented by destination type.
			/// </summary>
			/// <param name="context">Context</param>
			/// <param name="culture">Culture to use when converting to string</param>
			/// <param name="value">Value to convert from</param>
			/// <param name="destinationType">Type to convert to</param>
			public override object ConvertTo( ITypeDescriptorContext context
				, System.Globalization.CultureInfo culture, object value, Type destinationType )
			{
				if ( null == destinationType )
					throw new ArgumentNullException( SR.GetString( "LE_ArgumentNullException_17" ) );

				if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor )
					&& value is UltraTreeNode )
				{	
					// Only a public parameterless constructor is looked up, so the designer emits
					// "new T()" for the node and its own type, subclasses included. When no such
					// constructor exists, conversion falls through to the base converter.
					System.Reflection.ConstructorInfo ctor = ((UltraTreeNode)value).GetType( ).GetConstructor( new Type[] { } );

					// The final argument false marks the descriptor as incomplete, so the
					// serializer still writes the node's properties after constructing it.
					if ( null != ctor )
						return new System.ComponentModel.Design.Serialization.InstanceDescriptor( 
							ctor, new object[] { }, false );
				}

				return base.ConvertTo( context, culture, value, destinationType );
			}
		}
		#endregion // UltraTreeNodeTypeConverter

		#region NodeAccessibleObject

		/// <summary>
		/// Encapsulates node accessiblity logic.  Derives from <see cref="Infragistics.Win.AccessibleObjectWrapper"/>
		/// so methods are called on the owning control's thread.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public class NodeAccessibleObject : AccessibleObjectWrapper
		{
			private UltraTreeNode node;

			/// <summary>
			/// Initializes a new instance of NodeAccessibleObject
			/// </summary>
			/// <param name="node">The <see cref="UltraTreeNode"/> instance that will use this <see cref="NodeAccessibleObject"/>.</param>
			public NodeAccessibleObject(UltraTreeNode node)
			{
				if (node == null)
				{
					System.Diagnostics.Debug.Assert(false, "unexpected Null argument");
					throw new ArgumentNullException("node");
				}
				else
				{
					this.node = node;
				}
			}

			#region AccessibleObjectWrapper Overrides

			/// <summary>
			/// Returns the location and size of a node.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
			public override System.Drawing.Rectangle Bounds
			{
				get
				{
					// use the owning element's ClipRect merged with an element
					// that is only used for the accessibility object (this is NOT 
					// done in UltraTreeNodeUIElement.BoundsRect because of various
					// negative side-effects...like making the Node AccesibilityObject
					// represent more than just the node being tab-selected)
					UIElement element = this.node.UIElement;
					if (element == null)
						return System.Drawing.Rectangle.Empty;

					Control control = element.Control;
					if (control == null)
						return System.Drawing.Rectangle.Empty;

					return control.RectangleToScreen(element.ClipRect);
				}
			}
			
			/// <summary>
            /// Accessible Inner DefaultAction Property
            /// </summary>
            public override string DefaultAction
			{
				[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
				get
				{
					// Expand and collapse are offered only when there is at least one child
					// node, so a node without children reports no default action.
					// DoDefaultAction applies the same test.
					if (this.node.HasNodes && this.node.Nodes.Count > 0)
					{
						if (this.node.Expanded)
							return SR.GetString("DefaultAction_Collapse");
						else
							return SR.GetString("DefaultAction_Expand");
					}

                    return null;
				}
			}

            /// <summary>
            /// Accessible Inner Description Property
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            public override string Description
			{
				get
				{
					// don't know how to get a node's description
                    return null;
				}
			}

			/// <summary>
			/// Performs the default action for this <see cref="AccessibleObjectWrapper.GetChild">node</see>
			/// </summary>
			public override void DoDefaultAction()
			{
				// This uses the same condition as DefaultAction, so the action only runs when one
				// is advertised.
				if (this.node.HasNodes && this.node.Nodes.Count > 0)
					this.node.Expanded = !this.node.Expanded;
			}

			/// <summary>
			/// Retrieves an <see cref="System.Windows.Forms.AccessibleObject"/> for the node's child at the specified index.
			/// </summary>
			/// <param name="index">The zero-based index of the child <see cref="System.Windows.Forms.AccessibleObject"/> to retrieve.</param>
			/// <returns>
			/// An <see cref="System.Windows.Forms.AccessibleObject"/> that represents the node's child <see cref="System.Windows.Forms.AccessibleObject"/>.
			/// </returns>
			public override AccessibleObject GetChild(int index)
			{
				// if this node doesn't handle columns resolved then 
				// the node will be a single item that spans all columns.
				// in this case the first child index should represent the editor
				// object (if the node is in an editable state), otherwise return null
				if ( this.node.ShowColumnsResolved == false )
				{
					// Without columns, the only possible child is the editor's accessible object,
					// at index 0, and only while this node is active and in edit mode.
					if(index == 0 && node.IsActive && node.IsEditing)
						return this.node.EditorAccessibilityObject;

					return null;
				}				

				UltraTreeColumnSet displayedColSet = node.DisplayColumnSetResolved;


				if ( displayedColSet == null )
				{
					return null;
				}

				// verify bounds
				if ( index >= displayedColSet.VisibleColumns.Count )
				{
					return null;
				}

				// get the column at the specified index
				UltraTreeNodeColumn col = displayedColSet.VisibleColumns[index];

				/// delegate to the UltraTreeNodeCell's accessible object
				return node.Cells[col].AccessibilityObject;
			}

			/// <summary>
			/// Retrieves the number of accessible children.
			/// </summary>
			/// <returns>
			/// The number of accessible <see cref="System.Windows.Forms.AccessibleObject.GetChild">child objects</see> in this instance.
			/// </returns>
			public override int GetChildCount()
			{
				// if this node doesn't handle columns resolved then 
				// the node will be a single item that spans all columns.
				// in this case there are 0 child AccessibilityObjects
				if (!this.node.ShowColumnsResolved)
				{
					return 0;
				}

				// There is no null check here, unlike GetChild and Navigate, so a null column set
				// with columns shown would throw.
				UltraTreeColumnSet displayedColSet = this.node.DisplayColumnSetResolved;

				// return the number of cells
				return displayedColSet.VisibleColumns.Count;
			}

			/// <summary>
			/// Gets the focused accessible child object currently contained within this accessible object.
			/// </summary>
			/// <returns>An <see cref="System.Windows.Forms.AccessibleObject"/> that represents the currently focused child.</returns>
			public override AccessibleObject GetFocused()
			{
				// This node is asked for a focused child only when it is focused itself. While
				// editing, the editor's focused object takes priority over the node.
				if((State & AccessibleStates.Focused) != AccessibleStates.Focused)
					return null;

				if (this.node.IsEditing)
				{
					AccessibleObject activeEditorObject = node.EditorAccessibilityObject.GetFocused();
					if (activeEditorObject != null)
						return activeEditorObject;
				}

				return this.AccessibleObject;
			}

			/// <summary>
			/// The <see cref="System.Windows.Forms.Control"/> to marshal to.  This is the associated <see cref="Infragistics.Win.UltraWinTree.UltraTree"/> instance.
			/// </summary>
			/// <returns>An instance of <see cref="Infragistics.Win.UltraWinTree.UltraTree"/>.</returns>
			protected override Control GetMarshallingControl()
			{
				return node.Control;
			}

			/// <summary>
			/// Gets the currently selected child object.
			/// </summary>
			/// <returns>An <see cref="System.Windows.Forms.AccessibleObject"/> that represents the currently selected child.</returns>
			public override AccessibleObject GetSelected()
			{
				//if editing, the edit is selected and responsible for returning
				//itself as the selected item
				if (this.node.IsEditing)
				{
					// While editing, the editor decides what is selected. The node answers for
					// itself only if the editor returns nothing.
					AccessibleObject selectedEdObj = node.EditorAccessibilityObject.GetSelected();
					if (selectedEdObj != null)
						return selectedEdObj;
				}

				//if it's not editing and it's selected, return itself
				if ((State & AccessibleStates.Selected) != AccessibleStates.Selected)
				{
					return null;
				}

				return this.AccessibleObject;
			}

			/// <summary>
			/// Accessibile Inner Help Property
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
			public override string Help
			{
				get
				{
					// no way to store custom help info in node
                    return null;
				}
			}

			/// <summary>
			/// Accessible Inner Name Property
			/// </summary>
			public override string Name
			{
				get
				{
					string accessibleName = base.Name;
					// An explicitly assigned accessible name wins. An empty or null name falls
					// back to the text the node actually renders.
					if (accessibleName != null && accessibleName.Length > 0)
						return accessibleName;

					return this.node.TextToRender;
				}
				set
				{
					base.Name = value;
				}

			}
			
			/// <summary>
			/// Navigates to another accessible object.
			/// </summary>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				UltraTreeNode targetNode = null;

				switch (navdir)
				{
					case AccessibleNavigation.FirstChild:
					{
						// if this node doesn't handle columns resolved then 
						// the node will be a single item that spans all columns.
						// in this case there are no child AccessibilityObjects
						if(!node.ShowColumnsResolved)
						{
							// the firstchild is the first sub node
							if (this.node.Nodes.Count > 0 && this.node.Expanded)
							{
								targetNode = this.node.Nodes[0];

								// Should not return Invisible nodes
								if (targetNode.Visible == false)
									// Select the visible sibling
									targetNode = GetVisibleSibling(targetNode, NodePosition.Next);
							}
							// The break leaves targetNode possibly null, and the common tail after
							// the switch turns that into a null result.
							break;
						}

						UltraTreeColumnSet displayedColSet = this.node.DisplayColumnSetResolved;

						// if the displayed columnset is null then return null
						// since there are no child AccessibilityObjects
						if ( displayedColSet == null )
						{
							return null;
						}

						// if there are no visible column then return null
						// since there are no child AccessibilityObjects
						if ( displayedColSet.VisibleColumns.Count == 0 )
						{
							return null;
						}

						UltraTreeNodeColumn firstCol = displayedColSet.VisibleColumns[0];

						// Get the accessible object associated with the first column's member cell 
						return node.Cells[ firstCol ].AccessibilityObject;

					}
					case AccessibleNavigation.LastChild:
					{
						// if this node doesn't handle columns resolved then 
						// the node will be a single item that spans all columns.
						// in this case there are no child AccessibilityObjects
						if(!node.ShowColumnsResolved)
						{
							// the lastchild is the last subnode
							if (this.node.Nodes.Count > 0 && this.node.Expanded)
							{
								targetNode = this.node.Nodes[ this.node.Nodes.Count - 1];

								// Select the visible sibling
								if (targetNode.Visible == false)
									targetNode = GetVisibleSibling(targetNode, NodePosition.Previous);
							}
							break;
						}
						UltraTreeColumnSet displayedColSet = this.node.DisplayColumnSetResolved;

						// if the displayed columnset is null then return null
						// since there are no child AccessibilityObjects
						if ( displayedColSet == null )
						{
							return null;
						}

						// if there are no visible column then return null
						// since there are no child AccessibilityObjects
						if ( displayedColSet.VisibleColumns.Count == 0 )
						{
							return null;
						}

						UltraTreeNodeColumn lastCol = displayedColSet.VisibleColumns[ displayedColSet.VisibleColumns.Count - 1 ];

						// Get the accessible object associated with the last column's member cell 
						return node.Cells[ lastCol ].AccessibilityObject;

					}
					// Up and Down stay among siblings, while Next and Previous walk visible nodes
					// across levels. The false argument is passed through unchanged.
					case AccessibleNavigation.Down:
						targetNode = GetVisibleSibling(this.node, NodePosition.Next);
						break;
					case AccessibleNavigation.Up:
						targetNode = GetVisibleSibling(this.node, NodePosition.Previous);
						break;
					case AccessibleNavigation.Next:
						targetNode = this.node.GetNextVisibleNode( false );
						break;
					case AccessibleNavigation.Previous:
						targetNode = this.node.GetPrevVisibleNode( false );
						break;
					// The right navigation will return the first visible node.
					// If no sibling is found then we should return null
					case AccessibleNavigation.Right:
						// Right moves to the first visible child only when the node is expanded;
						// otherwise the result is null.
						if (this.node.Expanded && this.node.Nodes.Count > 0)
						{
							targetNode = this.node.Nodes[ 0 ];

							if (targetNode.Visible == false)
								targetNode = GetVisibleSibling(targetNode, NodePosition.Next);
						}
						break;

					// The left navigation should return
					// the parent since it returns null for a root node
					case AccessibleNavigation.Left:
						// Left goes to the parent, which is null for a root node, so the result is
						// null there.
						targetNode = this.node.Parent;
						break;
				}

				// Every node target resolves to that node's own accessible object. Column targets
				// return earlier with cell objects.
				if (targetNode != null)
					return targetNode.AccessibilityObject;

				return null;
			}

			/// <summary>
			/// Accessible Inner Parent Property
			/// </summary>
			public override AccessibleObject Parent
			{
				// The parent is always the control's accessible object, not the parent node's,
				// even for nested nodes.
				get
				{
					// return the control's accessible object
					return this.node.Control.AccessibilityObject;
				}
			}
			
			/// <summary>
			/// Accessible Inner Role Property
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
			public override System.Windows.Forms.AccessibleRole Role
			{
				get
				{
					// Check-box and tri-state styles map to CheckButton and option buttons to
					// RadioButton, which lets State report Checked. Every other style is an
					// outline item.
					switch(this.node.NodeStyleResolved)
					{
						case NodeStyle.CheckBox:
						case NodeStyle.CheckBoxTriState:
							return AccessibleRole.CheckButton;

						case NodeStyle.OptionButton:
							return AccessibleRole.RadioButton;


						default:
							return System.Windows.Forms.AccessibleRole.OutlineItem;
					}
				}			
			}

			/// <summary>
			/// Modifies the selection or moves the keyboard focus of this node.
			/// </summary>
			/// <param name="flags">One of the <see cref="System.Windows.Forms.AccessibleSelection"/> values that specifies where and how this node is selected.</param>
			public override void Select(System.Windows.Forms.AccessibleSelection flags)
			{
				// Determine if the node is enabled
				if (!this.node.Enabled)
					return;

				// RemoveSelection
				//  Removes the specified object from the selection.
				bool removeSelection = (AccessibleSelection.RemoveSelection == (AccessibleSelection.RemoveSelection & flags));

				// The flags are applied in order: remove, then take, then add or extend, then
				// focus. Combined flags therefore end with the later steps winning.
				if (removeSelection)
				{
					this.node.Selected = false;
				}

				// TakeSelection
				//  Selects the specified object.
				bool takeSelection = (AccessibleSelection.TakeSelection == (AccessibleSelection.TakeSelection & flags));

				if (takeSelection)
				{
					node.Control.SelectNode(node, false, false);
				}

				// AddSelection
				//  Adds the specified object to the selection.
				//
				// ExtendSelection
				//  Adds a range between the specified AccessibleObject and the object previously selected to the selection. 
				bool addSelection = (AccessibleSelection.AddSelection == (AccessibleSelection.AddSelection & flags));
				bool selectionRange = (AccessibleSelection.ExtendSelection == (AccessibleSelection.ExtendSelection & flags));

				if (addSelection || selectionRange)
				{
					// ExtendSelection asks for a range from the previous selection, and
					// AddSelection adds this node without clearing the others.
					node.Control.SelectNode(node, selectionRange, addSelection);
				}

				// TakeFocus
				//  Makes the node the active node.
				if ((AccessibleSelection.TakeFocus == (AccessibleSelection.TakeFocus & flags) ) &&
					(this.node.IsActive == false ))
				{
					node.Control.ActiveNode = node;
				}
			}

			/// <summary>
			/// Returns the current state of this node.
			/// </summary>
			public override AccessibleStates State
			{				
					
				get
				{
					// start with None state
					AccessibleStates currentState = AccessibleStates.None;

					// determine if the node is expanded or not
					if (this.node.Expanded)
						currentState |= AccessibleStates.Expanded;
					else
						currentState |= AccessibleStates.Collapsed;


					// determine if the node is unavailable or not
					if (!this.node.EnabledResolved)
						currentState |= AccessibleStates.Unavailable;

					// determine other states
					else if (this.node.VisibleResolved)
					{
						currentState |= AccessibleStates.Selectable;
						currentState |= AccessibleStates.Focusable;

						if (this.node.IsHotTracking)
							currentState |= AccessibleStates.HotTracked;

						// Selected here follows the active node, not the node's Selected property.
						// Focused is added only when the control itself has focus.
						if (this.node.IsActive)
						{
							currentState |= AccessibleStates.Selected;

							if (this.node.Control.Focused)
								currentState |= AccessibleStates.Focused;
						}
					}
					else
						currentState |= AccessibleStates.Invisible;

					// determine if node element is on screen or not
					if (this.Bounds.IsEmpty)
						currentState |= AccessibleStates.Offscreen;

						
					// add checked state to accessibility node whose state is checked
					if(this.Role == AccessibleRole.CheckButton || this.Role == AccessibleRole.RadioButton)
					{
						// Only a fully checked state sets Checked, so an indeterminate tri-state
						// node reports unchecked.
						if(this.node.CheckedState == CheckState.Checked)
							currentState |= AccessibleStates.Checked;
					}

					return currentState;
				}
			}

			/// <summary>
			/// Accessible Inner Value Property
			/// </summary>
			public override string Value
			{
				get
				{
					// return the level of the node
					return this.node.Level.ToString();
				}

				set 
				{
					// ignore setting the level
				}
			}
			
			#endregion AccessibleObjectWrapper Overrides

			#region Public Properties/Methods

			/// <summary>
			/// The <see cref="UltraTreeNode"/> instance that will use this <see cref="NodeAccessibleObject"/>.
			/// </summary>
			public UltraTreeNode Node
			{
				get { return this.node; }
			}
			#endregion Public Properties/Methods

			#region Priavte Methods

			/// <summary>
			/// Iterate across siblings, looking for a node indicated by the navigation direction, 
			/// once it has been found, set the TargetNode to this object
			/// </summary>
			/// <param name="node">Previous/Next node</param>
			/// <param name="nodePosition">Navigation direction</param>
			/// <returns>Node at the indicted direction</returns>
			private UltraTreeNode GetVisibleSibling(UltraTreeNode node,	NodePosition nodePosition)
			{
				UltraTreeNode sibling;

				// The loop steps past invisible siblings in one direction and returns null when
				// the end is reached. The starting node itself is never returned.
				for (sibling = node.GetSibling(nodePosition);
					sibling != null && sibling.Visible == false;
					sibling = sibling.GetSibling(nodePosition)
					)
				{}

				return sibling;
			}

			#endregion Private Methods
		}
		#endregion // NodeAccessibleObject

        private void ShowToolTipStandard(Rectangle requiredRect, int maxWidth, Point point)
        {
            Infragistics.Win.ToolTip toolTip = this.owningControl.toolTip;
            toolTip.BorderStyle = ToolTipBorderStyle.System;
            toolTip.ToolTipImage = ToolTipImage.None;
            toolTip.CustomToolTipImage = null;
            toolTip.UseAppStyling = true;

            // A zero maxWidth shows the tooltip at the point with no width limit. Otherwise it is
            // sized to the constrained text size and placed over the node's text on screen.
            if (maxWidth == 0)
                this.owningControl.ToolTip.Show(point);
            else
            {
                Rectangle rect = requiredRect;
                rect.Size = this.constrainedTextSize;
                rect = this.owningControl.RectangleToScreen(rect);
                toolTip.Show(rect, maxWidth,
                    true, true, true, Rectangle.Empty, false, false);
            }
        }

        private void ShowToolTipWindowsVista(Rectangle rect, int maxWidth, Point point)
        {
            TreeNodeUIElement uie = this.UIElement;

            // Without a UI element or a selectable-area descendant there is nothing to render into
            // a bitmap, so the plain text tooltip is used instead.
            if (null == uie)
            {
                this.ShowToolTipStandard(rect, maxWidth, point);
                return;
            }

            NodeSelectableAreaUIElement sa = uie.GetDescendant(typeof(NodeSelectableAreaUIElement))
                as NodeSelectableAreaUIElement;

            if (null == sa)
            {
                this.ShowToolTipStandard(rect, maxWidth, point);
                return;
            }

            Rectangle textRect = this.TextRectangle;

            Bitmap tempBitmap = null;

            Graphics g = null;

            Matrix mat = null;

            try
            {
                rect = sa.Rect;

                UIElement highColorElement = uie.ControlElement;

                // The copy is parented to the control element and flagged as a tooltip element, so
                // it draws the node's selectable area without disturbing the element in the live
                // tree.
                NodeSelectableAreaUIElement tooltipElement = new NodeSelectableAreaUIElement(highColorElement);
                tooltipElement.IsToolTipElement = true;
                tooltipElement.InitializeNode(this);
                tooltipElement.Rect = rect;
                tooltipElement.VerifyChildElements();

                // The bitmap is not disposed here, because the tooltip keeps it as its custom
                // image after Show.
                tempBitmap = new Bitmap(rect.Width, rect.Height);

                g = Graphics.FromImage(tempBitmap);

                // Translates by the negative element origin so drawing at rect lands at the
                // bitmap's top-left. For an element at (20, 40), a point at (25, 45) draws at (5,
                // 5) in the bitmap.
                mat = new Matrix(1, 0, 0, 1, -rect.X, -rect.Y);

                // The rendering origin is set to the element location so brush patterns line up
                // with the on-control drawing rather than the bitmap corner.
                g.RenderingOrigin = new Point(rect.X, rect.Y);

                g.Transform = mat;

                tooltipElement.Draw(g, rect, true, AlphaBlendMode.Enabled);
            }
            finally
            {
                if (null != g)
                    g.Dispose();

                if (null != mat)
                    mat.Dispose();

                // TextRectangle is captured before the off-screen tooltip element is built and
                // restored here, even if drawing throws, because laying out that element changes
                // it on this node.
                this.TextRectangle = textRect;
            }

            Rectangle screenRect = this.owningControl.RectangleToScreen(sa.Rect);

            Infragistics.Win.ToolTip toolTip = this.owningControl.toolTip;
            // Border, text and margins are cleared so the tooltip shows only the rendered image,
            // positioned exactly over the node's selectable area on screen.
            toolTip.BorderStyle = ToolTipBorderStyle.None;
            toolTip.ToolTipText = string.Empty;
            toolTip.SetMargin(0, 0, 0, 0);
            toolTip.ToolTipImage = ToolTipImage.Custom;
            toolTip.CustomToolTipImage = tempBitmap;
            toolTip.UseAppStyling = false;
            toolTip.Show(screenRect, false);
        }

		#region BringIntoViewInfo Class

		/// <summary>
		/// This holds the arguments for a scroll-into-view request so they can be passed on as a
		/// single object.
		/// </summary>
		internal class BringIntoViewInfo
		{
			public UltraTreeNode Node;
			public bool IncludeChildNodes;
			public bool IncludeHorizontal;
			public bool IncludeVertical;
			public bool LeftOnly;

			public BringIntoViewInfo( UltraTreeNode node, bool includeChildNodes, bool includeHorizontal, bool includeVertical, bool leftOnly )
			{
				this.Node = node;
				this.IncludeChildNodes = includeChildNodes;
				this.IncludeHorizontal = includeHorizontal;
				this.IncludeVertical   = includeVertical;
				this.LeftOnly		   = leftOnly;
			}
		}
		#endregion // BringIntoViewInfo Class
	}
	#endregion // UltraTreeNode Class

	#region CellMouseDownInfo class

    /// <summary>
	/// Instances of this class are used to pass info about mouse down 
	/// event occuring on a node cell to other validation methods.
	/// </summary>
	internal class CellMouseDownInfo
	{
		#region Private Vars

		private MouseEventArgs				mouseEventArgs;
		private UltraTreeNodeCellUIElement  cellElement;
		private bool						pointInEditArea;
		private bool						pointInButtonArea;
		private bool						eatMessage;
        /// <summary>
        /// This stays false until a handler sets it explicitly.
        /// </summary>
        private bool                        notifyParentElement = false;

		#endregion // Private Vars

		#region Constructors

		internal CellMouseDownInfo( EmbeddableMouseDownEventArgs e, bool pointInEditArea )
		{
			// The cell is the nearest cell ancestor of the embeddable element, and it is null if
			// there is none.
			this.cellElement = e.EmbeddableElement.GetAncestor( typeof( UltraTreeNodeCellUIElement ) ) 
				as UltraTreeNodeCellUIElement;
			this.mouseEventArgs = e.MouseArgs;
			this.pointInButtonArea = e.IsButton;
			this.pointInEditArea = pointInEditArea;
			this.eatMessage = e.EatMessage;
		}

		/// <summary>
		/// Button hits and message eating do not apply to this path, so both stay false.
		/// </summary>
		internal CellMouseDownInfo( MouseEventArgs e, UltraTreeNodeCellUIElement cellElement, bool pointInEditArea )
		{
			this.cellElement = cellElement;
			this.mouseEventArgs = e;
			this.pointInButtonArea = false;
			this.pointInEditArea = pointInEditArea;
		}

		#endregion // Constructors

		#region Properties

		internal MouseEventArgs MouseEventArgs
		{
			get
			{
				return this.mouseEventArgs;
			}
		}

		internal UltraTreeNodeCellUIElement CellElement
		{
			get
			{
				return this.cellElement;
			}
		}

		internal bool PointInEditArea
		{
			get
			{
				return this.pointInEditArea;
			}
		}

		internal bool PointInButtonArea
		{
			get
			{
				return this.pointInButtonArea;
			}
		}

		internal bool EatMessage
		{
			get
			{
				return this.eatMessage;
			}
			set
			{
				this.eatMessage = value;
			}
		}

		internal bool NotifyParentElement
		{
			get
			{
				return this.notifyParentElement;
			}
			set
			{
				this.notifyParentElement = value;
			}
		}

		#endregion // Properties
	}

	#endregion // CellMouseDownInfo class

	#region TreeNodeEditor class

	/// <summary>
	/// Collection editor for <see cref="UltraTree.Nodes"/> property.
	/// </summary>
	[PermissionSet(SecurityAction.LinkDemand,Name="FullTrust")]
	[PermissionSet(SecurityAction.InheritanceDemand,Name="FullTrust")]
	public class TreeNodeEditor : System.Drawing.Design.UITypeEditor
	{
		System.Windows.Forms.Design.IWindowsFormsEditorService edSvc;

        /// <summary>
        /// Returns Modal for GetEditStyle().
        /// </summary>
        /// <param name="context">The ITypeDescriptorContext that can be used to gain additional context information. </param>
        /// <returns>The <b>Modal</b> edit style.</returns>
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
		}
		
        /// <summary>
        /// Creates and Shows the <see cref="Infragistics.Win.UltraWinTree.NodePropertyEditor"/>
        /// </summary>
        /// <param name="context">The ITypeDescriptorContext that can be used to gain additional context information. </param>
        /// <param name="provider">A service provider object through which editing services may be obtained.</param>
        /// <param name="value">An instance of the value being edited.</param>
        /// <returns>The same value being passed through the value parameter.</returns>
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context,	System.IServiceProvider provider, object value)
		{
			TreeNodesCollection nodeCollection = value as TreeNodesCollection;
			if ( nodeCollection == null )
				return value;

			// Nodes that come from data binding cannot be edited at design time. A message is
			// shown instead and the value is returned unchanged.
			if ( nodeCollection.Control.BoundRootDescendantCount > 0 )
			{
				System.Windows.Forms.Design.IUIService uiService = provider == null ? null : 
					provider.GetService( typeof( System.Windows.Forms.Design.IUIService ) )
					as System.Windows.Forms.Design.IUIService;

				UltraMessageBoxManager.Show(
					uiService == null ? nodeCollection.Control : uiService.GetDialogOwnerWindow( ),
					SR.GetString( "NodesCollectionEditor_CannotModifyNodes" ),
					"Infragistics UltraWinTree",
					System.Windows.Forms.MessageBoxButtons.OK );

				return value;
			}

			// From here on, provider and the editor service are used without null checks, unlike
			// the IUIService lookup above.
			edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
			NodePropertyEditor nodeEditor = new NodePropertyEditor(nodeCollection.Control);
			edSvc.ShowDialog(nodeEditor);
			nodeEditor.Dispose();
			// The dialog edits the control's nodes in place, so the same collection instance is
			// returned.
			return value;
		}
	}
	#endregion // TreeNodeEditor class
}
