using System;
using System.ComponentModel;
using System.Windows.Forms;	
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Data;
using System.Security.Permissions;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using System.Configuration;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree.Design;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinTree
{
    #region UltraTree Class

    /// <summary>
	/// A control that can display a user-expandable list of items in a heirarchical format.
	/// </summary>
    /// <remarks>
    /// <p class="body">
    /// By populating the UltraTree control with a structure of nodes, you can provide your users with a collapsible outline much like the Windows Explorer's tree view.
    /// </p>
    /// </remarks>
	/// <seealso cref="UltraTreeNode"/>
    public partial class UltraTree : 
		UltraControlBase,
		IUltraLicensedComponent,
		ISelectionManager,
		ISupportInitialize,
		IScrollableControl,
		ISilentTextBoxOwner,
		IImageListProvider,
        Design.ITreeDesignInfo,
        System.Configuration.IPersistComponentSettings, 
        IValidatorClient
    {

        #region Fields, Class level variables Related

        // Class level variable declarations

        private int metricsVersion = 0;

        private LabelEditNodeBase labelEditNode;

        private EmbeddableEditorBase defaultEditor;

        private UltraTreeEditorOwner editorOwner;

        private bool inEndEdit;

        #endregion // Fields, Class level variables Related

        #region Constructor/Dispose

        /// <summary>
        /// Dispose pattern. See DisposableObject.cs for more details about this
        /// pattern.
        /// </summary>
        /// <param name="disposing"></param>
        [ EditorBrowsable( EditorBrowsableState.Never ) ]
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Infragistics.Win.UltraWinTree.UltraTreeNodeUIElement.Dispose"), SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Infragistics.Win.UltraWinTree.VisibleNodesManager" )]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.saveSettings)
                    this.SaveComponentSettings();
                if (this.mouseDownTimer != null)
                {
                    this.mouseDownTimer.Enabled = false;
                    this.mouseDownTimer.Dispose();
                    this.mouseDownTimer = null;
                }
                if (this.keyboardTimer != null)
                {
                    this.keyboardTimer.Enabled = false;
                    this.keyboardTimer.Dispose();
                    this.keyboardTimer = null;
                }

                if ( this.dragHoverTimer != null )
                {
                    this.dragHoverTimer.Enabled = false;
                    this.dragHoverTimer.Dispose();
                    this.dragHoverTimer = null;
                }

                if (this.labelEditNode != null)
                {
                    this.labelEditNode.Dispose();
                    this.labelEditNode = null;
                }
                if (this.columnSettings != null)
                {
                    this.columnSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.columnSettings.Dispose();
                    this.columnSettings = null;
                }
                if (this.defaultCellEditor != null)
                {
                    this.defaultCellEditor.Dispose();
                    this.defaultCellEditor = null;
                }
                // detach the nodes from the control
                if (this.nodes != null)
                    this.nodes.InternalSetOwningControl(null, null);

                if (this.spanResizeCursorHorz != null)
                {
                    this.spanResizeCursorHorz.Dispose();
                    this.spanResizeCursorHorz = null;
                }
                if (this.spanResizeCursorVert != null)
                {
                    this.spanResizeCursorVert.Dispose();
                    this.spanResizeCursorVert = null;
                }
                if (this.toolTip != null)
                {
                    this.toolTip.Dispose();
                    this.toolTip = null;
                }
                // clear out out hwnd based bitmap cache for this control 
                this.ClearBitmapCache();

                this.StopExpansionIndicatorAlphaAnimationTimer();

                if (this.expansionIndicatorAnimationTimer != null)
                {
                    this.expansionIndicatorAnimationTimer.Dispose();
                    this.expansionIndicatorAnimationTimer = null;
                }

                this.StopHorizontalScrollAnimationTimer();

                if (this.horizontalScrollAnimationTimer != null)
                {
                    this.horizontalScrollAnimationTimer.Dispose();
                    this.horizontalScrollAnimationTimer = null;
                }

                if (this.scrollbarControl != null)
                {
                    this.scrollbarControl.Dispose();
                    this.scrollbarControl = null;
                }
                if (this.scrollbarLook != null)
                {
                    this.scrollbarLook.Dispose();
                    this.scrollbarLook = null;
                }

                if (this.pendingBringIntoViewInfo != null)
                    this.pendingBringIntoViewInfo = null;

                UltraTreeNodeCellUIElement.hotTrackingElement = null;

                if (this.pivotItem != null)
                {
                    this.pivotItem.Dispose();
                    this.pivotItem = null;
                }

                if (this.lastHoverNode != null)
                {
                    this.lastHoverNode.Dispose();
                    this.lastHoverNode = null;
                }
                
                if (this.element != null)
                {
                    this.element.Dispose();
                    this.element = null;
                }

                if (this.lastTooltipNodeElementEntered != null)
                {
                    this.lastTooltipNodeElementEntered.Dispose();
                    this.lastTooltipNodeElementEntered = null;
                }
            }

            base.Dispose( disposing );
        }

        #endregion // Constructor/Dispose
        
        #region MetricsVersion
        
		internal int MetricsVersion
		{
			get { return this.metricsVersion; }
		}

		// This method increments the metrics version number to kick-off
		// a recalc of the nodes in the tree
		internal void BumpMetricsVersion()
		{
			this.BumpMetricsVersion( false );
		}

		// This method increments the metrics version number to kick-off
		// a recalc of the nodes in the tree
		internal void BumpMetricsVersion( bool dirtyVisibleNodesManager )
		{
			if ( this.metricsVersion == int.MaxValue )
				this.metricsVersion = 0;
			else
				this.metricsVersion++;

			// Make sure to dirty the BorderStyle cache, otherwise
			// the new border style will not be returned for
			// scrollbars, borders, etc.
			//
			UltraTreeColumnSettings cs = this.ColumnSettings;
			if ( cs != null )
				cs.DirtyBorderStyleVersionNumber();

			if ( dirtyVisibleNodesManager )
				this.VisibleNodesManager.IsDirty = true;
		}

        #endregion MetricsVersion

        #region LabelEditNode

	internal LabelEditNodeBase LabelEditNode
		{
			get
			{
				if ( this.labelEditNode == null )
				{
					if ( UltraTree.HasUnmanagedCodeRights )
						this.labelEditNode = new LabelEditNode( this );
					else
						this.labelEditNode = new LabelEditNodeBase( this );
				}

				return this.labelEditNode;
			}
		}
		
        #endregion // LabelEditNode

        #region Methods

        #region BeginInit/EndInit  

			/// <summary>
			/// serves as the handler for the begininit event per the UltraWinTree.
			/// </summary>
			protected virtual void OnBeginInit()
			{
			}

			/// <summary>
			/// serves as the handler for the endinit event per the UltraWinTree.
			/// </summary>
			protected virtual void OnEndInit()        
			{                        
			}
            
            #endregion BeginInit/EndInit

            #region LoadFrom[]

            /// <summary>
            /// Loads the tree state/data from the specified stream in binary format.
            /// </summary>
            public void LoadFromBinary( Stream stream )
            {
                LoadHelper(stream, true);
            }

            /// <summary>
            /// Loads the tree state/data from the specified filename in binary format.
            /// </summary>
            public void LoadFromBinary( String filename )
            {
                FileStream fs = new FileStream( filename,
                                                FileMode.Open,
                                                FileAccess.Read);
                try
                {
                    LoadHelper(fs, true);
                }
                finally
                {
                    fs.Close();
                }
            }

            /// <summary>
            /// Loads the tree state/data from the specified stream in SOAP format.
            /// </summary>
            public void LoadFromXml( Stream stream )
            {
                LoadHelper(stream, false);
            }

            /// <summary>
            /// Loads the tree state/data from the specified filename in SOAP format.
            /// </summary>
            public void LoadFromXml( String filename )
            {
                FileStream fs = new FileStream( filename,
                                                FileMode.Open,
                                                FileAccess.Read);
                try
                {
                    LoadHelper(fs, false);
                }
                finally
                {
                    fs.Close();
                }
            }

            #endregion LoadFrom[]
			
			#region command propertys
	#region AllowCopyResolved

	internal bool AllowCopyResolved
	{
		get
		{
			if ( this.HasOverride && this.overrideObj.ShouldSerializeAllowCopy() )
				return this.overrideObj.AllowCopy == DefaultableBoolean.True;

			return false;
		}
	}

	#endregion AllowCopyResolved

	#region AllowCutResolved

	internal bool AllowCutResolved
	{
		get
		{
			if ( this.HasOverride && this.overrideObj.ShouldSerializeAllowCut() )
				return this.overrideObj.AllowCut == DefaultableBoolean.True;

			return false;
		}
	}

	#endregion AllowCutResolved

	#region AllowPasteResolved

	internal bool AllowPasteResolved
	{
		get
		{
			if ( this.HasOverride && this.overrideObj.ShouldSerializeAllowPaste() )
				return this.overrideObj.AllowPaste == DefaultableBoolean.True;

			return false;
		}
	}

	#endregion AllowPasteResolved
    #endregion command propertys

    #region Commands

	#region CopySelectedNodes
		
