using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.manage
{
    partial class SelectFoodForm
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
            this.dataGridView_ftype = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.dataGridView_food = new DataGridView();
            this.Column_name = new DataGridViewTextBoxColumn();
            this.Column_code = new DataGridViewTextBoxColumn();
            this.Column_price = new DataGridViewTextBoxColumn();
            this.Column_unit = new DataGridViewTextBoxColumn();
            this.Column_kuchun = new DataGridViewTextBoxColumn();
            this.textBox1 = new TextBox();
            this.button_ok = new Button();
            this.button_cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ftype)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_food)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_ftype
            // 
            this.dataGridView_ftype.Columns.AddRange(new DataGridViewColumn[] { this.Column1 });
            this.dataGridView_ftype.Location = new Point(10, 42);
            this.dataGridView_ftype.Name = "dataGridView_ftype";
            this.dataGridView_ftype.ReadOnly = true;
            this.dataGridView_ftype.Size = new Size(150, 400);
            this.dataGridView_ftype.TabIndex = 1;
            this.dataGridView_ftype.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView_ftype_CellMouseClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "分类名称";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 130;
            // 
            // dataGridView_food
            // 
            this.dataGridView_food.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_name,
            this.Column_code,
            this.Column_price,
            this.Column_unit,
            this.Column_kuchun});
            this.dataGridView_food.Location = new Point(170, 42);
            this.dataGridView_food.Name = "dataGridView_food";
            this.dataGridView_food.ReadOnly = true;
            this.dataGridView_food.Size = new Size(460, 400);
            this.dataGridView_food.TabIndex = 2;
            this.dataGridView_food.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_food_CellDoubleClick);
            // 
            // Columns of dataGridView_food
            // 
            this.Column_name.HeaderText = "出品名称";
            this.Column_name.Name = "Column_name";
            this.Column_name.Width = 140;
            this.Column_code.HeaderText = "编码";
            this.Column_code.Name = "Column_code";
            this.Column_code.Width = 70;
            this.Column_price.HeaderText = "单价";
            this.Column_price.Name = "Column_price";
            this.Column_price.Width = 70;
            this.Column_unit.HeaderText = "单位";
            this.Column_unit.Name = "Column_unit";
            this.Column_unit.Width = 60;
            this.Column_kuchun.HeaderText = "库存";
            this.Column_kuchun.Name = "Column_kuchun";
            this.Column_kuchun.Visible = false;
            this.Column_kuchun.Width = 70;
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.ForeColor = Color.Red;
            this.textBox1.Location = new Point(439, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(191, 23);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // button_ok
            // 
            this.button_ok.BackColor = Color.Black;
            this.button_ok.FlatAppearance.BorderSize = 0;
            this.button_ok.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            this.button_ok.FlatStyle = FlatStyle.Flat;
            this.button_ok.ForeColor = Color.White;
            this.button_ok.Location = new Point(458, 452);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(83, 27);
            this.button_ok.TabIndex = 3;
            this.button_ok.Text = "确定";
            this.button_ok.UseVisualStyleBackColor = false;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.button_cancel.Location = new Point(547, 452);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(83, 27);
            this.button_cancel.TabIndex = 4;
            this.button_cancel.Text = "取消";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // SelectFoodForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new Size(640, 490);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.dataGridView_ftype);
            this.Controls.Add(this.dataGridView_food);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectFoodForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择出品";
            this.Shown += new System.EventHandler(this.SelectFoodForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ftype)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_food)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DataGridView dataGridView_ftype;
        private DataGridViewTextBoxColumn Column1;
        private DataGridView dataGridView_food;
        private DataGridViewTextBoxColumn Column_name;
        private DataGridViewTextBoxColumn Column_code;
        private DataGridViewTextBoxColumn Column_price;
        private DataGridViewTextBoxColumn Column_unit;
        private DataGridViewTextBoxColumn Column_kuchun;
        private TextBox textBox1;
        private Button button_ok;
        private Button button_cancel;
    }
}
