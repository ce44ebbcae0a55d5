// Event arguments and delegates of the tree that the first commit's files raise but do not declare.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
	public delegate void ValidateLabelEditEventHandler( object sender, ValidateLabelEditEventArgs e );
	public delegate void PasteErrorEventHandler( object sender, PasteErrorEventArgs e );
	public delegate void TreeScrollEventHandler( object sender, TreeScrollEventArgs e );

	/// <summary>Arguments of events about one node.</summary>
	public class NodeEventArgs : EventArgs
	{
		private UltraTreeNode node;
		public NodeEventArgs( UltraTreeNode node ) { this.node = node; }
		public UltraTreeNode TreeNode { get { return this.node; } }
	}

	public class CancelableNodeEventArgs : System.ComponentModel.CancelEventArgs
	{
		private UltraTreeNode node;
		public CancelableNodeEventArgs( UltraTreeNode node ) { this.node = node; }
		public UltraTreeNode TreeNode { get { return this.node; } }
	}

	/// <summary>Arguments of AfterSelect: the nodes now selected.</summary>
	public class SelectEventArgs : EventArgs
	{
		private SelectedNodesCollection newSelections;
		public SelectEventArgs( SelectedNodesCollection newSelections ) { this.newSelections = newSelections; }
		public SelectedNodesCollection NewSelections { get { return this.newSelections; } }
	}

	public class BeforeSelectEventArgs : System.ComponentModel.CancelEventArgs
	{
		private SelectedNodesCollection newSelections;
		private bool includeCollapsedDescendants;

		public BeforeSelectEventArgs( SelectedNodesCollection newSelections, bool includeCollapsedDescendantsOnRangeSelection )
		{
			this.newSelections = newSelections;
			this.includeCollapsedDescendants = includeCollapsedDescendantsOnRangeSelection;
		}

		public SelectedNodesCollection NewSelections { get { return this.newSelections; } }
		public bool IncludeCollapsedDescendantsOnRangeSelection { get { return this.includeCollapsedDescendants; } }
	}

	public class BeforeCheckEventArgs : CancelableNodeEventArgs
	{
		public BeforeCheckEventArgs( UltraTreeNode node ) : base( node ) { }
		public CheckState NewValue { get; set; }
	}

	public class BeforeNodesDeletedEventArgs : System.ComponentModel.CancelEventArgs
	{
		private UltraTreeNode[] nodes;
		public BeforeNodesDeletedEventArgs( UltraTreeNode[] nodes, bool displayPromptMsg ) { this.nodes = nodes; this.DisplayPromptMsg = displayPromptMsg; }
		public UltraTreeNode[] Nodes { get { return this.nodes; } }
		public bool DisplayPromptMsg { get; set; }
	}

	public class ValidateLabelEditEventArgs : System.ComponentModel.CancelEventArgs
	{
		private UltraTreeNode node;

		public ValidateLabelEditEventArgs( string labelEditText, string originalText, UltraTreeNode node )
		{
			this.LabelEditText = labelEditText;
			this.node = node;
		}

		public string LabelEditText { get; set; }
		public UltraTreeNode Node { get { return this.node; } }
		public bool StayInEditMode { get; set; }
	}

	/// <summary>Arguments of events about a node's cell of a column.</summary>
	public class CellEventArgs : EventArgs
	{
		private UltraTreeNode node;
		private UltraTreeNodeColumn column;
		public CellEventArgs( UltraTreeNode node, UltraTreeNodeColumn column ) { this.node = node; this.column = column; }
		public UltraTreeNode Node { get { return this.node; } }
		public UltraTreeNodeColumn Column { get { return this.column; } }
	}

	public class CancelableCellEventArgs : System.ComponentModel.CancelEventArgs
	{
		private UltraTreeNode node;
		private UltraTreeNodeColumn column;
		public CancelableCellEventArgs( UltraTreeNode node, UltraTreeNodeColumn column ) { this.node = node; this.column = column; }
		public UltraTreeNode Node { get { return this.node; } }
		public UltraTreeNodeColumn Column { get { return this.column; } }
	}

	public class BeforeCellActivateEventArgs : CancelableCellEventArgs { public BeforeCellActivateEventArgs( UltraTreeNode node, UltraTreeNodeColumn column ) : base( node, column ) { } }
	public class BeforeCellDeactivateEventArgs : CancelableCellEventArgs { public BeforeCellDeactivateEventArgs( UltraTreeNode node, UltraTreeNodeColumn column ) : base( node, column ) { } }
	public class BeforeCellEnterEditModeEventArgs : CancelableCellEventArgs { public BeforeCellEnterEditModeEventArgs( UltraTreeNode node, UltraTreeNodeColumn column ) : base( node, column ) { } }
	public class AfterCellEnterEditModeEventArgs : CellEventArgs { public AfterCellEnterEditModeEventArgs( UltraTreeNode node, UltraTreeNodeColumn column ) : base( node, column ) { } }
	public class AfterCellExitEditModeEventArgs : CellEventArgs { public AfterCellExitEditModeEventArgs( UltraTreeNode node, UltraTreeNodeColumn column ) : base( node, column ) { } }
	public class BeforeNodeLayoutItemSpanResizeEventArgs : CancelableCellEventArgs { public BeforeNodeLayoutItemSpanResizeEventArgs( UltraTreeNode node, UltraTreeNodeColumn column ) : base( node, column ) { } }
	public class AfterNodeLayoutItemSpanResizeEventArgs : CellEventArgs { public AfterNodeLayoutItemSpanResizeEventArgs( UltraTreeNode node, UltraTreeNodeColumn column ) : base( node, column ) { } }

	public class BeforeCellExitEditModeEventArgs : CancelableCellEventArgs
	{
		public BeforeCellExitEditModeEventArgs( UltraTreeNode node, UltraTreeNodeColumn column, bool applyChanges ) : base( node, column ) { this.ApplyChanges = applyChanges; }
		public bool ApplyChanges { get; set; }
	}

	public class CellValidationErrorEventArgs : CellEventArgs
	{
		public CellValidationErrorEventArgs( UltraTreeNode node, UltraTreeNodeColumn column ) : base( node, column ) { this.RaiseDataErrorEvent = true; }
		public bool StayInEditMode { get; set; }
		public bool RaiseDataErrorEvent { get; set; }
		public bool RestoreOriginalValue { get; set; }
	}

	public class CellValueChangedEventArgs : CellEventArgs
	{
		private EmbeddableEditorBase editor;
		public CellValueChangedEventArgs( UltraTreeNode node, UltraTreeNodeColumn column, EmbeddableEditorBase editor ) : base( node, column ) { this.editor = editor; }
		public EmbeddableEditorBase Editor { get { return this.editor; } }
	}

	/// <summary>A cell value that could not be stored; by default the message is shown in a message box.</summary>
	public class DataErrorEventArgs : CellEventArgs
	{
		private Exception exception;
		private object value;
		private string errorText;

		public DataErrorEventArgs( UltraTreeNode node, UltraTreeNodeColumn column, Exception exception, object value )
			: this( node, column, exception, value, null, true ) { }

		public DataErrorEventArgs( UltraTreeNode node, UltraTreeNodeColumn column, Exception exception, object value, string errorText )
			: this( node, column, exception, value, errorText, true ) { }

		public DataErrorEventArgs( UltraTreeNode node, UltraTreeNodeColumn column, Exception exception, object value, string errorText, bool displayMessageBox )
			: base( node, column )
		{
			this.exception = exception;
			this.value = value;
			this.errorText = errorText;
			this.DisplayMessageBox = displayMessageBox;
		}

		public Exception Exception { get { return this.exception; } }
		public object Value { get { return this.value; } }
		public string ErrorText { get { return this.errorText; } set { this.errorText = value; } }
		public bool DisplayMessageBox { get; set; }

		public string ErrorTextResolved
		{
			get
			{
				if ( !string.IsNullOrEmpty( this.errorText ) )
					return this.errorText;
				return this.exception != null ? this.exception.Message : string.Empty;
			}
		}
	}

	public class InitializeDataNodeEventArgs : EventArgs
	{
		private UltraTreeNode node;
		public InitializeDataNodeEventArgs( UltraTreeNode node, bool reInitialize ) { this.node = node; }
		public UltraTreeNode Node { get { return this.node; } }
	}

	public class BeforeDataNodesCollectionPopulatedEventArgs : System.ComponentModel.CancelEventArgs
	{
		private TreeNodesCollection nodes;
		public BeforeDataNodesCollectionPopulatedEventArgs( TreeNodesCollection nodes ) { this.nodes = nodes; }
		public TreeNodesCollection Nodes { get { return this.nodes; } }
	}

	public class AfterDataNodesCollectionPopulatedEventArgs : EventArgs
	{
		private TreeNodesCollection nodes;
		public AfterDataNodesCollectionPopulatedEventArgs( TreeNodesCollection nodes ) { this.nodes = nodes; }
		public TreeNodesCollection Nodes { get { return this.nodes; } }
	}

	public class ColumnSetGeneratedEventArgs : EventArgs
	{
		private UltraTreeColumnSet columnSet;
		public ColumnSetGeneratedEventArgs( UltraTreeColumnSet columnSet ) { this.columnSet = columnSet; }
		public UltraTreeColumnSet ColumnSet { get { return this.columnSet; } }
	}

	public class BeforeColumnMovedEventArgs : System.ComponentModel.CancelEventArgs
	{
		private UltraTreeNodeColumn column;
		public BeforeColumnMovedEventArgs( UltraTreeNodeColumn column ) { this.column = column; }
		public UltraTreeNodeColumn Column { get { return this.column; } }
	}

	public class AfterColumnMovedEventArgs : EventArgs
	{
		private UltraTreeNodeColumn column;
		public AfterColumnMovedEventArgs( UltraTreeNodeColumn column ) { this.column = column; }
		public UltraTreeNodeColumn Column { get { return this.column; } }
	}

	public class BeforeSortChangeEventArgs : System.ComponentModel.CancelEventArgs
	{
		private SortedColumnsCollection sortedColumns;
		public BeforeSortChangeEventArgs( SortedColumnsCollection sortedColumns ) { this.sortedColumns = sortedColumns; }
		public SortedColumnsCollection SortedColumns { get { return this.sortedColumns; } }
	}

	public class AfterSortChangeEventArgs : EventArgs
	{
		private SortedColumnsCollection sortedColumns;
		public AfterSortChangeEventArgs( SortedColumnsCollection sortedColumns ) { this.sortedColumns = sortedColumns; }
		public SortedColumnsCollection SortedColumns { get { return this.sortedColumns; } }
	}

	public class BeforeCopyEventArgs : System.ComponentModel.CancelEventArgs
	{
		private SelectedNodesCollection nodes;
		public BeforeCopyEventArgs( SelectedNodesCollection nodes ) { this.nodes = nodes; }
		public SelectedNodesCollection Nodes { get { return this.nodes; } }
	}

	public class BeforeCutEventArgs : System.ComponentModel.CancelEventArgs
	{
		private SelectedNodesCollection nodes;
		public BeforeCutEventArgs( SelectedNodesCollection nodes ) { this.nodes = nodes; }
		public SelectedNodesCollection Nodes { get { return this.nodes; } }
	}

	public class AfterCutEventArgs : NodesEventArgs
	{
		public AfterCutEventArgs( SelectedNodesCollection nodes ) : base( nodes ) { }
	}

	public class BeforePasteEventArgs : System.ComponentModel.CancelEventArgs
	{
		private SelectedNodesCollection nodes;
		public BeforePasteEventArgs( SelectedNodesCollection nodes, UltraTreeNode parentNode, int index )
		{
			this.nodes = nodes;
			this.ParentNode = parentNode;
			this.Index = index;
		}
		public SelectedNodesCollection Nodes { get { return this.nodes; } }
		public UltraTreeNode ParentNode { get; set; }
		public int Index { get; set; }
	}

	public class AfterPasteEventArgs : NodesEventArgs
	{
		public AfterPasteEventArgs( SelectedNodesCollection nodes ) : base( nodes ) { this.SelectPastedNodes = true; }
		public bool SelectPastedNodes { get; set; }
	}

	public class PasteErrorEventArgs : EventArgs
	{
		private SelectedNodesCollection nodes;
		private Exception exception;
		public PasteErrorEventArgs( SelectedNodesCollection nodes, Exception exception ) { this.nodes = nodes; this.exception = exception; this.DisplayErrorMessage = true; }
		public SelectedNodesCollection Nodes { get { return this.nodes; } }
		public Exception Exception { get { return this.exception; } }
		public bool DisplayErrorMessage { get; set; }
	}

	public class BeforeNodeLayoutItemResizeEventArgs : CancelableCellEventArgs
	{

		public BeforeNodeLayoutItemResizeEventArgs( UltraTreeNode node, UltraTreeNodeColumn column, Size oldSize, Size newSize )
			: this( node, column, oldSize, newSize, false ) { }

		public BeforeNodeLayoutItemResizeEventArgs( UltraTreeNode node, UltraTreeNodeColumn column, Size oldSize, Size newSize, bool isHeader )
			: base( node, column )
		{
			this.NewSize = newSize;
		}

		public Size NewSize { get; set; }
	}

	public class AfterNodeLayoutItemResizeEventArgs : CellEventArgs
	{
		public AfterNodeLayoutItemResizeEventArgs( UltraTreeNode node, UltraTreeNodeColumn column ) : this( node, column, false ) { }
		public AfterNodeLayoutItemResizeEventArgs( UltraTreeNode node, UltraTreeNodeColumn column, bool isHeader ) : base( node, column ) { }
	}

	public class TreeScrollEventArgs : EventArgs
	{
		private ScrollBarType scrollBarType;
		private ScrollEventArgs scrollEventArgs;
		public TreeScrollEventArgs( ScrollBarType scrollBarType, ScrollEventArgs scrollEventArgs ) { this.scrollBarType = scrollBarType; this.scrollEventArgs = scrollEventArgs; }
		public ScrollBarType ScrollBarType { get { return this.scrollBarType; } }
		public ScrollEventArgs ScrollEventArgs { get { return this.scrollEventArgs; } }
	}
}

namespace Infragistics.Win.UltraWinTree.Design
{
	public delegate void DataSourceEventHandler( object sender, DataSourceEventArgs e );

	public class DataSourceEventArgs : EventArgs
	{
		private object dataSource;
		private string dataMember;
		public DataSourceEventArgs( object dataSource, string dataMember ) { this.dataSource = dataSource; this.dataMember = dataMember; }
		public object DataSource { get { return this.dataSource; } }
		public string DataMember { get { return this.dataMember; } }
	}

	/// <summary>What the design-time support of the tree asks of it.</summary>
	public interface ITreeDesignInfo
	{
		bool ForceSpanResizeMode { get; set; }
		bool PreventColumnOverlap { get; set; }
		event DataSourceEventHandler BeforeDataSourceChanged;
	}
}
