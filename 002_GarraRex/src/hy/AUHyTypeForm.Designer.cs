namespace GarraRex.hy
{
    partial class AUHyTypeForm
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.numericUpDown_rebate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_score = new System.Windows.Forms.NumericUpDown();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rebate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_score)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Text = "分类名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 61);
            this.label2.Text = "会员折扣率：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 99);
            this.label3.Text = "消费多少元积一分：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(216, 61);
            this.label4.Text = "%（100为不打折）";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(216, 99);
            this.label5.Text = "元";
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(130, 20);
            this.textBox_name.MaxLength = 20;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(180, 21);
            this.textBox_name.TabIndex = 0;
            // 
            // numericUpDown_rebate
            // 
            this.numericUpDown_rebate.Location = new System.Drawing.Point(130, 58);
            this.numericUpDown_rebate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_rebate.Name = "numericUpDown_rebate";
            this.numericUpDown_rebate.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_rebate.TabIndex = 1;
            this.numericUpDown_rebate.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // numericUpDown_score
            // 
            this.numericUpDown_score.Location = new System.Drawing.Point(130, 96);
            this.numericUpDown_score.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDown_score.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_score.Name = "numericUpDown_score";
            this.numericUpDown_score.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_score.TabIndex = 2;
            this.numericUpDown_score.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // button_ok
            // 
            this.button_ok.BackColor = System.Drawing.Color.Black;
            this.button_ok.FlatAppearance.BorderSize = 0;
            this.button_ok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ok.ForeColor = System.Drawing.Color.White;
            this.button_ok.Location = new System.Drawing.Point(130, 140);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(83, 27);
            this.button_ok.TabIndex = 3;
            this.button_ok.Text = "保存";
            this.button_ok.UseVisualStyleBackColor = false;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = System.Drawing.Color.Black;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.FlatAppearance.BorderSize = 0;
            this.button_cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_cancel.ForeColor = System.Drawing.Color.White;
            this.button_cancel.Location = new System.Drawing.Point(227, 140);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(83, 27);
            this.button_cancel.TabIndex = 4;
            this.button_cancel.Text = "取消";
            this.button_cancel.UseVisualStyleBackColor = false;
            // 
            // AUHyTypeForm
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(340, 185);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.numericUpDown_rebate);
            this.Controls.Add(this.numericUpDown_score);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AUHyTypeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "会员分类";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rebate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_score)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.NumericUpDown numericUpDown_rebate;
        private System.Windows.Forms.NumericUpDown numericUpDown_score;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
    }
}
