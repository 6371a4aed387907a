namespace GarraRex.manage
{
    partial class ClearDatasForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.button_senddx = new System.Windows.Forms.Button();
            this.button_today = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button_thisweek = new System.Windows.Forms.Button();
            this.button_thismonth = new System.Windows.Forms.Button();
            this.button_thisjidu = new System.Windows.Forms.Button();
            this.button_thisyear = new System.Windows.Forms.Button();
            this.button_clearall = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_senddx
            // 
            this.button_senddx.Location = new System.Drawing.Point(202, 28);
            this.button_senddx.Name = "button_senddx";
            this.button_senddx.Size = new System.Drawing.Size(88, 23);
            this.button_senddx.TabIndex = 0;
            this.button_senddx.Text = "发送验证码";
            this.button_senddx.UseVisualStyleBackColor = true;
            this.button_senddx.Click += new System.EventHandler(this.button_senddx_Click);
            // 
            // button_today
            // 
            this.button_today.BackColor = System.Drawing.Color.DarkRed;
            this.button_today.FlatAppearance.BorderSize = 0;
            this.button_today.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_today.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_today.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_today.ForeColor = System.Drawing.Color.White;
            this.button_today.Location = new System.Drawing.Point(34, 87);
            this.button_today.Name = "button_today";
            this.button_today.Size = new System.Drawing.Size(256, 32);
            this.button_today.TabIndex = 9;
            this.button_today.Text = "清除当天";
            this.button_today.UseVisualStyleBackColor = false;
            this.button_today.Click += new System.EventHandler(this.button_today_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new System.Drawing.Point(34, 28);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(162, 23);
            this.textBox1.TabIndex = 10;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_thisweek
            // 
            this.button_thisweek.BackColor = System.Drawing.Color.DarkRed;
            this.button_thisweek.Enabled = false;
            this.button_thisweek.FlatAppearance.BorderSize = 0;
            this.button_thisweek.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_thisweek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_thisweek.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_thisweek.ForeColor = System.Drawing.Color.White;
            this.button_thisweek.Location = new System.Drawing.Point(34, 128);
            this.button_thisweek.Name = "button_thisweek";
            this.button_thisweek.Size = new System.Drawing.Size(256, 32);
            this.button_thisweek.TabIndex = 9;
            this.button_thisweek.Text = "清除本周";
            this.button_thisweek.UseVisualStyleBackColor = false;
            this.button_thisweek.Click += new System.EventHandler(this.button_thisweek_Click);
            // 
            // button_thismonth
            // 
            this.button_thismonth.BackColor = System.Drawing.Color.DarkRed;
            this.button_thismonth.Enabled = false;
            this.button_thismonth.FlatAppearance.BorderSize = 0;
            this.button_thismonth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_thismonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_thismonth.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_thismonth.ForeColor = System.Drawing.Color.White;
            this.button_thismonth.Location = new System.Drawing.Point(34, 169);
            this.button_thismonth.Name = "button_thismonth";
            this.button_thismonth.Size = new System.Drawing.Size(256, 32);
            this.button_thismonth.TabIndex = 9;
            this.button_thismonth.Text = "清除本月";
            this.button_thismonth.UseVisualStyleBackColor = false;
            this.button_thismonth.Click += new System.EventHandler(this.button_thismonth_Click);
            // 
            // button_thisjidu
            // 
            this.button_thisjidu.BackColor = System.Drawing.Color.DarkRed;
            this.button_thisjidu.Enabled = false;
            this.button_thisjidu.FlatAppearance.BorderSize = 0;
            this.button_thisjidu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_thisjidu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_thisjidu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_thisjidu.ForeColor = System.Drawing.Color.White;
            this.button_thisjidu.Location = new System.Drawing.Point(34, 210);
            this.button_thisjidu.Name = "button_thisjidu";
            this.button_thisjidu.Size = new System.Drawing.Size(256, 32);
            this.button_thisjidu.TabIndex = 9;
            this.button_thisjidu.Text = "清除本季度";
            this.button_thisjidu.UseVisualStyleBackColor = false;
            this.button_thisjidu.Click += new System.EventHandler(this.button_thisjidu_Click);
            // 
            // button_thisyear
            // 
            this.button_thisyear.BackColor = System.Drawing.Color.DarkRed;
            this.button_thisyear.Enabled = false;
            this.button_thisyear.FlatAppearance.BorderSize = 0;
            this.button_thisyear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_thisyear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_thisyear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_thisyear.ForeColor = System.Drawing.Color.White;
            this.button_thisyear.Location = new System.Drawing.Point(34, 251);
            this.button_thisyear.Name = "button_thisyear";
            this.button_thisyear.Size = new System.Drawing.Size(256, 32);
            this.button_thisyear.TabIndex = 9;
            this.button_thisyear.Text = "清除本年";
            this.button_thisyear.UseVisualStyleBackColor = false;
            this.button_thisyear.Click += new System.EventHandler(this.button_thisyear_Click);
            // 
            // button_clearall
            // 
            this.button_clearall.BackColor = System.Drawing.Color.DarkRed;
            this.button_clearall.FlatAppearance.BorderSize = 0;
            this.button_clearall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_clearall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_clearall.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_clearall.ForeColor = System.Drawing.Color.White;
            this.button_clearall.Location = new System.Drawing.Point(34, 292);
            this.button_clearall.Name = "button_clearall";
            this.button_clearall.Size = new System.Drawing.Size(256, 32);
            this.button_clearall.TabIndex = 9;
            this.button_clearall.Text = "清除全部";
            this.button_clearall.UseVisualStyleBackColor = false;
            this.button_clearall.Click += new System.EventHandler(this.button_clearall_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(129, 350);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "警告，清除数据后不能恢复！";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Magenta;
            this.label1.Location = new System.Drawing.Point(141, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "验证码会发送到注册手机号";
            // 
            // ClearDatasForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 394);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button_clearall);
            this.Controls.Add(this.button_thisyear);
            this.Controls.Add(this.button_thisjidu);
            this.Controls.Add(this.button_thismonth);
            this.Controls.Add(this.button_thisweek);
            this.Controls.Add(this.button_today);
            this.Controls.Add(this.button_senddx);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClearDatasForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "清除营业数据";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClearDatasForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_senddx;
        private System.Windows.Forms.Button button_today;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button_thisweek;
        private System.Windows.Forms.Button button_thismonth;
        private System.Windows.Forms.Button button_thisjidu;
        private System.Windows.Forms.Button button_thisyear;
        private System.Windows.Forms.Button button_clearall;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
