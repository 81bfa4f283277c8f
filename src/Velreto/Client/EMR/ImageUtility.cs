/*
 * Shrinks an image to fit a fixed canvas while keeping its aspect ratio, centers it on that canvas
 * and saves the result as a JPEG. ResizeImage gets the drawn size from GetSizeToFit and a drawing
 * surface from ConstructGraphicsSurface, which is already set for high-quality rendering and
 * filled with the background color. Images smaller than the canvas keep their own size and are
 * centered, not enlarged.
 */
using System;
using System.Web;
using System.Drawing;
using System.Drawing.Imaging;

namespace Velreto.Client.EMR
{
    internal class ImageUtility
    {
        #region Methods
        public static bool ResizeImage(Image image, Size newCanvasSize, string newFileName)
        {
            // Get desire size of thumbnail
            Size newSize = GetSizeToFit(image.Size, newCanvasSize);

            //Setup new bitmap
            Bitmap tBitmap = new Bitmap(newCanvasSize.Width, newCanvasSize.Height);

            using (Graphics g = ConstructGraphicsSurface(tBitmap))
            {
                // Calculate image position
                int startLeft = Convert.ToInt32((tBitmap.Width - newSize.Width) / 2);
                // Integer division splits the spare space evenly: a 200x200 canvas with a fitted
                // size of 200x150 gives startLeft 0 and startTop 25.
                int startTop = Convert.ToInt32((tBitmap.Height - newSize.Height) / 2);

                // Add image to background
                g.DrawImage(image, startLeft, startTop, newSize.Width, newSize.Height);
            }

            // Save thumbnail
            tBitmap.Save(newFileName, ImageFormat.Jpeg);
            return true;
        }

        /// <summary>
        /// The side whose size-to-limit ratio is larger is set to its limit, and the other side is
        /// scaled with integer math. For example, 400x300 into 200x200 gives ratios 1.5 and 2, so
        /// the else branch yields 200x150.
        /// </summary>
        public static Size GetSizeToFit(Size originalSize, Size maxSize)
        {
            // Setup values
            Size resultSize = new Size(originalSize.Width, originalSize.Height);

            // Check if need to shrink
            if (originalSize.Height > maxSize.Height || originalSize.Width > maxSize.Width)
            {
                // Maintain Ratios
                if (((float)originalSize.Height / (float)maxSize.Height) > ((float)originalSize.Width / (float)maxSize.Width))
                {
                    // For example, 300x600 into 200x200 has height ratio 3 against width ratio
                    // 1.5, giving 100x200; equal ratios take the else branch instead.
                    resultSize.Height = maxSize.Height;
                    resultSize.Width = (originalSize.Width * maxSize.Height) / originalSize.Height;
                    return resultSize;
                }
                else
                {
                    resultSize.Width = maxSize.Width;
                    resultSize.Height = (originalSize.Height * maxSize.Width) / originalSize.Width;
                }
            }

            // Resize as neccessary
            return resultSize;
        }

        #endregion

        #region Support Methods

        private static Graphics ConstructGraphicsSurface(Bitmap image)
        {
            //Setup graphic surface 
            Graphics g = Graphics.FromImage(image);

            // Use high quality settings   
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;


            // Fill background
            System.Drawing.Pen backgroundPen = new System.Drawing.Pen(SystemColors.Control);
            // The whole canvas is painted first so the margins around the centered image have a
            // solid color.
            g.FillRectangle(backgroundPen.Brush, 0, 0, image.Width, image.Height);

            return g;
        }

        #endregion
    }
}
