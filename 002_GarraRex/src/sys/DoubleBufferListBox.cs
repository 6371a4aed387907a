/*
 * An owner-drawn list box that paints every row itself. Each row's rectangle is filled, its text
 * centred, and a dashed separator drawn along its bottom edge. The selected row is dark red with
 * white text. Rows are the measured height plus 30 pixels. Theme 1 in GlobalVar.systemtheme gives
 * a steel-blue background with white text, and any other value gives the gray-white background
 * with black text. Every selection change repaints the whole control and raises OnChoose with the
 * new SelectedIndex.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using GarraRex;

namespace GarraRex.sys
{
    class DoubleBufferListBox : ListBox
    {
        /// <summary>
        /// Subscribers get the row index, not the item object.
        /// </summary>
        public delegate void sigChooseHandle(int itemid);
        public event sigChooseHandle OnChoose;
        
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;
                return handleParam;
            }
        }
        /// <summary>
        /// Text colour for unselected rows only. The selected row is always drawn in white.
        /// </summary>
        Color fontcolor = Color.Black;
        public DoubleBufferListBox()
        {
            this.BackColor = GlobalVar.graywhitecolor;
            this.ForeColor = Color.Black;
            BorderStyle = BorderStyle.None;
            SelectionMode = SelectionMode.One;

            if (GlobalVar.systemtheme == 1)
            {
                this.BackColor = Color.SteelBlue;
                fontcolor = Color.White;
            }

            // OwnerDrawVariable makes MeasureItem fire for each item, which is how the extra 30
            // pixels reach every row.
            DrawMode = DrawMode.OwnerDrawVariable;                        
            this.Font = new Font("宋体", 11, FontStyle.Bold);

            // UserPaint routes painting to the OnPaint override below instead of the native list
            // drawing.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles(); //强制更新样式


            DrawItem += new DrawItemEventHandler(listBox1_DrawItem);
            MeasureItem += new MeasureItemEventHandler(listBox1_MeasureItem);
            SelectedIndexChanged += new EventHandler(listBox1_SelectedIndexChanged);
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Invalidate();
            // The index passed on is -1 whenever the selection has been cleared.
            OnChoose(this.SelectedIndex);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            
            for (int i = 0; i < this.Items.Count ; i++)
            {
                // GetItemRectangle returns the row's position within the control at the current
                // scroll offset.
                Rectangle rect = this.GetItemRectangle(i);
                if (SelectedIndex == i)
                {
                   // 绘制被选中项的背景色
                    Brush bgbrush = new SolidBrush(Color.DarkRed);
                    g.FillRectangle(bgbrush, rect);
                    bgbrush.Dispose();
               }
                else
                {
                   // 用 ListBox 背景色填充整个条目区域
                    Brush bgbrush = new SolidBrush(this.BackColor);
                    g.FillRectangle(bgbrush, rect);
                    bgbrush.Dispose();
                }
                // 获取指定项的文本内容
                String text = Items[i].ToString();
                // 设置字符串格式为：水平、垂直居中对齐
                StringFormat strFormat = new StringFormat();
                strFormat.LineAlignment = StringAlignment.Center;
                strFormat.Alignment = StringAlignment.Center;
                if (SelectedIndex == i)
                {
                    // 为当前项绘制白色字符串
                    Brush fgbrush = new SolidBrush(Color.White);
                    e.Graphics.DrawString(text, this.Font, fgbrush, rect, strFormat);
                    fgbrush.Dispose();
                }
                else
                {
                    // 为非当前项绘制字体颜色的字符串
                    Brush fgbrush = new SolidBrush(fontcolor);
                    e.Graphics.DrawString(text, this.Font, fgbrush, rect, strFormat);
                    fgbrush.Dispose();
                }
                Pen pen = new Pen(Color.DarkGray,1.0f) ;
                pen.DashStyle = DashStyle.Dash;
                // Rectangle.Bottom is exclusive, so Bottom-1 places the dashed line on the row's
                // last pixel row.
                e.Graphics.DrawLine(pen, rect.Left, rect.Bottom-1, rect.Right, rect.Bottom-1);
                pen.Dispose();
                strFormat.Dispose();
           }
            
            // Called after the rows are drawn, so any Paint subscribers draw on top of them.
            base.OnPaint(e);
        }

        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            //各项由 OnPaint 画出, 这里不再重画
        }

        private void listBox1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Adds 30 pixels to the height the system measured. A measured height of 16, for
            // example, gives a 46-pixel row.
            e.ItemHeight = e.ItemHeight + 30;
        }
    }
}
