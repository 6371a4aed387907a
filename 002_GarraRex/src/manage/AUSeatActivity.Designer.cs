namespace GarraRex.manage
{
    partial class AUSeatActivity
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
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_code = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_floor = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown_sites = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown_money = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_info = new System.Windows.Forms.TextBox();
            this.button_okay = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_money)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.Text = "台位名称：";
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(95, 20);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(180, 21);
            this.textBox_name.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.Text = "台位编码：";
            // 
            // textBox_code
            // 
            this.textBox_code.Location = new System.Drawing.Point(95, 56);
            this.textBox_code.Name = "textBox_code";
            this.textBox_code.Size = new System.Drawing.Size(180, 21);
            this.textBox_code.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.Text = "所在厅楼：";
            // 
            // comboBox_floor
            // 
            this.comboBox_floor.Location = new System.Drawing.Point(95, 92);
            this.comboBox_floor.Name = "comboBox_floor";
            this.comboBox_floor.Size = new System.Drawing.Size(180, 21);
            this.comboBox_floor.TabIndex = 2;
            this.comboBox_floor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 132);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.Text = "坐位数：";
            // 
            // numericUpDown_sites
            // 
            this.numericUpDown_sites.Location = new System.Drawing.Point(95, 128);
            this.numericUpDown_sites.Name = "numericUpDown_sites";
            this.numericUpDown_sites.Size = new System.Drawing.Size(180, 21);
            this.numericUpDown_sites.TabIndex = 3;
            this.numericUpDown_sites.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 168);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.Text = "服务费：";
            // 
            // numericUpDown_money
            // 
            this.numericUpDown_money.Location = new System.Drawing.Point(95, 164);
            this.numericUpDown_money.Name = "numericUpDown_money";
            this.numericUpDown_money.Size = new System.Drawing.Size(180, 21);
            this.numericUpDown_money.TabIndex = 4;
            this.numericUpDown_money.DecimalPlaces = 2;
            this.numericUpDown_money.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 204);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.Text = "说明：";
            // 
            // textBox_info
            // 
            this.textBox_info.Location = new System.Drawing.Point(95, 200);
            this.textBox_info.Name = "textBox_info";
            this.textBox_info.Size = new System.Drawing.Size(180, 21);
            this.textBox_info.TabIndex = 5;
            // 
            // button_okay
            // 
            this.button_okay.BackColor = System.Drawing.Color.Black;
            this.button_okay.FlatAppearance.BorderSize = 0;
            this.button_okay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_okay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_okay.ForeColor = System.Drawing.Color.White;
            this.button_okay.Location = new System.Drawing.Point(95, 240);
            this.button_okay.Name = "button_okay";
            this.button_okay.Size = new System.Drawing.Size(121, 32);
            this.button_okay.TabIndex = 6;
            this.button_okay.Text = "确定";
            this.button_okay.UseVisualStyleBackColor = false;
            this.button_okay.Click += new System.EventHandler(this.button_okay_Click);
            // 
            // AUSeatActivity
            // 
            this.AcceptButton = this.button_okay;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 290);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_code);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox_floor);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDown_sites);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDown_money);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox_info);
            this.Controls.Add(this.button_okay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AUSeatActivity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "台位";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_money)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_code;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_floor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown_sites;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDown_money;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_info;
        private System.Windows.Forms.Button button_okay;
    }
}
