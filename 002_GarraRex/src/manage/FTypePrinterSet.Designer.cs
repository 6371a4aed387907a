namespace GarraRex.manage
{
    partial class FTypePrinterSet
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
            this.dataGridView_ftype = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_printer = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_chuancai = new System.Windows.Forms.ComboBox();
            this.button_save = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ftype)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_ftype
            // 
            this.dataGridView_ftype.AllowUserToAddRows = false;
            this.dataGridView_ftype.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ftype.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column1, this.Column2, this.Column3 });
            this.dataGridView_ftype.Location = new System.Drawing.Point(12, 12);
            this.dataGridView_ftype.ReadOnly = true;
            this.dataGridView_ftype.Size = new System.Drawing.Size(430, 306);
            this.dataGridView_ftype.SelectionChanged += new System.EventHandler(this.dataGridView_ftype_SelectionChanged);
            this.dataGridView_ftype.Name = "dataGridView_ftype";
            // 
            // Column1
            // 
            this.Column1.HeaderText = "出品分类";
            this.Column1.Width = 110;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "厨单打印机";
            this.Column2.Width = 155;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "传菜单打印机";
            this.Column3.Width = 155;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(460, 30);
            this.label1.AutoSize = true;
            this.label1.Text = "厨单打印机：";
            this.label1.Name = "label1";
            // 
            // comboBox_printer
            // 
            this.comboBox_printer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_printer.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_printer.Location = new System.Drawing.Point(460, 55);
            this.comboBox_printer.Size = new System.Drawing.Size(225, 22);
            this.comboBox_printer.Name = "comboBox_printer";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(460, 100);
            this.label2.AutoSize = true;
            this.label2.Text = "传菜单打印机：";
            this.label2.Name = "label2";
            // 
            // comboBox_chuancai
            // 
            this.comboBox_chuancai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_chuancai.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_chuancai.Location = new System.Drawing.Point(460, 125);
            this.comboBox_chuancai.Size = new System.Drawing.Size(225, 22);
            this.comboBox_chuancai.Name = "comboBox_chuancai";
            // 
            // button_save
            // 
            this.button_save.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_save.FlatAppearance.BorderSize = 0;
            this.button_save.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_save.ForeColor = System.Drawing.Color.White;
            this.button_save.Location = new System.Drawing.Point(460, 175);
            this.button_save.Size = new System.Drawing.Size(121, 32);
            this.button_save.Text = "保存设置";
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            this.button_save.Name = "button_save";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Green;
            this.label3.Location = new System.Drawing.Point(460, 230);
            this.label3.Size = new System.Drawing.Size(225, 60);
            this.label3.Text = "在左边选择一个出品分类，再选择它的厨单和传菜单打印机，然后保存。";
            this.label3.Name = "label3";
            // 
            // FTypePrinterSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 330);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.comboBox_chuancai);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox_printer);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView_ftype);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FTypePrinterSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "出品分类的厨单和传菜单打印机设置";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ftype)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_ftype;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_printer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_chuancai;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Label label3;
    }
}
