namespace GarraRex.sys
{
    partial class ChangePasswordForm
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
            this.label_old = new System.Windows.Forms.Label();
            this.label_old.AutoSize = true;
            this.label_old.Location = new System.Drawing.Point(20, 24);
            this.label_old.Text = "原密码：";
            this.textBox_old = new System.Windows.Forms.TextBox();
            this.textBox_old.Location = new System.Drawing.Point(110, 20);
            this.textBox_old.Name = "textBox_old";
            this.textBox_old.Size = new System.Drawing.Size(240, 23);
            this.textBox_old.UseSystemPasswordChar = true;
            this.label_new1 = new System.Windows.Forms.Label();
            this.label_new1.AutoSize = true;
            this.label_new1.Location = new System.Drawing.Point(20, 60);
            this.label_new1.Text = "新密码：";
            this.textBox_new1 = new System.Windows.Forms.TextBox();
            this.textBox_new1.Location = new System.Drawing.Point(110, 56);
            this.textBox_new1.Name = "textBox_new1";
            this.textBox_new1.Size = new System.Drawing.Size(240, 23);
            this.textBox_new1.UseSystemPasswordChar = true;
            this.label_new2 = new System.Windows.Forms.Label();
            this.label_new2.AutoSize = true;
            this.label_new2.Location = new System.Drawing.Point(20, 96);
            this.label_new2.Text = "确认密码：";
            this.textBox_new2 = new System.Windows.Forms.TextBox();
            this.textBox_new2.Location = new System.Drawing.Point(110, 92);
            this.textBox_new2.Name = "textBox_new2";
            this.textBox_new2.Size = new System.Drawing.Size(240, 23);
            this.textBox_new2.UseSystemPasswordChar = true;
            this.button_okay = new System.Windows.Forms.Button();
            this.button_okay.BackColor = System.Drawing.Color.Black;
            this.button_okay.FlatAppearance.BorderSize = 0;
            this.button_okay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_okay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_okay.ForeColor = System.Drawing.Color.White;
            this.button_okay.Location = new System.Drawing.Point(250, 130);
            this.button_okay.Name = "button_okay";
            this.button_okay.Size = new System.Drawing.Size(100, 30);
            this.button_okay.Text = "修改密码";
            this.button_okay.UseVisualStyleBackColor = false;
            this.button_okay.Click += new System.EventHandler(this.button_okay_Click);
            // 
            // ChangePasswordForm
            // 
            this.AcceptButton = this.button_okay;
            this.ClientSize = new System.Drawing.Size(380, 180);
            this.Controls.Add(this.label_old);
            this.Controls.Add(this.textBox_old);
            this.Controls.Add(this.label_new1);
            this.Controls.Add(this.textBox_new1);
            this.Controls.Add(this.label_new2);
            this.Controls.Add(this.textBox_new2);
            this.Controls.Add(this.button_okay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_old;
        private System.Windows.Forms.TextBox textBox_old;
        private System.Windows.Forms.Label label_new1;
        private System.Windows.Forms.TextBox textBox_new1;
        private System.Windows.Forms.Label label_new2;
        private System.Windows.Forms.TextBox textBox_new2;
        private System.Windows.Forms.Button button_okay;
    }
}
