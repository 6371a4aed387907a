namespace GarraRex.manage
{
    partial class KuchunForm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView_ftype = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_food = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_changecurrentkuchun = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_removefromstocks = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_ruku = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button_addfood = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ftype)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_food)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_ftype
            // 
            this.dataGridView_ftype.AllowUserToResizeRows = false;
            this.dataGridView_ftype.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_ftype.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ftype.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dataGridView_ftype.Location = new System.Drawing.Point(10, 52);
            this.dataGridView_ftype.MultiSelect = false;
            this.dataGridView_ftype.Name = "dataGridView_ftype";
            this.dataGridView_ftype.ReadOnly = true;
            this.dataGridView_ftype.RowHeadersVisible = false;
            this.dataGridView_ftype.RowTemplate.Height = 23;
            this.dataGridView_ftype.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_ftype.Size = new System.Drawing.Size(194, 488);
            this.dataGridView_ftype.TabIndex = 29;
            this.dataGridView_ftype.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ftype_CellMouseClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "分类名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 120;
            // 
            // dataGridView_food
            // 
            this.dataGridView_food.AllowUserToResizeRows = false;
            this.dataGridView_food.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_food.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_food.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Column5,
            this.Column2,
            this.Column3,
            this.Column6,
            this.Column4,
            this.Column7});
            this.dataGridView_food.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView_food.Location = new System.Drawing.Point(222, 52);
            this.dataGridView_food.MultiSelect = false;
            this.dataGridView_food.Name = "dataGridView_food";
            this.dataGridView_food.RowHeadersVisible = false;
            this.dataGridView_food.RowTemplate.Height = 23;
            this.dataGridView_food.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_food.Size = new System.Drawing.Size(620, 488);
            this.dataGridView_food.TabIndex = 30;
            this.dataGridView_food.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_food_CellContentClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "出品/套餐名称";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 120;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "编码";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 80;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "单价";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "单位";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            // 
            // Column6
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Red;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column6.HeaderText = "库存";
            this.Column6.LinkColor = System.Drawing.Color.Red;
            this.Column6.Name = "Column6";
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column6.VisitedLinkColor = System.Drawing.Color.Red;
            this.Column6.Width = 80;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "进价";
            this.Column4.Name = "Column4";
            this.Column4.Width = 80;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "金额";
            this.Column7.Name = "Column7";
            this.Column7.Width = 80;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_changecurrentkuchun,
            this.tsm_removefromstocks});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(185, 48);
            // 
            // tsm_changecurrentkuchun
            // 
            this.tsm_changecurrentkuchun.Image = global::GarraRex.Properties.Resources.stock;
            this.tsm_changecurrentkuchun.Name = "tsm_changecurrentkuchun";
            this.tsm_changecurrentkuchun.Size = new System.Drawing.Size(184, 22);
            this.tsm_changecurrentkuchun.Text = "直接修改本出品库存";
            this.tsm_changecurrentkuchun.Click += new System.EventHandler(this.tsm_changecurrentkuchun_Click);
            // 
            // tsm_removefromstocks
            // 
            this.tsm_removefromstocks.Image = global::GarraRex.Properties.Resources.minus;
            this.tsm_removefromstocks.Name = "tsm_removefromstocks";
            this.tsm_removefromstocks.Size = new System.Drawing.Size(184, 22);
            this.tsm_removefromstocks.Text = "从库存管理中移除";
            this.tsm_removefromstocks.Visible = false;
            this.tsm_removefromstocks.Click += new System.EventHandler(this.tsm_removefromstocks_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(220, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 12);
            this.label2.TabIndex = 31;
            this.label2.Text = "本分类库存合计：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 32;
            this.label1.Text = "总库存：";
            // 
            // button_ruku
            // 
            this.button_ruku.BackColor = System.Drawing.Color.DarkRed;
            this.button_ruku.FlatAppearance.BorderSize = 0;
            this.button_ruku.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_ruku.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ruku.ForeColor = System.Drawing.Color.White;
            this.button_ruku.Location = new System.Drawing.Point(222, 548);
            this.button_ruku.Name = "button_ruku";
            this.button_ruku.Size = new System.Drawing.Size(121, 32);
            this.button_ruku.TabIndex = 33;
            this.button_ruku.Text = "入库";
            this.button_ruku.UseVisualStyleBackColor = false;
            this.button_ruku.Click += new System.EventHandler(this.button_ruku_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox1.ForeColor = System.Drawing.Color.Red;
            this.checkBox1.Location = new System.Drawing.Point(10, 555);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(152, 18);
            this.checkBox1.TabIndex = 34;
            this.checkBox1.Text = "库存为零时自动沽清";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // button_addfood
            // 
            this.button_addfood.BackColor = System.Drawing.Color.Black;
            this.button_addfood.FlatAppearance.BorderSize = 0;
            this.button_addfood.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_addfood.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_addfood.ForeColor = System.Drawing.Color.White;
            this.button_addfood.Location = new System.Drawing.Point(389, 548);
            this.button_addfood.Name = "button_addfood";
            this.button_addfood.Size = new System.Drawing.Size(172, 32);
            this.button_addfood.TabIndex = 35;
            this.button_addfood.Text = "添加需要库存管理的出品";
            this.button_addfood.UseVisualStyleBackColor = false;
            this.button_addfood.Visible = false;
            this.button_addfood.Click += new System.EventHandler(this.button_addfood_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(585, 558);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(257, 12);
            this.label3.TabIndex = 37;
            this.label3.Text = "在出品上点右键或点击库存值可以直接修改库存";
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.ForeColor = System.Drawing.Color.Red;
            this.textBox1.Location = new System.Drawing.Point(651, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(191, 23);
            this.textBox1.TabIndex = 38;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.Enter += new System.EventHandler(this.textBox1_Enter);
            // 
            // KuchunForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 589);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button_addfood);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button_ruku);
            this.Controls.Add(this.dataGridView_ftype);
            this.Controls.Add(this.dataGridView_food);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KuchunForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "库存管理";
            this.Shown += new System.EventHandler(this.KuchunForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ftype)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_food)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView_ftype;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridView dataGridView_food;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_ruku;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button_addfood;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsm_changecurrentkuchun;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripMenuItem tsm_removefromstocks;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewLinkColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
    }
}
