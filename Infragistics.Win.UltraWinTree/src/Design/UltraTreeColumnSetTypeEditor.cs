/*
 * Builds the drop-down list a designer shows when a column set is being picked. The column sets
 * come from the column settings object being edited, or from the control that owns an Override.
 * Each set is wrapped in an item whose ToString gives its display text, and the entry that matches
 * the current value is marked. When the instance is an Override, the list starts with a "none"
 * item that wraps null. ValidateEditItem turns the picked item back into its column set.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using Infragistics.Shared;

using Infragistics.Win.UltraWinTree;

namespace Infragistics.Win.UltraWinTree.Design
{
	/// <summary>
	/// Summary description for UltraTreeColumnSetTypeEditor.
	/// </summary>
	internal class UltraTreeColumnSetTypeEditor : UITypeEditorListBase
	{
		class ColumnSetItem 
		{
			internal ColumnSetItem( UltraTreeColumnSet columnSet ) 
			{
				this.columnSet = columnSet;
			}
			private UltraTreeColumnSet columnSet;
			internal UltraTreeColumnSet ColumnSet { get {return columnSet; } }
			public override string ToString() 
			{
				// A wrapper around null shows the localized none text, so the "none" entry can be
				// displayed like any other.
				if ( columnSet == null )
					return SR.GetString( "LDR_None" );
				return columnSet.ToString();
			}
		}

		protected override object[] GetListItems( ITypeDescriptorContext context, IServiceProvider provider, 
					  					          object value, ref object currentEntry )
		{
			UltraTreeColumnSettings ts = null;
			bool allowNoneValue = false;

			if ( context != null )
			{
				if ( context.Instance is UltraTreeColumnSettings )
				{
					ts = context.Instance as UltraTreeColumnSettings;
				}
				else if ( context.Instance is Override )
				{
					// Only the Override path offers a "none" choice; the column settings path
					// lists the sets alone.
					allowNoneValue = true;
					Override o = (Override) context.Instance;
					if ( o.Control != null )
						ts = o.Control.ColumnSettings;
				}
			}

			if ( ts != null )
			{

				object[] colSets = ts.ColumnSets.All;
				// The "none" item takes slot 0 and shifts every set up by one, so three sets give
				// a four-item list with the sets at slots 1 to 3.
				int startIndex = allowNoneValue ? 1 : 0;
				int arraySize = colSets.Length;
				if ( allowNoneValue ) 
					arraySize += 1;
				ColumnSetItem[] list = new ColumnSetItem[arraySize];
				if ( allowNoneValue ) 
				{
					list[0] = new ColumnSetItem( null );
				}
				int i;
				for ( i=0; i < colSets.Length; i++ ) 
				{
					list[i + startIndex] = new ColumnSetItem( (UltraTreeColumnSet) colSets[i] ) ;
				}
				// set the current entry
				int index = System.Array.IndexOf( colSets, value );
				if ( index >= 0 ) 
				{
					// The position found in colSets is shifted by startIndex to reach the matching
					// wrapper in the list.
					currentEntry = list[index + startIndex];
				}
				else 
				{
					// A value not found among the sets selects "none" when it is offered, and
					// otherwise nothing.
					if ( allowNoneValue )	
						currentEntry = list[0];
					else											
						currentEntry = null;
				}
				return list;
			}
			else
				return null;
		}


		protected override object ValidateEditItem( ITypeDescriptorContext context, 
									 IServiceProvider provider, object value, object selectedEntry )
		{
			// convert the selectedEntry (the ColumnSetItem instance) to the associated column set (value)
			if ( selectedEntry is ColumnSetItem )
				return ((ColumnSetItem)selectedEntry).ColumnSet;
			// A selection that is not a wrapper leaves the value unchanged.
			return value; // column set
		}		
	}
}
