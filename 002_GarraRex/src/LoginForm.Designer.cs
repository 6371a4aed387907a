namespace GarraRex
{
    partial class LoginForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.tb_user = new System.Windows.Forms.TextBox();
            this.tb_password = new System.Windows.Forms.TextBox();
            this.bt_enter = new System.Windows.Forms.Button();
            this.linkLabel_foundpass = new System.Windows.Forms.LinkLabel();
            this.linkLabel_loginhelp = new System.Windows.Forms.LinkLabel();
            this.linkLabel_register = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_promit = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tb_user
            // 
            this.tb_user.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_user.Location = new System.Drawing.Point(37, 201);
            this.tb_user.Name = "tb_user";
            this.tb_user.Size = new System.Drawing.Size(278, 26);
            this.tb_user.TabIndex = 1;
            this.tb_user.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_password
            // 
            this.tb_password.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_password.Location = new System.Drawing.Point(37, 245);
            this.tb_password.Name = "tb_password";
            this.tb_password.PasswordChar = '*';
            this.tb_password.Size = new System.Drawing.Size(278, 26);
            this.tb_password.TabIndex = 2;
            this.tb_password.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_password_KeyPress);
            // 
            // bt_enter
            // 
            this.bt_enter.BackColor = System.Drawing.Color.SteelBlue;
            this.bt_enter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.bt_enter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_enter.ForeColor = System.Drawing.Color.White;
            this.bt_enter.Location = new System.Drawing.Point(118, 333);
            this.bt_enter.Name = "bt_enter";
            this.bt_enter.Size = new System.Drawing.Size(121, 39);
            this.bt_enter.TabIndex = 0;
            this.bt_enter.Text = "登录";
            this.bt_enter.UseVisualStyleBackColor = false;
            this.bt_enter.Click += new System.EventHandler(this.bt_enter_Click);
            // 
            // linkLabel_foundpass
            // 
            this.linkLabel_foundpass.ActiveLinkColor = System.Drawing.Color.Red;
            this.linkLabel_foundpass.AutoSize = true;
            this.linkLabel_foundpass.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_foundpass.LinkColor = System.Drawing.Color.White;
            this.linkLabel_foundpass.Location = new System.Drawing.Point(35, 402);
            this.linkLabel_foundpass.Name = "linkLabel_foundpass";
            this.linkLabel_foundpass.Size = new System.Drawing.Size(63, 14);
            this.linkLabel_foundpass.TabIndex = 4;
            this.linkLabel_foundpass.TabStop = true;
            this.linkLabel_foundpass.Text = "忘记密码";
            this.linkLabel_foundpass.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_foundpass_LinkClicked);
            // 
            // linkLabel_loginhelp
            // 
            this.linkLabel_loginhelp.ActiveLinkColor = System.Drawing.Color.Red;
            this.linkLabel_loginhelp.AutoSize = true;
            this.linkLabel_loginhelp.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_loginhelp.LinkColor = System.Drawing.Color.White;
            this.linkLabel_loginhelp.Location = new System.Drawing.Point(144, 402);
            this.linkLabel_loginhelp.Name = "linkLabel_loginhelp";
            this.linkLabel_loginhelp.Size = new System.Drawing.Size(63, 14);
            this.linkLabel_loginhelp.TabIndex = 3;
            this.linkLabel_loginhelp.TabStop = true;
            this.linkLabel_loginhelp.Text = "登录帮助";
            this.linkLabel_loginhelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_loginhelp_LinkClicked);
            // 
            // linkLabel_register
            // 
            this.linkLabel_register.ActiveLinkColor = System.Drawing.Color.Red;
            this.linkLabel_register.AutoSize = true;
            this.linkLabel_register.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_register.LinkColor = System.Drawing.Color.White;
            this.linkLabel_register.Location = new System.Drawing.Point(252, 402);
            this.linkLabel_register.Name = "linkLabel_register";
            this.linkLabel_register.Size = new System.Drawing.Size(63, 14);
            this.linkLabel_register.TabIndex = 5;
            this.linkLabel_register.TabStop = true;
            this.linkLabel_register.Text = "店铺注册";
            this.linkLabel_register.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkLabel_register.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_register_LinkClicked);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.SkyBlue;
            this.label1.Location = new System.Drawing.Point(0, 464);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(351, 32);
            this.label1.TabIndex = 5;
            this.label1.Text = "COPYRIGHT@2015 EXAMPLESOFT LMQ 示例软件 版权所有";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(189, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 52);
            this.label2.TabIndex = 6;
            this.label2.Text = "云食";
            // 
            // label_promit
            // 
            this.label_promit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_promit.ForeColor = System.Drawing.Color.White;
            this.label_promit.Location = new System.Drawing.Point(37, 291);
            this.label_promit.Name = "label_promit";
            this.label_promit.Size = new System.Drawing.Size(278, 20);
            this.label_promit.TabIndex = 7;
            this.label_promit.Text = "...";
            this.label_promit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::GarraRex.Properties.Resources.lannelia108;
            this.pictureBox1.Location = new System.Drawing.Point(62, 45);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(121, 128);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(189, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 52);
            this.label4.TabIndex = 6;
            this.label4.Text = "点餐";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel1.Location = new System.Drawing.Point(2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(25, 24);
            this.panel1.TabIndex = 33;
            this.panel1.DoubleClick += new System.EventHandler(this.panel1_DoubleClick);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.bt_enter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSlateGray;
            this.ClientSize = new System.Drawing.Size(351, 496);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label_promit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkLabel_register);
            this.Controls.Add(this.linkLabel_loginhelp);
            this.Controls.Add(this.linkLabel_foundpass);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.bt_enter);
            this.Controls.Add(this.tb_password);
            this.Controls.Add(this.tb_user);
            this.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginForm_FormClosing);
            this.Shown += new System.EventHandler(this.LoginForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tb_user;
        private System.Windows.Forms.TextBox tb_password;
        private System.Windows.Forms.Button bt_enter;
        private System.Windows.Forms.LinkLabel linkLabel_foundpass;
        private System.Windows.Forms.LinkLabel linkLabel_loginhelp;
        private System.Windows.Forms.LinkLabel linkLabel_register;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_promit;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
    }
}
