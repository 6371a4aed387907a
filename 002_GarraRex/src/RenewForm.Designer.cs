namespace GarraRex
{
    partial class RenewForm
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
            this.label_phone = new System.Windows.Forms.Label();
            this.label_info = new System.Windows.Forms.Label();
            this.linkLabel_page = new System.Windows.Forms.LinkLabel();
            this.linkLabel_taobao = new System.Windows.Forms.LinkLabel();
            this.button_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_phone
            // 
            this.label_phone.AutoSize = true;
            this.label_phone.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label_phone.Location = new System.Drawing.Point(24, 20);
            this.label_phone.Name = "label_phone";
            this.label_phone.Text = "帐号：";
            // 
            // label_info
            // 
            this.label_info.Location = new System.Drawing.Point(24, 56);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(340, 120);
            // 
            // linkLabel_page
            // 
            this.linkLabel_page.AutoSize = true;
            this.linkLabel_page.Location = new System.Drawing.Point(24, 186);
            this.linkLabel_page.Name = "linkLabel_page";
            this.linkLabel_page.Text = "在线续费";
            this.linkLabel_page.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_page_LinkClicked);
            // 
            // linkLabel_taobao
            // 
            this.linkLabel_taobao.AutoSize = true;
            this.linkLabel_taobao.Location = new System.Drawing.Point(120, 186);
            this.linkLabel_taobao.Name = "linkLabel_taobao";
            this.linkLabel_taobao.Text = "淘宝店铺";
            this.linkLabel_taobao.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_taobao_LinkClicked);
            // 
            // button_close
            // 
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_close.Location = new System.Drawing.Point(284, 220);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(80, 30);
            this.button_close.Text = "关闭";
            // 
            // RenewForm
            // 
            this.CancelButton = this.button_close;
            this.ClientSize = new System.Drawing.Size(390, 266);
            this.Controls.Add(this.label_phone);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.linkLabel_page);
            this.Controls.Add(this.linkLabel_taobao);
            this.Controls.Add(this.button_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RenewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "帐号续费";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_phone;
        private System.Windows.Forms.Label label_info;
        private System.Windows.Forms.LinkLabel linkLabel_page;
        private System.Windows.Forms.LinkLabel linkLabel_taobao;
        private System.Windows.Forms.Button button_close;
    }
}
