namespace GarraRex.controls
{
    partial class FtypeControl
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
            // 
            // FtypeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.ForestGreen;
            this.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            this.DoubleBuffered = true;
            this.Name = "FtypeControl";
            this.Size = new System.Drawing.Size(141, 41);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FtypeControl_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FtypeControl_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FtypeControl_MouseDoubleClick);
            this.MouseEnter += new System.EventHandler(this.FtypeControl_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.FtypeControl_MouseLeave);
            this.ResumeLayout(false);
        }
    }
}
