namespace GarraRex.sys
{
    partial class FoundPasswordForm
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
            this.textBox_new2 = new System.Windows.Forms.TextBox();
            this.textBox_new1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_phone = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_okay = new System.Windows.Forms.Button();
            this.textBox_yzm = new System.Windows.Forms.TextBox();
            this.button_senddx = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox_new2
            // 
            this.textBox_new2.Location = new System.Drawing.Point(91, 209);
            this.textBox_new2.Name = "textBox_new2";
            this.textBox_new2.PasswordChar = '*';
            this.textBox_new2.Size = new System.Drawing.Size(212, 21);
            this.textBox_new2.TabIndex = 3;
            this.textBox_new2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_password_KeyPress);
            // 
            // textBox_new1
            // 
            this.textBox_new1.Location = new System.Drawing.Point(91, 172);
            this.textBox_new1.Name = "textBox_new1";
            this.textBox_new1.PasswordChar = '*';
            this.textBox_new1.Size = new System.Drawing.Size(213, 21);
            this.textBox_new1.TabIndex = 2;
            this.textBox_new1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_password_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 212);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "确认密码：";
            // 
            // textBox_phone
            // 
            this.textBox_phone.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_phone.ForeColor = System.Drawing.Color.Red;
            this.textBox_phone.Location = new System.Drawing.Point(91, 92);
            this.textBox_phone.Name = "textBox_phone";
            this.textBox_phone.Size = new System.Drawing.Size(213, 23);
            this.textBox_phone.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 175);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "输入新密码：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "电话号码：";
            // 
            // button_okay
            // 
            this.button_okay.BackColor = System.Drawing.Color.Black;
            this.button_okay.FlatAppearance.BorderSize = 0;
            this.button_okay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_okay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_okay.ForeColor = System.Drawing.Color.White;
            this.button_okay.Location = new System.Drawing.Point(91, 267);
            this.button_okay.Name = "button_okay";
            this.button_okay.Size = new System.Drawing.Size(121, 32);
            this.button_okay.TabIndex = 5;
            this.button_okay.Text = "确定";
            this.button_okay.UseVisualStyleBackColor = false;
            this.button_okay.Click += new System.EventHandler(this.button_okay_Click);
            // 
            // textBox_yzm
            // 
            this.textBox_yzm.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_yzm.Location = new System.Drawing.Point(91, 129);
            this.textBox_yzm.Name = "textBox_yzm";
            this.textBox_yzm.Size = new System.Drawing.Size(119, 23);
            this.textBox_yzm.TabIndex = 1;
            this.textBox_yzm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_senddx
            // 
            this.button_senddx.Location = new System.Drawing.Point(216, 129);
            this.button_senddx.Name = "button_senddx";
            this.button_senddx.Size = new System.Drawing.Size(88, 23);
            this.button_senddx.TabIndex = 4;
            this.button_senddx.Text = "发送验证码";
            this.button_senddx.UseVisualStyleBackColor = true;
            this.button_senddx.Click += new System.EventHandler(this.button_senddx_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Magenta;
            this.label2.Location = new System.Drawing.Point(86, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 27);
            this.label2.TabIndex = 25;
            this.label2.Text = "找回密码";
            // 
            // FoundPasswordForm
            // 
            this.AcceptButton = this.button_okay;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 332);
            this.Controls.Add(this.textBox_new2);
            this.Controls.Add(this.textBox_new1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_phone);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_okay);
            this.Controls.Add(this.textBox_yzm);
            this.Controls.Add(this.button_senddx);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FoundPasswordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "找回密码";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FoundPasswordForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox_new2;
        private System.Windows.Forms.TextBox textBox_new1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_phone;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_okay;
        private System.Windows.Forms.TextBox textBox_yzm;
        private System.Windows.Forms.Button button_senddx;
        private System.Windows.Forms.Label label2;
    }
}
