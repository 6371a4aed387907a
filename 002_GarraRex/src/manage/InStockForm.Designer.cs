using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.manage
{
    partial class InStockForm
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
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.button_addfood = new Button();
            this.button_delfood = new Button();
            this.button_okay = new Button();
            this.label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dataGridView1.Location = new Point(10, 36);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(480, 380);
            this.dataGridView1.TabIndex = 0;
            // 
            // Columns
            // 
            this.Column1.HeaderText = "出品名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 140;
            this.Column2.HeaderText = "单位";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 60;
            this.Column3.HeaderText = "现库存";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            this.Column4.DefaultCellStyle.ForeColor = Color.Red;
            this.Column4.HeaderText = "入库数量";
            this.Column4.Name = "Column4";
            this.Column4.Width = 90;
            this.Column5.HeaderText = "进价";
            this.Column5.Name = "Column5";
            this.Column5.Width = 90;
            // 
            // button_addfood
            // 
            this.button_addfood.Image = GarraRex.Properties.Resources.plus;
            this.button_addfood.Location = new Point(496, 36);
            this.button_addfood.Name = "button_addfood";
            this.button_addfood.Size = new Size(32, 32);
            this.button_addfood.TabIndex = 1;
            this.button_addfood.UseVisualStyleBackColor = true;
            this.button_addfood.Click += new System.EventHandler(this.button_addfood_Click);
            // 
            // button_delfood
            // 
            this.button_delfood.Image = GarraRex.Properties.Resources.minus;
            this.button_delfood.Location = new Point(496, 74);
            this.button_delfood.Name = "button_delfood";
            this.button_delfood.Size = new Size(32, 32);
            this.button_delfood.TabIndex = 2;
            this.button_delfood.UseVisualStyleBackColor = true;
            this.button_delfood.Click += new System.EventHandler(this.button_delfood_Click);
            // 
            // button_okay
            // 
            this.button_okay.BackColor = Color.DarkRed;
            this.button_okay.FlatAppearance.BorderSize = 0;
            this.button_okay.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            this.button_okay.FlatStyle = FlatStyle.Flat;
            this.button_okay.ForeColor = Color.White;
            this.button_okay.Location = new Point(10, 426);
            this.button_okay.Name = "button_okay";
            this.button_okay.Size = new Size(121, 32);
            this.button_okay.TabIndex = 3;
            this.button_okay.Text = "确定入库";
            this.button_okay.UseVisualStyleBackColor = false;
            this.button_okay.Click += new System.EventHandler(this.button_okay_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Blue;
            this.label1.Location = new Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Text = "点击＋选择入库出品，入库数量和进价可直接修改";
            // 
            // InStockForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(536, 468);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button_addfood);
            this.Controls.Add(this.button_delfood);
            this.Controls.Add(this.button_okay);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InStockForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "出品入库";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private Button button_addfood;
        private Button button_delfood;
        private Button button_okay;
        private Label label1;
    }
}