/// <summary>
/// Copies the selected nodes to the clipboard
/// </summary>
        public bool CopySelectedNodes()
		{
			return this.CopySelectedNodesHelper( true, false );
		}

		/// <summary>
		/// Internal method to facilitate the internal usage of command
		/// execution.
		/// </summary>
		/// <param name="allowExceptions"></param>
		/// <param name="honorAllowCopy"></param>
		/// <returns></returns>
        private bool CopySelectedNodesHelper( bool allowExceptions, bool honorAllowCopy )
        {
			// Can't do much without selected nodes.
			//
			if ( null == this.selectedNodes || this.selectedNodes.Count < 1 )
				return false;

			// Build the node list. Make sure all of the nodes can be copied
			//
			System.Collections.ArrayList nodesList =
				new System.Collections.ArrayList(5);

			// Add only nodes that can be copied.
			//
			for ( int i = 0; i < this.selectedNodes.Count; i++ )
			{
				if ( !honorAllowCopy )
					this.selectedNodes[i].VerifyCanCutCopyOrPaste();

				if ( !honorAllowCopy || this.selectedNodes[i].AllowCopyResolved )
					nodesList.Add( this.selectedNodes[i] );
			}

			// If no nodes qualify then bail out now.
			//
			if ( nodesList.Count == 0 )
				return false;

			// Build a selected nodes collection
			//
			SelectedNodesCollection nodesToCopy = 
				new SelectedNodesCollection( true );

			nodesToCopy.AddNodes( nodesList );

			nodesToCopy.SortByPosition();
		
			// fire before copy
			//
			BeforeCopyEventArgs e = 
				new BeforeCopyEventArgs( nodesToCopy );

			this.FireEvent( TreeEventIds.BeforeCopy, e );

			if ( e.Cancel )
				return false;

			bool 
				issueBeep = false;

            try
            {
				issueBeep = nodesToCopy.CopyToClipboard();
            }
            catch ( Exception )
            {
                // If allowExceptions is true then rethrow exception now
                // otherwise swallow it.
                //
                if ( allowExceptions )
                    throw;
            }

            // fire after copy
            //
            this.FireEvent( TreeEventIds.AfterCopy, 
                new AfterCopyEventArgs( nodesToCopy ) );

			return issueBeep;
        }

	#endregion CopySelectedNodes

	#region CutSelectedNodes

  /// <summary>
  /// Cuts the selected nodes to the clipboard
  /// </summary>
        public bool CutSelectedNodes()
		{
			return this.CutSelectedNodesHelper( true, false );		
		}

		/// <summary>
		/// Internal method to facilitate the internal usage of command
		/// execution.
		/// </summary>
		/// <param name="allowExceptions"></param>
		/// <param name="honorAllowCut"></param>
		/// <returns></returns>
        private bool CutSelectedNodesHelper( bool allowExceptions, bool honorAllowCut )
        {
            // Can't do much without selected nodes.
			//
            if ( null == this.selectedNodes || this.selectedNodes.Count < 1 )
                return false;
	
			// Build the node list. Make sure all of the nodes can be cut
			//
            System.Collections.ArrayList nodesList =
                new System.Collections.ArrayList(5);

			// Add only nodes that can be cut.
			//
			for ( int i = 0; i < this.selectedNodes.Count; i++ )
			{
				if ( !honorAllowCut )
					this.selectedNodes[i].VerifyCanCutCopyOrPaste();

                if ( !honorAllowCut ||this.selectedNodes[i].AllowCutResolved )
                    nodesList.Add( this.selectedNodes[i] );
			}

			// If no nodes qualify then bail out now.
			//
			if ( nodesList.Count == 0 )
				return false;

			// Build a selected nodes collection
			//
			SelectedNodesCollection nodesToCut = 
				new SelectedNodesCollection( true );

            nodesToCut.AddNodes( nodesList );

            nodesToCut.SortByPosition();

			// fire before cut
			//
			BeforeCutEventArgs e = 
				new BeforeCutEventArgs( nodesToCut );

            this.FireEvent( TreeEventIds.BeforeCut, e );

            if ( e.Cancel )
                return false;

			bool
				issueBeep = false;

            try
            {
                issueBeep = nodesToCut.CutToClipboard();
            }
            catch ( Exception )
            {
                // If allowExceptions is true then rethrow exception now
                // otherwise swallow it.
                //
                if ( allowExceptions )
                    throw;
            }

            // fire after cut
            //
            this.FireEvent( TreeEventIds.AfterCut, new AfterCutEventArgs( nodesToCut ) );

			return issueBeep;
        }

	#endregion CutSelectedNodes

	#region PasteNodes

  /// <summary>
  /// Pastes the new node(s) from the clipboard
  /// </summary>
        public bool PasteNodes()
        {
            // This will use the ActiveNode to paste the nodes right after
            // it.

            return this.PasteNodes( this.ActiveNode );
        }

  /// <summary>
  /// Pastes the new node(s) from the clipboard under the parentNode specified
  /// </summary>
  /// <param name="parentNode">The parent node to paste the node(s) under</param>
        public bool PasteNodes( UltraTreeNode parentNode )
        {
            return this.PasteNodes( parentNode, this.GetNodeCollectionNextIndex(parentNode) );
        }

        private int GetNodeCollectionNextIndex( UltraTreeNode parentNode )
        {
            // We are going to use parentNode.Nodes.Count, unless the
            // parentNode has no child nodes, then we will use 0
            // 
            if ( null == parentNode )
                return this.Nodes.Count;
            else if ( !parentNode.HasNodes )
                return 0;
            else
                return parentNode.Nodes.Count;
        }

  /// <summary>
  /// Pastes the new node(s) from the clipboard under the parentNode specified at the index row specified
  /// </summary>
  /// <param name="parentNode">The parent node to paste the node(s) under</param>
  /// <param name="index">The index of the node to paste the node(s) under</param>
        public bool PasteNodes( UltraTreeNode parentNode, int index)
        {
            if ( null != parentNode &&
                 parentNode.Control != this )
                throw new ArgumentException( SR.GetString("LE_V3_Exception_46") );

            this.VerifyCanCutCopyOrPaste(parentNode);

			// move things to the 'Paste' collection first

			SelectedNodesCollection nodesToPaste = new SelectedNodesCollection(true);

			Exception 
				pasteException			= null;

            try
            {
                // Attempt to get the nodes on the clipboard.
                //
				TreeNodesCollection 
					nodes = null;

				try
				{
					IDataObject dobj = Clipboard.GetDataObject();

					if ( null != dobj && dobj.GetDataPresent( typeof( TreeNodesCollection ) ) ) 
					{
						nodes = dobj.GetData( typeof( TreeNodesCollection ) ) as TreeNodesCollection;

						if ( null != nodes )
						{
							nodesToPaste.InternalAddRange( nodes.All );

							nodesToPaste.Tag = nodes.Tag;
						}
					}
				}
				catch ( Exception err )
				{
					pasteException = err;

					return false;
				}

                // Fire the BeforePaste event
                //
				BeforePasteEventArgs e = new BeforePasteEventArgs(nodesToPaste, parentNode, index ); 

                this.FireEvent( TreeEventIds.BeforePaste, e );

                if (e.Cancel)
                    return false;

                parentNode = e.ParentNode;
                index      = e.Index;

				TreeNodesCollection 
					nodeCollection;

				try
				{
					TreeNodesCollection.ValidateChildKeysDontExist( nodes, this );

					if ( null != parentNode )
						nodeCollection	=	parentNode.Nodes;
					else
						nodeCollection	=	this.Nodes;

					if ( null != nodes )
						nodeCollection.PasteNodes( index, nodes.All );
				}
				catch ( Exception err ) 
				{
					pasteException = err;

					return false;
				}

				// Check for resetting the selection
				//
				AfterPasteEventArgs e_after = new AfterPasteEventArgs(nodesToPaste);

				this.FireEvent( TreeEventIds.AfterPaste, e_after );

				// Make the pasted node/s the selected node/s if indicated
				//
				if ( e_after.SelectPastedNodes )
					this.SelectNewSelection( nodesToPaste );

				// Indicate success
				//
                return true;

			}
			finally
			{
				if ( null != pasteException )
				{
					// Fire an event to notify client that an exception
					// was caught and they might take appropriate action
					//
					PasteErrorEventArgs e = 
						new PasteErrorEventArgs( nodesToPaste, pasteException ); 

					this.FireEvent( TreeEventIds.PasteError, e );

					if ( e.DisplayErrorMessage )
					{
						string										
							message = 
								SR.GetString("PasteErrorMessage", new object [1]  { pasteException.Message}),
							caption =
								SR.GetString("PasteErrorMessageCaption");

						Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show( this, message, caption,
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Hand );
					}
				}
			}
        }
	#endregion PasteNodes
    #endregion Commands
	
	#endregion Methods

    #region EditingCore

    internal EmbeddableEditorBase DefaultEditor
    {
        get
        {
            if ( this.defaultEditor == null || this.defaultEditor.Disposed )
                this.defaultEditor = new EditorWithText( this.EditorOwner );

            return this.defaultEditor;
        }
    }

    /// <summary>
    /// Returns the editor that is used to edit the nodes.
    /// </summary>
    [ Browsable( false ) ]
    [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
    public EmbeddableEditorBase EditorResolved
    {
        get
        {
            EmbeddableEditorBase editor = null;

            if ( this.HasOverride )
            {
                editor = this.overrideObj.EditorResolved;

                if ( editor != null )
                    return editor;
            }

            if ( this.UIElement.GetInkProvider() == null )
                return null;

            return this.DefaultEditor;
        }
    }

    internal UltraTreeEditorOwner EditorOwner
    {
        get
        {
            if ( this.editorOwner == null )
                this.editorOwner = new UltraTreeEditorOwner( this );

            return this.editorOwner;
        }
    }

    internal bool IsDesignMode
    {
        get { return base.DesignMode; }
    }

    internal void HookIntoEditorEvents( EmbeddableEditorBase editor )
    {
        if ( editor == null )
            return;

        editor.BeforeEnterEditMode += new CancelEventHandler( this.OnEditor_BeforeEnterEditMode );
        editor.BeforeExitEditMode += new BeforeExitEditModeEventHandler( this.OnEditor_BeforeExitEditMode );
        editor.AfterExitEditMode += new EventHandler( this.OnEditor_AfterExitEditMode );
        editor.KeyDown += new KeyEventHandler( this.OnEditor_KeyDown );
        editor.KeyPress += new KeyPressEventHandler( this.OnEditor_KeyPress );
        editor.KeyUp += new KeyEventHandler( this.OnEditor_KeyUp );
        editor.ValueChanged += new EventHandler( this.OnEditor_ValueChanged );
    }

    internal void UnHookFromEditorEvents( EmbeddableEditorBase editor )
    {
        if ( editor == null )
            return;

        editor.BeforeEnterEditMode -= new CancelEventHandler( this.OnEditor_BeforeEnterEditMode );
        editor.BeforeExitEditMode -= new BeforeExitEditModeEventHandler( this.OnEditor_BeforeExitEditMode );
        editor.AfterExitEditMode -= new EventHandler( this.OnEditor_AfterExitEditMode );
        editor.KeyDown -= new KeyEventHandler( this.OnEditor_KeyDown );
        editor.KeyPress -= new KeyPressEventHandler( this.OnEditor_KeyPress );
        editor.KeyUp -= new KeyEventHandler( this.OnEditor_KeyUp );
        editor.ValueChanged -= new EventHandler( this.OnEditor_ValueChanged );
    }

    internal void OnEditor_KeyDown( object sender, KeyEventArgs e )
    {
        this.ProcessKeyMessage( KeyMessageType.Node | KeyMessageType.KeyDown, e );
    }

    internal void OnEditor_KeyPress( object sender, KeyPressEventArgs e )
    {
        this.ProcessKeyMessage( KeyMessageType.Node | KeyMessageType.KeyPress, e );
    }

    internal void OnEditor_KeyUp( object sender, KeyEventArgs e )
    {
        this.ProcessKeyMessage( KeyMessageType.Node | KeyMessageType.KeyUp, e );
    }

    private void OnEditor_ValueChanged( object sender, EventArgs e )
    {
        if ( this.ActiveNode != null )
        {
            this.ActiveNode.RecalcSize = true;

            UIElement nodeElement = this.ActiveNode.UIElement;

            if ( nodeElement != null )
                nodeElement.Parent.DirtyChildElements( true );
        }
    }

    internal void OnEditor_BeforeEnterEditMode( object sender, CancelEventArgs e )
    {
    }

    internal void OnEditor_BeforeExitEditMode( object sender, BeforeExitEditModeEventArgs e )
    {
        if ( !this.inEndEdit && this.ActiveNode != null && this.ActiveNode.IsEditing )
            e.Cancel = this.EndEdit( this.ActiveNode, !e.ApplyChanges, false );

        if ( this.ActiveNode != null && !e.Cancel )
        {
            this.ActiveNode.RecalcSize = true;

            UIElement nodeElement = this.ActiveNode.UIElement;

            if ( nodeElement != null )
            {
                nodeElement.Parent.DirtyChildElements( true );
                nodeElement.Parent.VerifyChildElements( true );
            }
        }
    }

    internal void OnEditor_AfterExitEditMode( object sender, EventArgs e )
    {
        EmbeddableEditorBase editor = sender as EmbeddableEditorBase;

        if ( editor != null )
            this.UnHookFromEditorEvents( editor );

        if ( this.ActiveNode != null )
        {
            this.ActiveNode.RecalcSize = true;

            UIElement nodeElement = this.ActiveNode.UIElement;

            if ( nodeElement != null )
                nodeElement.Parent.DirtyChildElements( true );

            this.FireEvent( TreeEventIds.AfterLabelEdit, new NodeEventArgs( this.ActiveNode ) );

            this.AccessibilityNotifyClientsInternal( AccessibleEvents.Reorder, -1 );
        }
    }

    #endregion // EditingCore

    #region Serialization

    /// <summary>
    /// The streamer's deserializes data to the tree.
    /// </summary>
    private bool isDeserializing = false;

    #region InitializeFrom

    private void InitializeFrom(UltraTreeStreamer streamer)
    {        
        this.allowAutoDragScrolling		=  streamer.allowAutoDragScrolling;
        this.allowKeyboardSearch		=  streamer.allowKeyboardSearch;
        
        if (this.appearances != null)
            this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

        this.appearances				=  streamer.appearances;

        if (this.appearances != null)
        {
            this.appearances.Initialize(this);
            this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
        }

        if (this.appearanceHolder != null)
            this.appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
        
        this.appearanceHolder			=  streamer.appearanceHolder;
        
        if (this.appearanceHolder != null)
            this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

        this.SynchBackColor();
        
        this.autoDragExpandDelay		=  streamer.autoDragExpandDelay;
        this.borderStyle				=  streamer.borderStyle;
        this.expansionIndicatorColor	=  streamer.expansionIndicatorColor;
        this.fullRowSelect				=  streamer.fullRowSelect;
        this.hideSelection				=  streamer.hideSelection;
        this.imagePadding				=  streamer.imagePadding;
        this.imageTransparentColor		=  streamer.imageTransparentColor;
        this.indent						=  streamer.indent;
        this.leftImagesSize				=  streamer.leftImagesSize;
        this.nodeConnectorColor			=  streamer.nodeConnectorColor;
        this.nodeConnectorStyle			=  streamer.nodeConnectorStyle;

        if (this.nodeLevelOverrides != null)
            this.nodeLevelOverrides.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

        this.nodeLevelOverrides			=  streamer.nodeLevelOverrides;
        
        if (this.nodeLevelOverrides != null)
            this.nodeLevelOverrides.SubObjectPropChanged += this.SubObjectPropChangeHandler;
        
        if (this.nodes != null)
            this.nodes.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

        object ds = (this.nodes != null) ? this.nodes.DataSource : null;
        string dm = (this.nodes != null) ? this.nodes.DataMember : null;
        
        this.nodes						=  streamer.nodes;

        if (this.nodes != null)
            this.nodes.SubObjectPropChanged += this.SubObjectPropChangeHandler;

        this.Nodes.InitDataBindingMembers(ds, dm);

        if (this.overrideObj != null)
            this.overrideObj.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

        this.overrideObj				=  streamer.overrideObj;
        
        if (this.overrideObj != null)
            this.overrideObj.SubObjectPropChanged += this.SubObjectPropChangeHandler;
        
        this.pathSeparator				=  streamer.pathSeparator;
        this.rightImagesSize			=  streamer.rightImagesSize;
        this.scrollable					=  streamer.scrollable;

        if (this.scrollbarLook != null)
            this.scrollbarLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

        this.scrollbarLook				=  streamer.scrollbarLook;
        
        if (this.scrollbarLook != null)
            this.scrollbarLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;

        this.showLines					=  streamer.showLines;
        this.showRootLines				=  streamer.showRootLines;
        
        if (this.columnSettings != null)
            this.columnSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

        this.columnSettings				=  streamer.columnSettings;

        if (this.columnSettings != null)
        {
            this.columnSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
            this.columnSettings.InitControl(this);
        }

        this.synchronizeCurrencyManager =  streamer.synchronizeCurrencyManager;
        this.viewStyle					=  streamer.viewStyle;
        this.updateMode					=  streamer.updateMode;
        this.scrollBounds				=  streamer.scrollBounds;
        //
        // New in Rev 23
        //
        this.displayStyle				=  streamer.displayStyle;							
        this.drawsFocusRect				=  streamer.drawsFocusRect;							
        this.expansionIndicatorImageCollapsed		=  streamer.expansionIndicatorImageCollapsed;						
        this.expansionIndicatorImageExpanded		=  streamer.expansionIndicatorImageExpanded;						
        this.expansionIndicatorImageCollapsedHotTracked	=  streamer.expansionIndicatorImageCollapsedHotTracked;				
        this.expansionIndicatorImageExpandedHotTracked	=  streamer.expansionIndicatorImageExpandedHotTracked;				
        this.expansionIndicatorSize						=  streamer.expansionIndicatorSize;					
        this.expansionIndicatorPadding					=  streamer.expansionIndicatorPadding;					
        this.hideExpansionIndicators					=  streamer.hideExpansionIndicators;					
        this.updateMode = streamer.updateMode;
        this.autoScrollHorizontal =	 streamer.autoScrollHorizontal;
        this.selectionBehavior = streamer.selectionBehavior;
        this.includeCollapsedDescendantsOnRangeSelection = streamer.includeCollapsedDescendantsOnRangeSelection;

		this.BumpCanBeSelectedVersion();
            
		this.ComponentRole.ClearCachedPropertyValues();
    }

    #endregion InitializeFrom

     #region IsDeserializing 

    /// <summary>
    /// Gets a value indicating whether the object is in the process of being deserialized.
    /// </summary>
    /// <remarks>
    /// <p class="body">
    /// When it is necessary to gather data necessary to perform
    /// functions specific to the deserialization process, this property can be consulted
    /// to make the gathering only specific to 'closing' the tag itself.
    /// </p></remarks>
    internal bool IsDeserializing
    {
		get{ return this.isDeserializing; }
    }

	#endregion // IsDeserializing.  

	#region HookupDeserializedObjects()

	private void HookupDeserializedObjects() 
	{
		if ( null != this.appearanceHolder  )
			appearanceHolder.Collection = this.Appearances;

        if (this.nodeLevelOverrides != null)
            this.nodeLevelOverrides.InitControl(this);

		if ( null != this.scrollbarLook )
		{
			this.scrollbarLook.InitializeAppearances(this.Appearances);
			this.ScrollbarControl.VerticalScroll.ScrollBarLook = this.scrollbarLook;
			this.ScrollbarControl.HorizontalScroll.ScrollBarLook = this.scrollbarLook;
		}

		if ( null != this.overrideObj )
			overrideObj.InitControl(this);	

		if ( null != this.nodes )
		{

            this.nodes.InitControl(this);

            // Add any existing node keys to the node dictionary
            //
            foreach ( UltraTreeNode node in this.nodes)
				this.AddNodeKey( node, true );

		}
	}
	#endregion HookupDeserializedObjects

	#region RESET Methods

	/// <summary>
	/// Resets most of the properties on the tree to their defaults.
	/// </summary>
	internal void Reset( bool resetImagelist )
	{
		this.Reset( resetImagelist, true );
	}

	/// <summary>
	/// Resets most of the properties on the tree to its defaults so that the next deserialization will start with a fresh layout.
	/// </summary>
	internal void Reset( bool resetImagelist, bool resetDataSource )
	{
		this.ResetActiveNode( );
		this.ResetBorderStyle( );
		this.ResetHideSelection( );

		if ( resetImagelist )
			this.ResetImageList( );

		this.ResetLeftImagesSize( );
		this.ResetRightImagesSize( );
		this.ResetIndent( );
		this.ResetNextNodeIndex( );
		this.ResetNodeLevelOverrides( );
		this.ResetOverride( );
		this.ResetPathSeparator( );
		this.ResetScrollable( );
		this.ResetSelectionStrategyFilter();
		this.ResetShowLines( );
		this.ResetShowRootLines( );
		this.ResetScrollBarLook( );
		this.ResetAllowKeyboardSearch( );
		this.ResetAllowAutoDragScrolling( );
		this.ResetAutoDragExpandDelay( );
		this.ResetAppearance( );
		this.ResetAppearances();
		this.ResetColumnSettings( );
		if ( resetDataSource )
		{
			this.ResetDataSource( );
			this.ResetDataMember( );	
		}
		this.ResetSynchronizeCurrencyManager( );
		this.ResetViewStyle( );
		this.ResetUpdateMode( );
		this.ResetScrollBounds( );
		this.ResetSelectionBehavior();
		this.ResetIncludeCollapsedDescendantsOnRangeSelection();
		this.ResetAutoScrollHorizontal();

		//
		// New in Rev 23
		//
		this. ResetDisplayStyle();
		this.ResetDrawsFocusRect();
		this.ResetExpansionIndicatorImageCollapsed();
		this.ResetExpansionIndicatorImageExpanded();
		this.ResetExpansionIndicatorImageCollapsedHotTracked();
		this.ResetExpansionIndicatorImageExpandedHotTracked();
		this.ResetExpansionIndicatorPadding();
		this.ResetExpansionIndicatorSize();
		this.ResetHideExpansionIndicators();
		this.ResetExpansionIndicatorColor();
		this.ResetImageTransparentColor();
		this.ResetNodeConnectorColor();
		this.ResetNodeConnectorStyle();
		this.ResetFullRowSelect();
		this.ResetImagePadding();
        this.ResetSaveSettingsFormat();
        this.ResetSaveSettings();
        this.ResetSettingsKey();
	}
	#endregion RESET Methods	
    #endregion // Serialization

    #region Goooooo Streamer!  

	#region SaveAsBinary()
    
    /// <summary>
    /// Save out the tree state/data to the specified stream in binary format.
    /// </summary>
    public void SaveAsBinary( Stream stream )
    {
        SaveHelper(stream, true);
    }

    /// <summary>
    /// Save out the tree state/data to the specified filename in binary format.
    /// </summary>
    public void SaveAsBinary( String filename)
    {
        FileStream fs = new FileStream( filename,
                                        FileMode.Create,
                                        FileAccess.Write);
        try
        {
            SaveHelper(fs, true);
        }
        finally
        {
            fs.Close();
        }
    }

	#endregion SaveAsBinary
	
	#region SaveAsXml()

    /// <summary>
    /// Save out the tree state/data to the specified stream in SOAP format.
    /// </summary>
    public void SaveAsXml( Stream stream )
    {
        SaveHelper(stream, false);
    }

    /// <summary>
    /// Save out the tree state/data to the specified filename in SOAP format.
    /// </summary>
    public void SaveAsXml( String filename)
    {
        FileStream fs = new FileStream( filename,
            FileMode.Create,
            FileAccess.Write);
        try
        {
            SaveHelper(fs, false);
        }
        finally
        {
            fs.Close();
        }
    }

	#endregion // SaveAsXml

	#region SaveHelper [region]

    /// <summary>
    /// Save out the tree state/data to the specified stream.
    /// </summary>
    private void SaveHelper( Stream stream, bool saveAsBinary )
    {
            UltraTreeStreamer streamer = new UltraTreeStreamer(this);
        
		StreamingContext sc = new StreamingContext(StreamingContextStates.Persistence, streamer);
			
		if ( saveAsBinary )
		{
		BinaryFormatter formatter = new BinaryFormatter(null, sc);
            formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
		    try
		    {
			    formatter.Serialize(stream, streamer);
		    }
		    catch ( Exception e )
		    {
			    throw new ApplicationException(SR.GetString("LE_V2_Exception_43"), e);
		    }
		}
		else
		{
			SoapFormatter formatter = new SoapFormatter(null, sc);
			formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;

            try
			{
				formatter.Serialize(stream, streamer);
			}
			catch ( Exception e )
			{
				throw new ApplicationException(SR.GetString("LE_V2_Exception_43"), e);
			}
		}
	}

	#endregion SaveHelper [region]
	
	#region LoadHelper [region]

    private void LoadHelper( Stream stream, bool loadAsBinary )
    {
        UltraTreeStreamer streamer = null;
        IFormatter 
            formatter;

        if ( this.ActiveNode != null && this.ActiveNode.IsEditing )
            this.EndEdit(this.ActiveNode, false);

        try
        {
            this.isDeserializing = true;
			if ( loadAsBinary )
			{
                // Use the same assembly format as the serializer
                BinaryFormatter bf = new BinaryFormatter();
                bf.AssemblyFormat = FormatterAssemblyStyle.Simple;
                formatter = bf;
			}
			else
			{
                // Use the same assembly format as the serializer
                SoapFormatter sf = new SoapFormatter();
                sf.AssemblyFormat = FormatterAssemblyStyle.Simple;
                formatter = sf;				
			}

            #region Infragistics Binder
            formatter.Binder = new Serialization.Binder();
            #endregion            			

            try
			{
				streamer = formatter.Deserialize( stream ) as UltraTreeStreamer;
			}
            catch ( Exception e )
            {			
                throw new ApplicationException( SR.GetString("LE_V2_Exception_42"), e );
            }

            this.selectedNodes = null;
            
            this.topNode = null;

            this.ActiveNode	= null;

            if (streamer != null)
            {	
				// clear out the node key dictionary so we don't end up
				// with duplicate node key exceptions (since the tree
				// is about to add its keys from the collections)
				//
                if ( this.treeNodeKeys != null )
                    this.treeNodeKeys.Clear();

                this.Reset(false, false);
                
                this.InitializeFrom( streamer );
			}

			this.HookupDeserializedObjects();

			this.VisibleNodesManager.IsDirty = true;

			this.ControlUIElement.DirtyChildElements( true );
	        
            if ( this.DesignMode )
				this.NotifyDesignEnvironmentOfChange();
        }
        finally
		{
			this.isDeserializing = false;
		}
    }
	#endregion LoadHelper [region]
	
    #endregion // Goooooo Streamer!
    }

    #endregion UltraTree Class
}
