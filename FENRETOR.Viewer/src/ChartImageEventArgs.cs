/*
 * Event data that carries one Bitmap, set by the constructor and exposed read-only.
 */
using System;
using System.Drawing;

class ChartImageEventArgs : EventArgs
{
    private Bitmap image;

    public ChartImageEventArgs(Bitmap image)
    {
        this.image = image; 
    }

    public Bitmap Image
    {
        get { return image; }
    }
}
