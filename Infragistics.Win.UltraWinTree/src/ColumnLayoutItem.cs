/*
 * Exposes each tree column to a grid-bag layout engine as two layout items: one for the column's
 * label (header) and one for its cell. Both read the column's resolved settings and its LayoutInfo
 * live on every call. When the column set's label style is WithCellData, label and cell share the
 * column's single resolved rectangle: the label takes LabelSpanResolved units on the side named by
 * LabelPosition, and the cell takes the rest, so their origins and spans complement each other. In
 * other cases both items use the full origin and span, and the label borrows the cell item's
 * weights. A part that is not shown still gets a slot as a zero-height strip carrying the other
 * part's width.
 */
#region Using directives

using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinTree;

#endregion // Using directives

namespace Infragistics.Win.UltraWinTree
{
	#region LayoutItemBase private class

	/// <summary>
	/// Holds the column that both layout items describe; the derived items read their values from
	/// it on each call rather than caching them.
	/// </summary>
	internal class LayoutItemBase
	{
		/// <summary>
		/// Protected so the label and cell items can read it directly; it is assigned at
		/// construction.
		/// </summary>
		protected UltraTreeNodeColumn column;
		
		internal LayoutItemBase( UltraTreeNodeColumn column )
		{
			this.column = column;
		}

		internal UltraTreeNodeColumn OwningColumn
		{
			get
			{
				return this.column;
			}
		}
	}

	#endregion // LayoutItemBase private class

	#region HeadersCollectionLayoutItem

	/// <summary>
	/// Internal layout item for a single column item.
	/// </summary>
    internal class HeaderLayoutItem : LayoutItemBase, Infragistics.Win.Layout.ILayoutItem, Infragistics.Win.Layout.IGridBagConstraint
	{
		internal HeaderLayoutItem( UltraTreeNodeColumn column ) : base( column )
		{
			this.column = column;
		}

		#region ILayoutItem Implementation

		/// <summary>
		/// Specifies whether the object is visible (i.e header visible and header visibility is 
		/// separate from the cell).
		/// </summary>
		bool Infragistics.Win.Layout.ILayoutItem.IsVisible
		{
			get
			{
				// The label counts as visible only when both the column and its label are visible.
				return this.column.SettingsResolved.Visible && this.column.SettingsResolved.LabelVisible;
			}
		}

		#region MinumumSize

		System.Drawing.Size Infragistics.Win.Layout.ILayoutItem.MinimumSize
		{
			get
			{
				// A column with no column set is treated the same as one whose labels sit in a
				// separate area.
				bool headersInSeparateArea = null == this.column.ColumnSet 
					|| NodeLayoutLabelStyle.Separate == this.column.ColumnSet.SettingsResolved.LabelStyle;
				// In a separate label area, a column whose LabelPosition is None still gets a
				// header slot. The slot is a zero-height strip with the cell's minimum width, so
				// it takes no height but keeps the cell's width.
				if ( headersInSeparateArea && NodeLayoutLabelPosition.None == this.column.SettingsResolved.LabelPosition )
					return new System.Drawing.Size( this.column.SettingsResolved.MinimumCellSize.Width, 0 );

				return this.column.SettingsResolved.MinimumLabelSize;
			}
		}

		#endregion // MinumumSize

		#region PreferredSize

		System.Drawing.Size Infragistics.Win.Layout.ILayoutItem.PreferredSize
		{
			get
			{
				bool headersInSeparateArea = null == this.column.ColumnSet 
					|| NodeLayoutLabelStyle.Separate == this.column.ColumnSet.SettingsResolved.LabelStyle;
				// Same rule as MinimumSize, using the preferred cell width instead.
				if ( headersInSeparateArea && NodeLayoutLabelPosition.None == this.column.SettingsResolved.LabelPosition )
					return new System.Drawing.Size( this.column.SettingsResolved.PreferredCellSize.Width, 0 );

				return this.column.SettingsResolved.PreferredLabelSize;
			}
		}

		#endregion // PreferredSize

		#endregion // ILayoutItem Implementation

		#region IAreaCellDescriptor Implementation

		#region OriginX

