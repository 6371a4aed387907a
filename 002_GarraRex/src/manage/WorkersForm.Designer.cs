namespace GarraRex.manage
{
    partial class WorkersForm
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_add = new System.Windows.Forms.Button();
            this.button_update = new System.Windows.Forms.Button();
            this.button_delete = new System.Windows.Forms.Button();
            this.button_power = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.dataGridView1.Location = new System.Drawing.Point(10, 10);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(460, 380);
            this.Column1.HeaderText = "员工号";
            this.Column1.Width = 150;
            this.Column2.HeaderText = "姓名";
            this.Column2.Width = 150;
            this.Column3.HeaderText = "类型";
            this.Column3.Width = 140;
            // 
            // buttons
            // 
            this.button_add.Location = new System.Drawing.Point(10, 400);
            this.button_add.Name = "button_add";
            this.button_add.Text = "添加员工";
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            this.button_update.Location = new System.Drawing.Point(105, 400);
            this.button_update.Name = "button_update";
            this.button_update.Text = "修改员工";
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            this.button_delete.Location = new System.Drawing.Point(200, 400);
            this.button_delete.Name = "button_delete";
            this.button_delete.Text = "删除员工";
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            this.button_power.Location = new System.Drawing.Point(375, 400);
            this.button_power.Name = "button_power";
            this.button_power.Text = "操作权限";
            this.button_power.Click += new System.EventHandler(this.button_power_Click);
            foreach (System.Windows.Forms.Button b in new System.Windows.Forms.Button[] { this.button_add, this.button_update, this.button_delete, this.button_power })
            {
                b.BackColor = System.Drawing.Color.Black;
                b.FlatAppearance.BorderSize = 0;
                b.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
                b.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                b.ForeColor = System.Drawing.Color.White;
                b.Size = new System.Drawing.Size(85, 27);
                b.UseVisualStyleBackColor = false;
            }
            this.button_power.BackColor = System.Drawing.Color.DodgerBlue;
            // 
            // WorkersForm
            // 
            this.ClientSize = new System.Drawing.Size(480, 437);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button_add);
            this.Controls.Add(this.button_update);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.button_power);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkersForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "员工管理";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Button button_add;
        private System.Windows.Forms.Button button_update;
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.Button button_power;
    }
}
