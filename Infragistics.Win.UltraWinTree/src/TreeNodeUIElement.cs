using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// Summary description for TreeNodeUIElement.
    /// </summary>
    public class TreeNodeUIElement : UIElement
	{
		/// <summary>
		/// Creates a new TreeNodeUIElement instance.
		/// </summary>
		/// <param name="parent">The parent element</param>
		public TreeNodeUIElement( UIElement parent ) : base( parent ) 
		{ 
		}
		

		internal void InitializeNode( UltraTreeNode node )
		{
            // The node is stored as the primary context, which the Node property reads back and
            // which descendant searches match against.
            this.PrimaryContext = node;
		}


        /// <summary>
        /// The Node associated with this element.
        /// </summary>
        /// <value>The Node associated with this element.</value>
		public UltraTreeNode Node 
		{ 
			get 
			{				
                // Returns null when the primary context is not a tree node, which Enabled checks
                // for.
                return this.PrimaryContext as UltraTreeNode;
            }
		}

		// Initialize appearance
		/// <summary>
		/// Called to initialze the element appearance before the element intializes its child elemnts.
		/// </summary>
		/// <param name="appearance">An AppearanceData structure to be initialized.</param>
		/// <param name="requestedProps">Properties for which values are requested.</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.Node.ResolveAppearance( ref appearance, ref requestedProps );
		}       

		// Draw background color
		//
		/// <summary>
		/// Called when the element’s BackColor should be drawn.
		/// </summary>
		/// <param name="drawParams">A UIElementDrawParams object to supply drawing information for the element</param>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			// if we're editing, we may need to draw unerlying areas
			if ( this.Node.IsEditing )
				return;
	
			// Only a full-row-select tree paints the node's back color here. Otherwise the
			// selectable area child is left to paint its own background.
			UltraTree tree = this.Control as UltraTree;

			if ( tree != null &&
				 tree.IsInFullRowSelectMode )
				base.DrawBackColor( ref drawParams );
		}
		
		// Draw Image Background
		//
		/// <summary>
		/// Called when the element’s ImageBackground should be drawn.
		/// </summary>
		/// <param name="drawParams">A UIElementDrawParams object to supply drawing information for the element</param>
		protected override void DrawImageBackground( ref UIElementDrawParams drawParams )
		{
			UltraTree tree = this.Control as UltraTree;

			if ( tree != null &&
				tree.IsInFullRowSelectMode )
				base.DrawImageBackground( ref drawParams );
			
		}
		
		
		// PositionChildElements
		/// <summary>
		/// Called by the Position child elements to cause the element to disgorge its existing children to its parent’s childElementsCollection so they will not be disposed of.
		/// </summary>
		protected override void PositionChildElements()
		{
			// The old children are kept aside and the collection is cleared, so existing elements
			// can be pulled out and reused instead of being recreated on every layout.
			UIElementsCollection oldChildElements = this.ChildElements;
			this.childElementsCollection = null;
			UltraTreeNode node = this.Node;
			
			int precheckboxIndent = 0;
				
			precheckboxIndent = null != node.Control ? node.Control.IndentResolved : 0;
				
			// With no control, or for a root-level node when the tree does not indent root level,
			// no indent area is reserved before the check box.
			if ( null == node.Control || ( node.IsRootLevelNode && !node.Control.ShouldIndentRootLevel ) )
				precheckboxIndent = 0;
						
			Rectangle rectForChildElements = this.Rect;

			if ( null != node.Control && node.Control.IsInFullRowSelectMode )
			{
				int offset = 0;
				// In full-row-select the element spans the whole row, so the child area is shifted
				// by the indent of each level after the first, less the horizontal scroll. For
				// example, an indent of 16 at level 3 with scroll 5 gives an offset of 16 * 2 - 5
				// = 27.
				if ( 1 < node.Level )
				{
					offset = node.Control.IndentResolved * ( node.Level - 1 );
				}

				offset -= node.Control.ScrollbarControl.HScrollPosition;

				rectForChildElements.Offset( offset, 0 );
				// The width shrinks by the same offset, so the right edge of the child area stays
				// where it was.
				rectForChildElements.Width -= offset;


			}
			
			UltraTree tree = node.Control as UltraTree;

			// The Outlook Express view style never reserves the pre-check-box indent.
			if ( tree != null && tree.IsViewStyleOutlookExpress )
				precheckboxIndent = 0;

			if ( 0 < precheckboxIndent )
			{					
				
				Rectangle rect = new Rectangle ();
				rect = rectForChildElements;
				rect.Width = precheckboxIndent;
				rectForChildElements.Width -= precheckboxIndent;
				rectForChildElements.Offset( precheckboxIndent, 0 );

				
				// The indent area element is only created when it overlaps the parent's rect. A
				// scrolled-off area gets no element.
				if( rect.IntersectsWith( this.Parent.Rect ) )
				{

					// Pre node area															
					PreNodeAreaUIElement preNodeElement = (PreNodeAreaUIElement)UIElement.ExtractExistingElement(oldChildElements, typeof(PreNodeAreaUIElement), true );
				
					if ( preNodeElement == null )
						preNodeElement = new PreNodeAreaUIElement( this );

					preNodeElement.Rect = rect;            

					this.ChildElements.Add( preNodeElement );            		
				}

			}
						

			// The glyph size is measured even when the node shows no glyph, because
			// ReserveCheckBoxSpaceResolved still needs its width below.
			GlyphType glyphType = node.IsStyleOptionButton ? GlyphType.OptionButton : GlyphType.CheckBox;

			Size checkboxSize = UIElementDrawParams.GetGlyphSize( glyphType, this );

			// if this node has a checkbox then position it first
			//
			if ( node.IsStyleCheckBox || node.IsStyleOptionButton )
			{
				// get the checkbox rect
				//
				Rectangle checkboxRect = new Rectangle ();
				checkboxRect = rectForChildElements;
				// The glyph sits 2 pixels in from the left of the child area.
				checkboxRect.X += 2;
				checkboxRect.Size = checkboxSize;

				if( checkboxRect.IntersectsWith( this.Parent.Rect ) )
				{
					if ( node.IsStyleOptionButton )
					{
						NodeOptionButtonUIElement optionButtonElem = (NodeOptionButtonUIElement)UIElement.ExtractExistingElement( oldChildElements, typeof( NodeOptionButtonUIElement ), true );
				
						if ( null == optionButtonElem )
							optionButtonElem = new NodeOptionButtonUIElement( this );

						// The glyph is centred vertically with a 1 pixel downward nudge. For
						// example, a row height of 20 and a glyph height of 13 give Y + 3 + 1.
						checkboxRect.Y = checkboxRect.Y + ( ( rectForChildElements.Height - checkboxRect.Height ) / 2 ) + 1;
                        optionButtonElem.Rect = checkboxRect;
                        optionButtonElem.CheckState = node.CheckedState; 

						this.ChildElements.Add( optionButtonElem );            		
					}
					else
					{						
						NodeCheckBoxUIElement checkboxElem = (NodeCheckBoxUIElement)UIElement.ExtractExistingElement( oldChildElements, typeof( NodeCheckBoxUIElement ), true );
				
						if ( null == checkboxElem )
							checkboxElem = new NodeCheckBoxUIElement( this );
					
						checkboxRect.Y = checkboxRect.Y + ( ( rectForChildElements.Height - checkboxRect.Height ) / 2 ) + 1;
						checkboxElem.Rect = checkboxRect;            

						if ( node.IsTriStateCheckBox )
							checkboxElem.ThreeState = true;                                                    

						checkboxElem.CheckState = node.CheckedState; 

						this.ChildElements.Add( checkboxElem );            

					}

				}
												
			}

			// Space is reserved whenever a glyph is shown or check box space is reserved, so text
			// in mixed rows lines up. The reserved width is the glyph width plus 3, plus the
			// node's glyph padding.
			if ( node.IsStyleCheckBox || node.ReserveCheckBoxSpaceResolved || node.IsStyleOptionButton )
			{
				// adjust our rect to account for the checkbox
				//
				rectForChildElements.Width -= checkboxSize.Width + UltraTreeNode.CHECKBOX_PADDING;
				rectForChildElements.X += checkboxSize.Width + UltraTreeNode.CHECKBOX_PADDING;

				int glyphPadding = node.GlyphPaddingResolved;
				
				// apply the node's GlyphPadding if one was specified
				//
				rectForChildElements.X += glyphPadding;
				rectForChildElements.Width -= glyphPadding;
			}                        

			// The selectable area is only added when it overlaps the parent. Elements in
			// oldChildElements that are not reused are not added back.
			if ( rectForChildElements.IntersectsWith( this.Parent.Rect ) )
			{

				NodeSelectableAreaUIElement nodeArea = (NodeSelectableAreaUIElement)UIElement.ExtractExistingElement(oldChildElements, typeof(NodeSelectableAreaUIElement), true );
				
				if ( nodeArea == null )
					nodeArea = new NodeSelectableAreaUIElement( this );
				
				nodeArea.InitializeNode( this.Node );
				nodeArea.Rect = rectForChildElements;

				this.ChildElements.Add( nodeArea );            		
			}
		}
		
		/// <summary>
		/// Gets a value that determines whether the element will draw a focus rect when drawn.
		/// </summary>
		protected override bool DrawsFocusRect
		{
			get 
			{
				if ( this.Control == null )
					return false;

				UltraTree tree = this.Control as UltraTree;

				// The tree is not null-checked here, so this assumes any non-null Control is an
				// UltraTree.
				if ( !tree.DrawsFocusRectResolved )
					return false;

				return this.Node.IsActive && tree.IsInFullRowSelectMode;
			}
		}

		/// <summary>
		/// Called when a double click occurs on the Element. May be subclassed by derived classes that want to respond to double clicks.
		/// </summary>
		/// <param name="adjustableArea">true if the double click occured in the 'draggable area' of the UIElement instance, otherwise false.</param>
		protected override void OnDoubleClick( bool adjustableArea )
		{
			// Disabled nodes fall back to the base double-click handling instead of the node's own
			// processing.
			if ( !this.Node.EnabledResolved )
			{
				base.OnDoubleClick( adjustableArea );
				return;
			}

			this.Node.ProcessDoubleClick( adjustableArea );
		}

		/// <summary>
		/// Indicates whether the element should be interactively enabled.
		/// </summary>
		public override bool Enabled
		{
			get 
			{
				if ( this.Node == null )
					return false;

				return this.Node.EnabledResolved;
			}
		}

        /// <summary>
        /// This method is used to determine whether descendant elements MUST continue looking for descendants based on the fact that the argument Contexts are relevant to the element.  The only time it makes sense for a derived element to override this member is if it is an element that conceptually represent multiple objects.  For example, a FormattedRowsUIElement represents all of the visible bands in a grid row, or a FormattedUnmergedColumnHeader.
        /// </summary>
        /// <param name="type">Type of the last child element that was found to be relevant to the passed objects</param>
        /// <param name="contexts">The argument objects</param>
        /// <returns>A boolean value indicating whether to continue descendant element searching.</returns>
        protected override bool ContinueDescendantSearch(Type type, object[] contexts)
        {
            if (contexts == null)
                return true;

            // Only the first UltraTreeNode among the contexts decides the result. The search
            // continues below this element only when that node is this element's node.
            for (int i = 0; i < contexts.Length; i++)
            {
                if (contexts[i] is UltraTreeNode)
                    return this.Node == ((UltraTreeNode)contexts[i]);
            }

            return true;
        }

        #region Accessibility
        /// <summary>
        /// Gets a value indicating whether the element is an AccessibleObject.
        /// </summary>
        public override bool IsAccessibleElement
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the AccessibleObject instance for this element.
        /// </summary>
        public override System.Windows.Forms.AccessibleObject AccessibilityInstance
        {
            get { return this.Node.AccessibilityObject; }
        }
        #endregion //Accessibility

        #region UIRole
        /// <summary>
        /// Returns the tree node role (if any)
        /// </summary>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                UltraTree tree = this.Control as UltraTree;
                UltraTreeRole role = tree != null ? tree.ComponentRole as UltraTreeRole : null;

                if (role == null)
                    return null;

                return role.GetRole(UltraTreeRoleInfo.ToInteger(UltraTreeApplicationStylingRole.TreeNode));
            }
        }
        #endregion //UIRole

    }
}
