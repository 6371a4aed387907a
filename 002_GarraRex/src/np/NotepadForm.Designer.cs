namespace GarraRex.np
{
    partial class NotepadForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.button_in = new System.Windows.Forms.Button();
            this.label_today_in = new System.Windows.Forms.Label();
            this.label_today_out = new System.Windows.Forms.Label();
            this.label_today_jiyu = new System.Windows.Forms.Label();
            this.button_out = new System.Windows.Forms.Button();
            this.button_report = new System.Windows.Forms.Button();
            this.button_clearnotepad = new System.Windows.Forms.Button();
            this.label_month_in = new System.Windows.Forms.Label();
            this.label_month_out = new System.Windows.Forms.Label();
            this.label_month_jiyu = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_year_in = new System.Windows.Forms.Label();
            this.label_year_out = new System.Windows.Forms.Label();
            this.label_year_jiyu = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label_todaypaymentmoney = new System.Windows.Forms.Label();
            this.label_todaypayquitmoney = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_in
            // 
            this.button_in.BackColor = System.Drawing.Color.DarkGreen;
            this.button_in.FlatAppearance.BorderSize = 0;
            this.button_in.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_in.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_in.ForeColor = System.Drawing.Color.White;
            this.button_in.Location = new System.Drawing.Point(22, 199);
            this.button_in.Name = "button_in";
            this.button_in.Size = new System.Drawing.Size(121, 32);
            this.button_in.TabIndex = 2;
            this.button_in.Text = "收入一笔";
            this.button_in.UseVisualStyleBackColor = false;
            this.button_in.Click += new System.EventHandler(this.button_in_Click);
            // 
            // label_today_in
            // 
            this.label_today_in.AutoSize = true;
            this.label_today_in.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_today_in.Location = new System.Drawing.Point(22, 65);
            this.label_today_in.Name = "label_today_in";
            this.label_today_in.Size = new System.Drawing.Size(82, 14);
            this.label_today_in.TabIndex = 4;
            this.label_today_in.Text = "当日收入：";
            // 
            // label_today_out
            // 
            this.label_today_out.AutoSize = true;
            this.label_today_out.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_today_out.ForeColor = System.Drawing.Color.Blue;
            this.label_today_out.Location = new System.Drawing.Point(22, 90);
            this.label_today_out.Name = "label_today_out";
            this.label_today_out.Size = new System.Drawing.Size(82, 14);
            this.label_today_out.TabIndex = 4;
            this.label_today_out.Text = "当日支出：";
            // 
            // label_today_jiyu
            // 
            this.label_today_jiyu.AutoSize = true;
            this.label_today_jiyu.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_today_jiyu.ForeColor = System.Drawing.Color.Red;
            this.label_today_jiyu.Location = new System.Drawing.Point(22, 115);
            this.label_today_jiyu.Name = "label_today_jiyu";
            this.label_today_jiyu.Size = new System.Drawing.Size(82, 14);
            this.label_today_jiyu.TabIndex = 4;
            this.label_today_jiyu.Text = "当日结余：";
            // 
            // button_out
            // 
            this.button_out.BackColor = System.Drawing.Color.DarkGreen;
            this.button_out.FlatAppearance.BorderSize = 0;
            this.button_out.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_out.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_out.ForeColor = System.Drawing.Color.White;
            this.button_out.Location = new System.Drawing.Point(184, 199);
            this.button_out.Name = "button_out";
            this.button_out.Size = new System.Drawing.Size(121, 32);
            this.button_out.TabIndex = 2;
            this.button_out.Text = "支出一笔";
            this.button_out.UseVisualStyleBackColor = false;
            this.button_out.Click += new System.EventHandler(this.button_out_Click);
            // 
            // button_report
            // 
            this.button_report.BackColor = System.Drawing.Color.Black;
            this.button_report.FlatAppearance.BorderSize = 0;
            this.button_report.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_report.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_report.ForeColor = System.Drawing.Color.White;
            this.button_report.Location = new System.Drawing.Point(22, 237);
            this.button_report.Name = "button_report";
            this.button_report.Size = new System.Drawing.Size(121, 32);
            this.button_report.TabIndex = 2;
            this.button_report.Text = "统计报表";
            this.button_report.UseVisualStyleBackColor = false;
            this.button_report.Click += new System.EventHandler(this.button_report_Click);
            // 
            // button_clearnotepad
            // 
            this.button_clearnotepad.BackColor = System.Drawing.Color.DarkRed;
            this.button_clearnotepad.FlatAppearance.BorderSize = 0;
            this.button_clearnotepad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_clearnotepad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_clearnotepad.ForeColor = System.Drawing.Color.White;
            this.button_clearnotepad.Location = new System.Drawing.Point(184, 237);
            this.button_clearnotepad.Name = "button_clearnotepad";
            this.button_clearnotepad.Size = new System.Drawing.Size(121, 32);
            this.button_clearnotepad.TabIndex = 2;
            this.button_clearnotepad.Text = "清空帐本";
            this.button_clearnotepad.UseVisualStyleBackColor = false;
            this.button_clearnotepad.Click += new System.EventHandler(this.button_clearnotepad_Click);
            // 
            // label_month_in
            // 
            this.label_month_in.AutoSize = true;
            this.label_month_in.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_month_in.Location = new System.Drawing.Point(20, 295);
            this.label_month_in.Name = "label_month_in";
            this.label_month_in.Size = new System.Drawing.Size(70, 12);
            this.label_month_in.TabIndex = 4;
            this.label_month_in.Text = "本月收入：";
            // 
            // label_month_out
            // 
            this.label_month_out.AutoSize = true;
            this.label_month_out.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_month_out.ForeColor = System.Drawing.Color.Blue;
            this.label_month_out.Location = new System.Drawing.Point(20, 321);
            this.label_month_out.Name = "label_month_out";
            this.label_month_out.Size = new System.Drawing.Size(70, 12);
            this.label_month_out.TabIndex = 4;
            this.label_month_out.Text = "本月支出：";
            // 
            // label_month_jiyu
            // 
            this.label_month_jiyu.AutoSize = true;
            this.label_month_jiyu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_month_jiyu.ForeColor = System.Drawing.Color.Red;
            this.label_month_jiyu.Location = new System.Drawing.Point(20, 346);
            this.label_month_jiyu.Name = "label_month_jiyu";
            this.label_month_jiyu.Size = new System.Drawing.Size(70, 12);
            this.label_month_jiyu.TabIndex = 4;
            this.label_month_jiyu.Text = "本月结余：";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(23, 369);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 1);
            this.panel1.TabIndex = 5;
            // 
            // label_year_in
            // 
            this.label_year_in.AutoSize = true;
            this.label_year_in.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_year_in.Location = new System.Drawing.Point(20, 382);
            this.label_year_in.Name = "label_year_in";
            this.label_year_in.Size = new System.Drawing.Size(70, 12);
            this.label_year_in.TabIndex = 4;
            this.label_year_in.Text = "本年收入：";
            // 
            // label_year_out
            // 
            this.label_year_out.AutoSize = true;
            this.label_year_out.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_year_out.ForeColor = System.Drawing.Color.Blue;
            this.label_year_out.Location = new System.Drawing.Point(20, 409);
            this.label_year_out.Name = "label_year_out";
            this.label_year_out.Size = new System.Drawing.Size(70, 12);
            this.label_year_out.TabIndex = 4;
            this.label_year_out.Text = "本年支出：";
            // 
            // label_year_jiyu
            // 
            this.label_year_jiyu.AutoSize = true;
            this.label_year_jiyu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_year_jiyu.ForeColor = System.Drawing.Color.Red;
            this.label_year_jiyu.Location = new System.Drawing.Point(20, 434);
            this.label_year_jiyu.Name = "label_year_jiyu";
            this.label_year_jiyu.Size = new System.Drawing.Size(70, 12);
            this.label_year_jiyu.TabIndex = 4;
            this.label_year_jiyu.Text = "本年结余：";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CalendarFont = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePicker1.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePicker1.Location = new System.Drawing.Point(25, 22);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(280, 24);
            this.dateTimePicker1.TabIndex = 6;
            this.dateTimePicker1.CloseUp += new System.EventHandler(this.dateTimePicker1_CloseUp);
            // 
            // label_todaypaymentmoney
            // 
            this.label_todaypaymentmoney.AutoSize = true;
            this.label_todaypaymentmoney.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_todaypaymentmoney.ForeColor = System.Drawing.Color.Teal;
            this.label_todaypaymentmoney.Location = new System.Drawing.Point(22, 140);
            this.label_todaypaymentmoney.Name = "label_todaypaymentmoney";
            this.label_todaypaymentmoney.Size = new System.Drawing.Size(112, 14);
            this.label_todaypaymentmoney.TabIndex = 4;
            this.label_todaypaymentmoney.Text = "当日销售收入：";
            // 
            // label_todaypayquitmoney
            // 
            this.label_todaypayquitmoney.AutoSize = true;
            this.label_todaypayquitmoney.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_todaypayquitmoney.ForeColor = System.Drawing.Color.Magenta;
            this.label_todaypayquitmoney.Location = new System.Drawing.Point(22, 165);
            this.label_todaypayquitmoney.Name = "label_todaypayquitmoney";
            this.label_todaypayquitmoney.Size = new System.Drawing.Size(112, 14);
            this.label_todaypayquitmoney.TabIndex = 4;
            this.label_todaypayquitmoney.Text = "当日退单支出：";
            // 
            // NotepadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 469);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label_year_jiyu);
            this.Controls.Add(this.label_month_jiyu);
            this.Controls.Add(this.label_year_out);
            this.Controls.Add(this.label_month_out);
            this.Controls.Add(this.label_year_in);
            this.Controls.Add(this.label_todaypayquitmoney);
            this.Controls.Add(this.label_today_jiyu);
            this.Controls.Add(this.label_month_in);
            this.Controls.Add(this.label_todaypaymentmoney);
            this.Controls.Add(this.label_today_out);
            this.Controls.Add(this.label_today_in);
            this.Controls.Add(this.button_clearnotepad);
            this.Controls.Add(this.button_out);
            this.Controls.Add(this.button_report);
            this.Controls.Add(this.button_in);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotepadForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "记帐本";
            this.Shown += new System.EventHandler(this.NotepadForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_in;
        private System.Windows.Forms.Label label_today_in;
        private System.Windows.Forms.Label label_today_out;
        private System.Windows.Forms.Label label_today_jiyu;
        private System.Windows.Forms.Button button_out;
        private System.Windows.Forms.Button button_report;
        private System.Windows.Forms.Button button_clearnotepad;
        private System.Windows.Forms.Label label_month_in;
        private System.Windows.Forms.Label label_month_out;
        private System.Windows.Forms.Label label_month_jiyu;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_year_in;
        private System.Windows.Forms.Label label_year_out;
        private System.Windows.Forms.Label label_year_jiyu;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label_todaypaymentmoney;
        private System.Windows.Forms.Label label_todaypayquitmoney;
    }
}
