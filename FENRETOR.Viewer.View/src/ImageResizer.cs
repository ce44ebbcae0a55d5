using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// Scales images, for example the report logo, into a given box.
    /// </summary>
    public static class ImageResizer
    {
        /// <summary>
        /// Returns a new bitmap of the image scaled to the given width and height. With
        /// keepAspectRatio the image is scaled by the smaller of the two factors, so it fits into
        /// the box without being distorted.
        /// </summary>
        public static Image ResizeImage(Image image, int width, int height, bool keepAspectRatio)
        {
            int newWidth = width;
            int newHeight = height;

            if (keepAspectRatio)
            {
                double factor = Math.Min((double)width / image.Width, (double)height / image.Height);
                newWidth = Math.Max(1, (int)Math.Round(image.Width * factor));
                newHeight = Math.Max(1, (int)Math.Round(image.Height * factor));
            }

            Bitmap result = new Bitmap(newWidth, newHeight);
            using (Graphics graphics = Graphics.FromImage(result))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, newWidth, newHeight);
            }

            return result;
        }
    }
}
