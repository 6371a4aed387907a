/*
 * Draws one seat tile and reports when it is clicked. Its background follows the seat's state:
 * dark green when the state is SS_USED, white otherwise, and sky blue while the mouse is over it.
 * MouseLeave puts back the state color. SeatControl_Paint centres the seat name and, for ordinary
 * seats, the sites count beneath it. Single and double clicks both raise OnChoose with the seat
 * id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.controls
{
    public class SeatControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private GlobalVar.SeatItem _seatitem;
        /// <summary>
        /// The seat id is passed so a handler can act without reading the tile's item.
        /// </summary>
        public delegate void sigChooseHandle(object sender, int seatid);
        public event sigChooseHandle OnChoose;

        private Color defaultbgcolor = Color.White;
        private Color openseatbgcolor = Color.DarkGreen;

        public SeatControl(GlobalVar.SeatItem seatitem)
        {
            InitializeComponent();
            _seatitem = seatitem;
            if (_seatitem.state == GlobalVar.SS_USED)
            {
                BackColor = openseatbgcolor;
            }
            else
            {
                BackColor = defaultbgcolor;
            }
        }

        private void SeatControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Any mouse button triggers a choice. A quick double click raises OnChoose twice, once
            // from MouseClick and once from MouseDoubleClick.
            OnChoose(this, _seatitem.id);
        }

        private void SeatControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnChoose(this, _seatitem.id);
        }

        private void SeatControl_MouseEnter(object sender, EventArgs e)
        {
            BackColor = Color.SkyBlue;
        }

        private void SeatControl_MouseLeave(object sender, EventArgs e)
        {
            // The color is recomputed from the stored item's state on every leave, matching the
            // constructor's choice.
            if (_seatitem.state == GlobalVar.SS_USED)
            {
                BackColor = openseatbgcolor;
            }
            else
            {
                BackColor = defaultbgcolor;
            }
        }

        private void SeatControl_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Size size = this.Size;
            int width = size.Width;
            width -= 10;
            int height = size.Height;
            // At 100x100 the width and height both become 90. The name box is (5, 5, 90, 70), and
            // the sites line sits in (5, 75, 90, 20).
            height -= 10;
            int lineHeight = 20;

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            Color fgcolor = _seatitem.state == GlobalVar.SS_USED ? Color.White : GlobalVar.black90color;

            // Ids -1001 and -1002 get blue text and never show the sites line.
            if (_seatitem.id == -1001 || _seatitem.id == -1002)
            {
                fgcolor = Color.Blue;
            }

            Font font = new Font("宋体", 12, System.Drawing.FontStyle.Bold);
            Brush fgbrush = new SolidBrush(fgcolor);
            int offsetY = 5;

            RectangleF rectangleF = new RectangleF(5, offsetY, width, height - lineHeight);
            g.DrawString(_seatitem.name, font, fgbrush, rectangleF, stringFormat);

            // The sites line is also skipped when sites is zero or negative.
            if (_seatitem.id != -1001 && _seatitem.id != -1002 && _seatitem.sites > 0)
            {
                Font subfont = new Font("宋体", 10);
                offsetY += height - lineHeight;

                RectangleF lineRectangleF = new RectangleF(5, offsetY, width, lineHeight);
                string statusStr = string.Format("{0}", _seatitem.sites);
                g.DrawString(statusStr, subfont, fgbrush, lineRectangleF, stringFormat);
                subfont.Dispose();
            }
            font.Dispose();
            fgbrush.Dispose();
            stringFormat.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SeatControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "SeatControl";
            this.Size = new System.Drawing.Size(100, 100);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SeatControl_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SeatControl_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SeatControl_MouseDoubleClick);
            this.MouseEnter += new System.EventHandler(this.SeatControl_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.SeatControl_MouseLeave);
            this.ResumeLayout(false);
        }
    }
}
