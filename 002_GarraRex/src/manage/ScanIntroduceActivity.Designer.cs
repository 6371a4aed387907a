namespace GarraRex.manage
{
    partial class ScanIntroduceActivity
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.button_seatqrcode = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.bt_setdynamicinfo = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.button_opendoortime = new System.Windows.Forms.Button();
            this.button_waimaifee = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.button_xcxdowncode = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button_kuaichanqrcode = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button_waimaiqrcode = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(15, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(361, 42);
            this.label1.TabIndex = 0;
            this.label1.Text = "主要用于堂食点餐：每个餐桌都有一个不同的二维码";
            // 
            // button_seatqrcode
            // 
            this.button_seatqrcode.BackColor = System.Drawing.Color.SteelBlue;
            this.button_seatqrcode.FlatAppearance.BorderSize = 0;
            this.button_seatqrcode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.button_seatqrcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_seatqrcode.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_seatqrcode.ForeColor = System.Drawing.Color.White;
            this.button_seatqrcode.Location = new System.Drawing.Point(20, 85);
            this.button_seatqrcode.Name = "button_seatqrcode";
            this.button_seatqrcode.Size = new System.Drawing.Size(344, 32);
            this.button_seatqrcode.TabIndex = 6;
            this.button_seatqrcode.Text = "前往获取台位二维码";
            this.button_seatqrcode.UseVisualStyleBackColor = false;
            this.button_seatqrcode.Click += new System.EventHandler(this.button_seatqrcode_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.button_seatqrcode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(25, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(382, 157);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1,台位模式";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.richTextBox2);
            this.groupBox2.Controls.Add(this.bt_setdynamicinfo);
            this.groupBox2.Controls.Add(this.richTextBox1);
            this.groupBox2.Controls.Add(this.button_opendoortime);
            this.groupBox2.Controls.Add(this.button_waimaifee);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.button_xcxdowncode);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(452, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(386, 466);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "4,扫码点餐相关设置";
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox2.ForeColor = System.Drawing.Color.Blue;
            this.richTextBox2.Location = new System.Drawing.Point(25, 28);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox2.Size = new System.Drawing.Size(340, 140);
            this.richTextBox2.TabIndex = 16;
            this.richTextBox2.Text = "[堂食营业时段]指台位和快餐用小程序点餐的时间段；[外卖及时段]表示外卖点餐时需要的打包费单" +
    "价，起送费和配送费以及外卖经营时段设置；[扫码点餐下单确认码]表示客户自主点餐时，为了防止" +
    "误操作，在下单前需要服务员来输入确认码才能下单；[小程序动态显示信息]用于设置在小程序主界" +
    "面顶部显示的动态信息，比如活动打折，菜品推荐，经营计划等。";
            // 
            // bt_setdynamicinfo
            // 
            this.bt_setdynamicinfo.BackColor = System.Drawing.Color.DarkRed;
            this.bt_setdynamicinfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.bt_setdynamicinfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_setdynamicinfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_setdynamicinfo.ForeColor = System.Drawing.Color.White;
            this.bt_setdynamicinfo.Location = new System.Drawing.Point(168, 323);
            this.bt_setdynamicinfo.Name = "bt_setdynamicinfo";
            this.bt_setdynamicinfo.Size = new System.Drawing.Size(75, 23);
            this.bt_setdynamicinfo.TabIndex = 11;
            this.bt_setdynamicinfo.Text = "设置";
            this.bt_setdynamicinfo.UseVisualStyleBackColor = false;
            this.bt_setdynamicinfo.Click += new System.EventHandler(this.bt_setdynamicinfo_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox1.ForeColor = System.Drawing.Color.Blue;
            this.richTextBox1.Location = new System.Drawing.Point(25, 352);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox1.Size = new System.Drawing.Size(342, 99);
            this.richTextBox1.TabIndex = 15;
            this.richTextBox1.Text = "";
            // 
            // button_opendoortime
            // 
            this.button_opendoortime.BackColor = System.Drawing.Color.Black;
            this.button_opendoortime.FlatAppearance.BorderSize = 0;
            this.button_opendoortime.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_opendoortime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_opendoortime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_opendoortime.ForeColor = System.Drawing.Color.White;
            this.button_opendoortime.Location = new System.Drawing.Point(25, 175);
            this.button_opendoortime.Name = "button_opendoortime";
            this.button_opendoortime.Size = new System.Drawing.Size(342, 35);
            this.button_opendoortime.TabIndex = 12;
            this.button_opendoortime.Text = "[堂食营业时段] 08:00-20:00";
            this.button_opendoortime.UseVisualStyleBackColor = false;
            this.button_opendoortime.Click += new System.EventHandler(this.button_opendoortime_Click);
            // 
            // button_waimaifee
            // 
            this.button_waimaifee.BackColor = System.Drawing.Color.Black;
            this.button_waimaifee.FlatAppearance.BorderSize = 0;
            this.button_waimaifee.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_waimaifee.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_waimaifee.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_waimaifee.ForeColor = System.Drawing.Color.White;
            this.button_waimaifee.Location = new System.Drawing.Point(25, 217);
            this.button_waimaifee.Name = "button_waimaifee";
            this.button_waimaifee.Size = new System.Drawing.Size(342, 48);
            this.button_waimaifee.TabIndex = 12;
            this.button_waimaifee.Text = "[外卖及时段] 打包费：1元；起送费：20元；营业时段 08:00-20:00";
            this.button_waimaifee.UseVisualStyleBackColor = false;
            this.button_waimaifee.Click += new System.EventHandler(this.button_waimaifee_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(25, 328);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(137, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "小程序显示的动态信息：";
            // 
            // button_xcxdowncode
            // 
            this.button_xcxdowncode.BackColor = System.Drawing.Color.Black;
            this.button_xcxdowncode.FlatAppearance.BorderSize = 0;
            this.button_xcxdowncode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_xcxdowncode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_xcxdowncode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_xcxdowncode.ForeColor = System.Drawing.Color.Red;
            this.button_xcxdowncode.Location = new System.Drawing.Point(25, 273);
            this.button_xcxdowncode.Name = "button_xcxdowncode";
            this.button_xcxdowncode.Size = new System.Drawing.Size(342, 35);
            this.button_xcxdowncode.TabIndex = 13;
            this.button_xcxdowncode.Text = "扫码点餐下单确认码：00";
            this.button_xcxdowncode.UseVisualStyleBackColor = false;
            this.button_xcxdowncode.Click += new System.EventHandler(this.button_xcxdowncode_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button_kuaichanqrcode);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(25, 203);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(382, 132);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "2,快餐模式";
            // 
            // button_kuaichanqrcode
            // 
            this.button_kuaichanqrcode.BackColor = System.Drawing.Color.SteelBlue;
            this.button_kuaichanqrcode.FlatAppearance.BorderSize = 0;
            this.button_kuaichanqrcode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.button_kuaichanqrcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_kuaichanqrcode.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_kuaichanqrcode.ForeColor = System.Drawing.Color.White;
            this.button_kuaichanqrcode.Location = new System.Drawing.Point(20, 85);
            this.button_kuaichanqrcode.Name = "button_kuaichanqrcode";
            this.button_kuaichanqrcode.Size = new System.Drawing.Size(344, 32);
            this.button_kuaichanqrcode.TabIndex = 6;
            this.button_kuaichanqrcode.Text = "获取快餐二维码";
            this.button_kuaichanqrcode.UseVisualStyleBackColor = false;
            this.button_kuaichanqrcode.Click += new System.EventHandler(this.button_kuaichanqrcode_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(15, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(361, 40);
            this.label3.TabIndex = 0;
            this.label3.Text = "主要用于快餐点餐：客户扫取二维码点餐，通过叫号自助取餐。快餐都用同一个二维码";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button_waimaiqrcode);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox4.Location = new System.Drawing.Point(25, 358);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(382, 132);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "3,外卖模式";
            // 
            // button_waimaiqrcode
            // 
            this.button_waimaiqrcode.BackColor = System.Drawing.Color.SteelBlue;
            this.button_waimaiqrcode.FlatAppearance.BorderSize = 0;
            this.button_waimaiqrcode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.button_waimaiqrcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_waimaiqrcode.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_waimaiqrcode.ForeColor = System.Drawing.Color.White;
            this.button_waimaiqrcode.Location = new System.Drawing.Point(20, 85);
            this.button_waimaiqrcode.Name = "button_waimaiqrcode";
            this.button_waimaiqrcode.Size = new System.Drawing.Size(344, 32);
            this.button_waimaiqrcode.TabIndex = 6;
            this.button_waimaiqrcode.Text = "获取外卖二维码";
            this.button_waimaiqrcode.UseVisualStyleBackColor = false;
            this.button_waimaiqrcode.Click += new System.EventHandler(this.button_waimaiqrcode_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(15, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(361, 40);
            this.label4.TabIndex = 0;
            this.label4.Text = "主要用于外卖点餐：客户扫取二维码点餐，通过骑手为客户送餐。外卖只有一个二维码";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox1.ForeColor = System.Drawing.Color.Red;
            this.checkBox1.Location = new System.Drawing.Point(20, 127);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(250, 19);
            this.checkBox1.TabIndex = 7;
            this.checkBox1.Text = "允许台位扫码点餐先下单后支付";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // ScanIntroduceActivity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 525);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanIntroduceActivity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "扫码点餐介绍";
            this.Shown += new System.EventHandler(this.ScanIntroduceActivity_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_seatqrcode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button_kuaichanqrcode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button_waimaiqrcode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button bt_setdynamicinfo;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button button_waimaifee;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button_xcxdowncode;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.Button button_opendoortime;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
