namespace kudu
{
    partial class KuduForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KuduForm));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelpercent = new System.Windows.Forms.Label();
            this.labelversion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(30, 24);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(402, 23);
            this.progressBar1.TabIndex = 0;
            this.progressBar1.Value = 50;
            // 
            // labelpercent
            // 
            this.labelpercent.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelpercent.ForeColor = System.Drawing.Color.Red;
            this.labelpercent.Location = new System.Drawing.Point(301, 50);
            this.labelpercent.Name = "labelpercent";
            this.labelpercent.Size = new System.Drawing.Size(131, 24);
            this.labelpercent.TabIndex = 1;
            this.labelpercent.Text = "100%";
            this.labelpercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelversion
            // 
            this.labelversion.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelversion.Location = new System.Drawing.Point(30, 50);
            this.labelversion.Name = "labelversion";
            this.labelversion.Size = new System.Drawing.Size(244, 24);
            this.labelversion.TabIndex = 1;
            this.labelversion.Text = "正在下载新版本：0.0.1";
            this.labelversion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // KuduForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 83);
            this.Controls.Add(this.labelversion);
            this.Controls.Add(this.labelpercent);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KuduForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "云食升级程序";
            this.Shown += new System.EventHandler(this.KuduForm_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelpercent;
        private System.Windows.Forms.Label labelversion;
    }
}
