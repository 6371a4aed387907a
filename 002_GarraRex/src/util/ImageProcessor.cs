/*
 * Scales a bitmap into a new one of the given size and reports failure by its return value instead
 * of throwing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GarraRex.util
{
    //图片处理
    public static class ImageProcessor
    {
        //缩放图片到指定大小
        public static bool ResizeImage(Bitmap src, int width, int height, ref Bitmap dst)
        {
            try
            {
                dst = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(dst))
                {
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = PixelOffsetMode.Half;
                    g.DrawImage(src, 0, 0, width, height);
                }
                return true;
            }
            catch (Exception)
            {
                // A zero or negative width or height makes the Bitmap constructor throw, which
                // ends here as false.
                return false;
            }
        }
    }
}
