using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.manage
{
    partial class GuqingForm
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
            this.dataGridView_ftype = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.dataGridView_food = new DataGridView();
            this.Column_name = new DataGridViewTextBoxColumn();
            this.Column_price = new DataGridViewTextBoxColumn();
            this.Column_unit = new DataGridViewTextBoxColumn();
            this.Column_guqing = new DataGridViewCheckBoxColumn();
            this.button_okay = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ftype)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_food)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Text = "已沽清出品：";
            // 
            // dataGridView_ftype
            // 
            this.dataGridView_ftype.Columns.AddRange(new DataGridViewColumn[] { this.Column1 });
            this.dataGridView_ftype.Location = new Point(10, 36);
            this.dataGridView_ftype.Name = "dataGridView_ftype";
            this.dataGridView_ftype.ReadOnly = true;
            this.dataGridView_ftype.Size = new Size(160, 420);
            this.dataGridView_ftype.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView_ftype_CellMouseClick);
            this.Column1.HeaderText = "分类名称";
            this.Column1.Name = "Column1";
            this.Column1.Width = 130;
            // 
            // dataGridView_food
            // 
            this.dataGridView_food.Columns.AddRange(new DataGridViewColumn[] { this.Column_name, this.Column_price, this.Column_unit, this.Column_guqing });
            this.dataGridView_food.Location = new Point(180, 36);
            this.dataGridView_food.Name = "dataGridView_food";
            this.dataGridView_food.ReadOnly = true;
            this.dataGridView_food.Size = new Size(400, 420);
            this.dataGridView_food.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView_food_CellContentClick);
            this.Column_name.HeaderText = "出品名称";
            this.Column_name.Name = "Column_name";
            this.Column_name.Width = 150;
            this.Column_price.HeaderText = "单价";
            this.Column_price.Name = "Column_price";
            this.Column_price.Width = 70;
            this.Column_unit.HeaderText = "单位";
            this.Column_unit.Name = "Column_unit";
            this.Column_unit.Width = 60;
            this.Column_guqing.HeaderText = "沽清";
            this.Column_guqing.Name = "Column_guqing";
            this.Column_guqing.Width = 60;
            // 
            // button_okay
            // 
            this.button_okay.BackColor = Color.Black;
            this.button_okay.FlatAppearance.BorderSize = 0;
            this.button_okay.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            this.button_okay.FlatStyle = FlatStyle.Flat;
            this.button_okay.ForeColor = Color.White;
            this.button_okay.Location = new Point(10, 466);
            this.button_okay.Name = "button_okay";
            this.button_okay.Size = new Size(83, 28);
            this.button_okay.Text = "保存";
            this.button_okay.UseVisualStyleBackColor = false;
            this.button_okay.Click += new System.EventHandler(this.button_okay_Click);
            // 
            // GuqingForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(590, 504);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView_ftype);
            this.Controls.Add(this.dataGridView_food);
            this.Controls.Add(this.button_okay);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GuqingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "沽清设置";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ftype)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_food)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private DataGridView dataGridView_ftype;
        private DataGridViewTextBoxColumn Column1;
        private DataGridView dataGridView_food;
        private DataGridViewTextBoxColumn Column_name;
        private DataGridViewTextBoxColumn Column_price;
        private DataGridViewTextBoxColumn Column_unit;
        private DataGridViewCheckBoxColumn Column_guqing;
        private Button button_okay;
    }
}
