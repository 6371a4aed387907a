/*
 * Paints a fixed-size tile with its caption centred in bold white text on a background that
 * switches between two colours. The tile never changes its own chosen state: setChoosed sets both
 * the flag and the colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.controls
{
    /// <summary>
    /// A size or taste tile of ChooseGuigePanel. A click raises OnChoose; the host decides whether
    /// the tile is chosen, and a chosen tile takes the colour set with setChooseBColor.
    /// </summary>
    public class GuigeControl : UserControl
    {
        public delegate void sigChooseHandle(object sender);
        public event sigChooseHandle OnChoose;

        private string _caption;
        /// <summary>
        /// The flag and colours start as not chosen, slate grey, and red as the chosen colour.
        /// </summary>
        private bool _choosed = false;
        private Color defaultbgcolor = Color.SlateGray;
        private Color choosebgcolor = Color.Red;

        public GuigeControl(string caption)
        {
            _caption = caption;
            // Double-buffered user painting keeps the tile from flickering when its colour
            // changes.
            SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Size = new Size(136, 48);
            Margin = new Padding(4);
            Cursor = Cursors.Hand;
            BackColor = defaultbgcolor;
            MouseClick += new MouseEventHandler(GuigeControl_MouseClick);
        }

        /// <summary>
        /// Only affects later setChoosed calls; a tile that is already chosen keeps its current
        /// colour.
        /// </summary>
        public void setChooseBColor(Color color)
        {
            choosebgcolor = color;
        }

        public void setChoosed(bool state)
        {
            _choosed = state;
            BackColor = _choosed ? choosebgcolor : defaultbgcolor;
        }

        public bool getChoosed()
        {
            return _choosed;
        }

        public string getCaption()
        {
            return _caption;
        }

        private void GuigeControl_MouseClick(object sender, MouseEventArgs e)
        {
            OnChoose(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The font and format are created per paint and disposed right after drawing.
            using (Font font = new Font("宋体", 11, FontStyle.Bold))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                e.Graphics.DrawString(_caption, font, Brushes.White, ClientRectangle, format);
            }
        }
    }
}
