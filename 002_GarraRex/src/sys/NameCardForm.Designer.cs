namespace GarraRex.sys
{
    partial class NameCardForm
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
            this.SuspendLayout();
            this.label_name = new System.Windows.Forms.Label();
            this.label_name.AutoSize = true;
            this.label_name.Location = new System.Drawing.Point(20, 24);
            this.label_name.Text = "店铺名称：";
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.textBox_name.Location = new System.Drawing.Point(110, 20);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(240, 23);
            this.label_tel = new System.Windows.Forms.Label();
            this.label_tel.AutoSize = true;
            this.label_tel.Location = new System.Drawing.Point(20, 60);
            this.label_tel.Text = "店铺电话：";
            this.textBox_tel = new System.Windows.Forms.TextBox();
            this.textBox_tel.Location = new System.Drawing.Point(110, 56);
            this.textBox_tel.Name = "textBox_tel";
            this.textBox_tel.Size = new System.Drawing.Size(240, 23);
            this.label_address = new System.Windows.Forms.Label();
            this.label_address.AutoSize = true;
            this.label_address.Location = new System.Drawing.Point(20, 96);
            this.label_address.Text = "店铺地址：";
            this.textBox_address = new System.Windows.Forms.TextBox();
            this.textBox_address.Location = new System.Drawing.Point(110, 92);
            this.textBox_address.Name = "textBox_address";
            this.textBox_address.Size = new System.Drawing.Size(240, 23);
            this.button_save = new System.Windows.Forms.Button();
            this.button_save.BackColor = System.Drawing.Color.Black;
            this.button_save.FlatAppearance.BorderSize = 0;
            this.button_save.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_save.ForeColor = System.Drawing.Color.White;
            this.button_save.Location = new System.Drawing.Point(250, 130);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(100, 30);
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // NameCardForm
            // 
            this.AcceptButton = this.button_save;
            this.ClientSize = new System.Drawing.Size(380, 180);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label_tel);
            this.Controls.Add(this.textBox_tel);
            this.Controls.Add(this.label_address);
            this.Controls.Add(this.textBox_address);
            this.Controls.Add(this.button_save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NameCardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "店铺名片";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.Label label_tel;
        private System.Windows.Forms.TextBox textBox_tel;
        private System.Windows.Forms.Label label_address;
        private System.Windows.Forms.TextBox textBox_address;
        private System.Windows.Forms.Button button_save;
    }
}
