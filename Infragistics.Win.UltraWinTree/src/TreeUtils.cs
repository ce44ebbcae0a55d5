using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Security;
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// TreeUtils
	/// </summary>
	internal class TreeUtils
	{

		internal static bool HasChapteredColumns( PropertyDescriptorCollection props )
		{
			foreach ( PropertyDescriptor prop in props )
			{
				if ( IsChaptered( prop ) )
					return true;
			}

			return false;
		}

		internal static bool HasNonChapteredColumns( PropertyDescriptorCollection props )
		{
			foreach ( PropertyDescriptor prop in props )
			{
				if ( !IsChaptered( prop ) )
					return true;
			}

			return false;
		}

		internal static bool IsChaptered( PropertyDescriptor prop )
		{
			// An IList property is treated as a child list (chapter), except for arrays, which are
			// treated as plain values.
			return typeof( System.Collections.IList ).IsAssignableFrom( prop.PropertyType ) &&
					!typeof( Array ).IsAssignableFrom( prop.PropertyType );
		}

		internal static UltraTreeColumnSet GenerateColumnSet( PropertyDescriptorCollection props )
		{
			UltraTreeColumnSet cs = new UltraTreeColumnSet( true );

			UltraTreeNodeColumn column;

			foreach ( PropertyDescriptor prop in props )
			{
				column = TreeUtils.GenerateColumn( prop );

				cs.Columns.Add( column );
			}

			return cs;
		}

		internal static UltraTreeNodeColumn GenerateColumn( PropertyDescriptor prop )
		{
			return TreeUtils.GenerateColumn( prop, null );
		}

		/// <summary>
		/// An existing column is re-keyed and retyped in place, so it keeps its other settings.
		/// IsChaptered is only ever set to true here, never cleared.
		/// </summary>
		internal static UltraTreeNodeColumn GenerateColumn( PropertyDescriptor prop, UltraTreeNodeColumn column )
		{
			if ( column == null )
				column = new UltraTreeNodeColumn( prop.Name );
			else
				column.Key = prop.Name;

			column.DataType = prop.PropertyType;

			if ( TreeUtils.IsChaptered( prop ) )
				column.IsChaptered = true;

			return column;
		}

        /// <summary>
        /// Gets a boolean value indicating if the CTRL key is pressed
        /// </summary>
        internal static bool IsControlKeyDown
        {  
            get
            {
                return (Control.ModifierKeys & Keys.Control) == Keys.Control;
            }
        }

		/// <summary>
		/// This method unwraps the listObject from a DataRowView instance because we rely the underlying data row instance
		/// when checking for object equality e.g. listObject.Equals(Node.listObject).  These two instances are never equal
		/// if one is the underlying data row and the other is the associated DataRowView instance.
		/// </summary>
		/// <param name="listObject">The list item associated with the node.</param>
		/// <returns>The underlying data row if the specified list object is a DataRowView instance; otherwise the same list object is returned.</returns>
		internal static object GetObjectForRowComparision(object listObject)
		{
			// Unwrapping DataRowView lets a view and its DataRow compare as the same node object.
			DataRowView drv = listObject as DataRowView;

			if (null != drv)
				return drv.Row;

			return listObject;
		}

        internal static bool FocusControl(Control control)
        {
            try
            {
                return control.Focus();
            }
            catch (System.Security.SecurityException)
            {
                try
                {
                    if (control.CanFocus)
                        NativeWindowMethods.SetFocusApi(control.Handle);
                }
                catch (System.Security.SecurityException) { }
            }

            return control.Focused;
        }


        internal static void SetCursorPosition(Point screenPosition)
        {
            try
            {
                Cursor.Position = screenPosition;
			}
			catch (System.Security.SecurityException)
			{
				try
				{
                    NativeWindowMethods.SetCursorPosApi(screenPosition);
				}
				catch (System.Security.SecurityException) { }
			}
        }

        internal static Control GetParent(Control control)
        {
            if (control == null)
                return null;

			try
			{
				// Using the UIPermissionWindow.AllWindows might be too permissive since we're just
				// accessing our parent, but using AllWindows is exactly the same as what Control.Parent does.
				System.Security.Permissions.UIPermission permission = new System.Security.Permissions.UIPermission(System.Security.Permissions.UIPermissionWindow.AllWindows); 
				
				// The permission is only asserted when the code is allowed to assert. If reading
				// Parent still throws a SecurityException, null is returned.
				if (Utilities.CanAssert)
					permission.Assert();

                return control.Parent;
			}
			catch (System.Security.SecurityException) { }
            
            return null;
        }

    }
}
