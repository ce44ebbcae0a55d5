using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;						// required to use <see cref=""/>
using Infragistics.Win;											// required to use <see cref=""/>
using Infragistics.Win.UltraWinTree;							// required to use <see cref=""/>
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	public partial class UltraTreeNode : Infragistics.Shared.KeyedSubObjectBase, ISerializable, ICloneable, IComparable, ISelectableItem, IDeserializationCallback 
	{
		#region Properties

		#region IsLastVisibleSibling

		internal bool IsLastVisibleSibling
		{
			get
			{
				// If the node is the last viewable one, it always counts as the last visible
				// sibling, whatever the screen position.
				if ( this.IsLastViewableNode )
					return true;

				// A VisibleIndex of -1 means the node is not in the visible list.
				if ( this.VisibleIndex == -1 )
					return false;

				if ( null != this.owningControl )
				{
					// If this node is not currently visible on the screen then we know that
					// it's not the last visible node on the control either.
					// 
					if ( this.VerticalPosition < this.owningControl.ViewableArea.Top
						|| this.VerticalPosition > this.owningControl.ViewableArea.Bottom )
						return false;

					UltraTreeNode node = null;
					int viewableAreaBottom = this.owningControl.ViewableArea.Bottom;

					if ( this.Level == 0 )
					{
						// At level 0, any later visible node at the same level means a sibling
						// follows. Deeper nodes can't stop this scan early, because level 0
						// siblings may sit after a whole subtree.
						for ( int i = this.VisibleIndex + 1; i < this.owningControl.VisibleNodesArray.Count; i++ )
						{
							node = this.owningControl.VisibleNodesArray[i] as UltraTreeNode;

							if ( node.Level == this.Level )
								return false;
						}

						// If we are at level 0 and haven't returned false from the above loop,
						// then return true.
						//
						return true;
					}
					else
					{
						if ( this.ParentNodesCollection.Count == 1 )
							return true;

						// Skips siblings that aren't visible. The first visible one decides the
						// result by where it sits against the viewable bottom. A sibling exactly
						// at the bottom decides nothing, and the loop goes on.
						for( int i = this.Index + 1; i < this.ParentNodesCollection.Count; i++ )
						{
							node = this.ParentNodesCollection[ i ];
							if ( node.VisibleIndex != -1 )
							{
								if ( node.VerticalPosition < viewableAreaBottom )
									return false;
								else if ( node.VerticalPosition > viewableAreaBottom )
									// This is the first node below the bottom so we will return true
									return true;
							}
						}

						return true;
					}
				}

				return false;
			}
		}

		#endregion // IsLastVisibleSibling

		#region IsFirstVisibleNodeInIsland

		internal bool IsFirstVisibleNodeInIsland
		{
			get
			{
				// If there is no control or no top node, the count starts at visible index 0.
				int topNodeVisibleIndex = null != this.owningControl && null != this.owningControl.TopNode ?
					this.owningControl.TopNode.VisibleIndex : 0;

				return this.IsFirstVisibleNodeInIslandHelper( topNodeVisibleIndex );
			}
		}

		#endregion IsFirstVisibleNodeInIsland

		#region IsFirstVisibleNodeInIslandHelper

		internal bool IsFirstVisibleNodeInIslandHelper( int topNodeVisibleIndex )
		{
			if ( null == this.owningControl || this.owningControl.VisibleNodesArray.Count == 0 )
				return false;

			int thisNodeVI = this.VisibleIndex; 

			// The first node in the visible list has no previous node, so only the top-index check
			// below can make it first.
			UltraTreeNode prevNode = thisNodeVI > 0 ? 
				this.owningControl.VisibleNodesArray[thisNodeVI - 1] as UltraTreeNode : null;

			bool isFistNodeInIsland = false;

			// If a node with a level that is different from the current node's level
			// precedes this node then this node is the first node in the island
			//
			if ( null != prevNode )
			{
				if ( prevNode.Level != this.Level )
				{
					isFistNodeInIsland = true;
				}
				else
				{
					// Start from topNodeVisibleIndex instead of 0. 
					for ( int i = topNodeVisibleIndex; i < thisNodeVI; i++ )
					{
						UltraTreeNode curNode = this.owningControl.VisibleNodesArray[i] as UltraTreeNode;
						if ( curNode.Level == this.Level )
						{
							isFistNodeInIsland = false;
							break;
						}
					}
				}

			}

			// The node at the top of the scrolled view always starts an island.
			if ( thisNodeVI == topNodeVisibleIndex || isFistNodeInIsland )
				return true;

			// In free-form view, a previous node with its own column set ends its island, so this
			// node starts a new one.
			if ( this.owningControl.IsViewStyleFreeForm && null != prevNode &&
				prevNode.HasOverride && prevNode.Override.HasColumnSet &&
				prevNode.Override.ColumnSet.HasColumns )
			{
				return true;
			}

			return false;
		}

		#endregion IsFirstVisibleNodeInIslandHelper

		#region IsLastVisibleNodeBeforeNewIsland

		internal bool IsLastVisibleNodeBeforeNewIsland
		{
			get
			{
				if ( this.owningControl == null 
					|| this.owningControl.VisibleNodesArray.Count == 0
					|| this.IsLastViewableNode )
					return false;

				// This must run before indexing. A hidden node's VisibleIndex is not a valid
				// position in the array.
				if ( !this.Visible )
					return false;

				int thisNodeVI = this.VisibleIndex;

				// IsLastViewableNode was already ruled out, so index + 1 is taken to be inside the
				// array.
				UltraTreeNode nextNode = this.owningControl.VisibleNodesArray[ thisNodeVI + 1 ] as UltraTreeNode;

				// A change in level or in displayed column set between neighbours marks an island
				// boundary.
				if ( null == nextNode || nextNode.Level != this.Level || 
					this.DisplayColumnSetResolved != nextNode.DisplayColumnSetResolved )
					return true;

				// In free-form view, neighbours that both have their own column set are each
				// treated as an island of their own.
				if ( this.owningControl.IsViewStyleFreeForm && this.HasOverride && this.Override.HasColumnSet && 
					nextNode.HasOverride && nextNode.Override.HasColumnSet )
					return true;

				return false;
			}
		}

		#endregion IsLastVisibleNodeBeforeNewIsland

		#region DetermineIfLastViewableSibling

		internal bool IsLastViewableSibling
		{
			get
			{
				TreeNodesCollection siblings = this.ParentNodesCollection;

				int index = this.VisibleIndex;

				// While the visible nodes are being initialized, the visible indeces are not
				// reliable, so use the visible state of the following siblings instead.
				// 
				if (	null != this.owningControl 
					&& this.owningControl.VisibleNodesManager.IsInitializing )
				{
					int siblingsCount = siblings.Count;
					int thisIndex = this.Index;

					if ( thisIndex < siblingsCount - 1 )
					{
						for ( int i = thisIndex + 1; i < siblingsCount; i++ )
						{
							UltraTreeNode sibling = siblings[i];

							// If one of the sibling nodes is visible then we know that we are not 
							// the last sibling.
							//
							if ( sibling.visible )
								return false;						
						}
					}

					return true;
				}

				// Once initialization is done, any later sibling whose visible index is not before
				// this node's means this node is not the last.
				for( int i = this.Index + 1, count = siblings.Count; i < count; i++ )
				{
					UltraTreeNode node = siblings.GetNodeWithoutVerification( i );
					if ( node.visibleIndex >= index )
						return false; 
				}

				return true;
			}
		}

		#endregion // DetermineIfLastViewableSibling

		#region OnReAddedToCollection

		internal void OnReAddedToCollection( Infragistics.Shared.KeyedSubObjectsCollectionBase collection )
		{
			this.OnAddedToCollection( collection );
		}

		#endregion // OnReAddedToCollection

		#region UseEditorResolved

		/// <summary>
		/// Returns true if this item has a valid editor specified. This property factors whether a default editor is available.
		/// </summary>
		/// <remarks>You can use this property to determine if a particular tree node will display an editor when in label or cell entry editing modes.</remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool UseEditorResolved
		{
			get
			{
				// In the node property editor, no editor is ever used.
				if ( owningControl != null && owningControl.IsOnNodePropertyEditor )
					return false;

				bool hasEditor = false;

				// Node's override editor
				if(this.HasOverride)
				{
					if(this.overrideObj.ShouldSerializeUseEditor())
					{
						// UseEditor value is true if it is 'Yes' else false
						return this.overrideObj.UseEditor == DefaultableBoolean.True ? true : false;
					}
					if(!hasEditor)
						hasEditor = (this.overrideObj.EditorResolved != null);
				}

				// Nodes level override editor
				Override nodesOverride = this.GetNodesOverride();

				if ( nodesOverride != null )
				{
					if ( nodesOverride.ShouldSerializeUseEditor( ) )
						return nodesOverride.UseEditor == DefaultableBoolean.True ? true : false;

					if ( !hasEditor )
						hasEditor = ( nodesOverride.EditorResolved != null );
				}

				if(owningControl == null)
					return false;
	
				if(owningControl.HasNodeLevelOverride(level))
				{
					if(owningControl.NodeLevelOverrides[level].ShouldSerializeUseEditor())
					{
						// UseEditor value is true if it is 'Yes' else false
						return owningControl.NodeLevelOverrides[level].UseEditor == DefaultableBoolean.True ? true  : false;
					}
					if(!hasEditor)
						hasEditor = (owningControl.NodeLevelOverrides[level].EditorResolved != null);
				}

				// Control level override editor
				if(owningControl.HasOverride)
				{
					if(owningControl.Override.ShouldSerializeUseEditor())
					{
						// UseEditor value is true if it is 'Yes' else false
						return owningControl.Override.UseEditor == DefaultableBoolean.True ? true  : false;
					}
					if(!hasEditor)
						hasEditor = (owningControl.Override.EditorResolved != null);
				}

				// An ink provider forces editor use when UseEditor was set at no level.
				if (owningControl.UIElement.GetInkProvider() != null)
					return true;

				return hasEditor;
			}
		}
		#endregion // UseEditorResolved

		#region EditorResolved

		/// <summary>
		/// Gets the editor used to display or edit an item. The <see cref="EmbeddableEditorBase"/> determines the type of input item is displayed or edited.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use this read-only property to determine the current associated editor for the item/cell. This property will return null when UseEditorResolved is false.</p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EmbeddableEditorBase EditorResolved
		{
			get 
			{ 
				// Returns null whenever UseEditorResolved is false, even if an override names an
				// editor.
				if(!this.UseEditorResolved)
					return null;

				EmbeddableEditorBase editor = null;

				// Node's override editor
				if(this.HasOverride)
				{
					editor = this.overrideObj.EditorResolved;
					if(editor != null)
						return editor;
				}
			
				// Nodes level override editor
				Override nodesOverride = this.GetNodesOverride();
				if ( nodesOverride != null )
				{
					editor = nodesOverride.EditorResolved;
					if(editor != null)
						return editor;
				}
				if(owningControl == null)
					return null;

				if(owningControl.HasNodeLevelOverride(level))
				{
					editor = owningControl.NodeLevelOverrides[level].EditorResolved;
					if(editor != null)
						return editor;
				}
				// Control level override editor
				editor = owningControl.EditorResolved;
				if(editor != null)
					return editor;

				// If no override gives an editor, the control's default editor is used.
				return owningControl.DefaultEditor;

			}
		}

		#endregion // EditorResolved 

		#region NodeSpacingBeforeResolved

		/// <summary>
		/// This READONLY PROPERTY returns the resolved Spacing before a the node. 
		/// </summary>
		/// <remarks>
		/// <p class="body">This PROPERTY is a convenience routine that resolves the self's true NodeSpacingBefore based on the default properties hierarchy to get to the true value.</p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int NodeSpacingBeforeResolved
		{
			// The node's own override comes first, then the nodes-collection override, then the
			// level override, then the control override. If none is set, the result is 0.
			get
			{
				if ( this.HasOverride )
					if ( this.overrideObj.ShouldSerializeNodeSpacingBefore() )
						return this.overrideObj.NodeSpacingBefore;

				Override nodesOverride = this.GetNodesOverride();

				if ( nodesOverride != null )
					if ( nodesOverride.ShouldSerializeNodeSpacingBefore() )
						return nodesOverride.NodeSpacingBefore;

				if ( this.owningControl != null )
				{
					if ( this.owningControl.HasNodeLevelOverride( this.level ) )
						if ( this.owningControl.NodeLevelOverrides[this.level].ShouldSerializeNodeSpacingBefore() )
							return this.owningControl.NodeLevelOverrides[this.level].NodeSpacingBefore;

					if ( this.owningControl.HasOverride )
						if ( this.owningControl.Override.ShouldSerializeNodeSpacingBefore() )
							return this.owningControl.Override.NodeSpacingBefore;
				}

				return 0;
			}
		}
	
		#endregion // NodeSpacingBeforeResolved

		#region NodeSpacingAfterResolved

		/// <summary>
		/// This READONLY PROPERTY returns the resolved Spacing after a the node. 
		/// </summary>
		/// <remarks>
		/// <p class="body">This PROPERTY is a convenience routine that resolves the self's true NodeSpacingAfter based on the default properties hierarchy to get to the true value.</p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int NodeSpacingAfterResolved
		{
			get 
			{ 
				int ret = this.NodeSpacingAfterResolvedRaw;
				// Adds the raw after-spacing to the item height and before-spacing, and if that
				// total is odd, adds one to the after-spacing. For example, before 1, height 16
				// and raw after 0 give 17, so this returns 1 and the row comes to 18 pixels. This
				// keeps the total the same as ItemHeightResolvedWithSpacing.
				int h = this.NodeSpacingBeforeResolved + this.ItemHeightResolved + ret;
				if( h % 2 >0 ) ret ++;
				return ret; 
			}
		}

		#endregion // NodeSpacingAfterResolved
	
		#region MaxLabelHeightResolved
		/// <summary>
		/// This READONLY Property returns the resolved MaxLabelHeight for a the node. 
		/// </summary>
		/// <remarks>
		/// <p class="body">This PROPERTY is a convenience routine that resolves the self's true MaxLabelHeight based on the default properties hierarchy to get the true value.</p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MaxLabelHeightResolved
		{
			// Uses the same lookup order. A result of 0 means no height limit was set anywhere.
			get 
			{ 
				if( this.HasOverride )
					if( this.overrideObj.ShouldSerializeMaxLabelHeight( ) )
						return this.overrideObj.MaxLabelHeight;
				Override nodesOverride = this.GetNodesOverride();
				if ( nodesOverride != null )
					if( nodesOverride.ShouldSerializeMaxLabelHeight( ) )
						return nodesOverride.MaxLabelHeight;
				if( this.owningControl != null )
				{
					if( this.owningControl.HasNodeLevelOverride( this.level ) )
						if( this.owningControl.NodeLevelOverrides[this.level].ShouldSerializeMaxLabelHeight( ) )
							return this.owningControl.NodeLevelOverrides[this.level].MaxLabelHeight;
					if( this.owningControl.HasOverride )
						if( this.owningControl.Override.ShouldSerializeMaxLabelHeight( ) )
							return this.owningControl.Override.MaxLabelHeight;
				}

				return 0;
			}
		}
	
		#endregion // MaxLabelHeightResolved
	
		#region MaxLabelWidthResolved
		/// <summary>
		/// This READONLY Property returns the resolved MaxLabelWidth for a the node. 
		/// </summary>
		/// <remarks>
		/// <p class="body">This PROPERTY is a convenience routine that resolves the self's true MaxLabelWidth based on the default properties hierarchy to get the true value.</p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MaxLabelWidthResolved
		{
			// Uses the same lookup order. A result of 0 means no width limit. ShowTooltipIfNeeded
			// reads 0 that way.
			get 
			{ 
				if( this.HasOverride )
					if( this.overrideObj.ShouldSerializeMaxLabelWidth( ) )
						return this.overrideObj.MaxLabelWidth;
				Override nodesOverride = this.GetNodesOverride();
				if ( nodesOverride != null )
					if( nodesOverride.ShouldSerializeMaxLabelWidth( ) )
						return nodesOverride.MaxLabelWidth;
				if( this.owningControl != null )
				{
					if( this.owningControl.HasNodeLevelOverride( this.level ) )
						if( this.owningControl.NodeLevelOverrides[this.level].ShouldSerializeMaxLabelWidth( ) )
							return this.owningControl.NodeLevelOverrides[this.level].MaxLabelWidth;
					if( this.owningControl.HasOverride )
						if( this.owningControl.Override.ShouldSerializeMaxLabelWidth( ) )
							return this.owningControl.Override.MaxLabelWidth;
				}

				return 0;
			}
		}

		#endregion // MaxLabelWidthResolved

		#region MultilineResolved
		/// <summary>
		/// Returns the resolved value of the multiple line property
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool MultilineResolved
		{
			// Uses the same lookup order. Only an explicit True counts; False and Default both
			// give false.
			get 
			{ 
				if( this.HasOverride )
					if( this.overrideObj.ShouldSerializeMultiline( ) )
						return this.overrideObj.Multiline == DefaultableBoolean.True ? true : false;
				Override nodesOverride = this.GetNodesOverride();
				if ( nodesOverride != null )
					if( nodesOverride.ShouldSerializeMultiline( ) )
						return nodesOverride.Multiline == DefaultableBoolean.True ? true : false;
				if( this.owningControl != null )
				{
					if( this.owningControl.HasNodeLevelOverride( this.level ) )
						if( this.owningControl.NodeLevelOverrides[this.level].ShouldSerializeMultiline( ) )
							return this.owningControl.NodeLevelOverrides[this.level].Multiline == DefaultableBoolean.True ? true : false;
					if( this.owningControl.HasOverride )
						if( this.owningControl.Override.ShouldSerializeMultiline( ) )
							return this.owningControl.Override.Multiline == DefaultableBoolean.True ? true : false;
				}

				return false;
			}
		}
	
		#endregion // MultilineResolved

		#region ShowEditorButtonsResolved

		/// <summary>
		/// This READONLY PROPERTY returns the resolved ShowEditorButtons property by climbing the default properties hierarchy.
		/// </summary>
		[ System.ComponentModel.Browsable( false ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public ShowEditorButtons ShowEditorButtonsResolved		
		{
			// Uses the same lookup order, falling back to LabelEditOnly.
			get
			{
				if ( this.HasOverride )
					if ( this.overrideObj.ShouldSerializeShowEditorButtons() )
						return this.overrideObj.ShowEditorButtons;

				Override nodesOverride = this.GetNodesOverride();

				if ( nodesOverride != null )
					if ( nodesOverride.ShouldSerializeShowEditorButtons() )
						return nodesOverride.ShowEditorButtons;

				if ( this.owningControl != null )
				{
					if ( this.owningControl.HasNodeLevelOverride( this.level ) )
						if ( this.owningControl.NodeLevelOverrides[this.level].ShouldSerializeShowEditorButtons() )
							return this.owningControl.NodeLevelOverrides[this.level].ShowEditorButtons;

					if ( this.owningControl.HasOverride )
						if ( this.owningControl.Override.ShouldSerializeShowEditorButtons() )
							return this.owningControl.Override.ShowEditorButtons;
				}

				return ShowEditorButtons.LabelEditOnly; // this must be the default value
			}
		}

		#endregion // ShowEditorButtonsResolved

		#region ShowEditorButtonsNow

		internal bool ShowEditorButtonsNow
		{ 
			get
			{
				// For modes with no matching state, such as LabelEditOnly, buttons show only while
				// editing.
				ShowEditorButtons showButtons = this.ShowEditorButtonsResolved;
				switch ( showButtons )
				{
					case ShowEditorButtons.Active:
						if ( this.IsActive )
							return true;
						break;
					case ShowEditorButtons.ActiveAndHotTracked:
						if ( this.IsActive || this.IsHotTracking )
							return true;
						break;
					case ShowEditorButtons.HotTracked:
						if ( this.IsHotTracking )
							return true;
						break;
					case ShowEditorButtons.Always:
						return true;
					
				}

				return this.IsEditing;
			}
		}

		#endregion // ShowEditorButtonsNow

		#region MultilineCached

		internal bool MultilineCached
		{
			get
			{
				return this.multilineCached;
			}
		}

		#endregion // MultilineCached

		#region TextToRender

		internal string TextToRender
		{
			get
			{
				string text = this.Text;

				// Multiline nodes render the full text, so the single-line cache is not used.
				if ( this.multilineCached )
					return text;

				// Only use the Text when calculating the dimensions. When actually painting the nodes,
				// use the single line text that we calculated.
				//
				if ( !this.ShouldUseTextProperty )
					this.singleLineText = null;
                
                if (this.singleLineText == null) 
				{
					int newLIndex = text.IndexOf( '\n' );
					if ( newLIndex >= 0 )
					{
						// Drops the '\r' of a CRLF pair, so "ab\r\ncd" renders as "ab".
						if ( newLIndex > 0 && '\r' == text[newLIndex - 1] )
							newLIndex--;

						this.singleLineText = text.Substring( 0, newLIndex );
					}
					else
						this.singleLineText = text;
				}

				return this.singleLineText;
			}
		}

		#endregion // TextToRender

		#region ShowTooltipIfNeeded

		internal bool ShowTooltipIfNeeded()
		{
			if ( null == this.owningControl )
				return false;

			if ( null != this.owningControl.ActiveNode && 
				this.owningControl.ActiveNode.IsEditing )
				return false;

			if ( this.DisplaysCells )
				return false;

			// Get the TreeNodeUIElement of this node.
			//
			TreeNodeUIElement nodeUIElement = this.UIElement;

			if ( null == nodeUIElement )
				return false;

			// Get the element that we will use to determine if the mouse is over the text.
			// First try NodeTextUIElement. Alternatively use the EmbeddableUIElementBase.
			//
			UIElement nodeElement = nodeUIElement.GetDescendant( typeof( NodeTextUIElement ) );

			if ( null == nodeElement )
				nodeElement = nodeUIElement.GetDescendant( typeof( EmbeddableUIElementBase ) );

			if ( null == nodeElement )
				return false;

			Rectangle nodeTextBounds = nodeElement.Rect;

			int textWidth = 0;

			Size szTextSize = this.UnconstrainedTextSize;

			// In multiline mode, the bounds grow to at least the constrained size. When no
			// MaxLabelWidth is set (0), or the text fits inside it, they switch to the full
			// unconstrained size.
			if ( this.multilineCached )
			{				
				textWidth = this.MaxLabelWidthResolved;

				nodeTextBounds.Height = Math.Max( this.constrainedTextSize.Height, nodeTextBounds.Height );				
				nodeTextBounds.Width = Math.Max( this.constrainedTextSize.Width, nodeTextBounds.Width );

				if ( 0 == textWidth || textWidth >= szTextSize.Width )
					nodeTextBounds.Size = szTextSize;
			}
			else
			{
				nodeTextBounds.Size = szTextSize;
			}

			// If the node text within the node element bounds is fully visible then don't show the tooltip.
			//
			if ( null == this.singleLineText || this.singleLineText.Equals( this.Text ) )
			{
				Rectangle viewableArea = this.owningControl.ViewableArea;

				if ( viewableArea.Contains( nodeTextBounds ) )
				{
					if ( nodeElement.Rect.Contains( nodeTextBounds ) )
						return false;
				}
			}

			// Get the text bounds in the screen coordinates.
			//
			Point textTopLeft = nodeTextBounds.Location;
			// nodeTextBounds is in the control's client coordinates and is changed to screen
			// coordinates for the tooltip. The -2/-1 offset below is in screen pixels.
			textTopLeft = this.owningControl.PointToScreen( textTopLeft );

			// Plain text labels, and every node in the Vista display style, use the text tooltip.
			// Other embedded elements need a resolved editor to draw the tip.
			if ( nodeElement is NodeTextUIElement ||
				UltraTreeDisplayStyle.WindowsVista == this.owningControl.DisplayStyleResolved )
			{
				// Inflate in the screen coordinates.
				//
				textTopLeft.Offset( -2, -1 );

				this.owningControl.ToolTip.ToolTipText = this.Text;
				this.owningControl.ShowingTipForNode = this;

				switch ( this.owningControl.DisplayStyleResolved )
				{
					case UltraTreeDisplayStyle.Standard:
						this.ShowToolTipStandard( nodeTextBounds, textWidth, textTopLeft );
						break;
					case UltraTreeDisplayStyle.WindowsVista:
						this.ShowToolTipWindowsVista( nodeTextBounds, textWidth, textTopLeft );
						break;
					case UltraTreeDisplayStyle.Default:
					default:
						this.ShowToolTipStandard( nodeTextBounds, textWidth, textTopLeft );
						break;
				}

				return true;
			}
			else
			{
				EmbeddableEditorBase editor = this.EditorResolved;

				if ( null == editor )
					return false;

				nodeTextBounds = nodeElement.Rect;

				this.owningControl.ShowingTipForNode = this;
				// The anchor rectangle has an empty size, so only the screen position is used.
				// textWidth stays 0 unless the node is multiline.
				this.owningControl.ToolTip.Show( new Rectangle( textTopLeft, Size.Empty ), true, true, true, Rectangle.Empty
					, false, false, editor, this.owningControl.EditorOwner, this.owningControl.ToolTip, false, textWidth );

				return true;
			}
		}

		#endregion // ShowTooltipIfNeeded

		#region UnconstrainedTextSize

		private Size UnconstrainedTextSize
		{
			get
			{
				// The size is cached while it is empty. Whatever resets unconstrainedTextSize to
				// Size.Empty makes the next read measure again. Text that measures as zero by zero
				// is measured again on every read.
				if ( this.unconstrainedTextSize.IsEmpty )
				{
					// The cached Graphics has to be released at the end. No try/finally surrounds
					// this block, so an exception in the code between skips the release and the
					// font dispose.
					Graphics graphics = DrawUtility.GetCachedGraphics( this.owningControl );

					AppearanceData appearance = new AppearanceData( );
					// This flag mask picks which appearance properties get resolved. It is cast
					// from a fixed value, so changes to the AppearancePropFlags enum don't update
					// it.
					AppearancePropFlags flags = (AppearancePropFlags)0x03E00008;

					// Resolve the text appearance.
					//
					if ( this.IsEditing )
						this.ResolveLabelEditAppearance( ref appearance, ref flags );
					else
						this.ResolveAppearance( ref appearance, ref flags );


					Font fontToUse = this.owningControl.Font;

					// Create the font from the appearance.
					//
					Font nodeFont = null;
					if ( appearance.HasFontData )
					{
						// A font created from the appearance belongs to this getter and is
						// disposed after measuring. The control's own font is never disposed here.
						nodeFont = appearance.CreateFont( fontToUse );

						if ( null != nodeFont )
							fontToUse = nodeFont;
					}

					// Calculate the text size.
					// The width is calculated as if wrapping isn't turned on.
					//
					this.unconstrainedTextSize = this.CalculateLabelSize( graphics, fontToUse, this.Text, 
						true, false, 0, 0,
						false );

					// Clean up.
					//
					if ( null != nodeFont )
						nodeFont.Dispose( );

					DrawUtility.ReleaseCachedGraphics( graphics );
				}

				return this.unconstrainedTextSize;
			}
		}

		#endregion // unconstrainedTextSize

		#region AllowCopyResolved
		/// <summary>
		/// This READONLY PROPERTY returns the resolved value for AllowCopy by traversing the default properties hierachy.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraTreeNodeTypeConverter_P_AllowCopyResolved")]
		public bool AllowCopyResolved
		{
			get
			{
				// Bound nodes, or nodes with bound descendants, never allow copy, whatever the
				// overrides say.
				if (this.IsBoundOrHasBoundDescendant)
					return false;

				if ( this.HasOverride )
					if ( this.overrideObj.ShouldSerializeAllowCopy() )
						return (this.overrideObj.AllowCopy==DefaultableBoolean.True);

				Override nodesOverride = this.GetNodesOverride();
				if ( nodesOverride != null )
					if ( nodesOverride.ShouldSerializeAllowCopy() )
						return (nodesOverride.AllowCopy==DefaultableBoolean.True);

				if ( this.owningControl != null )
				{
					if ( this.owningControl.HasNodeLevelOverride( this.level ) )
						if ( this.owningControl.NodeLevelOverrides[this.level].ShouldSerializeAllowCopy() )
							return (this.owningControl.NodeLevelOverrides[this.level].AllowCopy==DefaultableBoolean.True);
				}

				// Unlike the spacing properties, the control's override is not read here. The
				// control's own resolved value is the final fallback.
				if(this.owningControl != null)
					return this.owningControl.AllowCopyResolved;

				return false;
			}
		}
		#endregion //AllowCopyResolved

		#region AllowCutResolved
		/// <summary>
		/// This READONLY PROPERTY returns the resolved value for AllowCut by traversing the default properties hierachy.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraTreeNodeTypeConverter_P_AllowCutResolved")]
		public bool AllowCutResolved
		{
			get
			{
				// Bound nodes, or nodes with bound descendants, never allow cut.
				if (this.IsBoundOrHasBoundDescendant)
					return false;


				if ( this.HasOverride )
					if ( this.overrideObj.ShouldSerializeAllowCut() )
						return (this.overrideObj.AllowCut==DefaultableBoolean.True);

				Override nodesOverride = this.GetNodesOverride();
				if ( nodesOverride != null )
					if ( nodesOverride.ShouldSerializeAllowCut() )
						return (nodesOverride.AllowCut==DefaultableBoolean.True);

				if ( this.owningControl != null )
				{
					if ( this.owningControl.HasNodeLevelOverride( this.level ) )
						if ( this.owningControl.NodeLevelOverrides[this.level].ShouldSerializeAllowCut() )
							return (this.owningControl.NodeLevelOverrides[this.level].AllowCut==DefaultableBoolean.True);
				}

				if(this.owningControl != null)
					return this.owningControl.AllowCutResolved;

				return false;
			}
		}
		#endregion //AllowCutResolved

		#region AllowPasteResolved
		/// <summary>
		/// This READONLY PROPERTY returns the resolved value for AllowPaste by traversing the default properties hierachy.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraTreeNodeTypeConverter_P_AllowPasteResolved")]
		public bool AllowPasteResolved
		{
			get
			{
				// Bound nodes, or nodes with bound descendants, never allow paste.
				if (this.IsBoundOrHasBoundDescendant)
					return false;

				if ( this.HasOverride )
					if ( this.overrideObj.ShouldSerializeAllowPaste() )
						return (this.overrideObj.AllowPaste==DefaultableBoolean.True);

				Override nodesOverride = this.GetNodesOverride();
				if ( nodesOverride != null )
					if ( nodesOverride.ShouldSerializeAllowPaste() )
						return (nodesOverride.AllowPaste==DefaultableBoolean.True);
				
				if ( this.owningControl != null )
				{
					if ( this.owningControl.HasNodeLevelOverride( this.level ) )
						if ( this.owningControl.NodeLevelOverrides[this.level].ShouldSerializeAllowPaste() )
							return (this.owningControl.NodeLevelOverrides[this.level].AllowPaste==DefaultableBoolean.True);
				}

				if(this.owningControl != null)
					return this.owningControl.AllowPasteResolved;

				return false;
			}
		}
		#endregion //AllowPasteResolved

		#region EditorContext

		internal object EditorContext
		{
			get
			{
				return this.editorContext;
			}
			set
			{
				this.editorContext = value;
			}
		}

		#endregion // EditorContext

		#endregion // Properties

		#region Methods
		#region HasNodes

		/// <summary>
		/// This PROPERTY specifies if this UltraTreeNode has any child nodes.
		/// </summary>
		[ Browsable( false ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasNodes
		{
			get
			{
				return ( this.nodes != null && this.nodes.Count > 0 );
			}
		}

		#endregion // HasNodes

		#region HasVisibleNodes

		/// <summary>
		/// This READONLY PROPERTY returns true if this node has nodes and there is at least one visible node in its child nodes.
		/// </summary>
		[ Browsable( false ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasVisibleNodes
		{
			get
			{
				// Chaptered bound data checks the child nodes first, so the count below matches
				// the data source.
				if ( this.propertyDescriptorInfo != null && 
						this.propertyDescriptorInfo.HasChapteredColumns )
					this.Nodes.VerifyBoundNodes();

				if(!this.HasNodes)
					return false;

				UltraTreeNode childNode;
				NodeEnumerator nodesEnum = this.nodes.GetEnumerator( );
				try
				{
					// Using while loop to avoid the creation of unnecessary enumerators.
					while ( nodesEnum.MoveNext( ) )
					{
						childNode = nodesEnum.Current;
						if(childNode.VisibleResolved)
							return true;

					}
				}
				finally
				{
					// The enumerator is disposed in finally, so an early return still releases it.
					IDisposable dispObj = nodesEnum as IDisposable;  
					if ( null != dispObj ) dispObj.Dispose();
				}

				return false;

			}
		}
		#endregion //HasVisibleNodes

		#region HasVisibleChild
		internal bool HasVisibleChild
		{
			get
			{
				if ( !this.HasNodes )
					return false;

				bool ret = false;

				TreeNodesCollection children = this.Nodes;						
				int count = children.Count;

				for ( int i = 0; i < count; i++ )
				{
					// Unlike HasVisibleNodes, this reads Visible with no bound-node check. It also
					// ignores the property editor's forced visibility.
					if ( children.GetNodeWithoutVerification( i ).Visible )
					{
						ret = true;
						break;
					}
				}

				return ret;
			}
		}
		#endregion // HasVisibleChild

		#region HasNodesCollectionBeenCreated

		internal bool HasNodesCollectionBeenCreated
		{
			get
			{
				return null != this.nodes ;
			}
		}

		#endregion // HasNodesCollectionBeenCreated

		#region ItemHeightResolvedWithSpacing

		internal int ItemHeightResolvedWithSpacing
		{
			get
			{
				// Uses the raw after-spacing and not NodeSpacingAfterResolved, so the odd-height
				// padding is added only once. For example, 3 + 16 + 0 = 19, which is rounded up to
				// 20.
				int retValue = this.ItemHeightResolved + this.NodeSpacingAfterResolvedRaw + this.NodeSpacingBeforeResolved;

				if ( retValue % 2 > 0 )
					retValue++;

				return retValue;
			}
		}

		#endregion // ItemHeightResolvedWithSpacing

		#region NodeSpacingAfterResolvedRaw

		/// <summary>
		/// This READONLY PROPERTY returns the resolved Spacing after a the node. 
		/// </summary>
		/// <remarks>
		/// <p class="body">This PROPERTY is a convenience routine that resolves the self's true NodeSpacingAfter based on the default properties hierarchy to get to the true value.</p>
		/// </remarks>
		internal int NodeSpacingAfterResolvedRaw
		{
			get 
			{ 
				if ( this.HasOverride )
					if ( this.overrideObj.ShouldSerializeNodeSpacingAfter() )
						return this.overrideObj.NodeSpacingAfter;

				Override nodesOverride = this.GetNodesOverride();

				if ( nodesOverride != null )
					if ( nodesOverride.ShouldSerializeNodeSpacingAfter() )
						return nodesOverride.NodeSpacingAfter;

				if ( this.owningControl != null )
				{
					if ( this.owningControl.HasNodeLevelOverride( this.level ) )
						if ( this.owningControl.NodeLevelOverrides[this.level].ShouldSerializeNodeSpacingAfter() )
							return this.owningControl.NodeLevelOverrides[this.level].NodeSpacingAfter;

					if ( this.owningControl.HasOverride )
						if ( this.owningControl.Override.ShouldSerializeNodeSpacingAfter() )
							return this.owningControl.Override.NodeSpacingAfter;
				}

				// With no control, the view style counts as Standard, so island spacing is never
				// added.
				ViewStyle viewStyle = null != this.owningControl ? this.owningControl.ViewStyleResolved :
					ViewStyle.Standard;

				if ( viewStyle == ViewStyle.Grid || viewStyle == ViewStyle.FreeForm )
				{
					// For the row before a new island, add the island spacing.
					//
					if ( this.IsLastVisibleNodeBeforeNewIsland || this.IsLastViewableSibling )
						return 2;
				}

				if ( viewStyle == ViewStyle.Grid || viewStyle == ViewStyle.FreeForm )
				{
					// Extra spacing is added where a row that shows columns is followed by a
					// sibling that doesn't.
					UltraTreeNode nextSibling = this.GetNextVisibleNode( true );

					if ( null != nextSibling &&
						false == nextSibling.ShowColumnsResolved &&
						true == this.ShowColumnsResolved )
						return 2;
				}

				return 0; 
			}
		}

		#endregion // NodeSpacingAfterResolvedRaw

		#region VisibleResolved

		// Factors for the visible state in the node property editor.
		internal bool VisibleResolved
		{
			get
			{
				// Inside the node property editor, every node counts as visible, so all of them
				// can be edited.
				if ( this.Control != null && Control.IsOnNodePropertyEditor )
					return true;

				return this.visible;
			}
		}
		#endregion //VisibleResolved

        #region BringIntoViewHelper

        internal void BringIntoViewHelper( bool includeChildNodes )
        {
            this.BringIntoViewHelper(includeChildNodes, true);
        }

        // The additional argument specifies whether to scroll
        // the tree horizontally or not.
        //
        internal void BringIntoViewHelper(bool includeChildNodes, bool includeHorizontal)
        {
            // Defaults pass true and false to the full overload. Their meaning is defined there.
            this.BringIntoViewHelper(includeChildNodes, includeHorizontal, true, false);
        }

        #endregion // BringIntoViewHelper
		#endregion // Methods
	}

}
