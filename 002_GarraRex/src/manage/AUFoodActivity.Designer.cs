using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.manage
{
    partial class AUFoodActivity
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
            this.label_name = new Label();
            this.textBox_name = new TextBox();
            this.label_code = new Label();
            this.textBox_code = new TextBox();
            this.label_ftype = new Label();
            this.comboBox_ftype = new ComboBox();
            this.label_price = new Label();
            this.textBox_price = new TextBox();
            this.label_unit = new Label();
            this.textBox_unit = new TextBox();
            this.label_helpcode = new Label();
            this.textBox_helpcode = new TextBox();
            this.label_sizemodels = new Label();
            this.textBox_sizemodels = new TextBox();
            this.label_sizemodels_hint = new Label();
            this.label_tastes = new Label();
            this.textBox_tastes = new TextBox();
            this.label_tastes_hint = new Label();
            this.checkBox_recommend = new CheckBox();
            this.checkBox_saleinxcx = new CheckBox();
            this.button_ok = new Button();
            this.button_cancel = new Button();
            this.SuspendLayout();
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Location = new Point(20, 24);
            this.label_name.Name = "label_name";
            this.label_name.Text = "名称：";
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new Point(100, 20);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new Size(240, 21);
            this.textBox_name.TabIndex = 0;
            this.textBox_name.TextChanged += new System.EventHandler(this.textBox_name_TextChanged);
            // 
            // label_code
            // 
            this.label_code.AutoSize = true;
            this.label_code.Location = new Point(20, 54);
            this.label_code.Name = "label_code";
            this.label_code.Text = "编码：";
            // 
            // textBox_code
            // 
            this.textBox_code.Location = new Point(100, 50);
            this.textBox_code.Name = "textBox_code";
            this.textBox_code.Size = new Size(240, 21);
            this.textBox_code.TabIndex = 1;
            // 
            // label_ftype
            // 
            this.label_ftype.AutoSize = true;
            this.label_ftype.Location = new Point(20, 84);
            this.label_ftype.Name = "label_ftype";
            this.label_ftype.Text = "分类：";
            // 
            // comboBox_ftype
            // 
            this.comboBox_ftype.Location = new Point(100, 80);
            this.comboBox_ftype.Name = "comboBox_ftype";
            this.comboBox_ftype.Size = new Size(240, 21);
            this.comboBox_ftype.TabIndex = 2;
            this.comboBox_ftype.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // label_price
            // 
            this.label_price.AutoSize = true;
            this.label_price.Location = new Point(20, 114);
            this.label_price.Name = "label_price";
            this.label_price.Text = "单价：";
            // 
            // textBox_price
            // 
            this.textBox_price.Location = new Point(100, 110);
            this.textBox_price.Name = "textBox_price";
            this.textBox_price.Size = new Size(240, 21);
            this.textBox_price.TabIndex = 3;
            // 
            // label_unit
            // 
            this.label_unit.AutoSize = true;
            this.label_unit.Location = new Point(20, 144);
            this.label_unit.Name = "label_unit";
            this.label_unit.Text = "单位：";
            // 
            // textBox_unit
            // 
            this.textBox_unit.Location = new Point(100, 140);
            this.textBox_unit.Name = "textBox_unit";
            this.textBox_unit.Size = new Size(240, 21);
            this.textBox_unit.TabIndex = 4;
            // 
            // label_helpcode
            // 
            this.label_helpcode.AutoSize = true;
            this.label_helpcode.Location = new Point(20, 174);
            this.label_helpcode.Name = "label_helpcode";
            this.label_helpcode.Text = "助记码：";
            // 
            // textBox_helpcode
            // 
            this.textBox_helpcode.Location = new Point(100, 170);
            this.textBox_helpcode.Name = "textBox_helpcode";
            this.textBox_helpcode.Size = new Size(240, 21);
            this.textBox_helpcode.TabIndex = 5;
            // 
            // label_sizemodels
            // 
            this.label_sizemodels.AutoSize = true;
            this.label_sizemodels.Location = new Point(20, 204);
            this.label_sizemodels.Name = "label_sizemodels";
            this.label_sizemodels.Text = "规格：";
            // 
            // textBox_sizemodels
            // 
            this.textBox_sizemodels.Location = new Point(100, 200);
            this.textBox_sizemodels.Name = "textBox_sizemodels";
            this.textBox_sizemodels.Size = new Size(240, 21);
            this.textBox_sizemodels.TabIndex = 6;
            // 
            // label_sizemodels_hint
            // 
            this.label_sizemodels_hint.AutoSize = true;
            this.label_sizemodels_hint.ForeColor = Color.Gray;
            this.label_sizemodels_hint.Location = new Point(100, 224);
            this.label_sizemodels_hint.Name = "label_sizemodels_hint";
            this.label_sizemodels_hint.Text = "如：大份/48//小份/38";
            // 
            // label_tastes
            // 
            this.label_tastes.AutoSize = true;
            this.label_tastes.Location = new Point(20, 248);
            this.label_tastes.Name = "label_tastes";
            this.label_tastes.Text = "口味：";
            // 
            // textBox_tastes
            // 
            this.textBox_tastes.Location = new Point(100, 244);
            this.textBox_tastes.Name = "textBox_tastes";
            this.textBox_tastes.Size = new Size(240, 21);
            this.textBox_tastes.TabIndex = 7;
            // 
            // label_tastes_hint
            // 
            this.label_tastes_hint.AutoSize = true;
            this.label_tastes_hint.ForeColor = Color.Gray;
            this.label_tastes_hint.Location = new Point(100, 268);
            this.label_tastes_hint.Name = "label_tastes_hint";
            this.label_tastes_hint.Text = "如：微辣/中辣/特辣";
            // 
            // checkBox_recommend
            // 
            this.checkBox_recommend.AutoSize = true;
            this.checkBox_recommend.Location = new Point(20, 288);
            this.checkBox_recommend.Name = "checkBox_recommend";
            this.checkBox_recommend.TabIndex = 8;
            this.checkBox_recommend.Text = "推荐";
            this.checkBox_recommend.UseVisualStyleBackColor = true;
            // 
            // checkBox_saleinxcx
            // 
            this.checkBox_saleinxcx.AutoSize = true;
            this.checkBox_saleinxcx.Location = new Point(120, 288);
            this.checkBox_saleinxcx.Name = "checkBox_saleinxcx";
            this.checkBox_saleinxcx.TabIndex = 9;
            this.checkBox_saleinxcx.Text = "在小程序中显示";
            this.checkBox_saleinxcx.UseVisualStyleBackColor = true;
            this.checkBox_saleinxcx.Checked = true;
            // 
            // button_ok
            // 
            this.button_ok.BackColor = Color.Black;
            this.button_ok.FlatAppearance.BorderSize = 0;
            this.button_ok.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            this.button_ok.FlatStyle = FlatStyle.Flat;
            this.button_ok.ForeColor = Color.White;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            this.button_ok.Location = new Point(168, 324);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(83, 27);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "保存";
            this.button_ok.UseVisualStyleBackColor = false;
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.button_cancel.Location = new Point(257, 324);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(83, 27);
            this.button_cancel.TabIndex = 11;
            this.button_cancel.Text = "取消";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // AUFoodActivity
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new Size(360, 364);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label_code);
            this.Controls.Add(this.textBox_code);
            this.Controls.Add(this.label_ftype);
            this.Controls.Add(this.comboBox_ftype);
            this.Controls.Add(this.label_price);
            this.Controls.Add(this.textBox_price);
            this.Controls.Add(this.label_unit);
            this.Controls.Add(this.textBox_unit);
            this.Controls.Add(this.label_helpcode);
            this.Controls.Add(this.textBox_helpcode);
            this.Controls.Add(this.label_sizemodels);
            this.Controls.Add(this.textBox_sizemodels);
            this.Controls.Add(this.label_sizemodels_hint);
            this.Controls.Add(this.label_tastes);
            this.Controls.Add(this.textBox_tastes);
            this.Controls.Add(this.label_tastes_hint);
            this.Controls.Add(this.checkBox_recommend);
            this.Controls.Add(this.checkBox_saleinxcx);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AUFoodActivity";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "出品";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label_name;
        private TextBox textBox_name;
        private Label label_code;
        private TextBox textBox_code;
        private Label label_ftype;
        private ComboBox comboBox_ftype;
        private Label label_price;
        private TextBox textBox_price;
        private Label label_unit;
        private TextBox textBox_unit;
        private Label label_helpcode;
        private TextBox textBox_helpcode;
        private Label label_sizemodels;
        private TextBox textBox_sizemodels;
        private Label label_sizemodels_hint;
        private Label label_tastes;
        private TextBox textBox_tastes;
        private Label label_tastes_hint;
        private CheckBox checkBox_recommend;
        private CheckBox checkBox_saleinxcx;
        private Button button_ok;
        private Button button_cancel;
    }
}
