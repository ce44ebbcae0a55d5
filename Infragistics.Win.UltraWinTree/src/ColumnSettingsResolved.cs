// Resolved settings of columns and column sets, which the first commit's files read but do not declare:
// a column's own setting, else its column set's, else the tree's column settings, else the ultimate default.
using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinTree
{
	internal class ColumnSettingsResolved
	{
		private UltraTreeNodeColumn column;

		internal ColumnSettingsResolved( UltraTreeNodeColumn column )
		{
			this.column = column;
		}

		private UltraTreeColumnSet ColumnSet { get { return this.column.ColumnSet; } }

		private UltraTreeColumnSettings TreeSettings
		{
			get
			{
				UltraTree tree = this.column.Control;
				return tree == null ? null : tree.ColumnSettings;
			}
		}

		private static bool IsSet( DefaultableBoolean value ) { return value != DefaultableBoolean.Default; }

		private DefaultableBoolean Resolve( DefaultableBoolean own, Func<UltraTreeColumnSet, DefaultableBoolean> set, Func<UltraTreeColumnSettings, DefaultableBoolean> tree )
		{
			if ( IsSet( own ) ) return own;
			if ( this.ColumnSet != null && IsSet( set( this.ColumnSet ) ) ) return set( this.ColumnSet );
			if ( this.TreeSettings != null && IsSet( tree( this.TreeSettings ) ) ) return tree( this.TreeSettings );
			return DefaultableBoolean.Default;
		}

		#region Sizing and moving

		internal LayoutSizing AllowCellSizing
		{
			get
			{
				if ( this.ColumnSet != null && this.ColumnSet.AllowCellSizing != LayoutSizing.Default ) return this.ColumnSet.AllowCellSizing;
				if ( this.TreeSettings != null && this.TreeSettings.AllowCellSizing != LayoutSizing.Default ) return this.TreeSettings.AllowCellSizing;
				return ColumnSettingsUltimateDefaults.AllowCellSizing;
			}
		}

		internal LayoutSizing AllowLabelSizing
		{
			get
			{
				if ( this.ColumnSet != null && this.ColumnSet.AllowLabelSizing != LayoutSizing.Default ) return this.ColumnSet.AllowLabelSizing;
				if ( this.TreeSettings != null && this.TreeSettings.AllowLabelSizing != LayoutSizing.Default ) return this.TreeSettings.AllowLabelSizing;
				return ColumnSettingsUltimateDefaults.AllowLabelSizing;
			}
		}

		internal GridBagLayoutAllowSpanSizing AllowCellSpanSizing
		{
			get { return this.ColumnSet != null ? this.ColumnSet.SettingsResolved.AllowCellSpanSizing : ColumnSettingsUltimateDefaults.AllowCellSpanSizing; }
		}

		internal GridBagLayoutAllowSpanSizing AllowLabelSpanSizing
		{
			get { return this.ColumnSet != null ? this.ColumnSet.SettingsResolved.AllowLabelSpanSizing : ColumnSettingsUltimateDefaults.AllowLabelSpanSizing; }
		}

		/// <summary>True when the column may be moved (its own setting, else its column set's).</summary>
		internal bool AllowMoving
		{
			get
			{
				GridBagLayoutAllowMoving moving = this.column.AllowMoving != GridBagLayoutAllowMoving.Default ? this.column.AllowMoving
					: this.ColumnSet != null ? this.ColumnSet.SettingsResolved.AllowColMoving : ColumnSettingsUltimateDefaults.AllowColMoving;
				return moving != GridBagLayoutAllowMoving.None;
			}
		}

		private bool CanSize( LayoutSizing sizing, bool horizontal )
		{
			if ( sizing == LayoutSizing.None ) return false;
			if ( sizing == LayoutSizing.Both ) return true;
			return horizontal ? sizing == LayoutSizing.Horizontal : sizing == LayoutSizing.Vertical;
		}

		internal bool CanResizeCellHorizontal { get { return this.CanSize( this.AllowCellSizing, true ); } }
		internal bool CanResizeCellVertical { get { return this.CanSize( this.AllowCellSizing, false ); } }
		internal bool CanResizeHeaderHorizontal { get { return this.CanSize( this.AllowLabelSizing, true ); } }
		internal bool CanResizeHeaderVertical { get { return this.CanSize( this.AllowLabelSizing, false ); } }
		internal bool CanSpanResizeCellHorizontal { get { return this.AllowCellSpanSizing != GridBagLayoutAllowSpanSizing.None; } }
		internal bool CanSpanResizeCellVertical { get { return this.AllowCellSpanSizing != GridBagLayoutAllowSpanSizing.None; } }
		internal bool CanSpanResizeHeaderHorizontal { get { return this.AllowLabelSpanSizing != GridBagLayoutAllowSpanSizing.None; } }
		internal bool CanSpanResizeHeaderVertical { get { return this.AllowLabelSpanSizing != GridBagLayoutAllowSpanSizing.None; } }

		#endregion Sizing and moving

		#region Look

		internal bool AllowSorting
		{
			get
			{
				DefaultableBoolean value = this.Resolve( this.column.AllowSorting, s => s.AllowSorting, t => t.AllowSorting );
				return value == DefaultableBoolean.Default ? ColumnSettingsUltimateDefaults.AllowSorting : value == DefaultableBoolean.True;
			}
		}

		internal bool ShowSortIndicators
		{
			get
			{
				DefaultableBoolean value = this.Resolve( this.column.ShowSortIndicators, s => s.ShowSortIndicators, t => t.ShowSortIndicators );
				return value == DefaultableBoolean.Default ? ColumnSettingsUltimateDefaults.ShowSortIndicators : value == DefaultableBoolean.True;
			}
		}

		internal bool HeaderWrapText
		{
			get
			{
				if ( this.TreeSettings != null && IsSet( this.TreeSettings.ColumnHeaderWrapText ) ) return this.TreeSettings.ColumnHeaderWrapText == DefaultableBoolean.True;
				return ColumnSettingsUltimateDefaults.ColumnHeaderWrapText;
			}
		}

		internal bool CellWrapText
		{
			get
			{
				DefaultableBoolean value = this.Resolve( this.column.CellWrapText, s => s.CellWrapText, t => t.CellWrapText );
				return value == DefaultableBoolean.Default ? ColumnSettingsUltimateDefaults.CellWrapText : value == DefaultableBoolean.True;
			}
		}

		internal bool CanShowExpansionIndicator { get { return this.column.CanShowExpansionIndicator != DefaultableBoolean.False; } }

		internal ColumnAutoSizeMode AutoSizeMode
		{
			get
			{
				if ( this.column.AutoSizeMode != ColumnAutoSizeMode.Default ) return this.column.AutoSizeMode;
				if ( this.ColumnSet != null && this.ColumnSet.ColumnAutoSizeMode != ColumnAutoSizeMode.Default ) return this.ColumnSet.ColumnAutoSizeMode;
				if ( this.TreeSettings != null && this.TreeSettings.ColumnAutoSizeMode != ColumnAutoSizeMode.Default ) return this.TreeSettings.ColumnAutoSizeMode;
				return ColumnSettingsUltimateDefaults.ColumnAutoSizeMode;
			}
		}

		internal UIElementBorderStyle BorderStyleCell
		{
			get { return this.ColumnSet != null ? this.ColumnSet.SettingsResolved.BorderStyleCell : ColumnSettingsUltimateDefaults.BorderStyleCell; }
		}

		internal UIElementBorderStyle BorderStyleColumnHeader
		{
			get
			{
				if ( this.ColumnSet != null && this.ColumnSet.BorderStyleColumnHeader != UIElementBorderStyle.Default ) return this.ColumnSet.BorderStyleColumnHeader;
				if ( this.TreeSettings != null && this.TreeSettings.BorderStyleColumnHeader != UIElementBorderStyle.Default ) return this.TreeSettings.BorderStyleColumnHeader;
				return ColumnSettingsUltimateDefaults.BorderStyleColumnHeader;
			}
		}

		internal HeaderStyle HeaderStyle
		{
			get
			{
				if ( this.ColumnSet != null && this.ColumnSet.HeaderStyle != HeaderStyle.Default ) return this.ColumnSet.HeaderStyle;
				if ( this.TreeSettings != null && this.TreeSettings.HeaderStyle != HeaderStyle.Default ) return this.TreeSettings.HeaderStyle;
				UltraTree tree = this.column.Control;
				return tree != null && tree.DisplayStyleResolved == UltraTreeDisplayStyle.WindowsVista ? ColumnSettingsUltimateDefaults.HeaderStyleWindowsVista : ColumnSettingsUltimateDefaults.HeaderStyleStandard;
			}
		}

		internal Size ColumnHeaderImageSize
		{
			get
			{
				if ( this.ColumnSet != null && !this.ColumnSet.ColumnHeaderImageSize.IsEmpty ) return this.ColumnSet.ColumnHeaderImageSize;
				if ( this.TreeSettings != null && !this.TreeSettings.ColumnHeaderImageSize.IsEmpty ) return this.TreeSettings.ColumnHeaderImageSize;
				return ColumnSettingsUltimateDefaults.ColumnHeaderImageSize;
			}
		}

		internal string NullText
		{
			get
			{
				if ( !string.IsNullOrEmpty( this.column.NullText ) ) return this.column.NullText;
				if ( this.ColumnSet != null && !string.IsNullOrEmpty( this.ColumnSet.NullText ) ) return this.ColumnSet.NullText;
				if ( this.TreeSettings != null && !string.IsNullOrEmpty( this.TreeSettings.NullText ) ) return this.TreeSettings.NullText;
				return string.Empty;
			}
		}

		internal bool DisplaysCellTooltips
		{
			get
			{
				if ( this.column.TipStyleCell != TipStyleCell.Default ) return this.column.TipStyleCell != TipStyleCell.Hide;
				if ( this.ColumnSet != null && this.ColumnSet.TipStyleCell != TipStyleCell.Default ) return this.ColumnSet.TipStyleCell != TipStyleCell.Hide;
				if ( this.TreeSettings != null && this.TreeSettings.TipStyleCell != TipStyleCell.Default ) return this.TreeSettings.TipStyleCell != TipStyleCell.Hide;
				return ColumnSettingsUltimateDefaults.TipStyleCell != TipStyleCell.Hide;
			}
		}

		internal SortType SortType
		{
			get { return this.column.SortType == SortType.Default ? SortType.None : this.column.SortType; }
		}

		internal string Text
		{
			get { return string.IsNullOrEmpty( this.column.Text ) ? this.column.Key : this.column.Text; }
		}

		#endregion Look

		#region Label and visibility

		internal NodeLayoutLabelPosition LabelPosition
		{
			get
			{
				return this.ColumnSet != null ? this.ColumnSet.SettingsResolved.LabelPosition : ColumnSettingsUltimateDefaults.LabelPosition;
			}
		}

		internal bool Visible { get { return this.column.Visible; } }

		internal bool LabelVisible { get { return this.LabelPosition != NodeLayoutLabelPosition.None; } }

		internal bool CellVisible { get { return this.LabelPosition != NodeLayoutLabelPosition.LabelOnly; } }

		internal bool LabelDeterminesWidth
		{
			get
			{
				NodeLayoutLabelPosition position = this.LabelPosition;
				return position == NodeLayoutLabelPosition.Top || position == NodeLayoutLabelPosition.Bottom || position == NodeLayoutLabelPosition.LabelOnly;
			}
		}

		#endregion Label and visibility

		#region Sizes

		internal Size PreferredLabelSize
		{
			get
			{
				Size size = this.column.LayoutInfo.PreferredLabelSize;
				Size metrics = this.column.Metrics.HeaderMetrics.DefaultHeaderSize;
				return new Size( size.Width > 0 ? size.Width : metrics.Width, size.Height > 0 ? size.Height : metrics.Height );
			}
		}

		internal Size PreferredCellSize
		{
			get
			{
				Size size = this.column.LayoutInfo.PreferredCellSize;
				Size header = this.PreferredLabelSize;
				int height = size.Height > 0 ? size.Height : this.column.Metrics.CellMetrics.CellTextHeight + 4;
				return new Size( size.Width > 0 ? size.Width : header.Width, height );
			}
		}

		internal Size MinimumLabelSize
		{
			get { return new Size( Math.Min( HeaderMetrics.minimumColumnWidth, this.PreferredLabelSize.Width ), Math.Min( 4, this.PreferredLabelSize.Height ) ); }
		}

		internal Size MinimumCellSize
		{
			get { return new Size( Math.Min( HeaderMetrics.minimumColumnWidth, this.PreferredCellSize.Width ), Math.Min( 4, this.PreferredCellSize.Height ) ); }
		}

		#endregion Sizes

		#region Editing

		internal EmbeddableEditorBase Editor
		{
			get
			{
				if ( this.column.Editor != null )
					return this.column.Editor;
				UltraTree tree = this.column.Control;
				if ( tree != null && tree.ColumnSettings.EditorManager != null )
					return tree.ColumnSettings.EditorManager.GetEditor( this.column );
				return null;
			}
		}

		internal EmbeddableEditorBase GetEditor( UltraTreeNodeCell cell )
		{
			return this.Editor;
		}

		internal EmbeddableEditorBase GetEditor( UltraTreeNode node )
		{
			return this.Editor;
		}

		private AllowCellEdit AllowCellEdit
		{
			get
			{
				if ( this.column.HasAllowCellEditPropertyBeenSet && this.column.AllowCellEdit != AllowCellEdit.Default ) return this.column.AllowCellEdit;
				if ( this.ColumnSet != null && this.ColumnSet.AllowCellEdit != AllowCellEdit.Default ) return this.ColumnSet.AllowCellEdit;
				if ( this.TreeSettings != null && this.TreeSettings.AllowCellEdit != AllowCellEdit.Default ) return this.TreeSettings.AllowCellEdit;
				return ColumnSettingsUltimateDefaults.AllowCellEdit;
			}
		}

		internal bool CanActivateCell( UltraTreeNode node )
		{
			return this.Visible && this.CellVisible && this.AllowCellEdit != AllowCellEdit.Disabled && ( node == null || node.EnabledResolved );
		}

		internal bool IsCellEnabled( UltraTreeNode node )
		{
			return this.AllowCellEdit != AllowCellEdit.Disabled && ( node == null || node.EnabledResolved );
		}

		internal bool IsCellEnabled( UltraTreeNodeCell cell )
		{
			return this.IsCellEnabled( cell == null ? null : cell.Node );
		}

		internal bool IsCellReadOnly( UltraTreeNode node )
		{
			AllowCellEdit edit = this.AllowCellEdit;
			return edit == AllowCellEdit.ActivateOnly || edit == AllowCellEdit.ReadOnly || edit == AllowCellEdit.Disabled;
		}

		internal bool IsCellReadOnly( UltraTreeNodeCell cell )
		{
			AllowCellEdit edit = this.AllowCellEdit;
			return edit == AllowCellEdit.ActivateOnly || edit == AllowCellEdit.ReadOnly || edit == AllowCellEdit.Disabled;
		}

		internal bool CanCellEnterEditMode( UltraTreeNode node )
		{
			return this.CanActivateCell( node ) && this.AllowCellEdit != AllowCellEdit.ActivateOnly && this.AllowCellEdit != AllowCellEdit.Disabled;
		}

		internal bool CanCellEnterEditMode( UltraTreeNodeCell cell )
		{
			return this.CanCellEnterEditMode( cell == null ? null : cell.Node );
		}

		#endregion Editing

		#region Appearances

		internal void ResolveCellAppearance( ref AppearanceData appData, ref AppearancePropFlags flags )
		{
			if ( this.column.HasCellAppearance )
				this.column.CellAppearance.MergeData( ref appData, ref flags );
			if ( this.ColumnSet != null && this.ColumnSet.HasCellAppearance )
				this.ColumnSet.CellAppearance.MergeData( ref appData, ref flags );
			if ( this.TreeSettings != null && this.TreeSettings.HasCellAppearance )
				this.TreeSettings.CellAppearance.MergeData( ref appData, ref flags );
		}

		internal void ResolveCellAppearance( UltraTreeNode node, ref AppearanceData appData, ref AppearancePropFlags flags )
		{
			this.ResolveCellAppearance( ref appData, ref flags );
			if ( node != null )
				node.ResolveAppearance( ref appData, ref flags );
		}

		internal void ResolveColumnHeaderAppearance( ref AppearanceData appData, ref AppearancePropFlags flags )
		{
			this.ResolveColumnHeaderAppearance( ref appData, ref flags, true );
		}

		internal void ResolveColumnHeaderAppearance( ref AppearanceData appData, ref AppearancePropFlags flags, bool resolveUltimateDefaults )
		{
			if ( this.column.HasHeaderAppearance )
				this.column.HeaderAppearance.MergeData( ref appData, ref flags );
			if ( this.ColumnSet != null && this.ColumnSet.HasColumnHeaderAppearance )
				this.ColumnSet.ColumnHeaderAppearance.MergeData( ref appData, ref flags );
			if ( this.TreeSettings != null && this.TreeSettings.HasColumnHeaderAppearance )
				this.TreeSettings.ColumnHeaderAppearance.MergeData( ref appData, ref flags );
			if ( resolveUltimateDefaults )
				this.ResolveColumnHeaderAppearanceUltimateDefaults( ref appData, ref flags );
		}

		internal void ResolveColumnHeaderAppearanceUltimateDefaults( ref AppearanceData appData, ref AppearancePropFlags flags )
		{
			if ( ( flags & AppearancePropFlags.BackColor ) != 0 ) { appData.BackColor = SystemColors.Control; flags &= ~AppearancePropFlags.BackColor; }
			if ( ( flags & AppearancePropFlags.ForeColor ) != 0 ) { appData.ForeColor = SystemColors.ControlText; flags &= ~AppearancePropFlags.ForeColor; }
			if ( ( flags & AppearancePropFlags.BorderColor ) != 0 ) { appData.BorderColor = SystemColors.ControlDark; flags &= ~AppearancePropFlags.BorderColor; }
			if ( ( flags & AppearancePropFlags.TextHAlign ) != 0 ) { appData.TextHAlign = HAlign.Left; flags &= ~AppearancePropFlags.TextHAlign; }
			if ( ( flags & AppearancePropFlags.TextVAlign ) != 0 ) { appData.TextVAlign = VAlign.Middle; flags &= ~AppearancePropFlags.TextVAlign; }
		}

		#endregion Appearances
	}

	internal class ColumnSetSettingsResolved
	{
		private UltraTreeColumnSet columnSet;

		internal ColumnSetSettingsResolved( UltraTreeColumnSet columnSet )
		{
			this.columnSet = columnSet;
		}

		private UltraTreeColumnSettings TreeSettings
		{
			get { return this.columnSet.Control == null ? null : this.columnSet.Control.ColumnSettings; }
		}

		internal NodeLayoutLabelPosition LabelPosition
		{
			get
			{
				if ( this.columnSet.LabelPosition != NodeLayoutLabelPosition.Default ) return this.columnSet.LabelPosition;
				if ( this.TreeSettings != null && this.TreeSettings.LabelPosition != NodeLayoutLabelPosition.Default ) return this.TreeSettings.LabelPosition;
				return ColumnSettingsUltimateDefaults.LabelPosition;
			}
		}

		internal NodeLayoutLabelStyle LabelStyle
		{
			get
			{
				if ( this.columnSet.LabelStyle != NodeLayoutLabelStyle.Default ) return this.columnSet.LabelStyle;
				if ( this.TreeSettings != null && this.TreeSettings.LabelStyle != NodeLayoutLabelStyle.Default ) return this.TreeSettings.LabelStyle;
				return ColumnSettingsUltimateDefaults.LabelStyle;
			}
		}

		internal bool HeadersInSeparateArea
		{
			get { return this.LabelStyle == NodeLayoutLabelStyle.Separate && this.LabelPosition != NodeLayoutLabelPosition.None; }
		}

		internal GridBagLayoutAllowSpanSizing AllowCellSpanSizing
		{
			get
			{
				if ( this.columnSet.AllowCellSpanSizing != GridBagLayoutAllowSpanSizing.Default ) return this.columnSet.AllowCellSpanSizing;
				if ( this.TreeSettings != null && this.TreeSettings.AllowCellSpanSizing != GridBagLayoutAllowSpanSizing.Default ) return this.TreeSettings.AllowCellSpanSizing;
				return ColumnSettingsUltimateDefaults.AllowCellSpanSizing;
			}
		}

		internal GridBagLayoutAllowSpanSizing AllowLabelSpanSizing
		{
			get
			{
				if ( this.columnSet.AllowLabelSpanSizing != GridBagLayoutAllowSpanSizing.Default ) return this.columnSet.AllowLabelSpanSizing;
				if ( this.TreeSettings != null && this.TreeSettings.AllowLabelSpanSizing != GridBagLayoutAllowSpanSizing.Default ) return this.TreeSettings.AllowLabelSpanSizing;
				return ColumnSettingsUltimateDefaults.AllowLabelSpanSizing;
			}
		}

		internal GridBagLayoutAllowMoving AllowColMoving
		{
			get
			{
				if ( this.columnSet.AllowColMoving != GridBagLayoutAllowMoving.Default ) return this.columnSet.AllowColMoving;
				if ( this.TreeSettings != null && this.TreeSettings.AllowColMoving != GridBagLayoutAllowMoving.Default ) return this.TreeSettings.AllowColMoving;
				return ColumnSettingsUltimateDefaults.AllowColMoving;
			}
		}

		internal UIElementBorderStyle BorderStyleCell
		{
			get
			{
				if ( this.columnSet.BorderStyleCell != UIElementBorderStyle.Default ) return this.columnSet.BorderStyleCell;
				if ( this.TreeSettings != null && this.TreeSettings.BorderStyleCell != UIElementBorderStyle.Default ) return this.TreeSettings.BorderStyleCell;
				return ColumnSettingsUltimateDefaults.BorderStyleCell;
			}
		}

		/// <summary>The column whose cell text the node shows: the set's node text column, else its first visible column.</summary>
		internal UltraTreeNodeColumn NodeTextColumn
		{
			get
			{
				if ( this.columnSet.NodeTextColumn != null )
					return this.columnSet.NodeTextColumn;
				VisibleColumnsCollection visible = this.columnSet.VisibleColumns;
				return visible != null && visible.Count > 0 ? visible[ 0 ] : null;
			}
		}
	}
}
