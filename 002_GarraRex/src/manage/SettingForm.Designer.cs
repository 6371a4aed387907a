namespace GarraRex.manage
{
    partial class SettingForm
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
            this.numericUpDown_kitchen = new System.Windows.Forms.NumericUpDown();
            this.checkBox_onefood = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_bill = new System.Windows.Forms.NumericUpDown();
            this.checkBox_cashbox = new System.Windows.Forms.CheckBox();
            this.checkBox_opentimes = new System.Windows.Forms.CheckBox();
            this.checkBox_foodpage = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown_columns = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_theme = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.button_save = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_kitchen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_columns)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(25, 25);
            this.label1.AutoSize = true;
            this.label1.Text = "厨房单打印份数：";
            this.label1.Name = "label1";
            // 
            // numericUpDown_kitchen
            // 
            this.numericUpDown_kitchen.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_kitchen.Location = new System.Drawing.Point(190, 22);
            this.numericUpDown_kitchen.Size = new System.Drawing.Size(60, 23);
            this.numericUpDown_kitchen.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_kitchen.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numericUpDown_kitchen.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_kitchen.Name = "numericUpDown_kitchen";
            // 
            // checkBox_onefood
            // 
            this.checkBox_onefood.AutoSize = true;
            this.checkBox_onefood.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_onefood.Location = new System.Drawing.Point(25, 60);
            this.checkBox_onefood.Text = "后厨一菜一单打印";
            this.checkBox_onefood.UseVisualStyleBackColor = true;
            this.checkBox_onefood.Name = "checkBox_onefood";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(25, 97);
            this.label2.AutoSize = true;
            this.label2.Text = "帐单打印份数：";
            this.label2.Name = "label2";
            // 
            // numericUpDown_bill
            // 
            this.numericUpDown_bill.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_bill.Location = new System.Drawing.Point(190, 94);
            this.numericUpDown_bill.Size = new System.Drawing.Size(60, 23);
            this.numericUpDown_bill.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_bill.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numericUpDown_bill.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_bill.Name = "numericUpDown_bill";
            // 
            // checkBox_cashbox
            // 
            this.checkBox_cashbox.AutoSize = true;
            this.checkBox_cashbox.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_cashbox.Location = new System.Drawing.Point(25, 132);
            this.checkBox_cashbox.Text = "结账时打开钱箱";
            this.checkBox_cashbox.UseVisualStyleBackColor = true;
            this.checkBox_cashbox.Name = "checkBox_cashbox";
            // 
            // checkBox_opentimes
            // 
            this.checkBox_opentimes.AutoSize = true;
            this.checkBox_opentimes.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_opentimes.Location = new System.Drawing.Point(25, 167);
            this.checkBox_opentimes.Text = "帐单打印开台时长";
            this.checkBox_opentimes.UseVisualStyleBackColor = true;
            this.checkBox_opentimes.Name = "checkBox_opentimes";
            // 
            // checkBox_foodpage
            // 
            this.checkBox_foodpage.AutoSize = true;
            this.checkBox_foodpage.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_foodpage.Location = new System.Drawing.Point(25, 212);
            this.checkBox_foodpage.Text = "点菜时菜品分页显示";
            this.checkBox_foodpage.UseVisualStyleBackColor = true;
            this.checkBox_foodpage.Name = "checkBox_foodpage";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(25, 249);
            this.label3.AutoSize = true;
            this.label3.Text = "点菜时每行菜品数：";
            this.label3.Name = "label3";
            // 
            // numericUpDown_columns
            // 
            this.numericUpDown_columns.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_columns.Location = new System.Drawing.Point(190, 246);
            this.numericUpDown_columns.Size = new System.Drawing.Size(60, 23);
            this.numericUpDown_columns.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_columns.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_columns.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_columns.Name = "numericUpDown_columns";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(25, 286);
            this.label4.AutoSize = true;
            this.label4.Text = "界面主题：";
            this.label4.Name = "label4";
            // 
            // comboBox_theme
            // 
            this.comboBox_theme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_theme.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_theme.Location = new System.Drawing.Point(190, 283);
            this.comboBox_theme.Size = new System.Drawing.Size(120, 22);
            this.comboBox_theme.Items.AddRange(new object[] { "经典蓝", "清新绿" });
            this.comboBox_theme.Name = "comboBox_theme";
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Green;
            this.label5.Location = new System.Drawing.Point(25, 318);
            this.label5.Size = new System.Drawing.Size(300, 20);
            this.label5.Text = "界面主题在重新启动软件后生效。";
            this.label5.Name = "label5";
            // 
            // button_save
            // 
            this.button_save.BackColor = System.Drawing.Color.Black;
            this.button_save.FlatAppearance.BorderSize = 0;
            this.button_save.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_save.ForeColor = System.Drawing.Color.White;
            this.button_save.Location = new System.Drawing.Point(120, 360);
            this.button_save.Size = new System.Drawing.Size(121, 32);
            this.button_save.Text = "保存设置";
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            this.button_save.Name = "button_save";
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 420);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox_theme);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDown_columns);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBox_foodpage);
            this.Controls.Add(this.checkBox_opentimes);
            this.Controls.Add(this.checkBox_cashbox);
            this.Controls.Add(this.numericUpDown_bill);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBox_onefood);
            this.Controls.Add(this.numericUpDown_kitchen);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统设置";
            this.AcceptButton = this.button_save;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_kitchen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_columns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_kitchen;
        private System.Windows.Forms.CheckBox checkBox_onefood;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_bill;
        private System.Windows.Forms.CheckBox checkBox_cashbox;
        private System.Windows.Forms.CheckBox checkBox_opentimes;
        private System.Windows.Forms.CheckBox checkBox_foodpage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown_columns;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_theme;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button_save;
    }
}
