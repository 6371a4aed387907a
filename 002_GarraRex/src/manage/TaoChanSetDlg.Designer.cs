namespace GarraRex.manage
{
    partial class TaoChanSetDlg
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
            this.checkBox_state = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_printer = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_chuancai = new System.Windows.Forms.ComboBox();
            this.button_save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBox_state
            // 
            this.checkBox_state.AutoSize = true;
            this.checkBox_state.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_state.Location = new System.Drawing.Point(25, 20);
            this.checkBox_state.Text = "启用套餐";
            this.checkBox_state.UseVisualStyleBackColor = true;
            this.checkBox_state.Name = "checkBox_state";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(25, 60);
            this.label1.AutoSize = true;
            this.label1.Text = "厨单打印机：";
            this.label1.Name = "label1";
            // 
            // comboBox_printer
            // 
            this.comboBox_printer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_printer.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_printer.Location = new System.Drawing.Point(25, 85);
            this.comboBox_printer.Size = new System.Drawing.Size(260, 22);
            this.comboBox_printer.Name = "comboBox_printer";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(25, 125);
            this.label2.AutoSize = true;
            this.label2.Text = "传菜单打印机：";
            this.label2.Name = "label2";
            // 
            // comboBox_chuancai
            // 
            this.comboBox_chuancai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_chuancai.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_chuancai.Location = new System.Drawing.Point(25, 150);
            this.comboBox_chuancai.Size = new System.Drawing.Size(260, 22);
            this.comboBox_chuancai.Name = "comboBox_chuancai";
            // 
            // button_save
            // 
            this.button_save.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_save.FlatAppearance.BorderSize = 0;
            this.button_save.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_save.ForeColor = System.Drawing.Color.White;
            this.button_save.Location = new System.Drawing.Point(95, 200);
            this.button_save.Size = new System.Drawing.Size(121, 32);
            this.button_save.Text = "保存设置";
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            this.button_save.Name = "button_save";
            // 
            // TaoChanSetDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 255);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.comboBox_chuancai);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox_printer);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox_state);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaoChanSetDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "套餐的厨单和传菜单打印机设置";
            this.AcceptButton = this.button_save;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_state;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_printer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_chuancai;
        private System.Windows.Forms.Button button_save;
    }
}
