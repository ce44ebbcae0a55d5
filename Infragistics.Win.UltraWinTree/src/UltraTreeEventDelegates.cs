using System;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Event delegates
	/// </summary>
	/// <param name="sender">The object that fired the event</param>
	/// <param name="e">Corresponding event args that describe the state of the event</param>
	public delegate void BeforeNodeUpdateEventHandler(object sender, CancelableNodeEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	/// <param name="sender">The object that fired the event</param>
	/// <param name="e">Corresponding event args that describe the state of the event</param>
	public delegate void AfterNodeUpdateEventHandler(object sender, NodeEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	/// <param name="sender">The object that fired the event</param>
	/// <param name="e">Corresponding event args that describe the state of the event</param>
	public delegate void BeforeNodeCancelUpdateEventHandler(object sender, CancelableNodeEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	/// <param name="sender">The object that fired the event</param>
	/// <param name="e">Corresponding event args that describe the state of the event</param>
	public delegate void AfterNodeCancelUpdateEventHandler(object sender, NodeEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	/// <param name="sender">The object that fired the event</param>
	/// <param name="e">Corresponding event args that describe the state of the event</param>
	public delegate void BeforeNodeDeleteChangedEventHandler(object sender, BeforeNodesDeletedEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	/// <param name="sender">The object that fired the event</param>
	/// <param name="e">Corresponding event args that describe the state of the event</param>
	public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	/// <param name="sender">The object that fired the event</param>
	/// <param name="e">Corresponding event args that describe the state of the event</param>
	public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	/// <param name="sender">The object that fired the event</param>
	/// <param name="e">Corresponding event args that describe the state of the event</param>
	public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	/// <param name="sender">The object that fired the event</param>
	/// <param name="e">Corresponding event args that describe the state of the event</param>
	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	/// <param name="sender">The object that fired the event</param>
	/// <param name="e">Corresponding event args that describe the state of the event</param>
	public delegate void InitializeDataNodeEventHandler(object sender, InitializeDataNodeEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	/// <param name="sender">The object that fired the event</param>
	/// <param name="e">Corresponding event args that describe the state of the event</param>
	public delegate void ChangedEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	/// <param name="sender">The object that fired the event</param>
	/// <param name="e">Corresponding event args that describe the state of the event</param>
	public delegate void DataErrorEventHandler(object sender, DataErrorEventArgs e);


	/// <summary>
	/// Event delegates
	/// </summary>
	/// <param name="sender">The object that fired the event</param>
	/// <param name="e">Corresponding event args that describe the state of the event</param>
	public delegate void BeforeColumnMovedEventHandler(object sender, BeforeColumnMovedEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	/// <param name="sender">The object that fired the event</param>
	/// <param name="e">Corresponding event args that describe the state of the event</param>
	public delegate void AfterColumnMovedEventHandler(object sender, AfterColumnMovedEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	public delegate void BeforeDataNodesCollectionPopulatedEventHandler(object sender, BeforeDataNodesCollectionPopulatedEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	public delegate void AfterDataNodesCollectionPopulatedEventHandler(object sender, AfterDataNodesCollectionPopulatedEventArgs e);

	#region Column Specific Events (Layout and DataSource)

	/// <summary>
	/// Event delegates
	/// </summary>
	public delegate void ColumnSetGeneratedEventHandler( object sender, ColumnSetGeneratedEventArgs e );

	/// <summary>
	/// Event delegates
	/// </summary>
	public delegate void BeforeCellEnterEditModeEventHandler( object sender, BeforeCellEnterEditModeEventArgs e );

	/// <summary>
	/// Event delegates
	/// </summary>
	public delegate void BeforeCheckEventHandler( object sender, BeforeCheckEventArgs e );
	
	/// <summary>
	/// Handlers receive the args for a cell after it has entered edit mode.
	/// </summary>
	public delegate void AfterCellEnterEditModeEventHandler( object sender, AfterCellEnterEditModeEventArgs e );

	/// <summary>
	/// Event delegates
	/// </summary>
	public delegate void BeforeCellExitEditModeEventHandler(object sender, BeforeCellExitEditModeEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	public delegate void AfterCellExitEditModeEventHandler(object sender, AfterCellExitEditModeEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	public delegate void BeforeCellActivateEventHandler(object sender, BeforeCellActivateEventArgs e);

	/// <summary>
	/// Event delegates
	/// </summary>
	public delegate void BeforeCellDeactivateEventHandler(object sender, BeforeCellDeactivateEventArgs e);	

	/// <summary>
	/// Event delegates
	/// </summary>
	public delegate void CellValueChangedEventHandler( object sender, CellValueChangedEventArgs e );

	/// <summary>
	/// Handlers receive the args after a sort change has been applied.
	/// </summary>
	public delegate void AfterSortChangeEventHandler( object sender, AfterSortChangeEventArgs e );

	/// <summary>
	/// The Before handler runs ahead of the sort change and receives BeforeSortChangeEventArgs.
	/// </summary>
	public delegate void BeforeSortChangeEventHandler( object sender, BeforeSortChangeEventArgs e );

	/// <summary>
	/// Event fired just before cell data is pasted into a cell
	/// </summary>
	public delegate void BeforePasteEventHandler( object sender, BeforePasteEventArgs e );

	/// <summary>
	/// Event fired just after cell data is pasted into a cell
	/// </summary>
	public delegate void AfterPasteEventHandler( object sender, AfterPasteEventArgs e );
	
	/// <summary>
	/// Event handler for the BeforeCopy event
	/// </summary>
	public delegate void BeforeCopyEventHandler( object sender, BeforeCopyEventArgs e );

	/// <summary>
	/// Event handler for the AfterCopy event
	/// </summary>
	public delegate void AfterCopyEventHandler( object sender, AfterCopyEventArgs e );

	/// <summary>
	/// Event handler for the BeforeCut event
	/// </summary>
	public delegate void BeforeCutEventHandler( object sender, BeforeCutEventArgs e );

	/// <summary>
	/// Event handler for the AfterCut event
	/// </summary>
	public delegate void AfterCutEventHandler( object sender, AfterCutEventArgs e );

	/// <summary>
	/// Event handler for the BeforeNodeLayoutItemResize event
	/// </summary>
	public delegate void BeforeNodeLayoutItemResizeEventHandler( object sender, BeforeNodeLayoutItemResizeEventArgs e );

	/// <summary>
	/// Event handler for the AfterNodeLayoutItemResize event
	/// </summary>
	public delegate void AfterNodeLayoutItemResizeEventHandler( object sender, AfterNodeLayoutItemResizeEventArgs e );

	/// <summary>
	/// Event handler for the CellValidationError event
	/// </summary>
	public delegate void CellValidationErrorEventHandler( object sender, CellValidationErrorEventArgs e );

	/// <summary>
	/// Event handler for the BeforeNodeLayoutItemSpanResize event
	/// </summary>
	public delegate void BeforeNodeLayoutItemSpanResizeEventHandler( object sender, BeforeNodeLayoutItemSpanResizeEventArgs e );

	/// <summary>
	/// Event handler for the AfterNodeLayoutItemSpanResize event
	/// </summary>
	public delegate void AfterNodeLayoutItemSpanResizeEventHandler( object sender, AfterNodeLayoutItemSpanResizeEventArgs e );
	
	#endregion
}
