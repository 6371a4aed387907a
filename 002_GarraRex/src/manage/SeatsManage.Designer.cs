namespace GarraRex.manage
{
    partial class SeatsManage
    {
        
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.dataGridView_floor = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_delete_floor = new System.Windows.Forms.Button();
            this.button_update_floor = new System.Windows.Forms.Button();
            this.button_add_floor = new System.Windows.Forms.Button();
            this.dataGridView_seat = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_add_seat = new System.Windows.Forms.Button();
            this.button_update_seat = new System.Windows.Forms.Button();
            this.button_delete_seat = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_qrcode = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_floor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_seat)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_floor
            // 
            this.dataGridView_floor.AllowUserToResizeRows = false;
            this.dataGridView_floor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_floor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_floor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dataGridView_floor.Location = new System.Drawing.Point(10, 52);
            this.dataGridView_floor.MultiSelect = false;
            this.dataGridView_floor.Name = "dataGridView_floor";
            this.dataGridView_floor.ReadOnly = true;
            this.dataGridView_floor.RowHeadersVisible = false;
            this.dataGridView_floor.RowTemplate.Height = 23;
            this.dataGridView_floor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_floor.Size = new System.Drawing.Size(301, 510);
            this.dataGridView_floor.TabIndex = 9;
            this.dataGridView_floor.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_floor_CellMouseClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "厅楼名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 150;
            // 
            // button_delete_floor
            // 
            this.button_delete_floor.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_delete_floor.FlatAppearance.BorderSize = 0;
            this.button_delete_floor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_delete_floor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_delete_floor.ForeColor = System.Drawing.Color.White;
            this.button_delete_floor.Location = new System.Drawing.Point(207, 568);
            this.button_delete_floor.Name = "button_delete_floor";
            this.button_delete_floor.Size = new System.Drawing.Size(83, 27);
            this.button_delete_floor.TabIndex = 10;
            this.button_delete_floor.Text = "删除厅楼";
            this.button_delete_floor.UseVisualStyleBackColor = false;
            this.button_delete_floor.Click += new System.EventHandler(this.button_delete_floor_Click);
            // 
            // button_update_floor
            // 
            this.button_update_floor.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_update_floor.FlatAppearance.BorderSize = 0;
            this.button_update_floor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_update_floor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_update_floor.ForeColor = System.Drawing.Color.White;
            this.button_update_floor.Location = new System.Drawing.Point(108, 568);
            this.button_update_floor.Name = "button_update_floor";
            this.button_update_floor.Size = new System.Drawing.Size(83, 27);
            this.button_update_floor.TabIndex = 11;
            this.button_update_floor.Text = "修改厅楼";
            this.button_update_floor.UseVisualStyleBackColor = false;
            this.button_update_floor.Click += new System.EventHandler(this.button_update_floor_Click);
            // 
            // button_add_floor
            // 
            this.button_add_floor.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_add_floor.FlatAppearance.BorderSize = 0;
            this.button_add_floor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_add_floor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add_floor.ForeColor = System.Drawing.Color.White;
            this.button_add_floor.Location = new System.Drawing.Point(10, 568);
            this.button_add_floor.Name = "button_add_floor";
            this.button_add_floor.Size = new System.Drawing.Size(83, 27);
            this.button_add_floor.TabIndex = 12;
            this.button_add_floor.Text = "添加厅楼";
            this.button_add_floor.UseVisualStyleBackColor = false;
            this.button_add_floor.Click += new System.EventHandler(this.button_add_floor_Click);
            // 
            // dataGridView_seat
            // 
            this.dataGridView_seat.AllowUserToResizeRows = false;
            this.dataGridView_seat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_seat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_seat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dataGridView_seat.Location = new System.Drawing.Point(327, 52);
            this.dataGridView_seat.MultiSelect = false;
            this.dataGridView_seat.Name = "dataGridView_seat";
            this.dataGridView_seat.ReadOnly = true;
            this.dataGridView_seat.RowHeadersVisible = false;
            this.dataGridView_seat.RowTemplate.Height = 23;
            this.dataGridView_seat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_seat.Size = new System.Drawing.Size(621, 510);
            this.dataGridView_seat.TabIndex = 9;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "台位名称";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 120;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "编码";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "坐位数";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "服务费";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "说明";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // button_add_seat
            // 
            this.button_add_seat.BackColor = System.Drawing.Color.Black;
            this.button_add_seat.FlatAppearance.BorderSize = 0;
            this.button_add_seat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_add_seat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add_seat.ForeColor = System.Drawing.Color.White;
            this.button_add_seat.Location = new System.Drawing.Point(327, 568);
            this.button_add_seat.Name = "button_add_seat";
            this.button_add_seat.Size = new System.Drawing.Size(83, 27);
            this.button_add_seat.TabIndex = 12;
            this.button_add_seat.Text = "添加台位";
            this.button_add_seat.UseVisualStyleBackColor = false;
            this.button_add_seat.Click += new System.EventHandler(this.button_add_seat_Click);
            // 
            // button_update_seat
            // 
            this.button_update_seat.BackColor = System.Drawing.Color.Black;
            this.button_update_seat.FlatAppearance.BorderSize = 0;
            this.button_update_seat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_update_seat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_update_seat.ForeColor = System.Drawing.Color.White;
            this.button_update_seat.Location = new System.Drawing.Point(436, 568);
            this.button_update_seat.Name = "button_update_seat";
            this.button_update_seat.Size = new System.Drawing.Size(83, 27);
            this.button_update_seat.TabIndex = 11;
            this.button_update_seat.Text = "修改台位";
            this.button_update_seat.UseVisualStyleBackColor = false;
            this.button_update_seat.Click += new System.EventHandler(this.button_update_seat_Click);
            // 
            // button_delete_seat
            // 
            this.button_delete_seat.BackColor = System.Drawing.Color.Black;
            this.button_delete_seat.FlatAppearance.BorderSize = 0;
            this.button_delete_seat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_delete_seat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_delete_seat.ForeColor = System.Drawing.Color.White;
            this.button_delete_seat.Location = new System.Drawing.Point(545, 568);
            this.button_delete_seat.Name = "button_delete_seat";
            this.button_delete_seat.Size = new System.Drawing.Size(83, 27);
            this.button_delete_seat.TabIndex = 10;
            this.button_delete_seat.Text = "删除台位";
            this.button_delete_seat.UseVisualStyleBackColor = false;
            this.button_delete_seat.Click += new System.EventHandler(this.button_delete_seat_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "厅楼列表：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(325, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "台位列表：";
            // 
            // button_qrcode
            // 
            this.button_qrcode.BackColor = System.Drawing.Color.Black;
            this.button_qrcode.FlatAppearance.BorderSize = 0;
            this.button_qrcode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_qrcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_qrcode.ForeColor = System.Drawing.Color.White;
            this.button_qrcode.Location = new System.Drawing.Point(847, 568);
            this.button_qrcode.Name = "button_qrcode";
            this.button_qrcode.Size = new System.Drawing.Size(101, 27);
            this.button_qrcode.TabIndex = 10;
            this.button_qrcode.Text = "台位二维码";
            this.button_qrcode.UseVisualStyleBackColor = false;
            this.button_qrcode.Click += new System.EventHandler(this.button_qrcode_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.ForeColor = System.Drawing.Color.Red;
            this.textBox1.Location = new System.Drawing.Point(757, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(191, 23);
            this.textBox1.TabIndex = 51;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.Enter += new System.EventHandler(this.textBox1_Enter);
            // 
            // SeatsManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 607);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView_seat);
            this.Controls.Add(this.dataGridView_floor);
            this.Controls.Add(this.button_qrcode);
            this.Controls.Add(this.button_delete_seat);
            this.Controls.Add(this.button_delete_floor);
            this.Controls.Add(this.button_update_seat);
            this.Controls.Add(this.button_update_floor);
            this.Controls.Add(this.button_add_seat);
            this.Controls.Add(this.button_add_floor);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeatsManage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "台位管理";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_floor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_seat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_floor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.Button button_delete_floor;
        private System.Windows.Forms.Button button_update_floor;
        private System.Windows.Forms.Button button_add_floor;
        private System.Windows.Forms.DataGridView dataGridView_seat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.Button button_add_seat;
        private System.Windows.Forms.Button button_update_seat;
        private System.Windows.Forms.Button button_delete_seat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_qrcode;
        private System.Windows.Forms.TextBox textBox1;
    }
}
