using System;
using System.Drawing;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters;
using System.Collections.Specialized;
using System.Globalization;
using System.Security.Permissions;
using System.Collections.Generic;
using System.Threading;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	#region UltraTree

	public partial class UltraTree : UltraControlBase, Infragistics.Shared.IUltraLicensedComponent, ISelectionManager, ISupportInitialize, IScrollableControl, ISilentTextBoxOwner, IImageListProvider, Design.ITreeDesignInfo, System.Configuration.IPersistComponentSettings, IValidatorClient
    {
		#region Base Class Overrides

        #region DisplayRectangle

        /// <summary>
        /// Retrieves the display rectangle.  Overridden.  The UltraTree returns a Rectangle representing the node client area of the UltraTree.
        /// </summary>
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_UltraTree_P_DisplayRectangle")]
        public override System.Drawing.Rectangle DisplayRectangle
        {
            get
            {
                ControlUIElementBase controlElement = this.ControlUIElement;

                NodeClientAreaUIElement clientAreaUIElement = controlElement.GetDescendant(typeof(NodeClientAreaUIElement)) as NodeClientAreaUIElement;

                if (null == clientAreaUIElement)
                    return new Rectangle(0, 0, 0, 0);
                else
                    return clientAreaUIElement.Rect;
            }
        }

        #endregion //DisplayRectangle

        #endregion //Base Class Overrides

        #region LabelEdit

        #region EndEdit

        /// <summary>
        /// Ends label or in-place editing for the node. It returns true only when a bound node's
        /// text column asks the editor to stay in edit mode, so the caller can refresh node display
        /// bounds. inEndEdit stays set for the whole call, and the finally block always clears it,
        /// including when an event handler throws.
        /// </summary>
        internal bool EndEdit(UltraTreeNode node, bool cancel, bool callExitEditMode)
        {
			// We shouldn't let the end edit get processed while its own events are being fired.
			if (this.EventManager.InProgress(TreeEventIds.ValidateLabelEdit) || this.EventManager.InProgress(TreeEventIds.AfterLabelEdit))
				return false;

			this.inEndEdit = true;

			ValidateLabelEditEventArgs e = null;

            // Returned to the control so applicable node UI elements can repaint once the node has stopped
            // editing.
            //
            bool updateDisplayBounds = false;
			bool stayInEditMode  = false;
			try
			{
				// There are two editing paths. The LabelEditNode path handles plain label editing.
				// The other path handles an embeddable editor whose element being edited belongs
				// to this node.
				if (this.LabelEditNode.Active)
				{
					// ValidateLabelEdit is raised only when the text actually changed. With an
					// unchanged label, e stays null, so stayInEditMode stays false and the edit
					// simply closes.
					if (!cancel && this.LabelEditNode.Text != oldLabelEditText)
					{
						e = new ValidateLabelEditEventArgs(this.LabelEditNode.Text, oldLabelEditText, node);
						this.FireEvent(TreeEventIds.ValidateLabelEdit, e);

						// Only apply the new text if the edit was neither cancelled nor
						// asked to stay in edit mode.
						//
						if (!e.Cancel && !e.StayInEditMode)
							node.Text = e.LabelEditText;
					}

					// The edit stays open only when a handler asked for it. A handler that cancels
					// without StayInEditMode still closes the edit, and the old text is kept.
					stayInEditMode = null != e && e.StayInEditMode;

					if (!stayInEditMode)
						this.LabelEditNode.Show(false);
				}
				else
				{
					EmbeddableEditorBase editor = node.EditorResolved;

					// Also make sure that this is the element being edited.
					//
					if (null != editor && editor.IsInEditMode && editor.ElementBeingEdited.OwnerContext == node)
					{
						// Inside this block IsValid has already been checked once, so the else
						// branch below that reads CurrentEditText can only be reached if reading
						// IsValid again gives a different answer.
						if (!cancel && editor.IsValid && editor.IsInEditMode)
						{
							// ok, the text we pass to the event is the displayable text
							// 
							bool valid = true;
							string text; 
							if ( editor.IsValid )
								text = editor.DataValueToText( editor.Value, this.EditorOwner, node );
							else
							{
								text = editor.CurrentEditText;
								valid = false;
							}

							if (text != oldLabelEditText)
							{
								e = new ValidateLabelEditEventArgs(text, oldLabelEditText, node);
								this.FireEvent(TreeEventIds.ValidateLabelEdit, e);
								
								// The local cancel is overwritten here on purpose. A handler's
								// Cancel then also reaches the ExitEditMode call below, so the
								// editor throws away its pending value.
								cancel = e.Cancel;

								stayInEditMode |= null != e && e.StayInEditMode;

								if (!cancel)
								{
									// Let the event modify the string.
									//
									if ( text != e.LabelEditText )
									{
										valid = true;
										// If the editor rejects the text supplied by the handler,
										// the exception is swallowed. valid becomes false, so
										// neither the bound column nor node.Text is updated from
										// the rejected text.
										try
										{
											editor.Value = e.LabelEditText;
										}
										catch
										{
											// ignore the exception and don't overwrite the value
											// in the cell.
											valid = false;
										}
									}

									if (valid)
									{
										if ( node.IsBound( ) )
										{
											UltraTreeColumnSet colSet = node.DataColumnSetResolved;

											UltraTreeNodeColumn column =
												( null != colSet ) ? colSet.SettingsResolved.NodeTextColumn : null;

											if ( null != column )
											{
												// For a bound node, the NodeTextColumn gets to run
												// its own before-exit-edit handling. A true result
												// keeps the editor open and is also what this method
												// returns.
												bool updateDispBounds = column.BeforeCellExitEditModeHelper( node, column, editor );

												stayInEditMode = stayInEditMode || updateDispBounds;
												updateDisplayBounds = stayInEditMode;
											}
										}

										// The column's event handlers may have changed the value, so use the value
										// in the editor instead of the event's value.
										//
										if( valid && editor.IsValid )
										{
											node.Text = editor.DataValueToText( editor.Value, this.EditorOwner, node );
										}
									}
								}
							}
						}
							
						// since we can also have element bound editors in pass through mode,
						// we have to signal the exit editmode
						//
						if ( callExitEditMode && ! stayInEditMode )
						{
							editor.ExitEditMode( cancel, false );
						}
					}
				}
	                
				// oldLabelEditText is the baseline for the next validation. It is kept while the
				// edit continues, so a later EndEdit still compares against the text from before
				// editing began.
				if (!stayInEditMode)
					this.oldLabelEditText = null;

				// AfterLabelEdit fires only for the LabelEditNode path, and only once the edit
				// actually ends. The in-place editor path never raises it here.
				if (this.LabelEditNode.Active && !stayInEditMode)
				{
					NodeEventArgs aleArgs = new NodeEventArgs(this.ActiveNode);
					this.FireEvent(TreeEventIds.AfterLabelEdit, aleArgs);

					// Signal that the child order in the parent object has changed.
					this.AccessibilityNotifyClientsInternal(AccessibleEvents.Reorder, -1);
				}

	            // The editing flag must match stayInEditMode. If a handler keeps the edit open,
	            // IsEditing stays true and keyboard search in OnKeyPress stays off.
	            if (this.ActiveNode != null)
	            {
	                if (stayInEditMode)
	                    this.ActiveNode.InternalSetEditing(true);
	                else
	                    this.ActiveNode.ClearIsEditingFlag();
	            }

	            if (this.ActiveNode != null)
	                this.ActiveNode.RecalcSize = true;

				if (this.LabelEditNode.Active)
				{
					// This dereferences ActiveNode without a null check, which assumes that an
					// active LabelEditNode always has an active node.
					if (this.ActiveNode.MultilineCached)
						this.ActiveNode.RecalcSize = true;

					if ( !stayInEditMode )
						this.LabelEditNode.Active = false;
				}
			}
			finally
			{
				// The repaint runs in finally, so the elements are rebuilt even when a handler
				// throws during validation.
				if (this.UIElement != null)
				{
					this.UIElement.DirtyChildElements(false);
					this.UIElement.VerifyChildElements(true);
					this.Refresh();
				}

				this.inEndEdit = false;
			}

            return updateDisplayBounds;
        }
        #endregion // EndEdit

        #region LabelEdit_KeyUp

        #region LabelEdit_KeyDown

        // These methods are used by the LabelEditNode and the InPlaceEditNode.

        internal void LabelEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // The tree's own key handling runs first, so key action mappings and user handlers see
            // the key before it can end the edit.
            this.OnKeyDown(e);
            // The key code alone is compared with Keys.Escape, so modifier combinations such as
            // Shift+Escape also cancel. F2 is tested the same way, while Return must match exactly
            // with no modifiers.
            if ((e.KeyData & Keys.KeyCode) == Keys.Escape)
            {
                this.ActiveNode.EndEdit(true);
            }
            else if (e.KeyData == Keys.Return || (e.KeyData & Keys.KeyCode) == Keys.F2)
            {
                this.ActiveNode.EndEdit(false);
            }
        }

        internal void LabelEdit_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.OnKeyUp(e);
        }

        internal void LabelEdit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            this.OnKeyPress(e);
        }

        #endregion //LabelEdit_KeyDown
        #endregion //LabelEdit_KeyUp

        #region LabelEdit_LostFocus

        /// <summary>
        /// Losing focus commits the edit instead of cancelling it, the same as pressing Return.
        /// </summary>
        internal void LabelEdit_LostFocus(object sender, System.EventArgs e)
        {
            if (this.ActiveNode.IsEditing)
                this.ActiveNode.EndEdit(false);
        }

        #endregion //LabelEdit_LostFocus
        #endregion //LabelEdit

		#region NextHandle

		/// <summary>
		/// Each read increments and returns a new value, so reading it twice gives two different
		/// handles. The first value is nextHandle's starting value plus one.
		/// </summary>
		internal int NextHandle
		{
			get
			{
				// Lock on the type rather than the instance to avoid deadlocks.
				lock (typeof(UltraTree))
				{
					nextHandle++;

					return nextHandle;
				}
			}
		}

		#endregion NextHandle

		#region ViewableArea

        internal Rectangle ViewableArea
		{
			get
			{
                // Example: with a 200x150 area inside the borders, a 17 px horizontal scrollbar, a
                // 17 px vertical scrollbar and a 20 px separate header, the result is Y+20, width
                // 183, height 113.
                Rectangle r = ((IScrollableControl)this).RectInsideBorders;

                // With AutoFitColumns there is no room kept for a horizontal scrollbar. The
                // vertical scrollbar width is always taken off.
                if (!this.ColumnSettings.SettingsResolved.AutoFitColumns)
                    r.Height -= this.ScrollbarControl.HScrollRect.Height;

                r.Width -= this.ScrollbarControl.VScrollRect.Width;

                if (this.ColumnSettings.SettingsResolved.HasSeparateHeaderAreaInOutlookExpressViewStyle &&
                    this.ColumnSettings.OutlookExpressDisplayColumnSet != null)
                {
                    int headerHeight = this.ColumnSettings.OutlookExpressDisplayColumnSet.LayoutManager.HeaderAreaSize.Height;
                    r.Height -= headerHeight;
                    r.Y += headerHeight;
                }

                return r;
            }
        }
		#endregion //ViewableArea

		#region LabelEditResolved
		
		internal bool LabelEditResolved
		{
			get
			{
				// LabelEdit counts only when it is explicitly set to True on the override. Default
				// and an absent override both mean no label editing.
				if (this.HasOverride)
				{
					if ((this.overrideObj.ShouldSerializeLabelEdit() && this.overrideObj.LabelEdit == DefaultableBoolean.True))
					{
						return true;
					}
					else
						return false;
				}
				else
					return false;
			}
		}
		#endregion LabelEditResolved

        #region AddNodeKey

        /// <summary>
        /// Keys are unique across the whole tree. A node that reuses a key replaces the earlier
        /// mapping, which leaves the earlier node unreachable by key. A null or empty key is never
        /// registered, but the recursion into children still goes ahead.
        /// </summary>
        internal void AddNodeKey(UltraTreeNode node, bool addChildKeys)
        {
            if (node.Key != null && node.Key.Length > 0)
            {
                if (this.TreeNodeKeys.Contains(node.Key))
                    this.TreeNodeKeys.Remove(node.Key);

                this.TreeNodeKeys.Add(node.Key, node);
            }

            if (addChildKeys && node.HasNodes)
            {
                foreach (UltraTreeNode childNode in node.Nodes)
                    this.AddNodeKey(childNode, true);
            }
        }

        #endregion //AddNodeKey

        #region RemoveNodeKey

        /// <summary>
        /// This uses the WithoutVerification accessors, so removing keys does not force child nodes
        /// to be loaded or verified. It counts ListCount at the start, so the child list must not
        /// change during the loop.
        /// </summary>
        internal void RemoveNodeKey(UltraTreeNode node, bool removeChildKeys)
        {
            if (node.Key != null && node.Key.Length > 0)
              this.TreeNodeKeys.Remove(node.Key);

            if (removeChildKeys && node.HasNodesWithoutVerification)
            {
                TreeNodesCollection nodes = node.GetNodesWithoutVerification();

                int count = nodes.ListCount;
                for (int i = 0; i < count; i++)
                    this.RemoveNodeKey(nodes.GetNodeWithoutVerification(i), removeChildKeys);
            }
        }

        #endregion //RemoveNodeKey

        #region TreeNodeKeys

        internal System.Collections.Specialized.HybridDictionary TreeNodeKeys
        {
            get
            {
                // The dictionary is created case-insensitive, so keys that differ only in case
                // collide. Both the dictionary and ValidateKeyDoesNotExist treat "A" and "a" as
                // the same key.
                if (this.treeNodeKeys == null)
                    this.treeNodeKeys = new HybridDictionary(true);

                return this.treeNodeKeys;
            }
        }
        #endregion //TreeNodeKeys

        #region ValidateKeyDoesNotExist
        
        internal void ValidateKeyDoesNotExist(string key)
        {
            // Until some key has been registered, the dictionary field is still null, so every key
            // passes. Null and empty keys always pass because they are never stored.
            if (this.treeNodeKeys != null)
            {
                if (key == null || key.Length < 1)
                    return;

                if (this.treeNodeKeys.Contains( key ) == true)
                    throw new ArgumentException(Shared.SR.GetString("LE_ArgumentException_28", key));
            }
        }
        #endregion //ValidateKeyDoesNotExist

        #region ShowExpansionIndicatorResolved

        /// <summary>
        /// An explicit override value wins. Otherwise a data-bound tree uses CheckOnExpand, because
        /// it can't tell whether a node has children until they are fetched, and an unbound tree
        /// checks on display.
        /// </summary>
        internal ShowExpansionIndicator ShowExpansionIndicatorResolved
        {
            get
            {
                if (this.HasOverride && this.overrideObj.ShouldSerializeShowExpansionIndicator())
                    return this.overrideObj.ShowExpansionIndicator;

                if (this.DataSource != null)
                #pragma warning disable 618
                    return ShowExpansionIndicator.CheckOnExpand;
                #pragma warning restore 618

                return ShowExpansionIndicator.CheckOnDisplay;
            }
        }
        #endregion //ShowExpansionIndicatorResolved

        #region HotTrackingResolved
		
		internal bool HotTrackingResolved
		{
			get
			{
				// The override is taken only for True or False. Any other value falls through to
				// the display-style default, where only WindowsVista turns hot tracking on.
				if (this.HasOverride && this.overrideObj.ShouldSerializeHotTracking())
				{
					if (this.overrideObj.HotTracking == DefaultableBoolean.True)
						return true;
					else if (this.overrideObj.HotTracking == DefaultableBoolean.False)
						return false;
				}

				switch (this.DisplayStyleResolved)
				{
					case UltraTreeDisplayStyle.Standard:
						return false;
					case UltraTreeDisplayStyle.WindowsVista:
						return true;
					case UltraTreeDisplayStyle.Default:
					default:
						return false;
				}
			}
		}
		#endregion //HotTrackingResolved

        #region AllowDeleteResolved

        internal bool AllowDeleteResolved
        {
            get
            {
                if (this.HasOverride)
                {
                    // Deleting is off unless the override explicitly sets AllowDelete to True.
                    if ((this.overrideObj.ShouldSerializeAllowDelete() && this.overrideObj.AllowDelete == DefaultableBoolean.True))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
        }
        #endregion //AllowDeleteResolved

        #region NodeDoubleClickActionResolved

        internal NodeDoubleClickAction NodeDoubleClickActionResolved
        {
            get
            {
                if (this.HasOverride && this.overrideObj.ShouldSerializeNodeDoubleClickAction())
                    return this.overrideObj.NodeDoubleClickAction;

                return NodeDoubleClickAction.ToggleExpansion;
            }
        }

        #endregion //NodeDoubleClickActionResolved

		#region AllowAutoDragExpandResolved

		internal AllowAutoDragExpand AllowAutoDragExpandResolved
		{
			get
			{
				if (this.HasOverride && this.overrideObj.ShouldSerializeAllowAutoDragExpand())
					return this.overrideObj.AllowAutoDragExpand;

				return AllowAutoDragExpand.ExpandOnDragHover;
			}
		}

        #endregion //AllowAutoDragExpandResolved

        #region DrawImageBackgroundResolved

        internal DefaultableBoolean DrawImageBackgroundResolved
        {
            get
            {
                if ( this.HasOverride && this.overrideObj.ShouldSerializeDrawImageBackground() )
                    return this.overrideObj.DrawImageBackground;

                return DefaultableBoolean.False;
            }
        }
        #endregion //DrawImageBackgroundResolved

        #region TipStyleNodeResolved

        internal TipStyleNode TipStyleNodeResolved
        {
            get
            {
                if ( this.HasOverride && this.overrideObj.ShouldSerializeTipStyleNode() )
					return this.overrideObj.TipStyleNode;
				
				return TipStyleNode.Show;
			}
		}
		#endregion // TipStyleNodeResolved

        #region GetNodeByKey

        /// <summary>
        /// Returns a node that corresponds to the specified key.
        /// </summary>
        /// <param name="key">The key of the node to retreive.</param>
        /// <returns>The Node corresponding to the key that was passed in.</returns>
        public UltraTreeNode GetNodeByKey(string key)
        {
            // Before any key has been registered, this returns null for every key, without needing
            // a null check on the argument.
            if (this.treeNodeKeys != null)
                return (UltraTreeNode)this.treeNodeKeys[key];

            return null;
        }
        #endregion //GetNodeByKey

        #region ImagePadding

        /// <summary>
        /// Gets or sets the amount of left/right padding for a UI element associated with Node images.
        /// </summary>
        [LocalizedDescription("LD_UltraTree_P_ImagePadding")]
        [LocalizedCategory("LC_Appearance")]
        public int ImagePadding
        {
            get
            {
                return this.imagePadding;
            }
            set
            {
                if (value != this.imagePadding)
                {
                    this.imagePadding = value;

                    this.BumpMetricsVersion();

                    this.NotifyPropChange(PropertyIds.ImagePadding);
                }
            }
        }

        /// <summary>
        /// Returns true if <see cref="ImagePadding"/> property needs to be serialized by the applications generated code.
        /// </summary>
        /// <returns>True if <see cref="ImagePadding"/> property needs to be serialized by the applications generated code.</returns>
        protected bool ShouldSerializeImagePadding()
        {
            // 3 is the default padding. ResetImagePadding restores the same value, and the two
            // must stay in step.
            return ( this.ImagePadding != DEFAULT_IMAGE_PADDING );
        }

        /// <summary>
        /// Resets <see cref="ImagePadding"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetImagePadding()
        {
            this.ImagePadding = DEFAULT_IMAGE_PADDING;
            // This explicit notification repeats the one the setter already sends when the value
            // changes. It also covers the case where the padding is already 3.
            this.NotifyPropChange( PropertyIds.ImagePadding );
        }
        #endregion // ImagePadding

        #region InternalDeleteNodesHelper
        /// <summary>
        /// Deletes the deletable nodes among the given ones after BeforeDelete and an optional
        /// confirmation. The new active node is chosen before anything is removed, while siblings
        /// and parents can still be walked.
        /// </summary>
        internal void InternalDeleteNodesHelper(SelectedNodesCollection nodes)
        {
			UltraTreeNode newActiveNode = this.GetNewActiveNodeAfterDeletion(this.ActiveNode);

			// The invalidation happens before the early returns, so it runs even when nothing ends
			// up being deleted.
			if (this.hideSelection)
				this.Invalidate();

			if (nodes == null || nodes.Count < 1)
				return;

			bool showConfirmation = true;

            ArrayList nodesToDelete = new ArrayList(5);
            for (int i = 0; i < nodes.Count; i++)
            {
                // Nodes whose AllowDeleteResolved is false are left out without notice. If none
                // are left, no event fires and nothing happens.
                if (nodes[i].AllowDeleteResolved)
                    nodesToDelete.Add(nodes[i]);
            }

            if (nodesToDelete.Count < 1)
                return;

			BeforeNodesDeletedEventArgs e = new BeforeNodesDeletedEventArgs(
				(UltraTreeNode[])nodesToDelete.ToArray(typeof( UltraTreeNode )), showConfirmation );
			this.FireEvent(TreeEventIds.BeforeDelete, e);

			if (e.Cancel)
				return;
            
            // If the event doesn't cancel the operation, yet the DisplayPromptMsg property
            // was set to false while firing the event, don't show the dialog.
            //
            if (e.DisplayPromptMsg)
            {
                string msg = Shared.SR.GetString("BeforeNodesDeletedMessage", nodesToDelete.Count);
                DialogResult r = Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show(msg, Shared.SR.GetString("BeforeNodesDeletedTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (r != DialogResult.Yes)
                    return;
            }
            
			// Nodes are removed in reverse order, from last to first, as they were collected from
			// the selection.
			for(int i=nodesToDelete.Count - 1; i >= 0; i--)
			{
                ((UltraTreeNode)nodesToDelete[i]).Remove();
            }

			if (newActiveNode != null)
				this.ActiveNode = newActiveNode;

			this.FireEvent(TreeEventIds.AfterDelete, EventArgs.Empty);
			
			this.UIElement.DirtyChildElements();
		}

		internal UltraTreeNode GetNewActiveNodeAfterDeletion(UltraTreeNode node)
		{
			return this.GetNewActiveNodeAfterDeletion(node, true);
		}

		/// <summary>
		/// Order of preference: the node itself if it isn't being deleted, then its next
		/// activatable sibling, then its previous one, then the same search repeated on the parent.
		/// The recursion ends with null once it passes the root.
		/// </summary>
		internal UltraTreeNode GetNewActiveNodeAfterDeletion(UltraTreeNode node, bool checkSelected)
		{
			UltraTreeNode temp = node;

			if (node == null)
				return null;

            // The node itself is returned only when checkSelected is set. Without it, the node is
            // assumed to be going away and only relatives are considered.
            if ( checkSelected && !this.IsMarkedForDeletion(node))
                return node;

            node = node.GetActivateableSibling(NodePosition.Next);

            if (node != null)
            {
                if ( checkSelected == false || !this.IsMarkedForDeletion(node))
                    return node;
            }

            node = temp;
            node = node.GetActivateableSibling(NodePosition.Previous);

            if (node != null)
            {
                if ( checkSelected == false || !this.IsMarkedForDeletion(node))
                    return node;
            }

            node = temp;
            node = node.Parent;

            return GetNewActiveNodeAfterDeletion(node, checkSelected);
        }

		/// <summary>
		/// A node counts as marked when it is selected itself, or when any ancestor is selected,
		/// because removing a parent takes its whole subtree with it.
		/// </summary>
		internal bool IsMarkedForDeletion(UltraTreeNode node)
		{
			foreach (UltraTreeNode n in this.SelectedNodes)
				if (node == n)
					return true;

			// if a parent is marked for deletion,
			// we know the child node is as well
			//
			while (node != null)
			{
				node = node.Parent;

				if (node != null && node.Selected)
					return true;
			}
			
			return false;
		}
		#endregion //InternalDeleteNodesHelper

		#region AllowKeyboardSearch
		/// <summary>
		/// Whether to allow Keyboard Searching. Gets or sets. If set to true, will allow the user to quickly search for a node by typing the node's text. Characters typed before the internal timer expires are added to the search string. If no Nodes match the search string, the string will be cleared and the last character pressed will be considered the new search string.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_Ultratree_P_AllowKeyboardSearch")]
		public bool AllowKeyboardSearch
		{
			get
			{
				return this.allowKeyboardSearch;
			}
			set
			{
				if (this.allowKeyboardSearch == value)
					return;

				this.allowKeyboardSearch = value;
				this.NotifyPropChange(PropertyIds.AllowKeyboardSearch);
			}
		}

        /// <summary>
        /// Returns true if <see cref="AllowKeyboardSearch"/> property needs to be serialized by the applications generated code.
        /// </summary>
        /// <returns>True if <see cref="AllowKeyboardSearch"/> property needs to be serialized by the applications generated code.</returns>
        protected bool ShouldSerializeAllowKeyboardSearch()
        {
            // The default is true, so only the false value is written out.
            // ResetAllowKeyboardSearch must keep restoring true.
            return this.allowKeyboardSearch == false;
        }

        /// <summary>
        /// Resets <see cref="AllowKeyboardSearch"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAllowKeyboardSearch()
        {
            this.AllowKeyboardSearch = true;
        }
		#endregion //AllowKeyboardSearch

        #region AllowAutoDragScrolling
        /// <summary>
        /// Whether to allow automatic scrolling during drag and drop.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_Ultratree_P_AllowAutoDragScrolling")]
        public bool AllowAutoDragScrolling
        {
            get
            {
                return this.allowAutoDragScrolling;
            }
            set
            {
                if (this.allowAutoDragScrolling == value)
                    return;

                this.allowAutoDragScrolling = value;
                this.NotifyPropChange(PropertyIds.AllowAutoDragScrolling);
            }
        }

        /// <summary>
        /// Returns true if <see cref="AllowAutoDragScrolling"/> property needs to be serialized by the applications generated code.
        /// </summary>
        /// <returns>True if <see cref="AllowAutoDragScrolling"/> property needs to be serialized by the applications generated code.</returns>
        protected bool ShouldSerializeAllowAutoDragScrolling()
        {
            // The default is true, so only false is serialized.
            return this.allowAutoDragScrolling == false;
        }

        /// <summary>
        /// Resets <see cref="AllowAutoDragScrolling"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAllowAutoDragScrolling()
        {
            this.AllowAutoDragScrolling = true;
        }
        #endregion //AllowAutoDragScrolling

		#region ResetAutoDragExpandDelay
		/// <summary>
		/// Reset AutoDragExpandDelay property.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAutoDragExpandDelay()
		{
			this.AutoDragExpandDelay = UltraTree.AUTO_DRAG_HOVER_INTERVAL_DEFAULT;
		}
		#endregion //ResetAutoDragExpandDelay

		#region AutoDragExpandDelay

		/// <summary>
		/// This controls the delay before which a node will automatically expand when you drag a node over another one.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_P_AutoDragDelay")]
		[LocalizedCategory("LC_Appearance")]
		public int AutoDragExpandDelay
		{
			get
			{
				return this.autoDragExpandDelay;
			}
			set
			{
				if (value != this.autoDragExpandDelay)
				{
					// 0 is allowed. Negative values are rejected, but only when they differ from
					// the current value.
					if (value < 0)
						throw new ArgumentException(Shared.SR.GetString("LE_ArgumentException_33"));

					this.autoDragExpandDelay = value;

					this.NotifyPropChange(PropertyIds.AutoDragExpandDelay);

				}
			}
		}

        /// <summary>
        /// Returns true if <see cref="AutoDragExpandDelay"/> property needs to be serialized by the applications generated code.
        /// </summary>
        /// <returns>True if <see cref="AutoDragExpandDelay"/> property needs to be serialized by the applications generated code.</returns>
        protected bool ShouldSerializeAutoDragExpandDelay()
        {
			return this.autoDragExpandDelay != AUTO_DRAG_HOVER_INTERVAL_DEFAULT;
        }
		#endregion //AutoDragExpandDelay

		#region FullRowSelect
		/// <summary>
		/// Indicates whether nodes are selected across the full row.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_P_FullRowSelect")]
		[LocalizedCategory("LC_Appearance")]
		public bool FullRowSelect
		{
			get
			{
				return fullRowSelect;
			}
			set
			{
				if (value != this.fullRowSelect)
				{
					this.fullRowSelect = value;

					this.NotifyPropChange(PropertyIds.FullRowSelect);
					
					// Reset the heights
					this.BumpMetricsVersion();

					this.ControlUIElement.DirtyChildElements();
				}
			}
		}

		/// <summary>
		/// Returns true if <see cref="FullRowSelect"/> property needs to be serialized by the applications generated code.
		/// </summary>
		/// <returns>True if <see cref="FullRowSelect"/> property needs to be serialized by the applications generated code.</returns>
		protected bool ShouldSerializeFullRowSelect()
		{
			// The default is false, so only true is serialized. Changing the value bumps the
			// metrics version, because the row layout depends on it.
			return this.fullRowSelect;
		}

		/// <summary>
		/// Resets <see cref="FullRowSelect"/> to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetFullRowSelect()
		{
			this.FullRowSelect = false;
		}
		#endregion //FullRowSelect

		#region ImageTransparentColor
		/// <summary>
		/// The <see cref="Color"/> in the Node image that will be transparent when an <see cref="UltraTreeNode"/> is painted.
		/// </summary>
		/// <seealso cref="ResetImageTransparentColor"/>
		/// <seealso cref="ShouldSerializeImageTransparentColor"/>
		[LocalizedDescription("LD_UltraTree_P_ImageTransparentColor")]
		[LocalizedCategory("LC_Appearance")]
		public Color ImageTransparentColor
		{
			get
			{
				return this.imageTransparentColor;
			}
			set
			{
				if (value != this.imageTransparentColor)
				{
					this.imageTransparentColor = value;
					this.NotifyPropChange(PropertyIds.ImageTransparentColor);
				}
			}
		}

		/// <summary>
		/// Returns true if the ImageTransparentColor should be serialized.
		/// </summary>
		/// <returns>True if the ImageTransparentColor is not empty.</returns>
		/// <seealso cref="ResetImageTransparentColor"/>
		/// <seealso cref="ImageTransparentColor"/>
		protected internal bool ShouldSerializeImageTransparentColor()
		{
			// Color.Empty means the color has not been set. In that case
			// ImageTransparentColorResolved falls back to defaultImageTransparentColor.
			return !this.imageTransparentColor.IsEmpty;
		}

		/// <summary>
		/// Resets the ImageTransparentColor to default.
		/// </summary>
		/// <seealso cref="ShouldSerializeImageTransparentColor"/>
		/// <seealso cref="ImageTransparentColor"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetImageTransparentColor()
		{
			this.ImageTransparentColor = Color.Empty;
		}


		internal Color ImageTransparentColorResolved
		{
			get
			{
				Color imageTransparentColor = this.ImageTransparentColor;

				// An application-styling value of type Color takes precedence. Without one, the
				// value set on the control is used, and if that is empty the class default
				// applies. This casts ComponentRole with as and then uses it without a null check,
				// so it assumes the role is always an UltraTreeRole.
				UltraTreeRole role = this.ComponentRole as UltraTreeRole;
				object val = role.GetPropertyValue(UltraTreeApplicationStylingCustomProperty.ImageTransparentColor, imageTransparentColor);

				if (val is Color)
					return (Color)val;
				else
					return imageTransparentColor.IsEmpty ? UltraTree.defaultImageTransparentColor : imageTransparentColor;
			}
		}

		#endregion //ImageTransparentColor

		#region Events

		#region OnMouseEnterElement
		/// <summary>
		/// Called when the mouse moves into a different element
		/// </summary>
		protected override void OnMouseEnterElement( UIElementEventArgs e )
		{
			// show the node's tooltip if needed
			//
			if ( null == this.showingTipForNode )
			{
				// At most one tooltip is tracked at a time, and none are shown while the active
				// node is being edited.
				if ( null == this.ActiveNode || ! this.ActiveNode.IsEditing )
				{
					UIElement elem = e.Element;

					if ( this.IsTooTipElement( elem ) )
					{
						NodeSelectableAreaUIElement nodeElem = elem.GetAncestor( typeof( NodeSelectableAreaUIElement ) ) as NodeSelectableAreaUIElement;

						if ( null != nodeElem && null != nodeElem.Node )
						{
							UltraTreeNode node = nodeElem.Node;

							if ( node.TipStyleNodeResolved != TipStyleNode.Hide )
							{
                                if (this.UIElement != null && node.HasHotTrackingNodeAppearance)
                                {
                                    // Child elements are rebuilt first, so the node's hot-tracking
                                    // appearance is painted before the tooltip is measured and
                                    // shown.
                                    this.UIElement.DirtyChildElements(false);
                                    this.UIElement.VerifyChildElements();
                                }

                                // The node is remembered only when a tooltip actually appeared.
                                // The leave handler hides it only if this field is set.
                                if (node.ShowTooltipIfNeeded())
                                {
                                    this.showingTipForNode = node;

                                    this.lastTooltipNodeElementEntered = nodeElem;
                                }
							}
						}
					}
				}
			}

			if ( e.Element is UltraTreeUIElement )
				this.IsMouseOverControl = true;

            if (this.AutoScrollHorizontalResolved)
			{
				TreeNodeUIElement mouseOverNodeUIElement = e.Element as TreeNodeUIElement;
				
				if (mouseOverNodeUIElement != null)
				{
					// While horizontal auto-scroll hasn't yet reached its target position,
					// entering another node doesn't start a new bring-into-view. int.MinValue
					// means there is no target.
					bool continueScroll =
						   this.horizontalScrollPositionTarget != int.MinValue &&
							this.ScrollbarControl.HScrollPosition < this.horizontalScrollPositionTarget;

					if (!continueScroll)
						mouseOverNodeUIElement.Node.BringIntoViewHelper(false, true, false, true);						
				}
			}

			// The base call raises the public event, so it is skipped while the event manager
			// blocks MouseEnterElement. The internal state above has already been updated either
			// way.
			if (!this.EventManager.CanFireEvent(TreeEventIds.MouseEnterElement))
			{
				return;
			}

			base.OnMouseEnterElement(e);
		}
		#endregion //OnMouseEnterElement

		#region OnMouseLeaveElement
		/// <summary>
		/// Called when the mouse leaves this element
		/// </summary>
		protected override void OnMouseLeaveElement( UIElementEventArgs e )
		{
			// This is cleared on every element leave, so OnMouseLeave only ignores a leave that
			// comes right after a tooltip node element was entered.
			this.lastTooltipNodeElementEntered = null;

			if ( null != this.showingTipForNode )
			{
				if ( null == this.ActiveNode || ! this.ActiveNode.IsEditing )
				{
					UIElement elem = e.Element;

					if ( this.IsTooTipElement( elem ) )
					{
                        this.showingTipForNode = null;
						this.ToolTip.Hide();
					}
				}
			}
			
			// signal that we are no longer over the control
			//
			if ( e.Element is UltraTreeUIElement )
				this.IsMouseOverControl = false;

			if (!this.EventManager.CanFireEvent(TreeEventIds.MouseLeaveElement))
			{
				return;
			}
			
			base.OnMouseLeaveElement(e);
		}
		#endregion //OnMouseLeaveElement

		#region OnMouseLeave
		/// <summary>
		/// Called when the mouse leaves the control.
		/// </summary>
		protected override void OnMouseLeave( EventArgs e )
		{
			if (this.lastTooltipNodeElementEntered != null)
			{
				Point cursorPosition = this.PointToClient( Control.MousePosition );

				// While the cursor is still over the node that raised the tooltip, the control's
				// MouseLeave is swallowed. The tooltip window taking the mouse would otherwise end
				// hover and hot tracking.
				if (this.lastTooltipNodeElementEntered.Rect.Contains( cursorPosition ))
				{
					return;
				}
			}

			base.OnMouseLeave( e );
		}
		#endregion //OnMouseLeave

		#region IsInputChar
		/// <summary>
		/// Indicates if a character should be treated as an input character.
		/// </summary>
		/// <param name="charCode">The character to test</param>
		/// <returns>true if the specified character is an input character. Otherwise false.</returns>
		/// <remarks>
		/// <p class="body">
		/// By default, the UltraTree will perform keyboard searches 
		/// based the characters typed in the Tree. If a character you 
		/// push down on the keyboard would otherwise be considered a 
		/// keyboard search keystrokes, but the editor you are using 
		/// requires that these keyboard be sent to itself rather then to 
		/// the UltraTree for handling, you can synchronize the UltraTree 
		/// with the editor by overriding the IsInputChar method as follows:
		/// </p>
		/// <code>
		/// protected override bool IsInputChar(char charCode)
		/// {
		///    if (MyEditorObject.Focused)
		///        return true;
		///    
		///    return base.IsInputChar(charCode);
		/// }
		/// </code>
		/// <p class="body">
		/// This will cause the UltraTree to forgo it's keyboard handling when your editor has the focus.
		/// </p>
		/// </remarks>
		protected override bool IsInputChar(char charCode)
		{
			// Characters typed while Alt is pressed are not treated as input characters, 
			// so they don't interfere with keyboard searches.
			if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
			{
				// Every other character counts as an input character, which keeps it inside the
				// tree for keyboard search instead of letting dialog processing take it.
				return false;
			}

			return true;
		}
		#endregion IsInputChar

		#region CellOwnerForEditModeKeyEvents
		/// <summary>
		/// Returns the cell editor's owner when a cell is in edit mode but its editor doesn't take
		/// focus, so the tree must pass the keys on itself. Keys.None stands for "any key" and is
		/// used for KeyPress and KeyUp, where no key data is checked.
		/// </summary>
		private EmbeddableEditorOwnerBase CellOwnerForEditModeKeyEvents(Keys keyData)
		{
			// Check the node if it is currently in edit mode for a cell.
			if (this.IsCellInEditMode)
			{
				UltraTreeNode activeNode = ActiveNode;
				UltraTreeNodeColumn activeCellColumn = ActiveCellColumn;

				EmbeddableUIElementBase editorElement = activeNode.GetCellEmbeddableElement(activeCellColumn);
				EmbeddableEditorBase editorResolved = editorElement != null ? editorElement.Editor : null;

				// Check the focus-state of the editor itself to see if it wants to process the input key.
				if (editorResolved != null && editorResolved.CanFocus == false && editorResolved.Focused == false)
				{
					bool isInputKey = keyData == Keys.None || editorResolved.IsInputKey(keyData);
					if (isInputKey == true)
					{
						return editorElement.Owner;
					}
				}
			}

			return null;
		}
		#endregion CellOwnerForEditModeKeyEvents	
		
		#region OnKeyPress
		/// <summary>
		/// This routine is called whenever a keypress event occurs.
		/// </summary>
		/// <remarks>
		/// <p class="body">If we are in full edit mode for the cell, trap raising the event to the control and redirect raising 
		/// the event to the cell instead.</p>
		/// <p class="body">
		/// Note that even though the UltraTree has control of the keyboard at this point, the events will be raised to the ActiveCell 
		/// when the UltraTree is in full edit mode for that cell.
		/// </p>
		/// </remarks>
		protected override void OnKeyPress( KeyPressEventArgs e )
		{
			base.OnKeyPress(e);
			
			if ( e.Handled )
				return;

			// If this is from a Cell or Node object, don't trigger key strokes,
			// we have already done it from the Band UIElement
			//
			if ( (this.keyMessageType & KeyMessageType.Cell) == KeyMessageType.Cell || (this.keyMessageType & KeyMessageType.Node) == KeyMessageType.Node )
			{
				return;
			}

			// Cell editing takes priority. Once the owner gets the character, it is marked handled
			// and never reaches keyboard search.
			EmbeddableEditorOwnerBase ownerForEditModeKeyEvents = CellOwnerForEditModeKeyEvents(Keys.None);
			if (ownerForEditModeKeyEvents != null)
			{
				// Raise the key event directly to the owner
				ownerForEditModeKeyEvents.RaiseKeyPress(e);
				e.Handled = true;
				return;
			}

			UltraTreeNode activeNode = this.ActiveNode;

			if ( activeNode != null && activeNode.IsEditing )
			{
				EmbeddableEditorBase editorResolved = activeNode.EditorResolved;

				// If this is an in-place edit mode editor that isn't processing keyboard
				// input by itself, forward the keyboard events...
				//
				if ( editorResolved != null && editorResolved.IsInEditMode && editorResolved.CanFocus == false && editorResolved.Focused == false )
				{
					this.EditorOwner.RaiseKeyPress( e );
					e.Handled = true;
				}
			}

			// Keyboard search runs only while nothing is being edited. If the extended string
			// matches no node, the search starts again from just the last character, as the
			// AllowKeyboardSearch description says.
			if( this.ActiveNode != null && ! this.ActiveNode.IsEditing && this.allowKeyboardSearch == true )
			{
				this.keyboardSearchString += e.KeyChar.ToString();

				activeNode =  this.FindNodeFromActiveNode( this.keyboardSearchString );
				if ( null == activeNode )
				{
					this.keyboardSearchString = e.KeyChar.ToString();
					activeNode = this.FindNodeFromActiveNode( this.keyboardSearchString );
				}

				int keySearchStringLen = this.keyboardSearchString.Length;

				bool showHighlight = true;
				string keyboardSearchNodeText = null;
				string activeNodeText = null;

				// When the found node and the current active node share the typed prefix, ignoring
				// case, the selection stays where it is. For example, with "ap" typed, "Apple"
				// active and "Apricot" found, "ap" equals "ap" and nothing moves. A single
				// character always moves the selection.
				if ( null != activeNode
					&&	keySearchStringLen > 1
					&&	keySearchStringLen <= activeNode.Text.Length
					&&	keySearchStringLen <= this.ActiveNode.Text.Length )
				{
					keyboardSearchNodeText = activeNode.Text.Substring( 0, keySearchStringLen ).ToLower( System.Globalization.CultureInfo.CurrentCulture );
					activeNodeText = this.ActiveNode.Text.Substring( 0, keySearchStringLen ).ToLower( System.Globalization.CultureInfo.CurrentCulture );

					if ( keyboardSearchNodeText == activeNodeText )
						showHighlight = false;
				}

				if ( null != activeNode )
				{
					if ( showHighlight )
					{
						this.SelectNode( activeNode, false, false );
					}

					if ( showHighlight )
					{
						this.ScrollNodeIntoView( activeNode, true );
					}
				}

				// The timer is created only once and started only at creation, so later keystrokes
				// don't restart the interval here. The tick handler is responsible for clearing
				// the search string.
				if(this.keyboardTimer == null)
                {
					this.keyboardTimer = Utilities.CreateTimer();
					this.keyboardTimer.Enabled = false;
					this.keyboardTimer.Interval = UltraTree.KEYBOARD_SEARCH_INTERVAL;
					
					this.keyboardTimerTickHandler = new EventHandler( this.OnKeyboardTimerTick );
					this.keyboardTimer.Tick += this.keyboardTimerTickHandler;

					this.keyboardTimer.Enabled = true;
                }
			}
		}
		#endregion //OnKeyPress

		#region OnKeyDown

		/// <summary>
		/// This routine is called whenever a key down occurs.
		/// </summary>
		/// <remarks>
		/// <p class="body">If we are in full edit mode for the cell, trap raising the event to the control and redirect raising 
		/// the event to the cell instead.</p>
		/// <p class="body">
		/// Note that even though the UltraTree has control of the keyboard at this point, the events will be raised to the ActiveCell 
		/// when the UltraTree is in full edit mode for that cell.
		/// </p>
		/// </remarks>
		protected override void OnKeyDown( KeyEventArgs e )
		{
			// This flag tells the matching OnKeyUp whether the KeyDown was passed on to a cell
			// editor, so the KeyUp is passed on only in that case.
			isEditorInputKey = false;

			base.OnKeyDown(e);

			if ( e.Handled ) 
			{
				// If the space key has been handled by a key action mapping, suppress the KeyPress
				// as well so the character doesn't get added to a keyboard search.
				if (e.KeyCode == Keys.Space)
				{
					// If a key action mapping handled Space, the following KeyPress is suppressed,
					// so the space isn't added to the keyboard search string.
					SpecialKeys modifiers = SpecialKeys.None;

					if (e.Control)
						modifiers |= SpecialKeys.Ctrl;

					if (e.Shift)
						modifiers |= SpecialKeys.Shift;

					if (e.Alt)
						modifiers |= SpecialKeys.Alt;


					KeyActionMappingBase[] actions = this.KeyActionMappings.GetActionMappings(Keys.Space,
						(long) this.CurrentState,	// Check the status of the UltraTree
						modifiers);

					if (actions != null && actions.Length > 0)
						e.SuppressKeyPress = true;
				}

				return;
			}

			// If this is from a Cell or Node object, don't trigger key strokes,
			// we have already done it from the Band UIElement
			//
			if ((this.keyMessageType & KeyMessageType.Cell) == KeyMessageType.Cell || (this.keyMessageType & KeyMessageType.Node) == KeyMessageType.Node)
			{
				return;
			}

			EmbeddableEditorOwnerBase ownerForEditModeKeyEvents = CellOwnerForEditModeKeyEvents(e.KeyData);
			if (ownerForEditModeKeyEvents != null)
			{
				// Unlike KeyPress, the event is not marked handled here, so the in-place editor
				// and Ctrl checks below still run.
				this.isEditorInputKey = true;

				// Raise the key event directly to the owner
				ownerForEditModeKeyEvents.RaiseKeyDown(e);
			}

			UltraTreeNode activeNode = this.ActiveNode;

			if ( activeNode != null && activeNode.IsEditing )
			{
				EmbeddableEditorBase editorResolved = activeNode.EditorResolved;

				// If this is an in-place edit mode editor that isn't processing keyboard
				// input by itself, forward the keyboard events...
				//
				if ( 
					editorResolved != null && editorResolved.IsInEditMode && 
					editorResolved.CanFocus == false && editorResolved.Focused == false &&
					editorResolved.IsInputKey(e.KeyData))
				{
					this.EditorOwner.RaiseKeyDown( e );
					e.Handled = true;
				}
			}

			// When Ctrl is pressed, toggled state tied to the Control key is updated on key down.
			// OnKeyUp does the same when the ControlKey is released.
			if ( TreeUtils.IsControlKeyDown )
			{
				this.OnToggleControlKey();
			}
		}
		#endregion //OnKeyDown

		#region OnKeyUp
		/// <summary>
		/// This routine is called whenever a keyup event occurs.
		/// </summary>
		/// <remarks>
		/// <p class="body">If we are in full edit mode for the cell, trap raising the event to the control and redirect raising 
		/// the event to the cell instead.</p>
		/// <p class="body">
		/// Note that even though the UltraTree has control of the keyboard at this point, the events will be raised to the ActiveCell 
		/// when the UltraTree is in full edit mode for that cell.
		/// </p>
		/// </remarks>
		protected override void OnKeyUp( KeyEventArgs e )
		{
			base.OnKeyUp(e);
			
			if ( e.Handled )
				return;

			// If this is from a Cell or Node object, don't trigger key strokes,
			// we have already done it from the Band UIElement
			//
			if ((this.keyMessageType & KeyMessageType.Cell) == KeyMessageType.Cell || (this.keyMessageType & KeyMessageType.Node) == KeyMessageType.Node)
			{
				return;
			}
			
			EmbeddableEditorOwnerBase ownerForEditModeKeyEvents;
			// KeyUp goes to the cell owner only if the matching KeyDown did, so an editor never
			// gets a key up without its key down.
			if (isEditorInputKey )
			{
				ownerForEditModeKeyEvents = CellOwnerForEditModeKeyEvents(Keys.None);
				if (ownerForEditModeKeyEvents != null)
				{
					// Raise the key event directly to the owner
					ownerForEditModeKeyEvents.RaiseKeyUp(e);
				}
			}
			
			UltraTreeNode activeNode = this.ActiveNode;

			if ( activeNode != null && activeNode.IsEditing )
			{
				EmbeddableEditorBase editorResolved = activeNode.EditorResolved;

				// If this is an in-place edit mode editor that isn't processing keyboard
				// input by itself, forward the keyboard events...
				//
				if ( 
					editorResolved != null && editorResolved.IsInEditMode && 
					editorResolved.CanFocus == false && editorResolved.Focused == false &&
					editorResolved.IsInputKey(e.KeyData)
				)
				{
					this.EditorOwner.RaiseKeyUp( e );
					e.Handled = true;
				}
			}

			if ( e.KeyData == Keys.ControlKey ) 
			{
				this.OnToggleControlKey();
			}
		}
        #endregion //OnKeyUp

		#endregion //Events
	}
	#endregion //UltraTree
}
