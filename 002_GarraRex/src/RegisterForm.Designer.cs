namespace GarraRex
{
    partial class RegisterForm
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
            this.label_phone = new System.Windows.Forms.Label();
            this.label_phone.AutoSize = true;
            this.label_phone.Location = new System.Drawing.Point(20, 24);
            this.label_phone.Text = "店铺帐号(手机)：";
            this.textBox_phone = new System.Windows.Forms.TextBox();
            this.textBox_phone.Location = new System.Drawing.Point(130, 20);
            this.textBox_phone.Name = "textBox_phone";
            this.textBox_phone.Size = new System.Drawing.Size(220, 23);
            this.label_pass1 = new System.Windows.Forms.Label();
            this.label_pass1.AutoSize = true;
            this.label_pass1.Location = new System.Drawing.Point(20, 60);
            this.label_pass1.Text = "登录密码：";
            this.textBox_pass1 = new System.Windows.Forms.TextBox();
            this.textBox_pass1.Location = new System.Drawing.Point(130, 56);
            this.textBox_pass1.Name = "textBox_pass1";
            this.textBox_pass1.Size = new System.Drawing.Size(220, 23);
            this.textBox_pass1.UseSystemPasswordChar = true;
            this.label_pass2 = new System.Windows.Forms.Label();
            this.label_pass2.AutoSize = true;
            this.label_pass2.Location = new System.Drawing.Point(20, 96);
            this.label_pass2.Text = "确认密码：";
            this.textBox_pass2 = new System.Windows.Forms.TextBox();
            this.textBox_pass2.Location = new System.Drawing.Point(130, 92);
            this.textBox_pass2.Name = "textBox_pass2";
            this.textBox_pass2.Size = new System.Drawing.Size(220, 23);
            this.textBox_pass2.UseSystemPasswordChar = true;
            this.label_name = new System.Windows.Forms.Label();
            this.label_name.AutoSize = true;
            this.label_name.Location = new System.Drawing.Point(20, 132);
            this.label_name.Text = "店铺名称：";
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.textBox_name.Location = new System.Drawing.Point(130, 128);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(220, 23);
            this.label_tel = new System.Windows.Forms.Label();
            this.label_tel.AutoSize = true;
            this.label_tel.Location = new System.Drawing.Point(20, 168);
            this.label_tel.Text = "店铺电话：";
            this.textBox_tel = new System.Windows.Forms.TextBox();
            this.textBox_tel.Location = new System.Drawing.Point(130, 164);
            this.textBox_tel.Name = "textBox_tel";
            this.textBox_tel.Size = new System.Drawing.Size(220, 23);
            this.label_address = new System.Windows.Forms.Label();
            this.label_address.AutoSize = true;
            this.label_address.Location = new System.Drawing.Point(20, 204);
            this.label_address.Text = "店铺地址：";
            this.textBox_address = new System.Windows.Forms.TextBox();
            this.textBox_address.Location = new System.Drawing.Point(130, 200);
            this.textBox_address.Name = "textBox_address";
            this.textBox_address.Size = new System.Drawing.Size(220, 23);
            this.button_okay = new System.Windows.Forms.Button();
            this.button_okay.Location = new System.Drawing.Point(270, 240);
            this.button_okay.Name = "button_okay";
            this.button_okay.Size = new System.Drawing.Size(80, 30);
            this.button_okay.Text = "注册";
            this.button_okay.Click += new System.EventHandler(this.button_okay_Click);
            // 
            // RegisterForm
            // 
            this.AcceptButton = this.button_okay;
            this.ClientSize = new System.Drawing.Size(380, 290);
            this.Controls.Add(this.label_phone);
            this.Controls.Add(this.textBox_phone);
            this.Controls.Add(this.label_pass1);
            this.Controls.Add(this.textBox_pass1);
            this.Controls.Add(this.label_pass2);
            this.Controls.Add(this.textBox_pass2);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label_tel);
            this.Controls.Add(this.textBox_tel);
            this.Controls.Add(this.label_address);
            this.Controls.Add(this.textBox_address);
            this.Controls.Add(this.button_okay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "店铺注册";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_phone;
        private System.Windows.Forms.TextBox textBox_phone;
        private System.Windows.Forms.Label label_pass1;
        private System.Windows.Forms.TextBox textBox_pass1;
        private System.Windows.Forms.Label label_pass2;
        private System.Windows.Forms.TextBox textBox_pass2;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.Label label_tel;
        private System.Windows.Forms.TextBox textBox_tel;
        private System.Windows.Forms.Label label_address;
        private System.Windows.Forms.TextBox textBox_address;
        private System.Windows.Forms.Button button_okay;
    }
}
