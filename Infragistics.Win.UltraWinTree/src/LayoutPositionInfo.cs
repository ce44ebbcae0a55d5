/*
 * Holds four integers, an X and Y origin and an X and Y span, which the internal constructor sets
 * once but which stay public and writable afterwards.
 */
namespace Infragistics.Win.UltraWinTree
{
    internal class LayoutPositionInfo
    {
        public int OriginX  = 0;

        public int OriginY = 0;
    
        public int SpanX = 0;

        public int SpanY = 0;

        
        internal  LayoutPositionInfo(
			int originX,
			int originY,
			int spanX,
			int spanY )
       {
           this.OriginX = originX;
           this.OriginY = originY;
           this.SpanX = spanX;
           this.SpanY = spanY;           
       }
    }
}
