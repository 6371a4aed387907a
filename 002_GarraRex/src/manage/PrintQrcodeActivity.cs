/*
 * Renders a seat's QR code as a labelled card and lets the user print it or save it. The
 * constructor looks up the seat and its floor and encodes a link carrying the current phone, seat
 * id and codeid. It then passes the code bitmap to getTextAndBitmapBoth, which draws it on a white
 * bitmap together with the seat name, floor name and a fixed caption. The resulting card is kept
 * in _qrcodeimage and shown in the picture box. The save handler writes that card as JPEG, and the
 * print handler doubles its size before handing it to PrintTask.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using GarraRex.util;
using GarraRex.toast;
using GarraRex.dialog;
using GarraRex.print;

namespace GarraRex.manage
{
    public class PrintQrcodeActivity : System.Windows.Forms.Form
    {
        /// <summary>
        /// Composed card image. Only the constructor sets it, and both button handlers read it and
        /// do nothing while it is null.
        /// </summary>
        private System.Drawing.Image _qrcodeimage = null;
        private GlobalVar.SeatItem seatitem;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_promit;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button_printqrcode;
        private System.Windows.Forms.Button button_saveqrcode;
        private System.Windows.Forms.GroupBox groupBox1;

        public PrintQrcodeActivity(int seatid)
        {
            InitializeComponent();
            this.seatitem = GlobalFunc.getSeatItemBySeatId(seatid);
            // When the seat id is unknown the form closes as soon as it loads and _qrcodeimage stays
            // null, so the save and print handlers do nothing.
            if (this.seatitem != null)
            {
                string floorname = "";
                // A missing floor is not an error: the floor line on the card is simply drawn as
                // an empty string.
                GlobalVar.FloorItem floorItem = GlobalFunc.getFloorItemByFloorId(this.seatitem.floorid);
                if(floorItem != null)
                {
                    floorname = floorItem.name;
                }

                string urlstr = "https://www.qrorder.example?phone=" + GlobalVar._current_phone + "&seatid=" + this.seatitem.id.ToString() + "&codeid=" + this.seatitem.codeid + "&type=-1";
                Bitmap bitmapQrcode = BarcodeHelper.Generate(urlstr, 180, 180);
                this.pictureBox1.Image = _qrcodeimage = this.getTextAndBitmapBoth(bitmapQrcode, this.seatitem.name, floorname);
                // The source code bitmap can be disposed here because getTextAndBitmapBoth has
                // already drawn it into a separate bitmap.
                bitmapQrcode.Dispose();
            }
            else
            {
                this.Load += (s, e) => Close();
            }

        }

        /// <summary>
        /// Pads the code by 10 px on each side and 80 px vertically. For a 180×180 code the card is
        /// 200×260: the seat name sits in y 10–30, the floor in y 30–50, the code at (10,55) down
        /// to y 235, and the caption in y 240–260. The Graphics, fonts, brushes and format are
        /// disposed, but the returned bitmap belongs to the caller.
        /// </summary>
        private Image getTextAndBitmapBoth(Bitmap bitmap, string seatname, string floorname)
        {
            int width = bitmap.Width + 20;
            int height = bitmap.Height + 80;
            Bitmap bm = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bm);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.Clear(Color.White);

            //文本在指定区域内显示的格式
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;//居中显示
            strFormat.LineAlignment = StringAlignment.Center;//垂直居中显示
            //写座位名称
            Font font_seatname = new Font("宋体", 11.0f, FontStyle.Bold);
            Brush brush_seatname = new SolidBrush(Color.Black);
            RectangleF rectangle_seatname = new RectangleF(0, 10, width, 20);
            g.DrawString(seatname, font_seatname, brush_seatname, rectangle_seatname, strFormat);
            //写座位所在楼层
            Font font_floorname = new Font("宋体", 9.0f);
            Brush brush_floorname = new SolidBrush(Color.Black);
            rectangle_seatname = new RectangleF(0, 30, width, 20);
            g.DrawString(floorname, font_floorname, brush_floorname, rectangle_seatname, strFormat);

            //写Bitmap
            g.DrawImage(bitmap, 10, 10 + 45);

            //写底部文字
            RectangleF rectangle_bottom = new RectangleF(0, bitmap.Height + 60, width, 20);
            g.DrawString("微信扫一扫，开始点菜", font_floorname, brush_floorname, rectangle_bottom, strFormat);
            font_seatname.Dispose();
            brush_seatname.Dispose();
            font_floorname.Dispose();
            brush_floorname.Dispose();
            strFormat.Dispose();
            g.Dispose();
            return bm;
        }

        private void button_saveqrcode_Click(object sender, EventArgs e)
        {
            if (this._qrcodeimage != null)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "JPEG图片（*.jpg）|*.jpg";
                sfd.RestoreDirectory = true;//保持上一次的浏览路径
                // The suggested file name is the seat name, so the user starts from one file per
                // seat.
                sfd.FileName = this.seatitem.name + ".jpg";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string out_path = sfd.FileName.ToString();
                    this._qrcodeimage.Save(out_path, ImageFormat.Jpeg);  //存储为jpeg格式
                }
            }
        }

        private void button_printqrcode_Click(object sender, EventArgs e)
        {
            if (this._qrcodeimage != null)
            {
                Bitmap bitmap = null;
                // The cast holds because _qrcodeimage is the Bitmap built by getTextAndBitmapBoth.
                // The print copy doubles each side, so a 200×260 card becomes 400×520.
                ImageProcessor.ResizeImage((Bitmap)this._qrcodeimage, this._qrcodeimage.Width*2, this._qrcodeimage.Height*2, ref bitmap);
                PrintTask.gotoBillPrintTask(bitmap);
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

        /// <summary>
        /// Designer layout. The picture box starts with a resource image that the constructor
        /// replaces, and its 190×271 area with CenterImage holds the 200×260 card built from a
        /// 180×180 code.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_promit = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button_printqrcode = new System.Windows.Forms.Button();
            this.button_saveqrcode = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_promit
            // 
            this.label_promit.ForeColor = System.Drawing.Color.Blue;
            this.label_promit.Location = new System.Drawing.Point(40, 420);
            this.label_promit.Name = "label_promit";
            this.label_promit.Size = new System.Drawing.Size(211, 42);
            this.label_promit.TabIndex = 9;
            this.label_promit.Text = "你可以打印出来，或者保存到电脑中自己编辑后贴在餐桌上";
            this.label_promit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = GarraRex.Properties.Resources.lannelia108;
            this.pictureBox1.Location = new System.Drawing.Point(39, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(190, 271);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // button_printqrcode
            // 
            this.button_printqrcode.BackColor = System.Drawing.Color.Black;
            this.button_printqrcode.FlatAppearance.BorderSize = 0;
            this.button_printqrcode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_printqrcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_printqrcode.ForeColor = System.Drawing.Color.White;
            this.button_printqrcode.Location = new System.Drawing.Point(39, 322);
            this.button_printqrcode.Name = "button_printqrcode";
            this.button_printqrcode.Size = new System.Drawing.Size(190, 27);
            this.button_printqrcode.TabIndex = 6;
            this.button_printqrcode.Text = "打印二维码";
            this.button_printqrcode.UseVisualStyleBackColor = false;
            this.button_printqrcode.Click += new System.EventHandler(this.button_printqrcode_Click);
            // 
            // button_saveqrcode
            // 
            this.button_saveqrcode.BackColor = System.Drawing.Color.Black;
            this.button_saveqrcode.FlatAppearance.BorderSize = 0;
            this.button_saveqrcode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_saveqrcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_saveqrcode.ForeColor = System.Drawing.Color.White;
            this.button_saveqrcode.Location = new System.Drawing.Point(39, 357);
            this.button_saveqrcode.Name = "button_saveqrcode";
            this.button_saveqrcode.Size = new System.Drawing.Size(190, 27);
            this.button_saveqrcode.TabIndex = 6;
            this.button_saveqrcode.Text = "保存二维码";
            this.button_saveqrcode.UseVisualStyleBackColor = false;
            this.button_saveqrcode.Click += new System.EventHandler(this.button_saveqrcode_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.button_printqrcode);
            this.groupBox1.Controls.Add(this.button_saveqrcode);
            this.groupBox1.ForeColor = System.Drawing.Color.Red;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(275, 404);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // PrintQrcodeActivity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 470);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label_promit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintQrcodeActivity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "小程序扫码点餐二维码";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