		int Infragistics.Win.Layout.IGridBagConstraint.OriginX
		{
			get
			{
				UltraTreeNodeLayoutInfo li = this.column.LayoutInfo;

				// A label on the right inside the cell area occupies the last LabelSpanResolved
				// columns of the span. For example, origin 2, span 5 and label span 2 give a label
				// origin of 2 + 5 - 2 = 5, covering columns 5 and 6.
				if ( null != this.column.ColumnSet
					&& NodeLayoutLabelStyle.WithCellData == this.column.ColumnSet.SettingsResolved.LabelStyle
					&& NodeLayoutLabelPosition.Right == this.column.SettingsResolved.LabelPosition )
					return li.OriginXResolved + li.SpanXResolved - li.LabelSpanResolved;

				// In every other case the label starts at the column's own origin; for a Left
				// label it is the cell item that shifts right.
				return li.OriginXResolved;
			}
		}

		#endregion //OriginX

		#region Insets

		Infragistics.Win.Layout.Insets Infragistics.Win.Layout.IGridBagConstraint.Insets
		{
			// Return the insets as they are. We can now figure out whether borders 
			// coincide or not in the area layout manager.
			//
			get
			{
				// The label insets are passed through from LayoutInfo unchanged.
				return this.column.LayoutInfo.LabelInsets;
			}
		}

		#endregion // Insets

		#region Fill

		Infragistics.Win.Layout.FillType Infragistics.Win.Layout.IGridBagConstraint.Fill
		{
			get
			{
				return Infragistics.Win.Layout.FillType.Both;
			}
		}

		#endregion // Fill

		#region OriginY

		int Infragistics.Win.Layout.IGridBagConstraint.OriginY
		{
			get
			{
				UltraTreeNodeLayoutInfo li = this.column.LayoutInfo;

				// A Bottom label inside the cell area takes the last LabelSpanResolved rows. For
				// example, origin 0, span 3 and label span 1 give a label origin of 2.
				if ( null != this.column.ColumnSet
					&& NodeLayoutLabelStyle.WithCellData == this.column.ColumnSet.SettingsResolved.LabelStyle
					&& NodeLayoutLabelPosition.Bottom == this.column.SettingsResolved.LabelPosition )
					return li.OriginYResolved + li.SpanYResolved - li.LabelSpanResolved;

				return li.OriginYResolved;
			}
		}

		#endregion // OriginY

		#region SpanX

		int Infragistics.Win.Layout.IGridBagConstraint.SpanX
		{
			get
			{
				UltraTreeNodeLayoutInfo li = this.column.LayoutInfo;

				// Inside the cell area, a Left or Right label is only LabelSpanResolved wide,
				// while Top and Bottom labels keep the full width. The cell item's SpanX is the
				// remainder, so the two always add up to SpanXResolved.
				if ( null != this.column.ColumnSet
					&& NodeLayoutLabelStyle.WithCellData == this.column.ColumnSet.SettingsResolved.LabelStyle )
				{
					if ( NodeLayoutLabelPosition.Left == this.column.SettingsResolved.LabelPosition
						|| NodeLayoutLabelPosition.Right == this.column.SettingsResolved.LabelPosition )
						return li.LabelSpanResolved;
				}

				return li.SpanXResolved;
			}
		}

		#endregion // SpanX

		#region SpanY

		int Infragistics.Win.Layout.IGridBagConstraint.SpanY
		{
			get
			{
				UltraTreeNodeLayoutInfo li = this.column.LayoutInfo;

				// Vertical counterpart of SpanX: only Top and Bottom labels are cut down to
				// LabelSpanResolved rows.
				if ( null != this.column.ColumnSet
					&& NodeLayoutLabelStyle.WithCellData == this.column.ColumnSet.SettingsResolved.LabelStyle )
				{
					if ( NodeLayoutLabelPosition.Top == this.column.SettingsResolved.LabelPosition
						|| NodeLayoutLabelPosition.Bottom == this.column.SettingsResolved.LabelPosition )
						return li.LabelSpanResolved;
				}

				return li.SpanYResolved;
			}
		}

		#endregion // SpanY

		#region WeightX

		float Infragistics.Win.Layout.IGridBagConstraint.WeightX
		{
			get
			{
				// A label that shares the cell area gets weight 0, so any extra space goes to the
				// cell. In a separate label area the label uses the cell item's weight instead.
				if ( null != this.column.ColumnSet && NodeLayoutLabelStyle.WithCellData == this.column.ColumnSet.SettingsResolved.LabelStyle )
					return 0;

				// Read through the interface because the cell item implements WeightX explicitly.
				Infragistics.Win.Layout.IGridBagConstraint cellLayoutItem = this.column.CellLayoutItem;
				return cellLayoutItem.WeightX;
			}
		}

