/*
 * Builds a 32x32 icon for a Button by scaling a given bitmap. It always overlays an ellipse
 * showing the on/off state: blue with "on" or red with "off". The button shows nothing until
 * setState is first called, which is why the old image is null-checked.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.sys
{
    class zButton
    {
        private bool _onoff;
        private Button _button;
        private Bitmap _bitmap;
        public zButton(Button button,Bitmap bitmap)
        {
            _button = button;
            _bitmap = bitmap;
        }
        public void setState(bool onoff)
        {
            _onoff = onoff;
            Image old = _button.Image;
            _button.Image = stateImage();
            if (old != null)
            {
                old.Dispose();
            }
            _button.Invalidate();
        }
        private Image stateImage()
        {
            Image img = new Bitmap(32, 32);
            Graphics gh = Graphics.FromImage(img);
            gh.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            gh.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            gh.DrawImage(_bitmap, new Rectangle(0, 0, 32, 32), 
                new Rectangle(0, 0,  _bitmap.Width, _bitmap.Height), GraphicsUnit.Pixel);
            // Uses the same clipped 25x18 ellipse at (8, 16) as the count icon, so the two icon
            // types line up.
            Rectangle rect = new Rectangle(img.Width - 24, img.Height - 16, 25, 18);
            gh.FillEllipse(_onoff ? Brushes.Blue : Brushes.Red, rect);
            Brush bh = new SolidBrush(Color.Yellow);
            Font ft = new Font("宋体", 8,FontStyle.Bold);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            gh.DrawString((_onoff ? "on" : "off"), ft, bh, rect, sf);
            bh.Dispose();
            ft.Dispose();
            sf.Dispose();
            gh.Dispose();
            return img;
        }
    }
}
