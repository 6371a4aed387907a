/*
 * Draws one menu tile for a food item and reports clicks on it. The constructor stores the item
 * and its current count. The three count setters change _foodcount and call Invalidate, so
 * FoodControl_Paint redraws the name, a price or status line, and a red count badge whenever the
 * count is above zero. Mouse enter and leave swap the fill and text colors and repaint. Left and
 * right clicks raise OnChoose with true or false, and nothing is raised while the item's guqing
 * flag is set.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using GarraRex.util;

namespace GarraRex.controls
{
    public class FoodControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Quantity shown in the badge. It is a float, so fractional amounts print as they are: 1.5
        /// is drawn as "1.5".
        /// </summary>
        private float _foodcount = 0;
        private GlobalVar.FoodItem _fooditem;

        /// <summary>
        /// These are static, so every FoodControl shares them. MouseLeave restores them, and a
        /// constructor running with systemtheme 1 overwrites the background default for all tiles,
        /// including ones already created.
        /// </summary>
        static Color defaultbgcolor = Color.SteelBlue;
        static Color defaultfgcolor = Color.White;

        /// <summary>
        /// leftorright is true for a left click or left double click and false for a right click.
        /// </summary>
        public delegate void sigChooseHandle(object sender, bool leftorright);
        public event sigChooseHandle OnChoose;

        public float getFoodCount()
        {
            return _foodcount;
        }
        public void setFoodCount(float foodcount)
        {
            _foodcount = foodcount;
            Invalidate();
        }
        public void upFoodCount()
        {
            // Adds exactly one per call, on top of any fraction already held.
            _foodcount++;
            Invalidate();
        }
        public void clearFoodCount()
        {
            _foodcount = 0;
            Invalidate();
        }

        private Color fillrectcolor = FoodControl.defaultbgcolor;
        private Color textcolor = FoodControl.defaultfgcolor;
        public FoodControl(GlobalVar.FoodItem fooditem,float foodcount)
        {
            InitializeComponent();
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.BackColor = Color.SteelBlue;

            if(GlobalVar.systemtheme == 1){
                // The chained assignment sets three things in one step: the current background,
                // the shared default that MouseLeave returns to, and this tile's own fill color.
                this.BackColor = FoodControl.defaultbgcolor = fillrectcolor = GlobalVar.lightmojicolor;
            }
            

            _fooditem = fooditem;
            _foodcount = foodcount;
        }

        public GlobalVar.FoodItem getFoodItem()
        {
            return _fooditem;
        }

        private void FoodControl_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Size size = this.Size;
            int AmountWidth = 40;
            int width = size.Width;
            int height = size.Height;
            // Ten pixels are held back so the status line clears the bottom edge. At the designer
            // size of 189x80 this gives height 70, a name box from y 5 to y 55, and status text
            // drawn at y 55.
            height -= 10;
            int lineHeight = 20;

            Brush bgbrush = new System.Drawing.SolidBrush(fillrectcolor);
            g.FillRectangle(bgbrush, new RectangleF(0, 0, size.Width, size.Height));
            bgbrush.Dispose();

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Center;

            Font font = new Font("宋体", 12, System.Drawing.FontStyle.Bold);
            Brush fgbrush = new SolidBrush(textcolor);

            // A guqing item draws its name in yellow as well, not only its status line.
            if (_fooditem.guqing)
            {
                fgbrush.Dispose();
                fgbrush = new SolidBrush(Color.Yellow);
            }
            int offsetY = 5;
            RectangleF rectangleF = new RectangleF(4, offsetY, width - 7, height - lineHeight);
            g.DrawString(_fooditem.name, font, fgbrush, rectangleF, stringFormat);

            Font subfont = new Font("宋体", 10);
            offsetY += height - lineHeight;
            string statusStr = "￥" + _fooditem.price.ToString() + "/" + _fooditem.unit;
            // guqing takes precedence. Otherwise, items with size models show the count of entries
            // DecodeSizeModels returns, in cyan, instead of the single price.
            if (_fooditem.guqing)
            {
                fgbrush.Dispose();
                fgbrush = new SolidBrush(Color.Yellow);
                statusStr = "[沽清]";
            }else if(_fooditem.sizemodels.Length>0){
                List<GarraRex.util.Structs.FoodGuige> guiges = GlobalFunc.DecodeSizeModels(_fooditem.sizemodels);
                fgbrush.Dispose();
                fgbrush = new SolidBrush(Color.Cyan);
                statusStr = "[" + guiges.Count + "种规格]";
            }

            g.DrawString(statusStr, subfont, fgbrush, 4, offsetY);

            if (_foodcount > 0)
            {
                // Badge text is always white, whatever brush the status line used.
                fgbrush.Dispose();
                fgbrush = new SolidBrush(Color.White);
                // The badge is a 34-pixel circle centred in the rightmost 40 pixels at half the
                // height. For 189x80 the centre is (169, 40) and the bounding box starts at (152,
                // 23).
                int AmountX = width - AmountWidth;
                int radius = 17;
                Point leftup = new Point(AmountX + AmountWidth / 2, size.Height / 2);
                leftup.Offset(-radius, -radius);
                RectangleF rectangle = new RectangleF(leftup, new SizeF(radius * 2, radius * 2));
                g.FillEllipse(Brushes.Red, rectangle);

                Font countfont = new Font("宋体", 9, System.Drawing.FontStyle.Bold);

                StringFormat countformat = new StringFormat();
                countformat.Alignment = StringAlignment.Center;
                countformat.LineAlignment = StringAlignment.Center;
                string foodcount = string.Format("{0}", _foodcount);
                g.DrawString(foodcount, countfont, fgbrush, rectangle, countformat);
                countfont.Dispose();
                countformat.Dispose();
            }
            font.Dispose();
            subfont.Dispose();
            fgbrush.Dispose();
            stringFormat.Dispose();
        }

        private void FoodControl_MouseEnter(object sender, EventArgs e)
        {
            // The hover colors are fixed and ignore the theme. MouseLeave puts back the shared
            // defaults.
            fillrectcolor = Color.SkyBlue;
            textcolor = Color.White;
            this.Invalidate();
        }

        private void FoodControl_MouseLeave(object sender, EventArgs e)
        {
            fillrectcolor = FoodControl.defaultbgcolor;
            textcolor = FoodControl.defaultfgcolor;
            this.Invalidate();
        }

        private void FoodControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Items flagged guqing ignore clicks, so no choice is reported for them.
            if (_fooditem.guqing)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                OnChoose(this, true);
            }else if(MouseButtons.Right == e.Button){
                OnChoose(this, false);
            };
        }
        /// <summary>
        /// WinForms raises MouseClick for the first click of a double click and MouseDoubleClick
        /// for the second. A quick left double click therefore reports two left choices.
        /// </summary>
        private void FoodControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (_fooditem.guqing)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                OnChoose(this, true);
            }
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
            // FoodControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Cursor = System.Windows.Forms.Cursors.PanNW;
            this.DoubleBuffered = true;
            this.Name = "FoodControl";
            this.Size = new System.Drawing.Size(189, 80);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FoodControl_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FoodControl_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FoodControl_MouseDoubleClick);
            this.MouseEnter += new System.EventHandler(this.FoodControl_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.FoodControl_MouseLeave);
            this.ResumeLayout(false);
        }
    }
}