		#endregion // WeightX

		#region WeightY

		float Infragistics.Win.Layout.IGridBagConstraint.WeightY
		{
			get
			{
				// Same rule as WeightX, applied vertically.
				if ( null != this.column.ColumnSet && NodeLayoutLabelStyle.WithCellData == this.column.ColumnSet.SettingsResolved.LabelStyle )
					return 0;

				Infragistics.Win.Layout.IGridBagConstraint cellLayoutItem = this.column.CellLayoutItem;
				return cellLayoutItem.WeightY;
			}
		}

		#endregion // WeightY

		#region Anchor

		Infragistics.Win.Layout.AnchorType Infragistics.Win.Layout.IGridBagConstraint.Anchor
		{
			get
			{
				return Infragistics.Win.Layout.AnchorType.Center;
			}
		}

		#endregion // Anchor

		#endregion // IAreaCellDescriptor Implementation
	}

	#endregion // HeadersCollectionLayoutItem

	#region CellLayoutItem

	/// <summary>
	/// Internal layout item for a single column item.
	/// </summary>
    internal class CellLayoutItem : LayoutItemBase, Infragistics.Win.Layout.ILayoutItem, Infragistics.Win.Layout.IGridBagConstraint
	{
		internal CellLayoutItem( UltraTreeNodeColumn column ) : base( column )
		{
			this.column = column;
		}

		#region ILayoutItem Implementation

		bool Infragistics.Win.Layout.ILayoutItem.IsVisible
		{
			get
			{
				// The cell is hidden when the column is hidden, when its cell is hidden, or when
				// it has no column set. The label item, by contrast, treats a missing column set
				// as a separate label area.
				if ( ! this.column.SettingsResolved.Visible )
					return false;

				if ( ! this.column.SettingsResolved.CellVisible )
					return false;

				if ( null == this.column.ColumnSet )
					return false;

				// Handle the new layout engine IsVisible logic.
				// 
				if ( ! this.column.ColumnSet.SettingsResolved.HeadersInSeparateArea )
				{
					NodeLayoutLabelPosition lp = this.column.SettingsResolved.LabelPosition;
					UltraTreeNodeLayoutInfo li = this.column.LayoutInfo;
					
					if ( NodeLayoutLabelPosition.Left == lp || NodeLayoutLabelPosition.Right == lp )
					{
						if ( li.SpanXResolved - li.LabelSpanResolved <= 0 )
							return false;
					}
					else if ( NodeLayoutLabelPosition.Top == lp || NodeLayoutLabelPosition.Bottom == lp )
					{
						if ( li.SpanYResolved - li.LabelSpanResolved <= 0 )
							return false;
					}
				}

				return true;
			}
		}

		System.Drawing.Size Infragistics.Win.Layout.ILayoutItem.MinimumSize
		{
			get
			{
				bool headersInSeparateArea = null == this.column.ColumnSet 
					|| NodeLayoutLabelStyle.Separate == this.column.ColumnSet.SettingsResolved.LabelStyle;
				// In a separate label area, a LabelOnly column still gets a cell slot. The slot is
				// a zero-height strip carrying the label's minimum width.
				if ( headersInSeparateArea && NodeLayoutLabelPosition.LabelOnly == this.column.SettingsResolved.LabelPosition )
					return new System.Drawing.Size( this.column.SettingsResolved.MinimumLabelSize.Width, 0 );

				return this.column.SettingsResolved.MinimumCellSize;
			}
		}

		System.Drawing.Size Infragistics.Win.Layout.ILayoutItem.PreferredSize
		{
			get
			{
				bool headersInSeparateArea = null == this.column.ColumnSet 
					|| NodeLayoutLabelStyle.Separate == this.column.ColumnSet.SettingsResolved.LabelStyle;
				// Same rule as MinimumSize, using the preferred label width.
				if ( headersInSeparateArea && NodeLayoutLabelPosition.LabelOnly == this.column.SettingsResolved.LabelPosition )
					return new System.Drawing.Size( this.column.SettingsResolved.PreferredLabelSize.Width, 0 );

				return this.column.SettingsResolved.PreferredCellSize;
			}
		}

		#endregion // ILayoutItem Implementation

		#region IAreaCellDescriptor Implementation

		#region OriginX

