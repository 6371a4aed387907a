using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.manage
{
    partial class FoodsManage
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
            this.label_ftypes = new Label();
            this.dataGridView_ftype = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.button_add_ftype = new Button();
            this.button_update_ftype = new Button();
            this.button_delete_ftype = new Button();
            this.label_foods = new Label();
            this.dataGridView_food = new DataGridView();
            this.Column_name = new DataGridViewTextBoxColumn();
            this.Column_code = new DataGridViewTextBoxColumn();
            this.Column_price = new DataGridViewTextBoxColumn();
            this.Column_unit = new DataGridViewTextBoxColumn();
            this.Column_sizemodels = new DataGridViewTextBoxColumn();
            this.Column_tastes = new DataGridViewTextBoxColumn();
            this.Column_helpcode = new DataGridViewTextBoxColumn();
            this.button_add_food = new Button();
            this.button_update_food = new Button();
            this.button_delete_food = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ftype)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_food)).BeginInit();
            this.SuspendLayout();
            // 
            // label_ftypes
            // 
            this.label_ftypes.AutoSize = true;
            this.label_ftypes.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label_ftypes.Location = new Point(10, 14);
            this.label_ftypes.Name = "label_ftypes";
            this.label_ftypes.Text = "出品分类";
            // 
            // dataGridView_ftype
            // 
            this.dataGridView_ftype.Columns.AddRange(new DataGridViewColumn[] { this.Column1 });
            this.dataGridView_ftype.Location = new Point(10, 36);
            this.dataGridView_ftype.Name = "dataGridView_ftype";
            this.dataGridView_ftype.ReadOnly = true;
            this.dataGridView_ftype.Size = new Size(180, 440);
            this.dataGridView_ftype.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView_ftype_CellMouseClick);
            this.Column1.HeaderText = "分类名称";
            this.Column1.Name = "Column1";
            this.Column1.Width = 150;
            // 
            // button_add_ftype
            // 
            this.button_add_ftype.BackColor = Color.Black;
            this.button_add_ftype.FlatAppearance.BorderSize = 0;
            this.button_add_ftype.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            this.button_add_ftype.FlatStyle = FlatStyle.Flat;
            this.button_add_ftype.ForeColor = Color.White;
            this.button_add_ftype.Location = new Point(10, 486);
            this.button_add_ftype.Name = "button_add_ftype";
            this.button_add_ftype.Size = new Size(56, 28);
            this.button_add_ftype.Text = "添加";
            this.button_add_ftype.UseVisualStyleBackColor = false;
            this.button_add_ftype.Click += new System.EventHandler(this.button_add_ftype_Click);
            // 
            // button_update_ftype
            // 
            this.button_update_ftype.Location = new Point(72, 486);
            this.button_update_ftype.Name = "button_update_ftype";
            this.button_update_ftype.Size = new Size(56, 28);
            this.button_update_ftype.Text = "修改";
            this.button_update_ftype.UseVisualStyleBackColor = true;
            this.button_update_ftype.Click += new System.EventHandler(this.button_update_ftype_Click);
            // 
            // button_delete_ftype
            // 
            this.button_delete_ftype.Location = new Point(134, 486);
            this.button_delete_ftype.Name = "button_delete_ftype";
            this.button_delete_ftype.Size = new Size(56, 28);
            this.button_delete_ftype.Text = "删除";
            this.button_delete_ftype.UseVisualStyleBackColor = true;
            this.button_delete_ftype.Click += new System.EventHandler(this.button_delete_ftype_Click);
            // 
            // label_foods
            // 
            this.label_foods.AutoSize = true;
            this.label_foods.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label_foods.Location = new Point(200, 14);
            this.label_foods.Name = "label_foods";
            this.label_foods.Text = "出品列表：";
            // 
            // dataGridView_food
            // 
            this.dataGridView_food.Columns.AddRange(new DataGridViewColumn[] { this.Column_name, this.Column_code, this.Column_price, this.Column_unit, this.Column_sizemodels, this.Column_tastes, this.Column_helpcode });
            this.dataGridView_food.Location = new Point(200, 36);
            this.dataGridView_food.Name = "dataGridView_food";
            this.dataGridView_food.ReadOnly = true;
            this.dataGridView_food.Size = new Size(640, 440);
            this.dataGridView_food.CellDoubleClick += new DataGridViewCellEventHandler(this.button_update_food_Click);
            this.Column_name.HeaderText = "出品名称";
            this.Column_name.Name = "Column_name";
            this.Column_name.Width = 130;
            this.Column_code.HeaderText = "编码";
            this.Column_code.Name = "Column_code";
            this.Column_code.Width = 70;
            this.Column_price.HeaderText = "单价";
            this.Column_price.Name = "Column_price";
            this.Column_price.Width = 70;
            this.Column_unit.HeaderText = "单位";
            this.Column_unit.Name = "Column_unit";
            this.Column_unit.Width = 50;
            this.Column_sizemodels.HeaderText = "规格";
            this.Column_sizemodels.Name = "Column_sizemodels";
            this.Column_sizemodels.Width = 130;
            this.Column_tastes.HeaderText = "口味";
            this.Column_tastes.Name = "Column_tastes";
            this.Column_tastes.Width = 100;
            this.Column_helpcode.HeaderText = "助记码";
            this.Column_helpcode.Name = "Column_helpcode";
            this.Column_helpcode.Width = 70;
            // 
            // button_add_food
            // 
            this.button_add_food.BackColor = Color.Black;
            this.button_add_food.FlatAppearance.BorderSize = 0;
            this.button_add_food.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            this.button_add_food.FlatStyle = FlatStyle.Flat;
            this.button_add_food.ForeColor = Color.White;
            this.button_add_food.Location = new Point(200, 486);
            this.button_add_food.Name = "button_add_food";
            this.button_add_food.Size = new Size(90, 28);
            this.button_add_food.Text = "添加出品";
            this.button_add_food.UseVisualStyleBackColor = false;
            this.button_add_food.Click += new System.EventHandler(this.button_add_food_Click);
            // 
            // button_update_food
            // 
            this.button_update_food.Location = new Point(296, 486);
            this.button_update_food.Name = "button_update_food";
            this.button_update_food.Size = new Size(90, 28);
            this.button_update_food.Text = "修改出品";
            this.button_update_food.UseVisualStyleBackColor = true;
            this.button_update_food.Click += new System.EventHandler(this.button_update_food_Click);
            // 
            // button_delete_food
            // 
            this.button_delete_food.Location = new Point(392, 486);
            this.button_delete_food.Name = "button_delete_food";
            this.button_delete_food.Size = new Size(90, 28);
            this.button_delete_food.Text = "删除出品";
            this.button_delete_food.UseVisualStyleBackColor = true;
            this.button_delete_food.Click += new System.EventHandler(this.button_delete_food_Click);
            // 
            // FoodsManage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(850, 524);
            this.Controls.Add(this.label_ftypes);
            this.Controls.Add(this.dataGridView_ftype);
            this.Controls.Add(this.button_add_ftype);
            this.Controls.Add(this.button_update_ftype);
            this.Controls.Add(this.button_delete_ftype);
            this.Controls.Add(this.label_foods);
            this.Controls.Add(this.dataGridView_food);
            this.Controls.Add(this.button_add_food);
            this.Controls.Add(this.button_update_food);
            this.Controls.Add(this.button_delete_food);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FoodsManage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "出品管理";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ftype)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_food)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label_ftypes;
        private DataGridView dataGridView_ftype;
        private DataGridViewTextBoxColumn Column1;
        private Button button_add_ftype;
        private Button button_update_ftype;
        private Button button_delete_ftype;
        private Label label_foods;
        private DataGridView dataGridView_food;
        private DataGridViewTextBoxColumn Column_name;
        private DataGridViewTextBoxColumn Column_code;
        private DataGridViewTextBoxColumn Column_price;
        private DataGridViewTextBoxColumn Column_unit;
        private DataGridViewTextBoxColumn Column_sizemodels;
        private DataGridViewTextBoxColumn Column_tastes;
        private DataGridViewTextBoxColumn Column_helpcode;
        private Button button_add_food;
        private Button button_update_food;
        private Button button_delete_food;
    }
}
