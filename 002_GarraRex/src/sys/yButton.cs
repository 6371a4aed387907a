/*
 * Builds a 32x32 icon for a Button by scaling a given bitmap. When the count is positive, it
 * overlays a red ellipse with the count in yellow. The button gets no image until setCount is
 * first called, which is why the old image is null-checked. getCount returns the last value
 * stored.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.sys
{
    class yButton
    {
        private int count;
        private Button _button;
        private Bitmap _bitmap;
        public yButton(Button button,Bitmap bitmap)
        {
            _button = button;
            _bitmap = bitmap;
        }
        public void setCount(int newcount)
        {
            count = newcount;
            Image old = _button.Image;
            _button.Image = countImage();
            if (old != null)
            {
                old.Dispose();
            }
            _button.Invalidate();
        }
        public int getCount()
        {
            return this.count;
        }
        /// <summary>
        /// 返回生成后的图片
        /// </summary>
        /// <returns></returns>
        private Image countImage()
        {
            Image img = new Bitmap(32, 32);
            Graphics gh = Graphics.FromImage(img);
            gh.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            gh.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // The whole source bitmap is stretched to 32x32, whatever its aspect ratio.
            gh.DrawImage(_bitmap, new Rectangle(0, 0, 32, 32), 
                new Rectangle(0, 0, _bitmap.Width, _bitmap.Height), GraphicsUnit.Pixel);
            if (count > 0)
            {
                // On a 32x32 image the ellipse starts at (8, 16) and is 25x18, so it ends at 33
                // and 34 and is clipped one pixel past the right edge and two past the bottom.
                Rectangle rect = new Rectangle(img.Width - 24, img.Height - 16, 25, 18);
                gh.FillEllipse(Brushes.Red, rect);
                Brush bh = new SolidBrush(Color.Yellow);
                Font ft = new Font("宋体", 9,FontStyle.Bold);
                // Counts of three or more characters, such as 100, switch to a smaller font
                // without bold so the text fits inside the ellipse.
                if (count.ToString().Length > 2)
                {
                    ft.Dispose();
                    ft = new Font("宋体", 8);
                }
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                gh.DrawString(count.ToString(), ft, bh, rect, sf);
                bh.Dispose();
                ft.Dispose();
                sf.Dispose();
            }
            gh.Dispose();
            return img;
        }
    }
}
