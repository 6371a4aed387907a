namespace GarraRex.manage
{
    partial class WaimaiFeeForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_package = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_base = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown_peisong = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.button_okay = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_package)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_base)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_peisong)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.Text = "打包费(元)：";
            // 
            // numericUpDown_package
            // 
            this.numericUpDown_package.Location = new System.Drawing.Point(115, 20);
            this.numericUpDown_package.Name = "numericUpDown_package";
            this.numericUpDown_package.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_package.TabIndex = 0;
            this.numericUpDown_package.DecimalPlaces = 2;
            this.numericUpDown_package.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.Text = "起送费(元)：";
            // 
            // numericUpDown_base
            // 
            this.numericUpDown_base.Location = new System.Drawing.Point(115, 56);
            this.numericUpDown_base.Name = "numericUpDown_base";
            this.numericUpDown_base.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_base.TabIndex = 1;
            this.numericUpDown_base.DecimalPlaces = 2;
            this.numericUpDown_base.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.Text = "配送费(元)：";
            // 
            // numericUpDown_peisong
            // 
            this.numericUpDown_peisong.Location = new System.Drawing.Point(115, 92);
            this.numericUpDown_peisong.Name = "numericUpDown_peisong";
            this.numericUpDown_peisong.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_peisong.TabIndex = 2;
            this.numericUpDown_peisong.DecimalPlaces = 2;
            this.numericUpDown_peisong.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 132);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.Text = "外卖开始时间：";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(115, 128);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(140, 21);
            this.dateTimePicker1.TabIndex = 3;
            this.dateTimePicker1.CustomFormat = "HH:mm";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.ShowUpDown = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 168);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.Text = "外卖结束时间：";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(115, 164);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(140, 21);
            this.dateTimePicker2.TabIndex = 4;
            this.dateTimePicker2.CustomFormat = "HH:mm";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.ShowUpDown = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(20, 200);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(197, 12);
            this.label6.Text = "如果不做外卖则开始结束都设成 00:00";
            // 
            // button_okay
            // 
            this.button_okay.BackColor = System.Drawing.Color.Black;
            this.button_okay.FlatAppearance.BorderSize = 0;
            this.button_okay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_okay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_okay.ForeColor = System.Drawing.Color.White;
            this.button_okay.Location = new System.Drawing.Point(80, 225);
            this.button_okay.Name = "button_okay";
            this.button_okay.Size = new System.Drawing.Size(121, 32);
            this.button_okay.TabIndex = 5;
            this.button_okay.Text = "确定";
            this.button_okay.UseVisualStyleBackColor = false;
            this.button_okay.Click += new System.EventHandler(this.button_okay_Click);
            // 
            // WaimaiFeeForm
            // 
            this.AcceptButton = this.button_okay;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 275);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown_package);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDown_base);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDown_peisong);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.button_okay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaimaiFeeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "外卖费用及营业时段设置";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_package)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_base)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_peisong)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_package;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_base;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown_peisong;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button_okay;
    }
}
