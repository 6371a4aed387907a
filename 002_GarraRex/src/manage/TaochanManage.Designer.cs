using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.manage
{
    partial class TaochanManage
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
            this.label1 = new Label();
            this.dataGridView_taochan = new DataGridView();
            this.Column_name = new DataGridViewTextBoxColumn();
            this.Column_price = new DataGridViewTextBoxColumn();
            this.Column_unit = new DataGridViewTextBoxColumn();
            this.button_add = new Button();
            this.button_update = new Button();
            this.button_delete = new Button();
            this.label2 = new Label();
            this.dataGridView_content = new DataGridView();
            this.Column_fname = new DataGridViewTextBoxColumn();
            this.Column_count = new DataGridViewTextBoxColumn();
            this.Column_funit = new DataGridViewTextBoxColumn();
            this.button_addfood = new Button();
            this.button_delfood = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_taochan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_content)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Text = "套餐";
            // 
            // dataGridView_taochan
            // 
            this.dataGridView_taochan.Columns.AddRange(new DataGridViewColumn[] { this.Column_name, this.Column_price, this.Column_unit });
            this.dataGridView_taochan.Location = new Point(10, 36);
            this.dataGridView_taochan.Name = "dataGridView_taochan";
            this.dataGridView_taochan.ReadOnly = true;
            this.dataGridView_taochan.Size = new Size(300, 400);
            this.dataGridView_taochan.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView_taochan_CellMouseClick);
            this.dataGridView_taochan.CellDoubleClick += new DataGridViewCellEventHandler(this.button_update_Click);
            this.Column_name.HeaderText = "套餐名称";
            this.Column_name.Name = "Column_name";
            this.Column_name.Width = 150;
            this.Column_price.HeaderText = "单价";
            this.Column_price.Name = "Column_price";
            this.Column_price.Width = 70;
            this.Column_unit.HeaderText = "单位";
            this.Column_unit.Name = "Column_unit";
            this.Column_unit.Width = 60;
            // 
            // button_add
            // 
            this.button_add.BackColor = Color.Black;
            this.button_add.FlatAppearance.BorderSize = 0;
            this.button_add.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            this.button_add.FlatStyle = FlatStyle.Flat;
            this.button_add.ForeColor = Color.White;
            this.button_add.Location = new Point(10, 446);
            this.button_add.Name = "button_add";
            this.button_add.Size = new Size(90, 28);
            this.button_add.Text = "添加套餐";
            this.button_add.UseVisualStyleBackColor = false;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // button_update
            // 
            this.button_update.Location = new Point(106, 446);
            this.button_update.Name = "button_update";
            this.button_update.Size = new Size(90, 28);
            this.button_update.Text = "修改套餐";
            this.button_update.UseVisualStyleBackColor = true;
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            // 
            // button_delete
            // 
            this.button_delete.Location = new Point(202, 446);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new Size(90, 28);
            this.button_delete.Text = "删除套餐";
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(320, 14);
            this.label2.Name = "label2";
            this.label2.Text = "套餐内容";
            // 
            // dataGridView_content
            // 
            this.dataGridView_content.Columns.AddRange(new DataGridViewColumn[] { this.Column_fname, this.Column_count, this.Column_funit });
            this.dataGridView_content.Location = new Point(320, 36);
            this.dataGridView_content.Name = "dataGridView_content";
            this.dataGridView_content.ReadOnly = true;
            this.dataGridView_content.Size = new Size(280, 400);
            this.Column_fname.HeaderText = "出品名称";
            this.Column_fname.Name = "Column_fname";
            this.Column_fname.Width = 140;
            this.Column_count.HeaderText = "数量";
            this.Column_count.Name = "Column_count";
            this.Column_count.Width = 60;
            this.Column_funit.HeaderText = "单位";
            this.Column_funit.Name = "Column_funit";
            this.Column_funit.Width = 60;
            // 
            // button_addfood
            // 
            this.button_addfood.Image = GarraRex.Properties.Resources.plus;
            this.button_addfood.Location = new Point(606, 36);
            this.button_addfood.Name = "button_addfood";
            this.button_addfood.Size = new Size(32, 32);
            this.button_addfood.UseVisualStyleBackColor = true;
            this.button_addfood.Click += new System.EventHandler(this.button_addfood_Click);
            // 
            // button_delfood
            // 
            this.button_delfood.Image = GarraRex.Properties.Resources.minus;
            this.button_delfood.Location = new Point(606, 74);
            this.button_delfood.Name = "button_delfood";
            this.button_delfood.Size = new Size(32, 32);
            this.button_delfood.UseVisualStyleBackColor = true;
            this.button_delfood.Click += new System.EventHandler(this.button_delfood_Click);
            // 
            // TaochanManage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(646, 484);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView_taochan);
            this.Controls.Add(this.button_add);
            this.Controls.Add(this.button_update);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView_content);
            this.Controls.Add(this.button_addfood);
            this.Controls.Add(this.button_delfood);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaochanManage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "套餐管理";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_taochan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_content)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private DataGridView dataGridView_taochan;
        private DataGridViewTextBoxColumn Column_name;
        private DataGridViewTextBoxColumn Column_price;
        private DataGridViewTextBoxColumn Column_unit;
        private Button button_add;
        private Button button_update;
        private Button button_delete;
        private Label label2;
        private DataGridView dataGridView_content;
        private DataGridViewTextBoxColumn Column_fname;
        private DataGridViewTextBoxColumn Column_count;
        private DataGridViewTextBoxColumn Column_funit;
        private Button button_addfood;
        private Button button_delfood;
    }
}
