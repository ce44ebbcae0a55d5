/*
 * Builds the drop-down for choosing which column of a column set supplies node text. Slot 0 always
 * holds a "none" item wrapping null, and the set's columns follow in order. The current entry is
 * found from NodeTextColumnIndex, and ValidateEditItem turns the picked item back into its column.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using Infragistics.Shared;
namespace Infragistics.Win.UltraWinTree.Design
{
	/// <summary>
	/// Summary description for UltraTreeNodeTextColumnTypeEditor.
	/// </summary>
	internal class UltraTreeNodeTextColumnTypeEditor : UITypeEditorListBase
	{
		class ColumnItem 
		{
			internal ColumnItem( UltraTreeNodeColumn column ) 
			{
				this.column = column;
			}
			private UltraTreeNodeColumn column;
			internal UltraTreeNodeColumn Column { get {return column; } }
			public override string ToString() 
			{
				if ( column == null )
					return SR.GetString( "LDR_None" );
				return column.ToString();
			}
		}

		protected override object[] GetListItems( ITypeDescriptorContext context, IServiceProvider provider, 
					  					          object value, ref object currentEntry )
		{
			if ( context != null )
			{
				if ( context.Instance is UltraTreeColumnSet )
				{
					UltraTreeColumnSet cs = context.Instance as UltraTreeColumnSet;

					// setup the combo entries
					//
					object[] cols = cs.Columns.All;
					ColumnItem[] list = new ColumnItem[cols.Length + 1];
					list[0] = new ColumnItem( null );
					int i;
					for ( i=0; i < cols.Length; i++ ) 
					{
						list[i + 1] = new ColumnItem( (UltraTreeNodeColumn) cols[i] ) ;
					}					
					// Adding one skips the "none" slot, so an index of -1 lands on "none" and an
					// index of 2 lands on slot 3. Anything still below zero leaves currentEntry
					// untouched.
					int index = cs.NodeTextColumnIndex + 1;
					// set the current entry
					if ( index >= 0 ) 
					{
						currentEntry = list[index];
					}
					return list;
				}
			}
			// An instance that is not a column set gets no list.
			return null;
		}


		protected override object ValidateEditItem( ITypeDescriptorContext context, 
									 IServiceProvider provider, object value, object selectedEntry )
		{
			// convert the selectedEntry (the ColumnItem instance) to the associated column (value)
			if ( selectedEntry is ColumnItem )
				return ((ColumnItem)selectedEntry).Column;
			return value; 
		}				
	}
}
