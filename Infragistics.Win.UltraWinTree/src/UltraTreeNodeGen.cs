using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Security.Permissions;

using Infragistics.Shared;
using Infragistics.Win;
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Represents a Node in the Tree.
	/// </summary>
	public partial class UltraTreeNode : KeyedSubObjectBase, ISerializable, ICloneable, IComparable, ISelectableItem, IDeserializationCallback
	{
		#region CalcItemSizeInternal
		private void CalcItemSizeInternal( out int height, out int width )
		{
			height = width = 0;

			// if we have the most recent size value, return it.
			if (this.owningControl == null || this.owningControl.MetricsVersion == this.metricsVersion)
			{
				height = this.size.Height;
				width = this.size.Width;
				return;
			}

			UIElementBorderStyle borderStyle = this.BorderStyleNodeResolved;
			UIElementBorderWidths borderWidths = DrawUtility.CalculateBorderWidths(borderStyle, 
				System.Windows.Forms.Border3DSide.All);

			height += borderWidths.Top + borderWidths.Bottom;

			// Prep column drawing if columns are used.
			if (this.ShowColumnsResolved )
			{
				// Get the actual column set to use when showing 
				UltraTreeColumnSet actualColumnSet = this.DisplayColumnSetResolved;

                System.Drawing.Size preferredNodeSize = actualColumnSet.LayoutManager.PreferredNodeSize;
				width = preferredNodeSize.Width;

				width += borderWidths.Left + borderWidths.Right;

				// Agent sets this
				height += preferredNodeSize.Height;

				// Agent adds this
				width += this.Indentation;
                // Nodes that show columns take their size from the column set's layout manager
                // rather than from text measurement. For example, a preferred size of 200x18 with
                // one-pixel borders and an indentation of 19 gives a width of 200 + 2 + 19 = 221
                // and a height of 1 + 1 + 18 = 20. The metrics version is stamped here because
                // this path returns before the stamp at the end of the method.
                size = new Size( width, height );
                this.metricsVersion = this.owningControl.MetricsVersion;

				// Done with 'size for nodes with columns'.
				return;
			}

			GlyphType gType = this.IsStyleOptionButton ? GlyphType.OptionButton : GlyphType.CheckBox;
				
			UltraTree parentTree = this.Control;

			// If we have a null here, we will try the next time using some values we already have.
			Size glyphSize = parentTree != null
				? UIElementDrawParams.GetGlyphSize(gType, null, null, parentTree.UIElement)
				: GlyphInfoBase.DefaultGlyphSize;


			// Do special calculation if there is an edit control up for this guy.
			if ( this.UseEditorResolved == false && this.IsEditing && this.owningControl != null && this.owningControl.LabelEditNode.Active  )
			{
                height  = this.owningControl.LabelEditNode.Height;
                width   = this.owningControl.LabelEditNode.Width;

				if ( IsStyleCheckBox  || this.IsTriStateCheckBox || this.IsStyleOptionButton )
				{
					if ( this.Text.Length < 2 )
						width += glyphSize.Width + 3;
				}
			}

			Graphics gr = DrawUtility.GetCachedGraphics( this.owningControl );

            AppearanceData appData   = new AppearanceData();
			AppearancePropFlags flags  = (AppearancePropFlags)0x3E00008;

            // Get node appearance for current hot tracking, active, and 
            // expanded state of this node
			EmbeddableEditorBase editor = this.EditorResolved;

			bool useLabelEditAppearance = this.IsEditing && editor != null;

			if (useLabelEditAppearance)
				{
				ResolveLabelEditAppearance( ref appData, ref flags );
				}
            else
            {
				ResolveAppearance( ref appData, ref flags, this.IsHotTracking,
					this.IsActive, true, this.Expanded );
            }

            Font nodeFont = owningControl.Font;
            Font newFont = null;
            
            // if the appearance contains a font, then create one
            // for the node
			if ( appData.HasFontData )
			{
                newFont = appData.CreateFont( nodeFont );

                if ( newFont != null )
                    nodeFont = newFont;
            }

			//cache whether we are multiline or not so that
			//all subsequent code can reference the cached 
			//member
			//
			this.multilineCached = MultilineResolved;
				
			// ensure default values
			width = 0;
			this.imageHeight = 0;
			this.imageWidth = 0;

			// add the checkbox's width if needed
			if ( IsStyleCheckBox || ReserveCheckBoxSpaceResolved || IsStyleOptionButton )
			{
				width += glyphSize.Width + CHECKBOX_PADDING;
				// The checkbox or option glyph takes its width plus a 3-pixel gap, and its height
				// plus 3 sets the starting height. For example, a 13x13 glyph adds 16 to the width
				// and sets the height to 16.
				height = glyphSize.Height+CHECKBOX_PADDING;
			}

			// Images from the control's ImageList all use the list's fixed ImageSize. Any other
			// image uses the size resolved for this node.
			if ( this.owningControl.ImageList != null && this.isImageFromImageList )
			{
				this.imageHeight = this.owningControl.ImageList.ImageSize.Height;

				this.imageWidth = this.owningControl.ImageList.ImageSize.Width;
			}
			else
			{
				Size imageSize = this.ImageSizeResolved;

				this.imageHeight = imageSize.Height;
				this.imageWidth = imageSize.Width;
			}
			
			if ( this.imageWidth > 0 )
				width += ( this.imageWidth + 3 );

            if ( this.NodeStyleResolved != NodeStyle.Standard )
                width += this.GlyphPaddingResolved;

            height = System.Math.Max( height, this.imageHeight );
            
            // if this node has left images then make room for them
            if ( this.HasLeftImages )
                width += ( this.owningControl.LeftImagesSize.Width + this.owningControl.ImagePadding ) * this.LeftImages.Count;

			// Root-level nodes get the indent only when the control is set to indent the root
			// level.
			if ( !IsRootLevelNode || owningControl.ShouldIndentRootLevel )   
				width += owningControl.IndentResolved;
			width += borderWidths.Left;

			// The label starts where everything added to the width so far ends: glyph, image,
			// glyph padding, left images, indent and the left border. This offset is saved before
			// the label width is added, and the edit box position is later computed from it.
			this.textOffset = width;

			Size newSize = this.CalculateLabelSize( gr, nodeFont, this.TextToRender, this.multilineCached, editor != null, 0, 0, true );

			this.textWidth = newSize.Width;
			
			// Clearing this forces the next request for the unconstrained text size to measure the
			// text again.
			this.unconstrainedTextSize = Size.Empty;
			
            height = Math.Max( height, newSize.Height );
			width += newSize.Width;


            if ( null != newFont )
            {
                // The font is disposed only when it was created from the appearance data. The
                // control's own font is never disposed here.
                newFont.Dispose();
            }

			// The graphics object is borrowed from a shared cache, so it has to be handed back
			// once measuring is done.
			DrawUtility.ReleaseCachedGraphics( gr );

			// Need to consider left and right images in overall height. Cannot do this
			// 100% exacly since we don't know what the next/next node's left and 
			// right image heights, but we'll calculate roughly.
			if(this.HasLeftImages)
			{
				Size leftImgsSize = this.owningControl.LeftImagesSize;
				
				if (leftImgsSize.Height > height)
				{
					height = this.owningControl.LeftImagesSize.Height;
				}
			}
			if(this.HasRightImages)
			{
				Size rightImgsSize = this.owningControl.RightImagesSize;
				
				if (rightImgsSize.Height > height)
				{
					height = this.owningControl.RightImagesSize.Height;
				}
				
				width += (this.owningControl.RightImagesSize.Width + this.owningControl.ImagePadding) * this.RightImages.Count;
			}				

			width += borderWidths.Right;
			// The top and bottom borders were already added at the start, but the height has since
			// been overwritten by the glyph, image and text sizes, so the borders are added again
			// here.
			height += borderWidths.Top + borderWidths.Bottom;
			
			// Calculate Pass is Complete...
			this.metricsVersion = this.owningControl.MetricsVersion;

			//if there are lines then make sure height is at least as big as the 
			//height of the line image
			if ( height < this.owningControl.ExpansionIndicatorSizeResolved.Height )
				height = this.owningControl.ExpansionIndicatorSizeResolved.Height;

			// Ensure minimum allowed size
			width = Math.Max( MINIMUM_SIZE.Width, width );
			// The floors are a width of 4 and a height of 16. These apply after the
			// expansion-indicator height has been taken into account.
			height = Math.Max( MINIMUM_SIZE.Height, height );

			this.size = new Size ( width, height );
		}
        #endregion // CalcItemSizeInternal

        #region CalculateLabelSize

        internal Size CalculateLabelSize(       Graphics    gr, 
                                                Font        font, 
                                                string      text, 
                                                bool        multiline,
                                                bool        addExtraSpaceWhileEditing,
												int			maxWidth,
												int			maxHeight,
												bool		constrained
                                        )
        {
			// Determine the final values of maxHeight and maxWidth.
			int mh = 0;
			int mw = 0;

			if ( constrained  )
			{
				mh = this.MaxLabelHeightResolved;
				mw = this.MaxLabelWidthResolved;

				if ( mw == 0 )
					mw = maxWidth;
				else if ( maxWidth > 0 )
					mw = Math.Min( mw, maxWidth );

				if ( mh == 0 )
					mh = maxHeight;
				else if ( maxHeight > 0 )
					mh = Math.Min( mh, maxHeight );
			}

			maxWidth = mw;
			maxHeight = mh;

			Size	textSize;

			// We will be adding text to the string to increase its height, so we don't want to 
			// wrap it at the desired width. Save the string to be added here.
			string extraText = null;

			bool IsEditing = this.IsEditing;
			if ( IsEditing )
			{

				if ( this.owningControl != null )
				{
					// Make the edit area only as large as the viewable area
					// starting at the where the text rect starts
					Rectangle	r = this.owningControl.ViewableArea;

					// While editing, the width is capped to the distance from the text's on-screen
					// left edge to the right edge of the viewable area. The left edge is the
					// node's left position minus the horizontal scroll, plus the viewable area's
					// left and the text offset. It is clamped to the viewable area's left, so a
					// node scrolled partly out of view still gets a positive width.
					int textLeft = this.OverallLeft - this.owningControl.GetScrollPosition(ScrollBarType.horizontal);

					// Add hte viewable area's left and text offset to the text left
					// to get the edit box's left
					textLeft +=  r.Left + this.textOffset;

					textLeft = Math.Max( textLeft, r.Left );

					if ( maxWidth <= 0 || maxWidth > (r.Right - textLeft)  )
					   maxWidth = r.Right - textLeft;
				}

				// The extra "Wj" sample text widens the edit box so that the next typed character
				// fits. For a multiline node it is appended directly to the measured text, and
				// extraText is cleared so it is not measured a second time below.
				if ( addExtraSpaceWhileEditing  )
				{
					// In order to make the text box wide enough to have room for the 
					// final character, we'll a character of minimum width.
					extraText = "Wj";

					// Don't add the extra chars for multiline nodes; a new line will be added
					// for the new lines. Instead, we'll add 4 pixels to the height below.
					if ( multilineCached )
					{
						if ( text == null || text.Length == 0 )
							text = extraText;
						else
							text += extraText;
						extraText = null;
					}
				}
			}

			EmbeddableEditorBase editor = this.EditorResolved;

			if ( editor != null )
			{	
				textSize = editor.GetSize( this.owningControl.EditorOwner,
												this,
												false,
												true,
                                                IsEditing,
												maxWidth );

			}
			else if ( text == null || text.Length == 0 )
				textSize = MINIMUM_SIZE;
			else
			{
				// Text is wrapped at maxWidth only when the node is multiline and a width limit
				// applies. In all other cases it is measured on a single line.
				if ( maxWidth > 0 && multilineCached )
				{

					textSize = Size.Ceiling( DrawUtility.MeasureString( gr, 
																		text, 				// string s, 
																		font, 				// Font font, 
																		maxWidth,			// int width, 
																		DrawUtility.GetGdiDrawStringFlags( this.owningControl ) ) );
   
				}
				else
				{	// Don't wrap the text at all.
					textSize = Size.Ceiling( DrawUtility.MeasureString( gr, 
																		text, 			// string s, 
																		font, 			// Font font, 
																		DrawUtility.GetGdiDrawStringFlags( this.owningControl ) ) );
				}

			}

			// Account for bold mode "accented characters".
			if ( font != null && font.Bold )
				textSize = new Size( textSize.Width + 2, textSize.Height );

			if ( constrained  )
            {
				// While editing, the constrained size is recorded only once, which keeps the size
				// from before editing began. When not editing, it is refreshed on every
				// constrained call.
				if ( !IsEditing ||
                       this.constrainedTextSize.IsEmpty )
                    this.constrainedTextSize = textSize;
            }

			if ( IsEditing  )
			{
               
			    if ( addExtraSpaceWhileEditing  )
				{
					if ( editor == null || 
						 editor is EditorWithText )
					{
						if ( extraText != null )
						{
							Size  extraTextSize = Size.Ceiling( DrawUtility.MeasureString( gr, 
																				extraText, 			// string s, 
																				font, 	// Font font, 
																				DrawUtility.GetGdiDrawStringFlags( this.owningControl ) ) );
							textSize.Width += extraTextSize.Width;
							textSize.Height = Math.Max( textSize.Height, extraTextSize.Height );

						}  
					}

					// Multiline plain-text editing gets 4 extra pixels of height in place of the
					// sample text. The extra height is added when the text rectangle is still
					// empty or when no sample text was used.
					if ( multilineCached && editor == null )
					{
						if ( this.textRectangle.IsEmpty || extraText == null )
							textSize.Height += 4;
					}
				}
			}

			if ( maxWidth > 0 )
			{
				// Only plain measured text is clipped to the width limit, because an editor's
				// GetSize already received maxWidth. While editing with extra space, 2 pixels are
				// added after the clip, so the edit box can end up 2 pixels wider than maxWidth.
				if( editor == null )
					textSize.Width = Math.Min( textSize.Width, maxWidth );

				if ( IsEditing )
				{
					if ( addExtraSpaceWhileEditing )
						textSize.Width += 2;
				}
			}

			if ( maxHeight > 0 )
				textSize.Height = Math.Min( textSize.Height, maxHeight );

			return textSize;
        }
        #endregion // CalculateLabelSize

        #region ReserveCheckBoxSpaceResolved

        [ LocalizedDescription("LD_UltraTreeNode_P_ReserveCheckBoxSpaceResolved")]
        [ LocalizedCategory("LC_Data")]
        [ Browsable(false) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReserveCheckBoxSpaceResolved
        {
            // Resolution order: this node's own override, then the override from GetNodesOverride,
            // then the override for this node's level, and finally the control. At each level a
            // value counts only if ShouldSerialize reports that it was set, and only True resolves
            // to true. With no control, the result is false.
            get
            {
                // check drilldown hierarchy
                if ( this.HasOverride && this.overrideObj.ShouldSerializeReserveCheckBoxSpace() )
                    return  overrideObj.ReserveCheckBoxSpace == DefaultableBoolean.True ? true : false;

                Override oride = this.GetNodesOverride();
                
                if ( null != oride )
                {
                    if ( oride.ShouldSerializeReserveCheckBoxSpace() )
                        return  oride.ReserveCheckBoxSpace == DefaultableBoolean.True ? true : false;
                }

                if ( this.owningControl != null && 
                    this.owningControl.HasNodeLevelOverride(this.level) &&
                    this.owningControl.NodeLevelOverrides[this.level].ShouldSerializeReserveCheckBoxSpace() )
                    return this.owningControl.NodeLevelOverrides[this.level].ReserveCheckBoxSpace == DefaultableBoolean.True ? true : false;

                // check the control
                return this.owningControl != null ? this.owningControl.ReserveCheckBoxSpaceResolved : false;
            }
        }

        #endregion // ReserveCheckBoxSpaceResolved

        #region ReserveImageSpaceResolved

        [ LocalizedDescription("LD_UltraTreeNode_P_ReserveImageSpaceResolved")]
        [ LocalizedCategory("LC_Data")]
        [ Browsable(false) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReserveImageSpaceResolved
        {
            // Resolution follows the same order as ReserveCheckBoxSpaceResolved: this node's
            // override, then the nodes override, then the level override, and finally the control.
            // With no control, the result is false.
            get
            {
                // check drilldown hierarchy
                if ( this.HasOverride && this.overrideObj.ShouldSerializeReserveImageSpace() )
                    return  overrideObj.ReserveImageSpace == DefaultableBoolean.True ? true : false;

                Override oride = this.GetNodesOverride();
                
                if ( null != oride )
                {
                    if ( oride.ShouldSerializeReserveImageSpace() )
                        return  oride.ReserveImageSpace == DefaultableBoolean.True ? true : false;
                }

                if ( this.owningControl != null && 
                    this.owningControl.HasNodeLevelOverride(this.level) &&
                    this.owningControl.NodeLevelOverrides[this.level].ShouldSerializeReserveImageSpace() )
                    return this.owningControl.NodeLevelOverrides[this.level].ReserveImageSpace == DefaultableBoolean.True ? true : false;

                // check the control
                return this.owningControl != null ? this.owningControl.ReserveImageSpaceResolved : false;
            }
        }

        #endregion // ReserveImageSpaceResolved

        #region FullPath

        [ LocalizedDescription("LD_UltraTreeNode_P_FullPath")]
        [ LocalizedCategory("LC_Data")]
        [ Browsable(false) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FullPath
        {
            get
            {
                return this.GetFullPathName();
            }
        }
        #endregion // FullPath 

        #region Handle

        [ LocalizedDescription("LD_UltraTreeNode_P_Handle")]
        [ LocalizedCategory("LC_Data")]
        [ Browsable(false) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.IntPtr Handle
        {
            get
            {
                // The handle is assigned lazily from the control's counter the first time it is
                // read, and is then kept. A node with no control returns IntPtr.Zero.
                if ( this.handle == System.IntPtr.Zero && this.owningControl != null  )
					this.handle = (IntPtr)( owningControl.NextHandle );

                return this.handle;
            }
        }
        #endregion // Handle
        
        #region IsEditing

        [ LocalizedDescription("LD_UltraTreeNode_P_IsEditing")]
        [ LocalizedCategory("LC_Data")]
        [ Browsable(false) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsEditing
        {
            get
            {
                return this.editing;
            }
        }
        #endregion // IsEditing 

        #region Expanded

        [ Browsable(false) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
        public bool Expanded
        {
            get
            {
                return this.expanded;
            }
            set
            {
                // Expansion is changed only when the value actually differs, so setting the
                // current value does nothing.
                if ( value != this.expanded )
                    this.internalExpand( value );
            }
        }
        #endregion // Expanded

        #region IsHotTracking

        [ LocalizedDescription("LD_UltraTreeNode_P_IsHotTracking")]
        [ LocalizedCategory("LC_Data")]
        [ Browsable(false) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsHotTracking
        {
            get
            {
                return  this.owningControl != null && 
                        this.owningControl.HotTrackingNode == this ? true : false;
            }
        }
        #endregion Ishottracking

        #region Visible

        [ LocalizedDescription("LD_UltraTreeNode_P_Visible")]
        [ LocalizedCategory("LC_Appearance")]
        public virtual bool Visible
        {
            get { return this.visible;	}
            set
            {
                if ( value != this.visible )
                {
                    this.visible = value;
                    int previousVisibleIndex = -1;

					// To support suspending notifications in the control, added the if block below.
					//
					if ( null != this.owningControl && ! this.owningControl.IsUpdating )
					{
						VisibleNodesManager visibleNodesMgr = this.owningControl.VisibleNodesManager;
						bool wasVisibleArrayDirty = visibleNodesMgr.IsDirty;

						// Don't want to re-generate the visible arrays if we are generating
						// the prop sheet pages.
						//
						if ( !this.owningControl.IsOnNodePropertyEditor )
						{
                            // The top node's visible index is captured before the visible array
                            // changes, so that VerifyTopNode can compare it with the top node's
                            // position after this node is hidden or shown.
                            if ( null != this.owningControl.TopNode )
                                previousVisibleIndex = this.owningControl.TopNode.VisibleIndex;

							// This is true only when the array was dirty before the checks above
							// and is no longer dirty now. In that case the incremental update is
							// skipped; otherwise ProcessVisibleStateChanged is tried first, and
							// the whole array is marked dirty only if it reports that it could not
							// apply the change.
							bool wasSomewhatDirty = wasVisibleArrayDirty && ! visibleNodesMgr.IsDirty;
							if ( ! wasSomewhatDirty )
							{
								bool done = visibleNodesMgr.ProcessVisibleStateChanged( this, this.visible );
								if ( ! done )
									visibleNodesMgr.IsDirty = true;
							}

                            // If the active node becomes invisible then set the active node to
                            // one of the adjancent nodes.
							if ( this.owningControl.ActiveNode == this)
							{
								UltraTreeNode newActiveNode = this.NextVisibleNode;
								if ( null == newActiveNode )
									newActiveNode = this.PrevVisibleNode;

								this.owningControl.SetActiveNode( newActiveNode );
							}

							if (!this.owningControl.IsOnNodePropertyEditor)
								visibleNodesMgr.VerifyTopNode(previousVisibleIndex);
						}
					}

                    base.NotifyPropChange( PropertyIds.Visible );
                }
            }
        }

        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
        public virtual bool ShouldSerializeVisible()
        {
            // Only the non-default value, hidden, is serialized.
            return !this.visible;
        }

        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
        public void ResetVisible()
        {
            this.Visible = true;
        }
        #endregion // Visible

        #region IsInView

        [ LocalizedDescription("LD_UltraTreeNode_P_IsInView")]
        [ LocalizedCategory("LC_Data")]
        [ Browsable(false) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsInView
        {
            get
            {
                if ( this.owningControl == null )
                    return false;

				// A node is reported as in view only after the control has painted at least once,
				// and only when its bounds lie wholly inside the viewable area vertically. A
				// partly visible node returns false.
				if ( this.owningControl == null || this.owningControl.HasPainted == false )
					return false;
	
                if ( this.VisibleResolved )
				{
					Rectangle nodeBounds = this.Bounds;
					if ( nodeBounds.Top >= this.owningControl.ViewableArea.Top &&
						nodeBounds.Bottom <= this.owningControl.ViewableArea.Bottom )
						return true;
				}
				return false;
            }
        }
        #endregion // IsInView 
        
        #region InitializeFrom
        //**********************************************************************
        // Method:      InitializeFrom()
        //
        // Description: Initializes a tree node member vars
        // from Source, as neeeded for retaining informtion in the 
        // SortStyle == Ascending and Decending.
        //
        // Returns:     None.
        //
        // Parameters:  source - current node
        //
        protected internal virtual void InitializeFrom(UltraTreeNode source)
        {
            // The size is copied together with the node's other settings. The left and right
            // images and the override are either cloned from the source or dropped, so this node
            // never keeps stale copies of its own.
            this.size           = source.Size;
			this.CheckedState   = source.CheckedState;
            this.Enabled        = source.Enabled;
            this.Key            = source.Key;
			this.Tag            = source.Tag;
			this.DataKey        = source.DataKey;
			this.Text           = source.Text;
			
			// only add the images that exist, as leftImages is effectively a lazy reference

            if ( source.HasLeftImages )
                this.LeftImages.CloneFrom( source.LeftImages );
			else
				this.leftImages = null;

			this.LeftImagesAlignment = source.LeftImagesAlignment;

			if ( source.HasRightImages )
				this.RightImages.CloneFrom( source.RightImages );
			else
				this.rightImages = null;

			this.RightImagesAlignment = source.RightImagesAlignment;

			// Need to set node level too
			this.level = source.Level;

			// clone overrides
			if ( source.HasOverride )
				this.Override.CloneFrom( source.Override );
			else
				this.overrideObj = null;

			this.visible        = source.Visible;

			// Cloning the cell values for column support
			//
			if (source.cellValues != null)
			{
				TreeColumnsCollection cols = source.DataColumns;

				if (cols != null)
				{
					this.clonedCellValues = new Dictionary<string, object>(cols.Count);
					object value;

					foreach (UltraTreeNodeColumn col in cols)
					{
						value = source.cellValues[col];

						if (value != null && !clonedCellValues.ContainsKey(col.Key))
							this.clonedCellValues.Add(col.Key, value);
					}
				}
			}
			// Child nodes are cloned last, after the level and override have been set on this
			// node.
			if (source.HasNodes)
				this.Nodes.CloneFrom(source.Nodes);
		}
		#endregion //InitializeFrom

        #region NextVisibleNode

        /// <summary>
        /// Gets the visible node that follows the current node. (Read-only)
        /// </summary>
        [ LocalizedDescription("LD_UltraTreeNode_P_NextVisibleNode")]
        [ LocalizedCategory("LC_Data")]
        [ Browsable(false) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UltraTreeNode NextVisibleNode
        {
            get { return this.GetNextVisibleNode( true ); }
        }
        #endregion // NextVisibleNode

        #region Parent

        [ LocalizedDescription("LD_UltraTreeNode_P_Parent")]
        [ LocalizedCategory("LC_Data")]
        [ Browsable(false) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UltraTreeNode Parent
        {
            get
            {
                return this.parent;
            }

        }

        /// <summary>
        /// SetParent() is an internal member to allow the Grid's tree nodes' Parents to be set. Since the grid's
        /// nodes' ParentNodesCollection is 'virtual', it does not expose a method of adding nodes 
        /// </summary>
        internal void SetParent( UltraTreeNode node )
        {
            this.parent = node;
        }

        #endregion // Parent
        
        #region ParentNodesCollection (Read Only)

        /// <summary>
        ///  Read Only.  Returns the TreeNodesCollection that owns this node
        /// </summary>
        [ LocalizedDescription("LD_UltraTreeNode_P_ParentNodesCollection")]
        [ LocalizedCategory("LC_Data")]
        [ Browsable(false) ]
        public TreeNodesCollection	ParentNodesCollection
        {
            get
            {
                if ( this.Parent != null )
                    return this.Parent.Nodes;

                if ( this.owningControl != null )
                    return this.owningControl.Nodes;

                return null;
            }           
        }

        #endregion // ParentNodesCollection (Read Only)

        #region PrevVisibleNode

        /// <summary>
        /// Gets the visible node that precedes the current node. (Read-only)
        /// </summary>
        [ LocalizedDescription("LD_UltraTreeNode_P_PrevVisibleNode")]
        [ LocalizedCategory("LC_Data")]
        [ Browsable(false) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UltraTreeNode PrevVisibleNode
        {
            get { return this.GetPrevVisibleNode( true ); }
        }
        #endregion // PrevVisibleNode
        
        #region Override
        /// <summary>
        /// Provides access to this nodes unique appearance properties. Second tier override after NodeLevelOverrides
        /// </summary>
		[ LocalizedDescription("LD_UltraTreeNode_P_Override")]
        [ LocalizedCategory("LC_Data")]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Override Override
        {
            get
            {
                
                if ( null == this.overrideObj )
                {
                    // The override is created on first read and subscribed to, so reading Override
                    // always makes HasOverride true. Code that only needs to test for an override
                    // should use HasOverride instead.
                    this.overrideObj = new Override( this.owningControl );

                    // hook up the events
                    this.overrideObj.SubObjectPropChanged  += new SubObjectPropChangeEventHandler (this.SubObjectPropChangeHandler);
                }
                return this.overrideObj; 
            }
            set
            {
                if ( value != this.overrideObj )
                {
                    // The handler is moved from the old override to the new one, so that property
                    // changes on a replaced override no longer reach this node.
                    if ( null != this.overrideObj )
                        this.overrideObj.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);

                    this.overrideObj = value;

                    if ( null != this.overrideObj  )
                        this.overrideObj.SubObjectPropChanged += new SubObjectPropChangeEventHandler (this.SubObjectPropChangeHandler);

                    base.NotifyPropChange( PropertyIds.Override );
                }
            }
        }
		#endregion //Override

		#region HasOverride
        [ Browsable(false) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ LocalizedDescription("LD_UltraTreeNode_P_HasOverride")]
        [ LocalizedCategory("LC_Data")]
        public bool HasOverride
        {
            get { return (null != this.overrideObj); }
        }
        #endregion // HasOverride

        #region ShouldSerializeOverride
        protected bool ShouldSerializeOverride()
        {
            return this.HasOverride && this.overrideObj.ShouldSerialize();
        }
        #endregion // ShouldSerializeOverride

        #region ResetOverride
        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
        public void ResetOverride()
        {
            if ( this.HasOverride )
                this.overrideObj.Reset();
        }
        #endregion // ResetOverride 

        #region GetFullPathName

        internal string GetFullPathName()
        {
            string fullPath = "";

            // The path is built from this node's parent upward, with each ancestor's text placed
            // in front. For example, with parents A and B and node text C, the result is "A\B\C"
            // when the separator is a backslash. Without a control, a backslash is always used as
            // the separator.
            for ( UltraTreeNode curParent = this.parent; curParent != null; curParent = curParent.Parent )
            {
                if ( null != this.owningControl )
                    fullPath = curParent.Text + this.owningControl.PathSeparator + fullPath;
                else
                    fullPath = curParent.Text + "\\" + fullPath;
            }
            fullPath += this.Text;;

            return fullPath;
        }
        #endregion // GetFullPathName

        #region GetNextVisibleNode

        /// <summary>
        /// Gets the visible node that follows the current node.
        /// </summary>
        internal UltraTreeNode GetNextVisibleNode( bool disregardEnabledStatus )
        {
            int visibleIndex = this.VisibleIndex;

            if ( null == this.owningControl )
                return null;

            // start with the next node
            int maxVisibleNode = owningControl.VisibleNodesArray.Count - 1;

            UltraTreeNode  nextNode = this;
    
            // Iterate thru this nodes siblings ( and theirs descendents if they are visible)
            for( int searchIndex = visibleIndex + 1; searchIndex <= maxVisibleNode; searchIndex++ )
            {
                nextNode = (UltraTreeNode)owningControl.VisibleNodesArray[searchIndex];
                
                if ( disregardEnabledStatus || nextNode.EnabledResolved )
                    return nextNode;
            }
            return null;
        }
        #endregion // GetNextVisibleNode

        #region GetPrevVisibleNode

        /// <summary>
        /// Gets the visible node that precedes the current node. 
        /// (does not include immediate siblings (above and below))
        /// </summary>
        internal UltraTreeNode GetPrevVisibleNode( bool disregardEnabledStatus )
        {
            int visibleIndex = this.VisibleIndex;

            // start with the next node
            UltraTreeNode prevNode = this;

            // This mirrors GetNextVisibleNode, but walks backward toward index 0. It has no check
            // for a missing control before indexing the array.
            for( int searchIndex = visibleIndex - 1; searchIndex >= 0; searchIndex-- )
            {
                prevNode = (UltraTreeNode)owningControl.VisibleNodesArray[searchIndex];
                
                if ( disregardEnabledStatus || prevNode.EnabledResolved )
                    return prevNode;
            }
            return null;
        }
        #endregion // GetPrevVisibleNode

		#region LastVisibleNode

		internal UltraTreeNode LastVisibleNode
		{
			get
			{
                UltraTreeNode lastNode = this;

				// if we have child nodes get the last visible one
				if ( null != this.nodes && this.nodes.Count > 0 &&
						lastNode.Expanded == true )
				{
					// Just because the last index is visible doesn't mean the other indexed nodes
					// are visible. Search the indexes from the end to the beginning testing each for the Visible property
					for ( int i = this.nodes.Count - 1; i >= 0; i-- )
					{
						// Don't want to use the Nodes collection's NodeVisible method since that will bring
						// the node into view and will be the size of the treenodes collection
						if (nodes.GetNodeWithoutVerification( i ).VisibleResolved)
						{
							lastNode = nodes.GetNodeWithoutVerification( i );
							lastNode = lastNode.LastVisibleNode;
							break;
						}
					}
				}

				return lastNode;
			}
		}
        #endregion // LastVisibleNode

		/// <summary>
		/// Resolves the node's appearance using its current hot-tracking, active, selected and
		/// expanded states.
		/// </summary>
		public void ResolveAppearance ( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			bool	isHotTracking = this.IsHotTracking;
			bool	isActive = this.IsActive;
			bool	isExpanded = this.Expanded;
            bool    isSelected = this.ShouldDrawSelected;

            this.ResolveAppearance( ref appData, ref requestedProps, isHotTracking, isActive, isSelected, isExpanded );
        }

#region ResolveAppearance

        internal void ResolveAppearance(    ref AppearanceData appData, 
                                            ref AppearancePropFlags requestedProps,
                                            bool isHotTracking,
                                            bool isActive,
                                            bool isSelected,
                                            bool isExpanded
                                        )
        {
			UltraTreeRole componentRole = this.owningControl != null ? this.owningControl.ComponentRole as UltraTreeRole : null;

			// When no styling role is available, a fixed resolution order is used and role is
			// null. The style-before and style-after steps then receive a null role.
			Infragistics.Win.AppStyling.ResolutionOrderInfo info = componentRole != null ? componentRole.GetResolutionOrderInfo() : new Infragistics.Win.AppStyling.ResolutionOrderInfo((Infragistics.Win.AppStyling.ResolutionOrder)4);

			Infragistics.Win.AppStyling.UIRole role = componentRole != null ? componentRole.GetRole( UltraTreeRoleInfo.ToInteger( UltraTreeApplicationStylingRole.TreeNode ) ) : null;

            Infragistics.Win.AppStyling.RoleState state  = Infragistics.Win.AppStyling.RoleState.Normal;

            // add these variables to reduce code
            bool isVista = (null != this.owningControl && this.owningControl.DisplayStyleResolved == UltraTreeDisplayStyle.WindowsVista);

            // Use predicted appearance depending on what state this node is in. Combine two flags
            // if we are supporting hottracking for this node and this node is in hot-tracking.
            if ( isHotTracking )
            {
                state = Infragistics.Win.AppStyling.RoleState.HotTracked;

				if (info.UseStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appData, ref requestedProps);

				if (info.UseControlInfo)
					this.ResolveHotTrackingNodeAppearance(ref appData, ref requestedProps);

				if (info.UseStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appData, ref requestedProps);
            }

            if ( isActive )
            {
                state = Infragistics.Win.AppStyling.RoleState.Active;

				if (info.UseStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appData, ref requestedProps);

				if (info.UseControlInfo)
					this.ResolveActiveNodeAppearance(ref appData, ref requestedProps);

				if (info.UseStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appData, ref requestedProps);
            }

            if ( isSelected )
            {
                state = Infragistics.Win.AppStyling.RoleState.Selected;

				if (info.UseStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appData, ref requestedProps);

				if (info.UseControlInfo)
					this.ResolveSelectedNodeAppearance(ref appData, ref requestedProps);

				if (info.UseStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appData, ref requestedProps);
            }

            if ( isExpanded )
            {
                state = Infragistics.Win.AppStyling.RoleState.Expanded;

				if (info.UseStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appData, ref requestedProps);

				if (info.UseControlInfo)
					this.ResolveExpandedNodeAppearance(ref appData, ref requestedProps);

				if (info.UseStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appData, ref requestedProps);
            }

            //
            // Resolution order is App, NodeLevel Override, Node Override; 
            // the AppStyling UIRole represents global app level properties
            //
            // since it represents the same level as AppearanceOverride it gets resolved first.
            //
            state = Infragistics.Win.AppStyling.RoleState.Normal;
			if (info.UseStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(role, state, ref appData, ref requestedProps);

			if (info.UseControlInfo)
				this.ResolveStatelessNodeAppearance(ref appData, ref requestedProps);

			if (info.UseStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(role, state, ref appData, ref requestedProps);

			// If the BackGradientStyle has not been set, force the back color to be a flat color
			//
			AppearancePropFlags prop = AppearancePropFlags.BackGradientStyle;
			if ( ( requestedProps & prop) == prop && !appData.HasPropertyBeenSet(prop) )
			{
				appData.BackGradientStyle = GradientStyle.None;
				requestedProps &= ~prop;
			}

			// If the BackColor has not been set, force the back color to be transparent
			//
			prop = AppearancePropFlags.BackColor;
			if ( ( requestedProps & prop) == prop && !appData.HasPropertyBeenSet(prop) )
			{
				appData.BackColor = Color.Transparent;
				requestedProps &= ~prop;
			}

			// Remove these AppearancePropFlags, they are resolved above.
			requestedProps &= ~(AppearancePropFlags)0x1000;
			requestedProps &= ~(AppearancePropFlags)0x800000000;

			// Resolve the appearance as if we were in HottTracked and Active
			if ( owningControl != null )
				owningControl.ResolveClientAreaAppearance( ref appData, ref requestedProps, false );

			// Set the transparent color
			//
			prop = AppearancePropFlags.ForeColor;
			if ( ( requestedProps & prop) == prop && !appData.HasPropertyBeenSet(prop) )
			{
				appData.ForeColor = SystemColors.ControlText;
				requestedProps &= ~prop;
			}

			// Set the 3D base color
			//
			prop = AppearancePropFlags.BorderColor3DBase;
			if ( ( requestedProps & prop) == prop && !appData.HasPropertyBeenSet(prop) )
			{
				appData.BorderColor3DBase = isVista ? Color.Transparent : SystemColors.Control;
				requestedProps &= ~prop;
			}

			// Set the TextHAlign to left
			//
			prop = AppearancePropFlags.TextHAlign;
			if ( ( requestedProps & prop) == prop && !appData.HasPropertyBeenSet(prop) )
			{
				appData.TextHAlign = HAlign.Left;
				requestedProps &= ~prop;
			}

			// Set the TextVAlign to middle
			//
			prop = AppearancePropFlags.TextVAlign;
			if ( ( requestedProps & prop) == prop && !appData.HasPropertyBeenSet(prop) )
			{
				appData.TextVAlign = VAlign.Middle;
				requestedProps &= ~prop;
			}

			// Set the ImageHAlign to left
			//
			prop = AppearancePropFlags.ImageHAlign;
			if ( ( requestedProps & prop) == prop && !appData.HasPropertyBeenSet(prop) )
			{
				appData.ImageHAlign = HAlign.Left;
				requestedProps &= ~prop;
			}

			// Set the ImageVAlign to middle
			//
			prop = AppearancePropFlags.ImageVAlign;
			if ( ( requestedProps & prop) == prop && !appData.HasPropertyBeenSet(prop) )
			{
				appData.ImageVAlign = VAlign.Middle;
				requestedProps &= ~prop;
			}

			// Set the BorderColor to some proper defaults
			//
			prop = AppearancePropFlags.BorderColor;
			if ( ( requestedProps & prop) == prop && !appData.HasPropertyBeenSet(prop) )
			{
				appData.BorderColor = isVista ? Color.Transparent : UltraTree.defaultBorderColor;
				requestedProps &= ~prop;
			}
		}
		#endregion ResolveAppearance


    }
}
