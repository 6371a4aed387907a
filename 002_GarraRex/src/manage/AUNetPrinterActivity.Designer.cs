namespace GarraRex.manage
{
    partial class AUNetPrinterActivity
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_ip = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_port = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_width = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_info = new System.Windows.Forms.TextBox();
            this.button_save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(20, 28);
            this.label1.AutoSize = true;
            this.label1.Text = "打印机名称：";
            this.label1.Name = "label1";
            // 
            // textBox_name
            // 
            this.textBox_name.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_name.Location = new System.Drawing.Point(115, 25);
            this.textBox_name.Size = new System.Drawing.Size(200, 23);
            this.textBox_name.Name = "textBox_name";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(20, 63);
            this.label2.AutoSize = true;
            this.label2.Text = "IP地址：";
            this.label2.Name = "label2";
            // 
            // textBox_ip
            // 
            this.textBox_ip.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_ip.Location = new System.Drawing.Point(115, 60);
            this.textBox_ip.Size = new System.Drawing.Size(200, 23);
            this.textBox_ip.Name = "textBox_ip";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(20, 98);
            this.label3.AutoSize = true;
            this.label3.Text = "端口：";
            this.label3.Name = "label3";
            // 
            // textBox_port
            // 
            this.textBox_port.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_port.Location = new System.Drawing.Point(115, 95);
            this.textBox_port.Size = new System.Drawing.Size(200, 23);
            this.textBox_port.Name = "textBox_port";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(20, 133);
            this.label4.AutoSize = true;
            this.label4.Text = "打印宽度：";
            this.label4.Name = "label4";
            // 
            // comboBox_width
            // 
            this.comboBox_width.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_width.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_width.Location = new System.Drawing.Point(115, 130);
            this.comboBox_width.Size = new System.Drawing.Size(200, 22);
            this.comboBox_width.Items.AddRange(new object[] { "58mm", "80mm" });
            this.comboBox_width.Name = "comboBox_width";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(20, 168);
            this.label5.AutoSize = true;
            this.label5.Text = "备注：";
            this.label5.Name = "label5";
            // 
            // textBox_info
            // 
            this.textBox_info.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_info.Location = new System.Drawing.Point(115, 165);
            this.textBox_info.Size = new System.Drawing.Size(200, 23);
            this.textBox_info.Name = "textBox_info";
            // 
            // button_save
            // 
            this.button_save.BackColor = System.Drawing.Color.Black;
            this.button_save.FlatAppearance.BorderSize = 0;
            this.button_save.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_save.ForeColor = System.Drawing.Color.White;
            this.button_save.Location = new System.Drawing.Point(115, 215);
            this.button_save.Size = new System.Drawing.Size(121, 32);
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            this.button_save.Name = "button_save";
            // 
            // AUNetPrinterActivity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 275);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.textBox_info);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox_width);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_port);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_ip);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AUNetPrinterActivity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "网络打印机";
            this.AcceptButton = this.button_save;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_ip;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_port;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_width;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_info;
        private System.Windows.Forms.Button button_save;
    }
}
