using System;
using Infragistics.Shared;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Layout;
using System.Drawing;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A UI element that represents the selectable area of the node
	/// </summary>
	public class NodeSelectableAreaUIElement : UIElement
	{
        // Flag that indicates whether the element represents a tooltip
        private bool isToolTipElement;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">Parent element.</param>
		public NodeSelectableAreaUIElement( UIElement parent ) : base( parent )
		{
		}
 
		/// <summary>
		/// The node is stored as the primary context, so Node and GetContext read it back from
		/// there.
		/// </summary>
		internal void InitializeNode( UltraTreeNode node )
		{
			this.PrimaryContext = node;
		}

		/// <summary>
		/// The node under the mouse. Null if no node is under the mouse.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
		public UltraTreeNode Node
		{
			get 
			{
				// The cast yields null when the primary context is not a node, so callers that
				// dereference Node assume InitializeNode ran first.
				return this.PrimaryContext as UltraTreeNode;
			}
		}

		/// <summary>
		/// Initializes appearance information for the element.
		/// </summary>
		/// <param name="appearance">AppearanceData structure to initialize properties on.</param>
		/// <param name="requestedProps"> Indicates which properties are required.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// If this is a tooltip element, resolve the expanded appearance since the node is still collapsed
			// but we want to show the expanded appearance in the tip
			if ( this.IsToolTipElement )
			{
				// The last argument asks appearance resolution for the expanded state.
				this.Node.ResolveAppearance( ref appearance, ref requestedProps, true, false, false, true );
				return;
			}

			// Outside tooltips the node resolves its appearance with its default arguments.
			this.Node.ResolveAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>
		/// Draws the background color of the element
		/// </summary>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			// We only want to draw the back color on the entire element in Vista style
			// In the standard style, the selectable area of the node frequently does not represent the full range
			// of the node's actual area since it is the width of the longest node in the row
            UltraTree tree = this.Control as UltraTree;

			// A null control or any other display style leaves the back color to child elements
			// such as the text element.
			if ( tree != null && tree.DisplayStyleResolved == UltraTreeDisplayStyle.WindowsVista )
				base.DrawBackColor( ref drawParams );
		}

		/// <summary>
		/// Draws the image behind the element
		/// </summary>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
			// Draw the background image only if it is specified to be drawn
			if ( this.Node != null && this.Node.DrawImageBackgroundResolved == DefaultableBoolean.True )
				base.DrawImageBackground( ref drawParams );
		}

		/// <summary>
		/// Draw the border based on the Node.BorderStyle property
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				// An explicit node border style wins; only Default falls through to the
				// hot-tracking choice below.
				UIElementBorderStyle borderStyle = this.Node.BorderStyleNodeResolved;

				if ( borderStyle == UIElementBorderStyle.Default )
				{
					// A tooltip element is treated as hot, so it gets the same border as a
					// hot-tracked node.
					bool isHot = this.IsToolTipElement || this.Node.IsHotTracking;

					if ( this.Node.ShouldDrawRoundedBorders( isHot ) )
						return UIElementBorderStyle.RoundedSolid;

					return UIElementBorderStyle.Solid;
				}

				return borderStyle;
			}
		}
			
		/// <summary>
		/// Positions child elements of the element.
		/// </summary>
		protected override void PositionChildElements()
		{
			// We have to regenerate the elements when selection changes since
			// the NodeTextUIElement.Text property depends on the EditingTextPreview,
			// but only when the node is not in edit mode because when it's in edit
			// mode, it doesn't get used.
			//
			UltraTree tree = this.Control as UltraTree;
			// With element regeneration optimized, existing children are kept and nothing
			// below runs once they have been created.
			if ( null != tree && tree.OptimizeElementRegeneration && this.ChildElements.Count > 0 )
				return;

			UltraTreeNode node = Node;	

			Rectangle remainingRect = this.RectInsideBorders;
	
			UIElementsCollection oldElements = this.ChildElements;

			// The old children are detached here and reused below through ExtractExistingElement;
			// any old element not taken again is dropped.
			this.childElementsCollection = null;

			// If we're showing the column set, we need to use a layout manager to position the
			// cells rather than doing it here.
			//
			if ( node.ShowColumnsResolved )
			{
				// With columns shown, the layout manager places the cell elements, and images,
				// text and editor are not added.
				this.PositionLayoutElements( oldElements );
				return;
			}
				
			// Create the ImageRect element if there is an image (and hence place one).
			ImageUIElement imgElem = null;
			// imageRect tracks the text or editor area and remainingRect tracks the next free x;
			// both start at the inside of the border.
			Rectangle imageRect = remainingRect;
			Size imageSize = node.ImageSizeResolved;

			if (imageSize.Width > 0)
			{
				// Room for the node image plus a 3 pixel gap is reserved even when the node has no
				// image, so text stays aligned across nodes. For example, a 16 pixel image moves
				// the text 19 pixels right.
				imageRect.X += imageSize.Width + 3;
			}

			// Add image
			if ( node.HasImage ) 
			{
				Image nodeImage = node.Image;
				// Passing true removes the reused element from oldElements, so the next image
				// lookup cannot return it again.
				imgElem = (ImageUIElement)UIElement.ExtractExistingElement( oldElements, typeof( ImageUIElement ), true );
				if ( imgElem == null ) 
					imgElem = new ImageUIElement( this,  nodeImage );
				else
					imgElem.Image = nodeImage;

				if ( node.Control != null ) 
				{
					Color transColor = node.Control.ImageTransparentColorResolved;
					Infragistics.Win.UltraWinTree.UltraTree.ApplyTransparentColor( imgElem, transColor );
				}

				// Scaled lets the image be drawn at the resolved size instead of its natural size.
				imgElem.Scaled = true;
				
				// Position the element
				Rectangle imgRect = remainingRect;
				imgRect.Width = imageSize.Width;
				imgRect.Height = imageSize.Height;

				// Update the text rect
				remainingRect.X += imgRect.Width + 3;

				// The image is fixed size, so it's alignment is used
				AppearanceData appearance = new AppearanceData();
				AppearancePropFlags flags = AppearancePropFlags.ImageVAlign | AppearancePropFlags.ImageBackgroundStyle;
				this.InitAppearance( ref appearance, ref flags );
				// Vertical offsets are measured against imageRect's height, the full row height.
				// For example, a row 20 high with a 16 high image gets a 2 pixel offset when
				// centered.
				if (appearance.ImageVAlign == VAlign.Default || appearance.ImageVAlign == VAlign.Middle )
					imgRect.Y += ( imageRect.Height - imgRect.Height ) / 2;
				else if (appearance.ImageVAlign == VAlign.Bottom )
					imgRect.Y = imageRect.Bottom - imgRect.Height;
					
				imgElem.Rect = imgRect;
				this.ChildElements.Add( imgElem );
			}

			// Add left images (ImageCollection supports object type)
			int nLeftImage = node.HasLeftImages ? node.LeftImages.Count : 0 ;
			// Left images are laid out one after another, each followed by the control's
			// ImagePadding.
			if ( node.Control != null && nLeftImage > 0 ) 
			{
				int padding = node.Control.ImagePadding;
				Rectangle leftImagesRect = remainingRect;

				leftImagesRect.Width = node.Control.LeftImagesSize.Width;
				leftImagesRect.Height = node.Control.LeftImagesSize.Height;

				VAlign vAlign = node.LeftImagesAlignment;
				if (vAlign == VAlign.Default || vAlign == VAlign.Middle)
					leftImagesRect.Y += (imageRect.Height - leftImagesRect.Height) / 2;
				else if (vAlign == VAlign.Bottom)
					leftImagesRect.Y = imageRect.Bottom - leftImagesRect.Height;

				foreach ( object obj in node.LeftImages ) 
				{
					imgElem = null;

					Image leftImage = GetImage( obj );
					imgElem = (ImageUIElement)UIElement.ExtractExistingElement( oldElements, typeof( ImageUIElement ), true );
					if ( imgElem == null ) 
						imgElem = new ImageUIElement( this, leftImage );
					else
						imgElem.Image = leftImage;
				
					if (node.Control != null) 
					{
						Color transColor = node.Control.ImageTransparentColorResolved;
						Infragistics.Win.UltraWinTree.UltraTree.ApplyTransparentColor( imgElem, transColor );
					}

					imgElem.Scaled = true;
					imgElem.Rect = leftImagesRect;
					leftImagesRect.X += leftImagesRect.Width + padding;

					this.ChildElements.Add( imgElem );
				}

				// Update the rects
				remainingRect.X += ( leftImagesRect.Width + padding ) * nLeftImage;
				// The text or editor starts right after the last left image.
				imageRect.X = remainingRect.X;
			}
				
			// Text or editor is skipped when its area lies outside the parent, unless this is a
			// tooltip, which must always show its text.
			if (remainingRect.IntersectsWith( this.Parent.Rect ) || this.IsToolTipElement )
			{
				// Add text or editor
				bool multiline = node.MultilineResolved;

				NodeClientAreaUIElement clientArea = (NodeClientAreaUIElement)GetAncestor( typeof( NodeClientAreaUIElement ) );

				// The text or editor is positioned in the rect that follows the image and the left images.
				if ( clientArea != null && !multiline )
				{
					// Single-line text is cut off at the client area's right edge; multiline text
					// keeps its full width.
					int rightMarginForRect = clientArea.RectInsideBorders.Right - imageRect.Left;

					imageRect.Width = Math.Min( node.TextWidth, rightMarginForRect ); 
				}
				else
				{
					imageRect.Width = node.TextWidth;
				}

				remainingRect.X += imageRect.Width + 3;
                
				// Do the display
				EmbeddableEditorBase editor = node.EditorResolved;

				if ( null == editor )
				{
					NodeTextUIElement textElem = (NodeTextUIElement)UIElement.ExtractExistingElement( oldElements, typeof( NodeTextUIElement ), true );
					if ( textElem == null )
						textElem = new NodeTextUIElement( this, node.Text );

					textElem.Rect = imageRect;
					// The node keeps this rectangle as its TextRectangle.
					node.TextRectangle = imageRect;
					// While editing, the text element shows nothing, because the in-place editor
					// shows the value.
					textElem.Text = node.IsEditing ? string.Empty : node.Text;

					textElem.TextHAlign = Infragistics.Win.HAlign.Left;
					textElem.TextVAlign = Infragistics.Win.VAlign.Middle;
					textElem.MultiLine = multiline;

					textElem.WrapText = multiline;

					this.ChildElements.Add( textElem );
				}
				else
				{
					bool isEditing = node.IsEditing;
					bool showEditButtons = node.ShowEditorButtonsNow;

					EmbeddableUIElementBase editorElement = (EmbeddableUIElementBase)UIElement.ExtractExistingElement( 
						oldElements, editor.GetEmbeddableElementType(), true );

					// Passing the extracted element lets the editor reuse it; the returned element
					// is the one that gets used.
					editorElement = editor.GetEmbeddableElement( this
						, node.Control.EditorOwner
						, node
						, showEditButtons, showEditButtons
						, isEditing, editorElement );

					if (isEditing != false )
					{
						// For the editor, since it is not resizeable (except in height),
						// we want it to always be left aligned and not trail off.
						// This call will make sure that we don't edit on top of the next 
						// element to the right or beyond the right edge of the client area
						imageRect.Intersect( clientArea.RectInsideBorders );
					}

					// We should only modify the height of the rect if it is not multiline
					if ( isEditing != false && !multiline )
					{
						// Ask the embeddable editor for its size and center it vertically.
						Size editorSize = editor.GetSize( editorElement.Owner, editorElement.OwnerContext, false, true, true );
						int height = editorSize.Height;

						int editorYOffset = imageRect.Top;
						// The editor is centered only when the row is taller. For example, a row
						// 30 high with an editor 20 high gives an offset of 15 - 10 = 5.
						if ( imageRect.Height > height )
							editorYOffset += imageRect.Height / 2 - height / 2;

						imageRect = new Rectangle( new Point( imageRect.Left, editorYOffset ),
							new Size( imageRect.Width, editorSize.Height ) );
					}

					editorElement.Rect = imageRect;
					this.ChildElements.Add( editorElement );
				}
			}

			// Add right images (ImageCollection supports object type)
			if ( node.Control != null && !node.IsEditing && node.HasRightImages ) 
			{
				int padding = node.Control.ImagePadding;
				// Right images start after the text or editor plus padding, whatever remainingRect
				// held before.
				remainingRect.X = imageRect.X + imageRect.Width + padding;
				Rectangle rightImagesRect = remainingRect;

				rightImagesRect.Width = node.Control.RightImagesSize.Width;
				rightImagesRect.Height = node.Control.RightImagesSize.Height;
				
				VAlign vAlign = node.RightImagesAlignment;
				if ( vAlign == VAlign.Default || vAlign == VAlign.Middle )
					rightImagesRect.Y += ( imageRect.Height - rightImagesRect.Height ) / 2;
				else if ( vAlign == VAlign.Bottom )
					rightImagesRect.Y = imageRect.Bottom - rightImagesRect.Height;

				foreach ( object obj in node.RightImages ) 
				{
					imgElem = null;

					Image rightImage = GetImage( obj );

					imgElem = (ImageUIElement)UIElement.ExtractExistingElement( oldElements, typeof( ImageUIElement ), true );
					if ( imgElem == null ) 
						imgElem = new ImageUIElement( this, rightImage );
					else
						imgElem.Image = rightImage;
				
					if ( node.Control != null ) 
					{
						Color transColor = node.Control.ImageTransparentColorResolved;

						Infragistics.Win.UltraWinTree.UltraTree.ApplyTransparentColor( imgElem, transColor );
					}

					imgElem.Scaled = true;
					imgElem.Rect = rightImagesRect;
					rightImagesRect.X += rightImagesRect.Width + padding;

					this.ChildElements.Add( imgElem );
				}
			}
		}

		// Pass oldElements to NodeLayoutContainer so existing elements can be reused.
		private void PositionLayoutElements( UIElementsCollection oldElements )
		{
			// Throws if the node has no resolved display column set. This path runs only when
			// ShowColumnsResolved is true.
			ColumnSetLayoutManager layoutManager = this.Node.DisplayColumnSetResolved.LayoutManager;

			// Use the GridBagLayoutManager resolved through the ColumnSetLayoutManager
			// and package the resulting constraint infos into NodeLayoutContainer.
			// 
			GridBagLayoutManager layoutManager2 = layoutManager.NodeLayoutManager;

			Rectangle rectInsideBorders = this.RectInsideBorders;
			Rectangle remainingRect = new Rectangle( new Point( rectInsideBorders.Left, rectInsideBorders.Top ), 
				layoutManager.PreferredNodeSize );

			// The container receives oldElements so cell elements can be reused instead of
			// rebuilt.
			NodeLayoutContainer layoutContainer = new NodeLayoutContainer( this, remainingRect, oldElements );

			layoutManager2.LayoutContainer( layoutContainer, null );
		}

		/// <summary>
		/// Gets an Image from an object by attempting to cast it directly
		/// or indirectly through the control's associated ImageList.
		/// </summary>
		public Image GetImage( object image )
		{
			if ( null == image )
				return null;

			Image im = image as Image;
			if ( null != im )
				return im;

            // The cast throws if the element is hosted by a control other than UltraTree.
            ImageList list = ((UltraTree)this.Control).ImageList;
			if ( null != list )
			{
				// A string is used as a key into the image list.
				if ( image is string && list.Images.ContainsKey((string)image ))
				{
					return list.Images[ (string)image ];
				}
				else
				{
					try
					{
						// Any failed cast or bad index is swallowed, leaving im null.
						im = list.Images[ (int)image ];
					}
					catch {}
					return im;
				}
			}

			return im; // should be null
		}

		#region OnMouseEnter

		/// <summary>
		/// Empty override of virtual method called when the mouse has entered a UIElement
		/// </summary>
		protected override void OnMouseEnter() 
		{
			// Call the base implementation first
			base.OnMouseEnter();

			// Hot tracking is only set while no drag is in progress, so dragging over nodes does
			// not move the hot node.
			if ( this.Node.HotTrackingResolved && ( this.Node.Control != null ) )
			{
				UltraTree tree = this.Control as UltraTree;

				if ( tree != null && ! tree.dragInProgress )
				{
					this.Node.Control.HotTrackingNode = this.Node;
				}
			}
		}
		#endregion OnMouseEnter

		#region OnMouseLeave

		/// <summary>
		/// Empty override of virtual method called when the mouse has left a UIElement
		/// </summary>
		protected override void OnMouseLeave() 
		{
			// Call the base implementation first
			base.OnMouseLeave();

			if ( this.Node.HotTrackingResolved && ( this.Node.Control != null ) )
			{
				// Clears the hot node whenever the mouse leaves, whichever node it was.
				this.Node.Control.HotTrackingNode = null;
			}
		}
		#endregion OnMouseLeave
 
		#region ExtractExistingElement

		// Made this method internal since it is used in CellTextUIElement
		internal static object InternalExtractExistingElement( UIElementsCollection oldElements, Type type, bool remove )
		{
			return UIElement.ExtractExistingElement( oldElements, type, remove );
		}

		#endregion ExtractExistingElement

		/// <summary>
		/// Indicates whether the UI element should draw its focus rectangle
		/// </summary>
		protected override bool DrawsFocusRect
		{
			get 
			{
				// Only draw the focus rect if the appropriate resolved flag is true.
				// 
                UltraTree tree = this.Control as UltraTree;

				// The tree is dereferenced without a null check here, so the element must belong
				// to an UltraTree.
				if ( !tree.DrawsFocusRectResolved )
					return false;

				// If we have an active cell, then we don't want the node to draw the focus rect
				// because we have customized the active cell UI element to draw focus.
				// 
                if ( tree.HasActiveCell )
					return false;

				// Only draw focus when active if the view style is not standard.
				//
				return null != tree && ! tree.IsViewStyleStandard && this.Node.IsActive;
			}
		}

		/// <summary>
		/// Draws the focus for the element
		/// </summary>
		/// <param name="drawParams">UIElementDrawParams structure that contains drawing information</param>
		protected override void DrawFocus(ref UIElementDrawParams drawParams)
		{
			if ( ! this.DrawsFocusRect )
				return;
            
			UltraTree tree = this.Control as UltraTree;

            ViewStyle viewStyle = tree.ViewStyleResolved;

			switch (viewStyle)
			{
				case ViewStyle.OutlookExpress:
				case ViewStyle.Grid:
				case ViewStyle.FreeForm:
				{
					// When columns are shown, draw the focus rect based on the borders
					// of the cell UI element.
					// 
					UltraTreeNode node = this.Node;

					// When columns are shown, the focus rect follows the first cell element's
					// border; otherwise base drawing is used.
					if ( node != null && node.ShowColumnsResolved )						
					{
						UltraTreeNodeCellUIElement cell = this.GetDescendant( typeof( UltraTreeNodeCellUIElement ) ) as UltraTreeNodeCellUIElement;

						if ( null != cell)
						{
							UIElementBorderStyle borderStyle = cell.BorderStyle;
							Border3DSide sides = cell.BorderSides;

							Rectangle rect = this.Rect;

							// A solid border only loses its bottom pixel. Other styles shrink by
							// one pixel on each side, then grow back upward when the cell draws no
							// top border.
							if ( borderStyle == UIElementBorderStyle.Solid )
								rect.Height -= 1;
							else
								rect.Inflate( -1, -1 );

							if ( borderStyle != UIElementBorderStyle.Solid )
							{
								if ( 0 == ( sides & Border3DSide.Top ) )
								{
									rect.Y -= 1;
									rect.Height += 1;
								}
							}

							drawParams.DrawFocusRectangle( rect );
							return;
						}
					}
				}
					break;
			}

			// Standard view styles, and column views without a cell element, fall through to
			// default focus drawing.
			base.DrawFocus (ref drawParams);
		}

		#region GetContext

		/// <summary>
		/// Returns a valid context instance associated with this element by the specified type.
		/// </summary>
		/// <param name="type">The type of the context provider to return.</param>
		/// <param name="checkParentElementContexts">Indicates if the parent element should be checked for contexts as well.</param>
		/// <returns>A valid context corresponding with the supplied context type or null if no matching context can be found.</returns>
		/// <remarks>
		/// <p class="body">If the checkParentElementContexts parameter is true, the element search path will include the parent
		/// element of this element. This is useful when implementing custom elements that need access to information represented
		/// by.</p>
		/// <p class="body">If a context of the supplied type is not found, the parent element will be searched as well.</p>
		/// </remarks>
		public override object GetContext(Type type, bool checkParentElementContexts)
		{
			// Requests for a node, or a subclass of one, are answered from this element's own
			// node.
			if (type != null && 
				(type == typeof(UltraTreeNode ) || type.IsSubclassOf(typeof(UltraTreeNode))) )
			{
				return this.Node;
			}

			if ( null != type && ( typeof( UltraTreeColumnSet ) == type || type.IsSubclassOf( typeof( UltraTreeColumnSet ) ) ) )
			{
				UltraTreeNode node = this.Node;
                UltraTree tree = this.Control as UltraTree;
				// In the standard view style the column set is not returned here; the request goes
				// on to the base lookup.
				if ( ! tree.IsViewStyleStandard )
					return node.DisplayColumnSetResolved;
			}

			return base.GetContext (type, checkParentElementContexts);
		}
		#endregion //GetContext      

		/// <summary>
		/// Indicates whether the element should draw its borders clipped at the boundaries of it's rect (will clip borders if true, 
		/// will draw one pixel outside its boundaries if false).
		/// </summary>
		protected override bool ClipSelf
		{
			get 
			{
				bool isHot = this.IsToolTipElement || this.Node.IsHotTracking;

				// Rounded borders need clipping to their region; otherwise the base decides.
				if ( this.Node.ShouldDrawRoundedBorders( isHot ) )
					return true;
                
				return base.ClipSelf;
			}
		}        

		/// <summary>
		/// Returns a clipping region for the element.
		/// </summary>
		public override System.Drawing.Region Region
		{
			get 
			{
				bool isHot = this.IsToolTipElement || this.Node.IsHotTracking;

				// The clip region follows the rounded border shape, and it uses the same hot test
				// as BorderStyle and ClipSelf.
				if ( this.Node.ShouldDrawRoundedBorders( isHot ) )
					return DrawUtility.CreateBorderRegion( this.Rect, this.BorderStyle );

				return base.Region;
			}
		}     

		#region IsToolTipElement

		internal bool IsToolTipElement
		{
			get { return this.isToolTipElement; }
			set { this.isToolTipElement = value; }
		}

		#endregion IsToolTipElement
	}
}
