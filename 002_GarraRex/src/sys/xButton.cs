/*
 * Shows a numeric badge on a WinForms Button by replacing its Image with a bitmap drawn at the
 * button's own size. The constructor draws the first image and hooks MouseEnter and MouseLeave so
 * the image is redrawn in the hover color or the normal back color. setCount stores the value and
 * redraws. Every swap assigns the new image before disposing the old one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.sys
{
    class xButton
    {
        private float count;
        private Button _button;
        public xButton(Button button)
        {
            _button = button;
            _button.Image = countImage(_button.BackColor);
            _button.MouseEnter += new EventHandler(button1_MouseEnter);
            _button.MouseLeave += new EventHandler(button1_MouseLeave);
        }
        public void setCount(float newcount)
        {
            count = newcount;
            Image old = _button.Image;
            _button.Image = countImage(_button.BackColor);
            // The old image is disposed only after the new one is assigned, so the button never
            // holds a disposed image.
            old.Dispose();
            _button.Invalidate();
        }
        /// <summary>
        /// 返回生成后的图片
        /// </summary>
        /// <returns></returns>
        private Image countImage(Color bgcolor)
        {
            // The bitmap takes the button's size at drawing time; if the button is resized, the
            // image is not rebuilt until the next setCount or mouse event.
            Image img = new Bitmap(_button.Width, _button.Height);
            Graphics gh = Graphics.FromImage(img);
            gh.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            gh.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            gh.Clear(bgcolor);
            // A zero or negative count draws only the background color, with no badge.
            if (count > 0)
            {
                String numstr = GlobalFunc.getSmartF2(count);
                int rectsize = 15;
                // The badge is a 30x30 square, 2 pixels in from the right edge and centred
                // vertically; for a 100x40 button, x = 100 - 30 - 2 = 68 and y = (40 - 30) / 2 =
                // 5.
                Point pt = new Point(_button.Width - rectsize * 2-2, (_button.Height-rectsize*2)/2);
                RectangleF rect = new RectangleF(pt, new SizeF(rectsize * 2, rectsize * 2));
                gh.FillRectangle(Brushes.Red, rect);
                Brush bh = new SolidBrush(Color.Yellow);
                Font ft = new Font("宋体", 8, FontStyle.Bold);
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                gh.DrawString(numstr, ft, bh, rect, sf);
                bh.Dispose();
                ft.Dispose();
                sf.Dispose();
            }
            gh.Dispose();
            return img;
        }
        private void button1_MouseEnter(object sender, EventArgs e)
        {
            Image old = _button.Image;
            // The image is painted in the flat-style hover color so that it matches the button
            // face while the mouse is over it.
            _button.Image = countImage(_button.FlatAppearance.MouseOverBackColor);
            old.Dispose();
        }
        private void button1_MouseLeave(object sender, EventArgs e)
        {
            Image old = _button.Image;
            _button.Image = countImage(_button.BackColor);
            old.Dispose();
        }

    }
}
