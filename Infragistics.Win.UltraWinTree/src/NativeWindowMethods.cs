/*
 * Wraps the user32 SetFocus and SetCursorPos calls behind internal static helpers. The class
 * attribute skips the runtime's per-call unmanaged-code permission stack walk.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security;

namespace Infragistics.Win.UltraWinTree
{
    [SuppressUnmanagedCodeSecurity()]
    internal class NativeWindowMethods
    {
        [DllImport("user32", CharSet=CharSet.Auto)]
        private static extern IntPtr SetFocus(IntPtr hWnd);

        [DllImport("user32", CharSet =CharSet.Auto)]
        internal static extern bool SetCursorPos( int x, int y  );

		internal static IntPtr SetFocusApi( IntPtr hWnd )
		{
			return SetFocus( hWnd );
		}

        internal static bool SetCursorPosApi( Point screenPosition )
        {
            // The Point is split because the native call takes separate x and y screen
            // coordinates.
            return SetCursorPos( screenPosition.X, screenPosition.Y );
        }
	}
}
