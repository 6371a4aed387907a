namespace GarraRex.sys
{
    partial class MessageForm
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
            this.label_content = new System.Windows.Forms.Label();
            this.label_content.AutoSize = true;
            this.label_content.Location = new System.Drawing.Point(20, 24);
            this.label_content.Text = "反馈内容：";
            this.textBox_content = new System.Windows.Forms.TextBox();
            this.textBox_content.Location = new System.Drawing.Point(110, 20);
            this.textBox_content.Name = "textBox_content";
            this.textBox_content.Multiline = true;
            this.textBox_content.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_content.Size = new System.Drawing.Size(240, 160);
            this.button_send = new System.Windows.Forms.Button();
            this.button_send.BackColor = System.Drawing.Color.Black;
            this.button_send.FlatAppearance.BorderSize = 0;
            this.button_send.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_send.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_send.ForeColor = System.Drawing.Color.White;
            this.button_send.Location = new System.Drawing.Point(250, 195);
            this.button_send.Name = "button_send";
            this.button_send.Size = new System.Drawing.Size(100, 30);
            this.button_send.Text = "提交";
            this.button_send.UseVisualStyleBackColor = false;
            this.button_send.Click += new System.EventHandler(this.button_send_Click);
            // 
            // MessageForm
            // 
            this.ClientSize = new System.Drawing.Size(380, 245);
            this.Controls.Add(this.label_content);
            this.Controls.Add(this.textBox_content);
            this.Controls.Add(this.button_send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "意见反馈";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_content;
        private System.Windows.Forms.TextBox textBox_content;
        private System.Windows.Forms.Button button_send;
    }
}