		int Infragistics.Win.Layout.IGridBagConstraint.OriginX
		{
			get
			{
				UltraTreeNodeLayoutInfo li = this.column.LayoutInfo;

				// A Left label takes the first LabelSpanResolved columns, so the cell starts right
				// after it. For example, origin 2 with label span 1 puts the cell at 3.
				if ( null != this.column.ColumnSet
					&& NodeLayoutLabelStyle.WithCellData == this.column.ColumnSet.SettingsResolved.LabelStyle
					&& NodeLayoutLabelPosition.Left == this.column.SettingsResolved.LabelPosition )
					return li.OriginXResolved + li.LabelSpanResolved;

				return li.OriginXResolved;
			}
		}

		#endregion //OriginX

		#region Insets

		Infragistics.Win.Layout.Insets Infragistics.Win.Layout.IGridBagConstraint.Insets
		{
			// Don't round off with the borders.
			// 
			get
			{
				return this.column.LayoutInfo.CellInsets;
			}
		}

		#endregion // Insets

		#region Fill

		Infragistics.Win.Layout.FillType Infragistics.Win.Layout.IGridBagConstraint.Fill
		{
			get
			{
				return Infragistics.Win.Layout.FillType.Both;
			}
		}

		#endregion // Fill

		#region OriginY

		int Infragistics.Win.Layout.IGridBagConstraint.OriginY
		{
			get
			{
				UltraTreeNodeLayoutInfo li = this.column.LayoutInfo;

				// A Top label takes the first rows, so the cell starts below it. For example,
				// origin 0 with label span 1 puts the cell at row 1.
				if ( null != this.column.ColumnSet
					&& NodeLayoutLabelStyle.WithCellData == this.column.ColumnSet.SettingsResolved.LabelStyle
					&& NodeLayoutLabelPosition.Top == this.column.SettingsResolved.LabelPosition )
					return li.OriginYResolved + li.LabelSpanResolved;

				return li.OriginYResolved;
			}
		}

		#endregion // OriginY

		#region SpanX

		int Infragistics.Win.Layout.IGridBagConstraint.SpanX
		{
			get
			{
				UltraTreeNodeLayoutInfo li = this.column.LayoutInfo;

				if ( null != this.column.ColumnSet 
					&& NodeLayoutLabelStyle.WithCellData == this.column.ColumnSet.SettingsResolved.LabelStyle )
				{
					// The cell keeps whatever a Left or Right label leaves. For example, span 5
					// minus label span 2 gives 3, and 3 plus the label's 2 adds back to 5.
					if ( NodeLayoutLabelPosition.Left == this.column.SettingsResolved.LabelPosition
						|| NodeLayoutLabelPosition.Right == this.column.SettingsResolved.LabelPosition )
						return li.SpanXResolved - li.LabelSpanResolved;
				}

				return li.SpanXResolved;
			}
		}

		#endregion // SpanX

		#region SpanY

		int Infragistics.Win.Layout.IGridBagConstraint.SpanY
		{
			get
			{
				UltraTreeNodeLayoutInfo li = this.column.LayoutInfo;

				if ( null != this.column.ColumnSet
					&& NodeLayoutLabelStyle.WithCellData == this.column.ColumnSet.SettingsResolved.LabelStyle )
				{
					// Vertical counterpart: a Top or Bottom label's rows are subtracted from
					// SpanYResolved.
					if ( NodeLayoutLabelPosition.Top == this.column.SettingsResolved.LabelPosition
						|| NodeLayoutLabelPosition.Bottom == this.column.SettingsResolved.LabelPosition )
						return li.SpanYResolved - li.LabelSpanResolved;
				}

				return li.SpanYResolved;
			}
		}

		#endregion // SpanY

		#region WeightX

		float Infragistics.Win.Layout.IGridBagConstraint.WeightX
		{
			get
			{
				// The cell's weights come straight from LayoutInfo. In a separate label area the
				// label item reads them from here as well.
				return this.column.LayoutInfo.WeightX;
			}
		}

		#endregion // WeightX

		#region WeightY

		float Infragistics.Win.Layout.IGridBagConstraint.WeightY
		{
			get
			{
				return this.column.LayoutInfo.WeightY;
			}
		}

		#endregion // WeightY

		#region Anchor

		Infragistics.Win.Layout.AnchorType Infragistics.Win.Layout.IGridBagConstraint.Anchor
		{
			get
			{
				return Infragistics.Win.Layout.AnchorType.Center;
			}
		}

		#endregion // Anchor

		#endregion // IAreaCellDescriptor Implementation
	}

	#endregion // CellLayoutItem
}
