namespace GarraRex.hy
{
    partial class HuiyuanForm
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label_count = new System.Windows.Forms.Label();
            this.button_choose = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_add = new System.Windows.Forms.Button();
            this.button_update = new System.Windows.Forms.Button();
            this.button_delete = new System.Windows.Forms.Button();
            this.button_chongzhi = new System.Windows.Forms.Button();
            this.button_addscore = new System.Windows.Forms.Button();
            this.button_subscore = new System.Windows.Forms.Button();
            this.button_hytype = new System.Windows.Forms.Button();
            this.button_report = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Text = "查询：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(54, 14);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(220, 21);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label_count
            // 
            this.label_count.AutoSize = true;
            this.label_count.Location = new System.Drawing.Point(290, 17);
            this.label_count.Name = "label_count";
            this.label_count.Text = "...";
            // 
            // button_choose
            // 
            this.button_choose.BackColor = System.Drawing.Color.Black;
            this.button_choose.FlatAppearance.BorderSize = 0;
            this.button_choose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_choose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_choose.ForeColor = System.Drawing.Color.White;
            this.button_choose.Location = new System.Drawing.Point(665, 11);
            this.button_choose.Name = "button_choose";
            this.button_choose.Size = new System.Drawing.Size(83, 27);
            this.button_choose.TabIndex = 1;
            this.button_choose.Text = "选择会员";
            this.button_choose.UseVisualStyleBackColor = false;
            this.button_choose.Click += new System.EventHandler(this.button_choose_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            this.dataGridView1.Location = new System.Drawing.Point(12, 46);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(736, 400);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "会员名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 90;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "手机号";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 100;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "卡号";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "会员分类";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 80;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "积分";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 60;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "余额";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 70;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "生日";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 90;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "注册时间";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 130;
            // 
            // button_add
            // 
            this.button_add.BackColor = System.Drawing.Color.Black;
            this.button_add.FlatAppearance.BorderSize = 0;
            this.button_add.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add.ForeColor = System.Drawing.Color.White;
            this.button_add.Location = new System.Drawing.Point(12, 460);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(83, 27);
            this.button_add.TabIndex = 3;
            this.button_add.Text = "添加会员";
            this.button_add.UseVisualStyleBackColor = false;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // button_update
            // 
            this.button_update.BackColor = System.Drawing.Color.Black;
            this.button_update.FlatAppearance.BorderSize = 0;
            this.button_update.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_update.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_update.ForeColor = System.Drawing.Color.White;
            this.button_update.Location = new System.Drawing.Point(103, 460);
            this.button_update.Name = "button_update";
            this.button_update.Size = new System.Drawing.Size(83, 27);
            this.button_update.TabIndex = 4;
            this.button_update.Text = "修改会员";
            this.button_update.UseVisualStyleBackColor = false;
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            // 
            // button_delete
            // 
            this.button_delete.BackColor = System.Drawing.Color.Black;
            this.button_delete.FlatAppearance.BorderSize = 0;
            this.button_delete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_delete.ForeColor = System.Drawing.Color.White;
            this.button_delete.Location = new System.Drawing.Point(194, 460);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(83, 27);
            this.button_delete.TabIndex = 5;
            this.button_delete.Text = "删除会员";
            this.button_delete.UseVisualStyleBackColor = false;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // button_chongzhi
            // 
            this.button_chongzhi.BackColor = System.Drawing.Color.Black;
            this.button_chongzhi.FlatAppearance.BorderSize = 0;
            this.button_chongzhi.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_chongzhi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_chongzhi.ForeColor = System.Drawing.Color.White;
            this.button_chongzhi.Location = new System.Drawing.Point(285, 460);
            this.button_chongzhi.Name = "button_chongzhi";
            this.button_chongzhi.Size = new System.Drawing.Size(83, 27);
            this.button_chongzhi.TabIndex = 6;
            this.button_chongzhi.Text = "会员充值";
            this.button_chongzhi.UseVisualStyleBackColor = false;
            this.button_chongzhi.Click += new System.EventHandler(this.button_chongzhi_Click);
            // 
            // button_addscore
            // 
            this.button_addscore.BackColor = System.Drawing.Color.Black;
            this.button_addscore.FlatAppearance.BorderSize = 0;
            this.button_addscore.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_addscore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_addscore.ForeColor = System.Drawing.Color.White;
            this.button_addscore.Location = new System.Drawing.Point(376, 460);
            this.button_addscore.Name = "button_addscore";
            this.button_addscore.Size = new System.Drawing.Size(83, 27);
            this.button_addscore.TabIndex = 7;
            this.button_addscore.Text = "增加积分";
            this.button_addscore.UseVisualStyleBackColor = false;
            this.button_addscore.Click += new System.EventHandler(this.button_addscore_Click);
            // 
            // button_subscore
            // 
            this.button_subscore.BackColor = System.Drawing.Color.Black;
            this.button_subscore.FlatAppearance.BorderSize = 0;
            this.button_subscore.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_subscore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_subscore.ForeColor = System.Drawing.Color.White;
            this.button_subscore.Location = new System.Drawing.Point(467, 460);
            this.button_subscore.Name = "button_subscore";
            this.button_subscore.Size = new System.Drawing.Size(83, 27);
            this.button_subscore.TabIndex = 8;
            this.button_subscore.Text = "扣减积分";
            this.button_subscore.UseVisualStyleBackColor = false;
            this.button_subscore.Click += new System.EventHandler(this.button_subscore_Click);
            // 
            // button_hytype
            // 
            this.button_hytype.BackColor = System.Drawing.Color.Black;
            this.button_hytype.FlatAppearance.BorderSize = 0;
            this.button_hytype.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_hytype.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_hytype.ForeColor = System.Drawing.Color.White;
            this.button_hytype.Location = new System.Drawing.Point(558, 460);
            this.button_hytype.Name = "button_hytype";
            this.button_hytype.Size = new System.Drawing.Size(83, 27);
            this.button_hytype.TabIndex = 9;
            this.button_hytype.Text = "会员分类";
            this.button_hytype.UseVisualStyleBackColor = false;
            this.button_hytype.Click += new System.EventHandler(this.button_hytype_Click);
            // 
            // button_report
            // 
            this.button_report.BackColor = System.Drawing.Color.Black;
            this.button_report.FlatAppearance.BorderSize = 0;
            this.button_report.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_report.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_report.ForeColor = System.Drawing.Color.White;
            this.button_report.Location = new System.Drawing.Point(649, 460);
            this.button_report.Name = "button_report";
            this.button_report.Size = new System.Drawing.Size(83, 27);
            this.button_report.TabIndex = 10;
            this.button_report.Text = "会员报表";
            this.button_report.UseVisualStyleBackColor = false;
            this.button_report.Click += new System.EventHandler(this.button_report_Click);
            // 
            // HuiyuanForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 500);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label_count);
            this.Controls.Add(this.button_choose);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button_add);
            this.Controls.Add(this.button_update);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.button_chongzhi);
            this.Controls.Add(this.button_addscore);
            this.Controls.Add(this.button_subscore);
            this.Controls.Add(this.button_hytype);
            this.Controls.Add(this.button_report);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HuiyuanForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "会员管理";
            this.Shown += new System.EventHandler(this.HuiyuanForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label_count;
        private System.Windows.Forms.Button button_choose;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.Button button_add;
        private System.Windows.Forms.Button button_update;
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.Button button_chongzhi;
        private System.Windows.Forms.Button button_addscore;
        private System.Windows.Forms.Button button_subscore;
        private System.Windows.Forms.Button button_hytype;
        private System.Windows.Forms.Button button_report;
    }
}
