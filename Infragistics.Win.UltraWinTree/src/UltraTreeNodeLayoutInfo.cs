// Types of the tree that the first commit's files use but do not declare: a column's layout settings, the editor
// owner of a column's cells, the node label editor, the horizontal scroll bar element and the nodes property editor.
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Where a column's header and cell sit in the node layout grid and how big they want to be.</summary>
	[Serializable]
	public class UltraTreeNodeLayoutInfo : SubObjectBase, ISerializable, ILayoutItem, IGridBagConstraint
	{
		[NonSerialized]
		private UltraTreeNodeColumn column;
		private int originX = -1;
		private int originY = -1;
		private int spanX = -1;
		private int spanY = -1;
		private int labelSpan = -1;
		private float weightX;
		private float weightY;
		private Size preferredCellSize = Size.Empty;
		private Size preferredLabelSize = Size.Empty;
		private Insets cellInsets;
		private Insets labelInsets;
		[NonSerialized]
		private LayoutPositionInfo layoutPositionInfo;
		[NonSerialized]
		private bool shouldPositionCellElement = true;
		[NonSerialized]
		private bool shouldPositionLabelElement = true;

		public UltraTreeNodeLayoutInfo( UltraTreeNodeColumn column )
		{
			this.column = column;
		}

		protected UltraTreeNodeLayoutInfo( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				switch ( entry.Name )
				{
					case "OriginX": this.originX = (int)Utils.DeserializeProperty( entry, typeof( int ), this.originX ); break;
					case "OriginY": this.originY = (int)Utils.DeserializeProperty( entry, typeof( int ), this.originY ); break;
					case "SpanX": this.spanX = (int)Utils.DeserializeProperty( entry, typeof( int ), this.spanX ); break;
					case "SpanY": this.spanY = (int)Utils.DeserializeProperty( entry, typeof( int ), this.spanY ); break;
					case "LabelSpan": this.labelSpan = (int)Utils.DeserializeProperty( entry, typeof( int ), this.labelSpan ); break;
					case "PreferredCellSize": this.preferredCellSize = (Size)Utils.DeserializeProperty( entry, typeof( Size ), this.preferredCellSize ); break;
					case "PreferredLabelSize": this.preferredLabelSize = (Size)Utils.DeserializeProperty( entry, typeof( Size ), this.preferredLabelSize ); break;
				}
			}
			this.shouldPositionCellElement = true;
			this.shouldPositionLabelElement = true;
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( this.originX >= 0 ) Utils.SerializeProperty( info, "OriginX", this.originX );
			if ( this.originY >= 0 ) Utils.SerializeProperty( info, "OriginY", this.originY );
			if ( this.spanX > 0 ) Utils.SerializeProperty( info, "SpanX", this.spanX );
			if ( this.spanY > 0 ) Utils.SerializeProperty( info, "SpanY", this.spanY );
			if ( this.labelSpan > 0 ) Utils.SerializeProperty( info, "LabelSpan", this.labelSpan );
			if ( !this.preferredCellSize.IsEmpty ) Utils.SerializeProperty( info, "PreferredCellSize", this.preferredCellSize );
			if ( !this.preferredLabelSize.IsEmpty ) Utils.SerializeProperty( info, "PreferredLabelSize", this.preferredLabelSize );
		}

		internal void InitColumn( UltraTreeNodeColumn column ) { this.column = column; }

		public UltraTreeNodeColumn Column { get { return this.column; } }

		private void Set<T>( ref T field, T value, PropertyIds id )
		{
			if ( Equals( field, value ) )
				return;
			field = value;
			this.NotifyPropChange( id );
		}

		public int OriginX { get { return this.originX; } set { this.Set( ref this.originX, value, PropertyIds.OriginX ); } }
		public int OriginY { get { return this.originY; } set { this.Set( ref this.originY, value, PropertyIds.OriginY ); } }
		public int SpanX { get { return this.spanX; } set { this.Set( ref this.spanX, value, PropertyIds.SpanX ); } }
		public int SpanY { get { return this.spanY; } set { this.Set( ref this.spanY, value, PropertyIds.SpanY ); } }
		public int LabelSpan { get { return this.labelSpan; } set { this.Set( ref this.labelSpan, value, PropertyIds.LayoutInfo ); } }
		public float WeightX { get { return this.weightX; } set { this.Set( ref this.weightX, value, PropertyIds.LayoutInfo ); } }
		public float WeightY { get { return this.weightY; } set { this.Set( ref this.weightY, value, PropertyIds.LayoutInfo ); } }

		public Insets CellInsets
		{
			get
			{
				if ( this.cellInsets == null )
					this.cellInsets = new Insets();
				return this.cellInsets;
			}
		}

		public Insets LabelInsets
		{
			get
			{
				if ( this.labelInsets == null )
					this.labelInsets = new Insets();
				return this.labelInsets;
			}
		}

		/// <summary>The origin: the one set, else the cell after the previous visible column (one row per column set).</summary>
		internal int OriginXResolved
		{
			get
			{
				if ( this.originX >= 0 )
					return this.originX;
				UltraTreeColumnSet set = this.column == null ? null : this.column.ColumnSet;
				if ( set == null )
					return 0;
				int x = 0;
				VisibleColumnsCollection visible = set.VisibleColumns;
				for ( int i = 0; i < visible.Count; i++ )
				{
					UltraTreeNodeColumn c = visible[ i ];
					if ( c == this.column )
						return x;
					x += c.LayoutInfo.SpanXResolved;
				}
				return x;
			}
		}

		internal int OriginYResolved { get { return this.originY >= 0 ? this.originY : 0; } }

		internal int SpanXResolved { get { return this.spanX > 0 ? this.spanX : 2; } }

		internal int SpanYResolved { get { return this.spanY > 0 ? this.spanY : 2; } }

		internal int LabelSpanResolved { get { return this.labelSpan > 0 ? this.labelSpan : 1; } }

		public Size PreferredCellSize
		{
			get { return this.preferredCellSize; }
			set { this.SetPreferredCellSizeHelper( value, false ); }
		}

		public Size PreferredLabelSize
		{
			get { return this.preferredLabelSize; }
			set { this.SetPreferredLabelSizeHelper( value, false ); }
		}

		internal void SetPreferredCellSizeHelper( Size size, bool silent )
		{
			if ( this.preferredCellSize == size )
				return;
			this.preferredCellSize = size;
			if ( !silent )
				this.NotifyPropChange( PropertyIds.LayoutInfo );
		}

		internal void SetPreferredLabelSizeHelper( Size size, bool silent )
		{
			if ( this.preferredLabelSize == size )
				return;
			this.preferredLabelSize = size;
			if ( !silent )
				this.NotifyPropChange( PropertyIds.LayoutInfo );
		}

		internal LayoutPositionInfo LayoutPositionInfo
		{
			get
			{
				if ( this.layoutPositionInfo == null )
					this.layoutPositionInfo = new LayoutPositionInfo( this.OriginXResolved, this.OriginYResolved, this.SpanXResolved, this.SpanYResolved );
				return this.layoutPositionInfo;
			}
		}

		internal void SetLayoutPositionInfo( int originX, int originY, int spanX, int spanY )
		{
			this.layoutPositionInfo = new LayoutPositionInfo( originX, originY, spanX, spanY );
		}

		internal bool ShouldPositionCellElement { get { return this.shouldPositionCellElement; } set { this.shouldPositionCellElement = value; } }

		internal bool ShouldPositionLabelElement { get { return this.shouldPositionLabelElement; } set { this.shouldPositionLabelElement = value; } }

		/// <summary>How far the element's edges may move: down to the item's minimum size, up to the width of the tree.</summary>
		internal void GetAdjustmentRange( UIElement element, Point point, LayoutItemResizeDirection direction, out UIElementAdjustmentRangeParams range )
		{
			range = new UIElementAdjustmentRangeParams();
			Rectangle rect = element.Rect;
			ILayoutItem item = element is UltraTreeNodeCellUIElement ? (ILayoutItem)this.column.CellLayoutItem : this.column.HeaderLayoutItem;
			Size min = GetResolvedMinimumSize( item );
			Control control = element.Control;
			int room = control != null ? Math.Max( 0, control.ClientSize.Width ) : 1000;
			if ( direction != LayoutItemResizeDirection.UpDown )
			{
				range.maxDeltaLeft = Math.Max( 0, rect.Width - min.Width );
				range.maxDeltaRight = room;
				range.leftRightAdjustmentBar = new Rectangle( rect.Right - 1, rect.Top, 1, rect.Height );
			}
			if ( direction != LayoutItemResizeDirection.LeftRight )
			{
				range.maxDeltaUp = Math.Max( 0, rect.Height - min.Height );
				range.maxDeltaDown = control != null ? Math.Max( 0, control.ClientSize.Height ) : 1000;
				range.upDownAdjustmentBar = new Rectangle( rect.Left, rect.Bottom - 1, rect.Width, 1 );
			}
		}

		internal static Insets GetResolvedInsets( ILayoutItem item )
		{
			IGridBagConstraint gc = item as IGridBagConstraint;
			return gc != null && gc.Insets != null ? gc.Insets : new Insets();
		}

		internal static Size GetResolvedMinimumSize( ILayoutItem item )
		{
			if ( item == null )
				return Size.Empty;
			Size min = item.MinimumSize;
			Insets insets = GetResolvedInsets( item );
			return new Size( min.Width + insets.Left + insets.Right, min.Height + insets.Top + insets.Bottom );
		}

		public bool ShouldSerialize()
		{
			return this.originX >= 0 || this.originY >= 0 || this.spanX > 0 || this.spanY > 0 || this.labelSpan > 0
				|| !this.preferredCellSize.IsEmpty || !this.preferredLabelSize.IsEmpty || this.weightX != 0 || this.weightY != 0;
		}

		public void Reset()
		{
			this.originX = this.originY = this.spanX = this.spanY = this.labelSpan = -1;
			this.weightX = this.weightY = 0;
			this.preferredCellSize = this.preferredLabelSize = Size.Empty;
			this.cellInsets = this.labelInsets = null;
			this.NotifyPropChange( PropertyIds.LayoutInfo );
		}

		#region ILayoutItem, IGridBagConstraint (the column as one item of the node position grid)

		Size ILayoutItem.PreferredSize
		{
			get
			{
				Size cell = this.column.SettingsResolved.PreferredCellSize;
				Size label = this.column.SettingsResolved.PreferredLabelSize;
				return new Size( Math.Max( cell.Width, label.Width ), cell.Height + label.Height );
			}
		}

		Size ILayoutItem.MinimumSize { get { return new Size( HeaderMetrics.minimumColumnWidth, 1 ); } }

		bool ILayoutItem.IsVisible { get { return this.column != null && this.column.SettingsResolved.Visible; } }

		int IGridBagConstraint.OriginX { get { return this.OriginXResolved; } }
		int IGridBagConstraint.OriginY { get { return this.OriginYResolved; } }
		int IGridBagConstraint.SpanX { get { return this.SpanXResolved; } }
		int IGridBagConstraint.SpanY { get { return this.SpanYResolved; } }
		float IGridBagConstraint.WeightX { get { return this.weightX; } }
		float IGridBagConstraint.WeightY { get { return this.weightY; } }
		Insets IGridBagConstraint.Insets { get { return null; } }
		FillType IGridBagConstraint.Fill { get { return FillType.Both; } }
		AnchorType IGridBagConstraint.Anchor { get { return AnchorType.Center; } }

		#endregion

		public override string ToString() { return string.Empty; }
	}

	/// <summary>The editor owner of a column's cells: the cell's value, enabled and read-only state, and its appearance.</summary>
	internal class UltraTreeNodeColumnEditorOwner : EmbeddableEditorOwnerBase
	{
		private UltraTreeNodeColumn column;

		internal UltraTreeNodeColumnEditorOwner( UltraTreeNodeColumn column )
		{
			this.column = column;
		}

		private UltraTreeNode GetNode( object ownerContext )
		{
			UltraTreeNodeCellUIElement element = ownerContext as UltraTreeNodeCellUIElement;
			if ( element != null )
				return element.Node;
			UltraTreeNodeCell cell = ownerContext as UltraTreeNodeCell;
			if ( cell != null )
				return cell.Node;
			return ownerContext as UltraTreeNode;
		}

		private UltraTreeNodeColumn GetDataColumn( object ownerContext )
		{
			UltraTreeNodeCellUIElement element = ownerContext as UltraTreeNodeCellUIElement;
			if ( element != null && element.Node != null )
				return element.Node.GetDataColumnFromDisplayColumn( element.Column ) ?? this.column;
			return this.column;
		}

		public override object GetValue( object ownerContext )
		{
			UltraTreeNode node = this.GetNode( ownerContext );
			return node == null ? null : node.GetCellValueHelper( this.GetDataColumn( ownerContext ), true );
		}

		public override Control GetControl( object ownerContext ) { return this.column.Control; }

		public override bool IsEnabled( object ownerContext )
		{
			return this.column.SettingsResolved.IsCellEnabled( this.GetNode( ownerContext ) );
		}

		public override bool IsReadOnly( object ownerContext )
		{
			UltraTreeNode node = this.GetNode( ownerContext );
			return node == null || !this.column.SettingsResolved.CanCellEnterEditMode( node );
		}

		public override bool WrapText( object ownerContext ) { return this.column.SettingsResolved.CellWrapText; }

		public override bool IsMultiLine( object ownerContext ) { return this.column.SettingsResolved.CellWrapText; }

		public override bool ResolveAppearance( object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea )
		{
			UltraTreeNode node = this.GetNode( ownerContext );
			this.column.SettingsResolved.ResolveCellAppearance( node, ref appearance, ref requestedProps );
			return true;
		}

		public override EmbeddableEditorBase GetEditor( object ownerContext ) { return this.column.EditorResolved; }

		public override bool DesignMode { get { return this.column.Control != null && this.column.Control.Site != null && this.column.Control.Site.DesignMode; } }
	}

	/// <summary>The text box over a node's text while its label is edited.</summary>
	internal class LabelEditNodeBase : IDisposable
	{
		private UltraTree tree;
		private TextBox textBox;
		private UltraTreeNode node;

		internal LabelEditNodeBase( UltraTree tree )
		{
			this.tree = tree;
		}

		internal bool Active
		{
			get { return this.textBox != null && this.textBox.Visible; }
			set
			{
				if ( !value )
					this.Show( false );
			}
		}

		internal string Text
		{
			get { return this.textBox == null ? string.Empty : this.textBox.Text; }
			set { if ( this.textBox != null ) this.textBox.Text = value; }
		}

		internal int Width { get { return this.textBox == null ? 0 : this.textBox.Width; } }

		internal int Height { get { return this.textBox == null ? 0 : this.textBox.Height; } }

		/// <summary>Puts the text box over the node's text holding the node's text.</summary>
		internal void SetupEdit( UltraTreeNode node )
		{
			this.node = node;
			if ( this.textBox == null )
			{
				this.textBox = new TextBox();
				this.textBox.Visible = false;
				this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.textBox.KeyDown += this.OnTextBoxKeyDown;
				this.textBox.KeyPress += delegate( object s, KeyPressEventArgs e ) { ( (ISilentTextBoxOwner)this.tree ).OnKeyPress( e ); };
				this.textBox.KeyUp += delegate( object s, KeyEventArgs e ) { ( (ISilentTextBoxOwner)this.tree ).OnKeyUp( e ); };
				this.tree.Controls.Add( this.textBox );
			}
			this.textBox.Font = this.tree.Font;
			this.textBox.Text = node.Text;
			Rectangle rect = node.TextRectangle;
			this.textBox.Bounds = new Rectangle( rect.X, rect.Y, Math.Max( rect.Width + 20, 60 ), Math.Max( rect.Height, this.textBox.PreferredHeight ) );
		}

		private void OnTextBoxKeyDown( object sender, KeyEventArgs e )
		{
			( (ISilentTextBoxOwner)this.tree ).OnKeyDown( e );
		}

		internal void Show( bool show )
		{
			if ( this.textBox == null )
				return;
			this.textBox.Visible = show;
			if ( show )
			{
				this.textBox.Focus();
				this.textBox.SelectAll();
			}
			else if ( this.tree.ContainsFocus )
				this.tree.Focus();
		}

		public void Dispose()
		{
			if ( this.textBox != null )
			{
				this.tree.Controls.Remove( this.textBox );
				this.textBox.Dispose();
				this.textBox = null;
			}
		}
	}

	/// <summary>The label editor used when the process may call unmanaged code (the same text box here).</summary>
	internal class LabelEditNode : LabelEditNodeBase
	{
		internal LabelEditNode( UltraTree tree ) : base( tree ) { }
	}

	/// <summary>The tree's horizontal scroll bar element.</summary>
	public class HorizontalScrollbarUIElement : ScrollBarUIElement
	{
		private UltraTree ultraTree;

		internal HorizontalScrollbarUIElement( UIElement parent, ScrollBarInfo scrollInfo ) : base( parent, scrollInfo )
		{
		}

		internal void initialize( UltraTree ultraTree )
		{
			this.ultraTree = ultraTree;
			this.PrimaryContext = ultraTree;
		}

		public UltraTree UltraTree { get { return this.ultraTree; } }

		internal void ResetScrollInfo()
		{
			this.Reset( null );
		}
	}

	/// <summary>Design-time dialog of the tree's nodes: lists the tree's nodes, indented by level.</summary>
	internal class NodePropertyEditor : Form
	{
		private UltraTree tree;

		internal NodePropertyEditor( UltraTree tree )
		{
			this.tree = tree;
			this.Text = "Nodes";
			ListBox list = new ListBox();
			list.Dock = DockStyle.Fill;
			if ( tree != null )
				this.AddNodes( list, tree.Nodes, 0 );
			this.Controls.Add( list );
		}

		private void AddNodes( ListBox list, TreeNodesCollection nodes, int level )
		{
			foreach ( UltraTreeNode node in nodes )
			{
				list.Items.Add( new string( ' ', level * 2 ) + node.Text );
				if ( node.HasNodes )
					this.AddNodes( list, node.Nodes, level + 1 );
			}
		}

		internal UltraTree Tree { get { return this.tree; } }
	}
}
