namespace GarraRex.controls
{
    partial class XcxXiadanPanel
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
            this.panel_xx = new System.Windows.Forms.Panel();
            this.button_print = new System.Windows.Forms.Button();
            this.button_delete = new System.Windows.Forms.Button();
            this.label_remark = new System.Windows.Forms.Label();
            this.label_time = new System.Windows.Forms.Label();
            this.label_operator = new System.Windows.Forms.Label();
            this.label_seatname = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel_yy = new System.Windows.Forms.Panel();
            this.label_kcwm = new System.Windows.Forms.Label();
            this.panel_xx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel_yy.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_xx
            // 
            this.panel_xx.BackColor = System.Drawing.Color.DarkSlateGray;
            this.panel_xx.Controls.Add(this.button_print);
            this.panel_xx.Controls.Add(this.button_delete);
            this.panel_xx.Controls.Add(this.label_remark);
            this.panel_xx.Controls.Add(this.label_time);
            this.panel_xx.Controls.Add(this.label_operator);
            this.panel_xx.Controls.Add(this.label_seatname);
            this.panel_xx.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_xx.Location = new System.Drawing.Point(4, 4);
            this.panel_xx.Name = "panel_xx";
            this.panel_xx.Size = new System.Drawing.Size(448, 51);
            this.panel_xx.TabIndex = 3;
            // 
            // button_print
            // 
            this.button_print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_print.FlatAppearance.BorderSize = 0;
            this.button_print.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            this.button_print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_print.Image = global::GarraRex.Properties.Resources.print22_w;
            this.button_print.Location = new System.Drawing.Point(359, 8);
            this.button_print.Name = "button_print";
            this.button_print.Size = new System.Drawing.Size(32, 29);
            this.button_print.TabIndex = 9;
            this.toolTip1.SetToolTip(this.button_print, "向厨房打印此数据");
            this.button_print.UseVisualStyleBackColor = true;
            this.button_print.Click += new System.EventHandler(this.button_print_Click);
            // 
            // button_delete
            // 
            this.button_delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_delete.FlatAppearance.BorderSize = 0;
            this.button_delete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            this.button_delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_delete.Image = global::GarraRex.Properties.Resources.delete;
            this.button_delete.Location = new System.Drawing.Point(407, 8);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(32, 29);
            this.button_delete.TabIndex = 9;
            this.toolTip1.SetToolTip(this.button_delete, "忽略此条数据");
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // label_remark
            // 
            this.label_remark.AutoEllipsis = true;
            this.label_remark.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_remark.ForeColor = System.Drawing.Color.White;
            this.label_remark.Location = new System.Drawing.Point(189, 28);
            this.label_remark.MaximumSize = new System.Drawing.Size(160, 14);
            this.label_remark.Name = "label_remark";
            this.label_remark.Size = new System.Drawing.Size(160, 14);
            this.label_remark.TabIndex = 0;
            this.label_remark.Text = "备注：nothing";
            this.label_remark.MouseEnter += new System.EventHandler(this.label_remark_MouseEnter);
            // 
            // label_time
            // 
            this.label_time.AutoSize = true;
            this.label_time.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_time.ForeColor = System.Drawing.Color.White;
            this.label_time.Location = new System.Drawing.Point(10, 28);
            this.label_time.Name = "label_time";
            this.label_time.Size = new System.Drawing.Size(140, 14);
            this.label_time.TabIndex = 0;
            this.label_time.Text = "时间：01-25 12:13";
            // 
            // label_operator
            // 
            this.label_operator.AutoSize = true;
            this.label_operator.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_operator.ForeColor = System.Drawing.Color.White;
            this.label_operator.Location = new System.Drawing.Point(189, 8);
            this.label_operator.Name = "label_operator";
            this.label_operator.Size = new System.Drawing.Size(112, 14);
            this.label_operator.TabIndex = 0;
            this.label_operator.Text = "操作员：管理员";
            // 
            // label_seatname
            // 
            this.label_seatname.AutoSize = true;
            this.label_seatname.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_seatname.ForeColor = System.Drawing.Color.White;
            this.label_seatname.Location = new System.Drawing.Point(10, 8);
            this.label_seatname.Name = "label_seatname";
            this.label_seatname.Size = new System.Drawing.Size(82, 14);
            this.label_seatname.TabIndex = 0;
            this.label_seatname.Text = "台位：快餐";
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.dataGridView1.Location = new System.Drawing.Point(4, 55);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(448, 218);
            this.dataGridView1.TabIndex = 4;
            // 
            // Column1
            // 
            this.Column1.FillWeight = 50F;
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            this.Column1.Width = 50;
            // 
            // Column2
            // 
            this.Column2.FillWeight = 200F;
            this.Column2.HeaderText = "出品";
            this.Column2.Name = "Column2";
            this.Column2.Width = 200;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "数量";
            this.Column3.Name = "Column3";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 300;
            // 
            // panel_yy
            // 
            this.panel_yy.BackColor = System.Drawing.Color.DarkSlateGray;
            this.panel_yy.Controls.Add(this.label_kcwm);
            this.panel_yy.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_yy.Location = new System.Drawing.Point(4, 273);
            this.panel_yy.Name = "panel_yy";
            this.panel_yy.Size = new System.Drawing.Size(448, 23);
            this.panel_yy.TabIndex = 5;
            // 
            // label_kcwm
            // 
            this.label_kcwm.AutoSize = true;
            this.label_kcwm.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_kcwm.ForeColor = System.Drawing.Color.Yellow;
            this.label_kcwm.Location = new System.Drawing.Point(10, 6);
            this.label_kcwm.Name = "label_kcwm";
            this.label_kcwm.Size = new System.Drawing.Size(234, 12);
            this.label_kcwm.TabIndex = 1;
            this.label_kcwm.Text = "金额：123/牌号：7/外卖：1380000000";
            // 
            // XcxXiadanPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_yy);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel_xx);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(456, 300);
            this.Name = "XcxXiadanPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(456, 300);
            this.panel_xx.ResumeLayout(false);
            this.panel_xx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel_yy.ResumeLayout(false);
            this.panel_yy.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_xx;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label_remark;
        private System.Windows.Forms.Label label_time;
        private System.Windows.Forms.Label label_seatname;
        private System.Windows.Forms.Button button_print;
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Label label_operator;
        private System.Windows.Forms.Panel panel_yy;
        private System.Windows.Forms.Label label_kcwm;
    }
}
