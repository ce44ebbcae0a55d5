#region Using directives

using System;
using System.Runtime;
using System.IO;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Shared;
using System.Security.Permissions;
#endregion // Using directives

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Control used to display collection or hierarchical data.
	/// UltraTree is a Win version 3.0 UI control. &nbsp;UltraTree takes the place of the TreeView control
	/// in Win applications and is an enhanced unbound tree (containing its own data). &nbsp;UltraTree enhances the
	/// TreeView control by providing multi-column capabilities to place more information in each tree node. &nbsp;
	/// UltraTree also provides advanced appearance customization, node sorting, a Style object that determines the functionality of
	/// tree nodes, the ability to easily use images or pictures to represent a node, a variety of connector line customizations, 
	/// node styles for individual nodes or node levels, settings to control what happens when the tree is activated or loses focus,
	/// and more.
	/// </summary>
    public partial class UltraTree : UltraControlBase, IUltraLicensedComponent, ISelectionManager, ISupportInitialize, IScrollableControl, ISilentTextBoxOwner, IImageListProvider, Infragistics.Win.UltraWinTree.Design.ITreeDesignInfo, System.Configuration.IPersistComponentSettings, IValidatorClient
    {
		#region Private Members

		private int imagePadding = DEFAULT_IMAGE_PADDING;
		private int indent = DEFAULT_INDENT;
		private Scrollbar	scrollable	= Scrollbar.Default;

		private bool showLines = true;
		private bool showRootLines = true;
		private Color nodeConnectorColor = Color.Empty;

		private Color expansionIndicatorColor = Color.Empty;

		private bool hideSelection = true;

		/// <summary>
		/// Both image sizes start at 16 by 16 pixels.
		/// </summary>
		private Size leftImagesSize = new Size( DEFAULT_IMAGES_SIZE, DEFAULT_IMAGES_SIZE );
		private Size rightImagesSize = new Size( DEFAULT_IMAGES_SIZE, DEFAULT_IMAGES_SIZE );


		/// <summary>
		/// The path separator is a single backslash, because the literal escapes one character.
		/// </summary>
		private string	pathSeparator = "\\";

		/// <summary>
		/// Both scrollbars start flagged for recalculation, so their first layout measures them
		/// rather than relying on values that were never computed.
		/// </summary>
		private bool recalcVScrollbars = true;
		private bool recalcHScrollbars = true;

		private bool allowKeyboardSearch = true;
		private string keyboardSearchString = "";
		/// <summary>
		/// This is seeded with the tick count at construction, so the first elapsed-time check for
		/// keyboard search measures from when the control was created.
		/// </summary>
		private int timerCount = Environment.TickCount;

		private bool allowAutoDragScrolling = true;
		/// <summary>
		/// The delay is in milliseconds, so 2000 is two seconds of hovering during a drag before a
		/// node expands.
		/// </summary>
		private int autoDragExpandDelay = AUTO_DRAG_HOVER_INTERVAL_DEFAULT;


		private Color imageTransparentColor = System.Drawing.Color.Empty;




		// Registry key used to maintain settings
		private string settingsKey = String.Empty;

		private UpdateMode   updateMode         = UpdateMode.OnActiveNodeChangeOrLostFocus;
		private ScrollBounds scrollBounds       = ScrollBounds.Default;

		/// <summary>
		/// int.MinValue is used as a starting version that a real version number is unlikely to
		/// equal, so the first comparison finds it stale.
		/// </summary>
		private int canBeSelectedVersion = int.MinValue;

		private Size expansionIndicatorSize = defaultExpansionIndicatorSize;
		/// <summary>
		/// -1 is the unset value for the padding; a non-negative value is an explicit setting.
		/// </summary>
		private int expansionIndicatorPadding = -1;

		/// <summary>
		/// The current alpha and its target both start at 255, fully opaque, so there is no fade in
		/// progress at startup.
		/// </summary>
		internal short expansionIndicatorAlpha = 255;
		private short expansionIndicatorAlphaTarget = 255;



		/// <summary>
		/// int.MinValue here means no horizontal scroll target has been set.
		/// </summary>
		int horizontalScrollPositionTarget = int.MinValue;

		/// <summary>
		/// The image array and the stream array have the same length of 4, and an image and its
		/// stream share the same index.
		/// </summary>
		private System.Drawing.Image[] cachedBitmaps = new Image[4];
		private System.IO.Stream[] cachedBitmapStreams = new Stream[4];

		/// <summary>
		/// Like the other version fields, this starts at int.MinValue so the first column set
		/// comparison always finds it out of date.
		/// </summary>
		private int columnSetVersion = int.MinValue;
		#endregion Private Members

		#region Events



		#region SubObjectPropChangeHandler
		/// <summary>
		/// Returns the handler used to receive property change notifications from sub objects.
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				// The handler is created on first use and then reused. Handing out the same
				// delegate each time lets a later unhook, given this value, match the instance
				// that was hooked.
				if ( null == this.subObjectPropChangeHandler )
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );

				return this.subObjectPropChangeHandler;
			}
		}
		#endregion SubObjectPropChangeHandler
        
        /// <summary>
		/// BeforeNodeLayoutItemSpanResize event.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_BeforeNodeLayoutItemSpanResize")]
		[LocalizedCategory("LC_Behavior")]
		public event BeforeNodeLayoutItemSpanResizeEventHandler BeforeNodeLayoutItemSpanResize
		{
			// Handlers are kept in the shared EventsOptimized list under a per-event key, not in a
			// field of their own. Add and remove must use the same key that the raiser reads.
			add    { this.EventsOptimized.AddHandler( UltraTree.EVENT_BEFORENODELAYOUTITEMSPANRESIZE, value ); }
			remove { this.EventsOptimized.RemoveHandler( UltraTree.EVENT_BEFORENODELAYOUTITEMSPANRESIZE, value ); }
		}
        

		/// <summary>
		/// AfterNodeLayoutItemSpanResize event.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_AfterNodeLayoutItemSpanResize")]
		[LocalizedCategory("LC_Behavior")]
		public event AfterNodeLayoutItemSpanResizeEventHandler AfterNodeLayoutItemSpanResize
		{
			add    { this.EventsOptimized.AddHandler( UltraTree.EVENT_AFTERNODELAYOUTITEMSPANRESIZE, value ); }
			remove { this.EventsOptimized.RemoveHandler( UltraTree.EVENT_AFTERNODELAYOUTITEMSPANRESIZE, value ); }
		}


		// IData Interface
		//
		
		/// <summary>
		/// BeforeCellActivate event.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_BeforeCellActivate")]
		[LocalizedCategory("LC_Behavior")]
		public event BeforeCellActivateEventHandler BeforeCellActivate
		{
			add    { this.EventsOptimized.AddHandler( UltraTree.EVENT_BEFORECELLACTIVATE, value ); }
			remove { this.EventsOptimized.RemoveHandler( UltraTree.EVENT_BEFORECELLACTIVATE, value ); }
		}
        
		/// <summary>
		/// BeforeCellDeactivate event.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_BeforeCellDeactivate")]
		[LocalizedCategory("LC_Behavior")]
		public event BeforeCellDeactivateEventHandler BeforeCellDeactivate
		{
			add    { this.EventsOptimized.AddHandler( UltraTree.EVENT_BEFORECELLDEACTIVATE, value ); }
			remove { this.EventsOptimized.RemoveHandler( UltraTree.EVENT_BEFORECELLDEACTIVATE, value ); }
		}

		/// <summary>
		/// AfterCellActivate event.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_E_AfterCellActivate")]
		[LocalizedCategory("LC_Behavior")]
		public event System.EventHandler AfterCellActivate
		{
			add    { this.EventsOptimized.AddHandler( UltraTree.EVENT_AFTERCELLACTIVATE, value ); }
			remove { this.EventsOptimized.RemoveHandler( UltraTree.EVENT_AFTERCELLACTIVATE, value ); }
		}

		/// <summary>
		/// BeforeCellEnterEditMode event.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_UltraTree_BeforeCellEnterEditMode")]
		public event BeforeCellEnterEditModeEventHandler BeforeCellEnterEditMode
		{
			// These accessors use the unqualified key, which names the same static field as
			// UltraTree.EVENT_... within this class.
			add    { this.EventsOptimized.AddHandler( EVENT_BEFORECELLENTEREDITMODE, value ); }
			remove { this.EventsOptimized.RemoveHandler( EVENT_BEFORECELLENTEREDITMODE, value ); }
		}

		/// <summary>
		/// AfterCellEnterEditMode event.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_UltraTree_AfterCellEnterEditMode")]
		public event AfterCellEnterEditModeEventHandler AfterCellEnterEditMode
		{
			add    { this.EventsOptimized.AddHandler( EVENT_AFTERCELLENTEREDITMODE, value ); }
			remove { this.EventsOptimized.RemoveHandler( EVENT_AFTERCELLENTEREDITMODE, value ); }
		}

		/// <summary>
		/// BeforeCellExitEditMode event.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_UltraTree_BeforeCellExitEditMode")]
		public event BeforeCellExitEditModeEventHandler BeforeCellExitEditMode
		{
			add    { this.EventsOptimized.AddHandler( EVENT_BEFORECELLEXITEDITMODE, value ); }
			remove { this.EventsOptimized.RemoveHandler( EVENT_BEFORECELLEXITEDITMODE, value ); }
		}

		/// <summary>
		/// AfterCellExitEditMode event.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_UltraTree_AfterCellExitEditMode")]
		public event AfterCellExitEditModeEventHandler AfterCellExitEditMode
		{
			add    { this.EventsOptimized.AddHandler( EVENT_AFTERCELLEXITEDITMODE, value ); }
			remove { this.EventsOptimized.RemoveHandler( EVENT_AFTERCELLEXITEDITMODE, value ); }
		}

		// IDataBoundData Interface
		//

		/// <summary>
		/// CellValueChanged event.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_E_UltraTree_CellValueChanged")]
		public event CellValueChangedEventHandler CellValueChanged
		{
			add    { this.EventsOptimized.AddHandler( EVENT_CELLVALUECHANGED, value ); }
			remove { this.EventsOptimized.RemoveHandler( EVENT_CELLVALUECHANGED, value ); }
		}

		/// <summary>
		/// DataError event.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_E_UltraTree_DataError")]
		public event DataErrorEventHandler DataError
		{
			add    { this.EventsOptimized.AddHandler( EVENT_DATAERROR, value ); }
			remove { this.EventsOptimized.RemoveHandler( EVENT_DATAERROR, value ); }
		}

		/// <summary>
		/// CellValidationError event.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_E_UltraTree_CellValidationError")]
		public event CellValidationErrorEventHandler CellValidationError
		{
			add    { this.EventsOptimized.AddHandler( EVENT_CELLVALIDATIONERROR, value ); }
			remove { this.EventsOptimized.RemoveHandler( EVENT_CELLVALIDATIONERROR, value ); }
		}
		

		/// <summary>
		/// Occurs before the changes to a tree node are committed to the data source in the current UpdateMode. 
		/// Changes in UltraTree don't affect underlying data unless Update method is invoked or UpdateMode property is set to some mode other than Manual.
		/// </summary>
		/// <remarks>
		/// <p class="body">The BeforeNodeUpdate event occurs before UltraTree commits changes to the data source. Changes that are committed to data source contains changes for all nodes validated.</p>
		/// <p class="body">The changes to the underlying data of the UltraTree do not actually happen until you call the Update() method of the UltraTree or when certain events occur such as the change in active node. This will trigger the BeforeNodeUpdate event, followed by the AfterNodeUpdate event.</p>
		/// <p class="note"><b>Note:</b> The BeforeNodeUpdate event will only occur if any changes were actually made to commit.  In other words, changes which exist in memory but have not actually been committed to the underlying data source will not generate this event if the events are triggered and no changes actually exist in memory.</p>
		/// </remarks>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_E_UltraTree_BeforeNodeUpdate")]
		public event BeforeNodeUpdateEventHandler BeforeNodeUpdate
		{
			add { this.EventsOptimized.AddHandler( EVENT_BEFORENODEUPDATE, value ); }
			remove { this.EventsOptimized.RemoveHandler( EVENT_BEFORENODEUPDATE, value ); }
		}

		/// <summary>
		/// Occurs after changes to a node are committed to the data source.
		/// </summary>
		/// <remarks>
		/// <p class="body">The AfterNodeUpdate event occurs after changes to an UltraTreeNode are committed to the data source.  The Update() method of UltraTree may be called at any time to cause this event to occur.</p>
		/// <p class="body">The changes to the underlying data of the UltraTree do not actually happen until you call the Update() method of the UltraTree or when certain events occur such as the change in active node. This will trigger the BeforeNodeUpdate event, followed by the AfterNodeUpdate event.</p>
		/// <p class="note"><b>Note:</b> The BeforeNodeUpdate event will only occur if any changes were actually made to commit.  In other words, changes which exist in memory but have not actually been committed to the underlying data source will not generate this event if the events are triggered and no changes actually exist in memory.</p>
		/// </remarks>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_E_UltraTree_AfterNodeUpdate")]
		public event AfterNodeUpdateEventHandler AfterNodeUpdate
		{
			add { this.EventsOptimized.AddHandler( EVENT_AFTERNODEUPDATE, value ); }
			remove { this.EventsOptimized.RemoveHandler( EVENT_AFTERNODEUPDATE, value ); }
		}

		/// <summary>
		/// BeforeNodeCancelUpdate event.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_E_UltraTree_BeforeNodeUpdate")]
		public event BeforeNodeCancelUpdateEventHandler BeforeNodeCancelUpdate
		{
			add { this.EventsOptimized.AddHandler( EVENT_BEFORENODECANCELUPDATE, value ); }
			remove { this.EventsOptimized.RemoveHandler( EVENT_BEFORENODECANCELUPDATE, value ); }
		}

		/// <summary>
		/// AfterNodeCancelUpdate event.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_E_UltraTree_AfterNodeCancelUpdate")]
		public event AfterNodeCancelUpdateEventHandler AfterNodeCancelUpdate
		{
			add { this.EventsOptimized.AddHandler( EVENT_AFTERNODECANCELUPDATE, value ); }
			remove { this.EventsOptimized.RemoveHandler( EVENT_AFTERNODECANCELUPDATE, value ); }
		}


		/// <summary>
		/// Invoked after a tree node has been activated.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterActivate( NodeEventArgs e )
		{
			// Each raiser looks up its handler by key in the optimized event list and calls it
			// only if a handler is there. With no subscribers, raising the event does nothing.
			AfterNodeChangedEventHandler eventHandler = (AfterNodeChangedEventHandler)this.EventsOptimized[ EVENT_AFTERACTIVATE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after a tree node's checked state has changed.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterCheck( NodeEventArgs e )
		{
			AfterNodeChangedEventHandler eventHandler = (AfterNodeChangedEventHandler)this.EventsOptimized[ EVENT_AFTERCHECK ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after a tree node has been collapsed.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterCollapse( NodeEventArgs e )
		{
			AfterNodeChangedEventHandler eventHandler = (AfterNodeChangedEventHandler)this.EventsOptimized[ EVENT_AFTERCOLLAPSE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after a group of tree nodes has been copied to the clipboard.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterCopy( AfterCopyEventArgs e )
		{
			AfterCopyEventHandler eventHandler = (AfterCopyEventHandler)this.EventsOptimized[ EVENT_AFTERCOPY ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after a group of tree nodes has been cut to the clipboard.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterCut( AfterCutEventArgs e )
		{
			AfterCutEventHandler eventHandler = (AfterCutEventHandler)this.EventsOptimized[ EVENT_AFTERCUT ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after a group of tree nodes has been deleted from the tree.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterDelete( System.EventArgs e )
		{
			ChangedEventHandler eventHandler = (ChangedEventHandler)this.EventsOptimized[ EVENT_AFTERDELETE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after a tree node has been expanded.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterExpand( NodeEventArgs e )
		{
			AfterNodeChangedEventHandler eventHandler = (AfterNodeChangedEventHandler)this.EventsOptimized[ EVENT_AFTEREXPAND ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after a tree node's label edit area has been exited.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterLabelEdit( NodeEventArgs e )
		{
			AfterNodeChangedEventHandler eventHandler = (AfterNodeChangedEventHandler)this.EventsOptimized[ EVENT_AFTERLABELEDIT ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after a group of tree nodes has been pasted into the tree.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterPaste( AfterPasteEventArgs e )
		{
			AfterPasteEventHandler eventHandler = (AfterPasteEventHandler)this.EventsOptimized[ EVENT_AFTERPASTE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after a tree node has been selected or deselected.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterSelect( SelectEventArgs e )
		{
			AfterNodeSelectEventHandler eventHandler = (AfterNodeSelectEventHandler)this.EventsOptimized[ EVENT_AFTERSELECT ];

			if ( null != eventHandler )
				eventHandler( this, e );

			// Subscribers run before this check, so a handler sees the selection before any node
			// is marked for a size recalculation. With no new selections there is nothing whose
			// appearance could change, and the method returns early.
			if ( e.NewSelections.Count == 0 )
				return;

            bool needsInvalidate = false;

			// Only nodes that carry their own selected appearance can change size when they become
			// selected. Those nodes are marked so their size is measured again, and other nodes
			// are left alone.
			foreach (UltraTreeNode node in e.NewSelections)
			{
				if (node.HasSelectedNodeAppearance)
				{
                    needsInvalidate = true; 
					node.RecalcSize = true;
				}
			}

            // The child elements are dirtied only once, after the loop, and only when at least one
            // node needed a recalculation. With no UI element yet, nothing has been drawn, so the
            // marked nodes are measured when the element is first built.
            if ( needsInvalidate && this.UIElement != null )
                this.UIElement.DirtyChildElements( );
		}

		/// <summary>
		/// Invoked before a tree node is activated.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeActivate( CancelableNodeEventArgs e )
		{
			BeforeNodeChangedEventHandler eventHandler = (BeforeNodeChangedEventHandler)this.EventsOptimized[ EVENT_BEFOREACTIVATE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before a tree node's checked state has changed.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeCheck( BeforeCheckEventArgs e )
		{
			BeforeCheckEventHandler eventHandler = (BeforeCheckEventHandler)this.EventsOptimized[ EVENT_BEFORECHECK ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before a tree node is collapsed.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeCollapse( CancelableNodeEventArgs e )
		{
			BeforeNodeChangedEventHandler eventHandler = (BeforeNodeChangedEventHandler)this.EventsOptimized[ EVENT_BEFORECOLLAPSE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before a group of tree nodes is copied to the clipboard.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeCopy( BeforeCopyEventArgs e )
		{
			BeforeCopyEventHandler eventHandler = (BeforeCopyEventHandler)this.EventsOptimized[ EVENT_BEFORECOPY ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before a group of tree nodes is cut to the clipboard.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeCut( BeforeCutEventArgs e )
		{
			BeforeCutEventHandler eventHandler = (BeforeCutEventHandler)this.EventsOptimized[ EVENT_BEFORECUT ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before a group of tree nodes is deleted from the tree.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeDelete( BeforeNodesDeletedEventArgs e )
		{
			BeforeNodeDeleteChangedEventHandler eventHandler = (BeforeNodeDeleteChangedEventHandler)this.EventsOptimized[ EVENT_BEFOREDELETE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before a tree node is expanded.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeExpand( CancelableNodeEventArgs e )
		{
			BeforeNodeChangedEventHandler eventHandler = (BeforeNodeChangedEventHandler)this.EventsOptimized[ EVENT_BEFOREEXPAND ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before a tree node's label edit area is entered.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeLabelEdit( CancelableNodeEventArgs e )
		{
			BeforeNodeChangedEventHandler eventHandler = (BeforeNodeChangedEventHandler)this.EventsOptimized[ EVENT_BEFORELABELEDIT ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before a group of tree nodes is pasted into the tree.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforePaste( BeforePasteEventArgs e )
		{
			BeforePasteEventHandler eventHandler = (BeforePasteEventHandler)this.EventsOptimized[ EVENT_BEFOREPASTE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before a tree node is selected or deselected.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeSelect( BeforeSelectEventArgs e )
		{
			BeforeNodeSelectEventHandler eventHandler = (BeforeNodeSelectEventHandler)this.EventsOptimized[ EVENT_BEFORESELECT ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked when an error occurs while pasting a group of tree nodes.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnPasteError( PasteErrorEventArgs e )
		{
			PasteErrorEventHandler eventHandler = (PasteErrorEventHandler)this.EventsOptimized[ EVENT_PASTEERROR ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after the tree has scrolled horizontally or vertically.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnScroll( TreeScrollEventArgs e )
		{
			TreeScrollEventHandler eventHandler = (TreeScrollEventHandler)this.EventsOptimized[ EVENT_SCROLL ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked when the user has dragged a group of tree nodes around the tree.
		/// </summary>
		protected virtual void OnSelectionDragStart()
		{
			// A new, empty EventArgs is created for every call, because this event carries no data
			// of its own.
			EventHandler eventHandler = (EventHandler)this.EventsOptimized[ EVENT_SELECTIONDRAGSTART ];

			if ( null != eventHandler )
				eventHandler( this, new System.EventArgs() );
		}

		/// <summary>
		/// Invoked when the label edit area has been closed.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnValidateLabelEdit( ValidateLabelEditEventArgs e )
		{
			ValidateLabelEditEventHandler eventHandler = (ValidateLabelEditEventHandler)this.EventsOptimized[ EVENT_VALIDATELABELEDIT ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after a layout item has been resized.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterNodeLayoutItemResize( AfterNodeLayoutItemResizeEventArgs e )
		{
			AfterNodeLayoutItemResizeEventHandler eventHandler = (AfterNodeLayoutItemResizeEventHandler)this.EventsOptimized[ EVENT_AFTERNODELAYOUTITEMRESIZE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after an individual sort comparer has changed to ascending, descending or none.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterSortChange( AfterSortChangeEventArgs e )
		{
			AfterSortChangeEventHandler eventHandler = (AfterSortChangeEventHandler)this.EventsOptimized[ EVENT_AFTERSORTCHANGE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before a layout item is resized.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeNodeLayoutItemResize( BeforeNodeLayoutItemResizeEventArgs e )
		{
			BeforeNodeLayoutItemResizeEventHandler eventHandler = (BeforeNodeLayoutItemResizeEventHandler)this.EventsOptimized[ EVENT_BEFORENODELAYOUTITEMRESIZE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before an individual sort comparer has changed to ascending, descending or none.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeSortChange( BeforeSortChangeEventArgs e )
		{
			BeforeSortChangeEventHandler eventHandler = (BeforeSortChangeEventHandler)this.EventsOptimized[ EVENT_BEFORESORTCHANGE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked to initialize a node that is created for an item of the data source.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The InitializeDataNode event is periodically invoked by the UltraTree control to give your code an
		/// opportunity to customize the properties of an UltraTree control by allowing you to modify the
		/// the node of the UltraTree control at the time it is being instantiated based on the data that is 
		/// stored in the underlying data source Index of the node.
		/// </p> 
		/// </remarks>
		protected virtual void OnInitializeDataNode( InitializeDataNodeEventArgs e )
		{
			InitializeDataNodeEventHandler eventHandler = (InitializeDataNodeEventHandler)this.EventsOptimized[ EVENT_INITIALIZEDATANODE ];
			
			if (null != eventHandler)
				eventHandler(this, e);
		}       


		/// <summary>
		/// Invoked before the data binded data nodes collection is to be populated
		/// </summary>
		/// <param name="e">Contains event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The BeforeDataNodesCollectionPopulated event is periodically invoked by the UltraTree control to give your code an
		/// opportunity to customize the data nodes that will be displayed for a collection defined by a DataSource
		/// of the UltraTree control before the actual nodes are created based on the datasource.
		/// </p> 
		/// </remarks>
		protected virtual void OnBeforeDataNodesCollectionPopulated( BeforeDataNodesCollectionPopulatedEventArgs e )
		{
			BeforeDataNodesCollectionPopulatedEventHandler eventHandler = (BeforeDataNodesCollectionPopulatedEventHandler)this.EventsOptimized[ EVENT_BEFORENODESCOLLECTIONPOPULATED ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after the data binded data nodes collection is to be populated
		/// </summary>
		/// <param name="e">Contains event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The AfterDataNodesCollectionPopulated event is periodically invoked by the UltraTree control to give your code an
		/// opportunity to customize the data nodes that will be displayed for a collection defined by a DataSource
		/// of the UltraTree control after the actual nodes have been created based on the datasource.
		/// </p> 
		/// </remarks>
		protected virtual void OnAfterDataNodesCollectionPopulated( AfterDataNodesCollectionPopulatedEventArgs e )
		{
			AfterDataNodesCollectionPopulatedEventHandler eventHandler = (AfterDataNodesCollectionPopulatedEventHandler)this.EventsOptimized[ EVENT_AFTERNODESCOLLECTIONPOPULATED ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}
		
		/// <summary>
		/// Invoked after a ColumnSet has been generated.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnColumnSetGenerated( ColumnSetGeneratedEventArgs e )
		{
			ColumnSetGeneratedEventHandler eventHandler = (ColumnSetGeneratedEventHandler)this.EventsOptimized[ EVENT_COLUMNSETGENERATED ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before the datasource has changed.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		internal void OnBeforeDataSourceChanged( Infragistics.Win.UltraWinTree.Design.DataSourceEventArgs e )
		{
			// This raiser is internal and not virtual, so derived controls cannot override it,
			// unlike the protected virtual raisers around it.
			Infragistics.Win.UltraWinTree.Design.DataSourceEventHandler eventHandler = (Infragistics.Win.UltraWinTree.Design.DataSourceEventHandler)this.EventsOptimized[ EVENT_BEFOREDATASOURCECHANGED ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before a column is moved.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeColumnMoved( BeforeColumnMovedEventArgs e )
		{
			BeforeColumnMovedEventHandler eventHandler = (BeforeColumnMovedEventHandler)this.EventsOptimized[ EVENT_BEFORECOLUMNMOVED ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after a column is moved.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterColumnMoved( AfterColumnMovedEventArgs e )
		{
			AfterColumnMovedEventHandler eventHandler = (AfterColumnMovedEventHandler)this.EventsOptimized[ EVENT_AFTERCOLUMNMOVED ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}


		/// <summary>
		/// Invoked before a span layout item is resized.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeNodeLayoutItemSpanResize( BeforeNodeLayoutItemSpanResizeEventArgs e )
		{
			BeforeNodeLayoutItemSpanResizeEventHandler eventHandler = (BeforeNodeLayoutItemSpanResizeEventHandler)this.EventsOptimized[ EVENT_BEFORENODELAYOUTITEMSPANRESIZE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after a span layout item is resized.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterNodeLayoutItemSpanResize( AfterNodeLayoutItemSpanResizeEventArgs e )
		{
			AfterNodeLayoutItemSpanResizeEventHandler eventHandler = (AfterNodeLayoutItemSpanResizeEventHandler)this.EventsOptimized[ EVENT_AFTERNODELAYOUTITEMSPANRESIZE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		// IData Interface event handlers.

		/// <summary>
		/// Invoked before an activate action is performed on a UltraTreeNLACell object.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeCellActivate( BeforeCellActivateEventArgs e )
		{
			BeforeCellActivateEventHandler eventHandler = (BeforeCellActivateEventHandler)this.EventsOptimized[ EVENT_BEFORECELLACTIVATE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before a deactivate action is performed on a UltraTreeNLACell object.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeCellDeactivate( BeforeCellDeactivateEventArgs e )
		{
			BeforeCellDeactivateEventHandler eventHandler = (BeforeCellDeactivateEventHandler)this.EventsOptimized[ EVENT_BEFORECELLDEACTIVATE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after an activation action has been completed on a UltraTreeNLACell object
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterCellActivate( System.EventArgs e )
		{
			EventHandler eventHandler = (EventHandler)this.EventsOptimized[ EVENT_AFTERCELLACTIVATE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before a UltraTreeNLACell instance enters edit mode.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeCellEnterEditMode( BeforeCellEnterEditModeEventArgs e )
		{
			BeforeCellEnterEditModeEventHandler eventHandler = (BeforeCellEnterEditModeEventHandler)this.EventsOptimized[ EVENT_BEFORECELLENTEREDITMODE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after a UltraTreeNLACell instance has entered edit mode.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterCellEnterEditMode( AfterCellEnterEditModeEventArgs e )
		{
			AfterCellEnterEditModeEventHandler eventHandler = (AfterCellEnterEditModeEventHandler)this.EventsOptimized[ EVENT_AFTERCELLENTEREDITMODE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before a UltraTreeNLACell instance exits edit mode.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeCellExitEditMode( BeforeCellExitEditModeEventArgs e )
		{
			BeforeCellExitEditModeEventHandler eventHandler = (BeforeCellExitEditModeEventHandler)this.EventsOptimized[ EVENT_BEFORECELLEXITEDITMODE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked when an instance of a UltraTreeNLACell has exited edit mode.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterCellExitEditMode( AfterCellExitEditModeEventArgs e )
		{
			AfterCellExitEditModeEventHandler eventHandler = (AfterCellExitEditModeEventHandler)this.EventsOptimized[ EVENT_AFTERCELLEXITEDITMODE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		// IDataBoundData Interface event handlers

		/// <summary>
		/// Invoked when the Value of a UltraTreeNLACell changes.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnCellValueChanged( CellValueChangedEventArgs e )
		{
			CellValueChangedEventHandler eventHandler = (CellValueChangedEventHandler)this.EventsOptimized[ EVENT_CELLVALUECHANGED ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// The data binded nodes are grouped by the rows collection of the DataSource. This event is invoked if an error occurs while the rows collection is ordered.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnDataError( DataErrorEventArgs e )
		{
			DataErrorEventHandler eventHandler = (DataErrorEventHandler)this.EventsOptimized[ EVENT_DATAERROR ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked when an error occurs during a validation operation on a UltraTreeNLACell object.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnCellValidationError( CellValidationErrorEventArgs e )
		{
			CellValidationErrorEventHandler eventHandler = (CellValidationErrorEventHandler)this.EventsOptimized[ EVENT_CELLVALIDATIONERROR ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before changes to a node are committed to the data source.
		/// </summary>
		/// <remarks>
		/// <p class="body">The BeforeNodeUpdate event occurs before UltraTreeNodes which have been changed in the control are committed back to the data source.  The changes to the underlying data do not occur until the Update() method of the UltraTree is called or until certain events occur - such as when the active node is changed.</p>
		/// <p class="note"><b>Note:</b> The BeforeNodeUpdate event will only occur if any changes were actually made to commit.  In other words, changes which exist in memory but have not actually been committed to the underlying data source will not generate this event if the events are triggered and no changes actually exist in memory.</p>
		/// </remarks>
		protected virtual void OnBeforeNodeUpdate( CancelableNodeEventArgs e )
		{
			BeforeNodeUpdateEventHandler eventHandler = (BeforeNodeUpdateEventHandler)this.EventsOptimized[ EVENT_BEFORENODEUPDATE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after changes to a node are committed to the data source.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		/// <remarks>
		/// <p class="body">The AfterNodeUpdate event occurs after changes to an UltraTreeNode are committed to the data source.  The Update() method of UltraTree may be called at any time to cause this event to occur.</p>
		/// <p class="note"><b>Note:</b> The BeforeNodeUpdate event will only occur if any changes were actually made to commit.  In other words, changes which exist in memory but have not actually been committed to the underlying data source will not generate this event if the events are triggered and no changes actually exist in memory.</p>
		/// </remarks>
		protected virtual void OnAfterNodeUpdate( NodeEventArgs e )
		{
			AfterNodeUpdateEventHandler eventHandler = (AfterNodeUpdateEventHandler)this.EventsOptimized[ EVENT_AFTERNODEUPDATE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked before any pending changes to a node are cancelled.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnBeforeNodeCancelUpdate( CancelableNodeEventArgs e )
		{
			BeforeNodeCancelUpdateEventHandler eventHandler = (BeforeNodeCancelUpdateEventHandler)this.EventsOptimized[ EVENT_BEFORENODECANCELUPDATE ];

			if ( null != eventHandler )
				eventHandler( this, e );
		}

		/// <summary>
		/// Invoked after pending changes have been cancelled for an UltraTreeNode object.
		/// </summary>
		/// <param name="e">Contains event data.</param>
		protected virtual void OnAfterNodeCancelUpdate( NodeEventArgs e )
		{
			AfterNodeCancelUpdateEventHandler eventHandler = (AfterNodeCancelUpdateEventHandler)this.EventsOptimized[ EVENT_AFTERNODECANCELUPDATE ];

			if( null != eventHandler )
				eventHandler( this, e );
		}

        #endregion Events

        #region Constructor
		/// <summary>
		/// Initializes a new instance of the UltraTree control.
		/// </summary>
		public UltraTree() : base()
		{
            #region License validation
			// Validation can throw FileNotFoundException when a license file is absent. That
			// exception is caught so the constructor still completes, and the license field stays
			// null.
			try
			{
				// The "as" cast leaves the field null if the returned license is not an
				// UltraLicense, so code reading the License property must allow for null.
				this.license = LicenseManager.Validate( typeof( UltraTree ), this ) as UltraLicense;
			}
			catch ( System.IO.FileNotFoundException )
			{
				// the license remains null
			}
            #endregion License validation

			this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			this.SetStyle( ControlStyles.ResizeRedraw, true );
			this.SetStyle( ControlStyles.Selectable, true );
			// The standard double buffer is turned off while all painting is done in WM_PAINT.
			this.SetStyle( ControlStyles.OptimizedDoubleBuffer, false );
			this.SetStyle( ControlStyles.StandardClick, true );
			this.SetStyle( ControlStyles.StandardDoubleClick, true );
			// Transparent back colors are accepted only because this style is set; without it,
			// assigning a color with alpha below 255 to BackColor throws.
			this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );

		    // The top node is only set when the nodes collection already exists and holds at least
		    // one node. For an empty or null collection the top node is left as it is.
		    if (null != this.nodes && this.nodes.Count > 0)
				this.InternalTopNode = this.nodes[0];
		}
		#endregion Constructor

		#region IUltraLicensedComponent Members

		Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
		{
			get { return this.license; }
		}
	    
		#endregion IUltraLicensedComponent Members

		[ DesignOnly( true ),
		  EditorBrowsableAttribute( EditorBrowsableState.Never ),
		  DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		  LocalizedCategory("LC_Design"),
		  LocalizedDescription("LD_UltraTree_P_About"),
		  ParenthesizePropertyName(true),
		  Editor(typeof(Infragistics.Shared.AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public object About
		{
			// This property always returns null; it exists only as a design-time entry that opens
			// the about dialog editor.
			get {return null;}
		}

	}
}
