/*
 * A clickable tile that draws a title in white, centred, and carries an integer id. Its background
 * has three states: the default colour when idle, the choose colour after Choose(true), and a
 * hover colour while the mouse is over it. Leaving the tile restores whichever of the first two
 * matches the stored flag. A click or double click sets that flag and raises OnChoose with the id,
 * leaving the subscriber to clear any other tiles.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace GarraRex.controls
{
    public partial class FtypeControl : UserControl
    {
        /// <summary>
        /// Selection flag that Choose and the mouse handlers set and MouseLeave reads to pick the
        /// background.
        /// </summary>
        private bool _ischoosed = false;
        private int _ftypeid = 0;

        Color defaultbgcolor = Color.SteelBlue;
        Color choosebgcolor = Color.DarkRed;
        string _title = "";
        public FtypeControl(int ftypeid, string title)
        {
            InitializeComponent();
            // These styles send all painting through FtypeControl_Paint into an off-screen buffer,
            // so the tile does not flicker when its colour changes.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            _ftypeid = ftypeid;
            _title = title;

            // Replaces the ForestGreen set by InitializeComponent, so a new tile always starts in
            // the default colour.
            this.BackColor = this.defaultbgcolor;
        }

        public int getId()
        {
            return _ftypeid;
        }
        public void Choose(bool state)
        {
            _ischoosed = state;
            if (_ischoosed)
            {
                this.BackColor = choosebgcolor;
            }
            else
            {
                this.BackColor = defaultbgcolor;
            }
        }
        private void FtypeControl_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Size sz = this.Size;
            // Leaves a 2-pixel margin on each side and a further 20 pixels on the right. For the
            // default 141x41 size the text box is 117x37 at (2,2).
            int width = sz.Width - 4 - 20;
            int height = sz.Height - 4;

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            // The font, brush and format are created on every paint and disposed at the end of the
            // handler.
            Font font = new Font("宋体", 11, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.White);
            RectangleF rect = new RectangleF(2, 2, width, height);
            g.DrawString(_title, font, brush, rect, format);
            font.Dispose();
            brush.Dispose();
            format.Dispose();
        }
        public delegate void sigChooseHandle(Object sender, int ftypeid);
        public event sigChooseHandle OnChoose;

        private void FtypeControl_MouseEnter(object sender, EventArgs e)
        {
            this.BackColor = Color.CadetBlue;
        }

        private void FtypeControl_MouseLeave(object sender, EventArgs e)
        {
            if (_ischoosed)
            {
                this.BackColor = choosebgcolor;
            }
            else
            {
                this.BackColor = defaultbgcolor;
            }
        }

        private void FtypeControl_MouseClick(object sender, MouseEventArgs e)
        {
            _ischoosed = true;
            // Only the flag changes here. The background keeps the hover colour until MouseLeave
            // applies the choose colour.
            this.Invalidate();

            // Subscribers receive both the tile and its id.
            OnChoose(this, this._ftypeid);
        }

        private void FtypeControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            _ischoosed = true;
            this.Invalidate();

            OnChoose(this, this._ftypeid);
        }
    }
}
