/*
 * A dialog for editing a list of required foods and an on/off switch. When first shown it fetches
 * the current setting from the server and fills both a private list and the grid. Add and delete
 * keep that list and the grid rows aligned by index. Saving encodes the list into a text parameter
 * and posts it with the checkbox state. On a "success" reply it rebuilds the shared globals by
 * decoding the same text that was sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GarraRex.util;
using Structs = GarraRex.util.Structs;
using GarraRex.web;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace GarraRex.manage
{
    public class PeopleMuster : Form
    {
        private IContainer components = null;
        private DataGridView dataGridView1;
        private Button button_okay;
        private GroupBox groupBox1;
        private CheckBox checkBox1;
        private Button button_delfood;
        private Button button_addfood;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;

        /// <summary>
        /// Row i of the grid shows selectFoods[i], and column 0 holds i+1. Every add and remove
        /// changes both so this pairing holds.
        /// </summary>
        private List<Structs.FoodPMust> selectFoods = new List<Structs.FoodPMust>();

        ///构造函数
        public PeopleMuster()
        {
            InitializeComponent();

            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);
            // Row i stands for selectFoods[i], so the grid does not sort.
            GlobalStyle.datagridview_nosort(dataGridView1);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }

        private void PeopleMuster_Shown(object sender, EventArgs e)
        {
            // Runs when the form is shown. It clears selectFoods before refilling it from the
            // server reply.
            loadPmustSetting();
        }

        private void loadPmustSetting()
        {
            selectFoods.Clear();
            string xparam = "code=get-beforehand&phone=" + GlobalVar._current_phone;
            string url = GlobalVar.weburl_dynamicpage;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在查询数据，请稍候...");
            dlg.Do(url, xparam);
            string result = dlg.getResult();
            // A null or empty reply leaves the list empty and the checkbox as designed.
            if (result != null && result.Length > 0)
            {
                JObject jsonObj = JObject.Parse(result);
                // The reply must be a JSON object with "enabler" and "foodlist" keys. bool.Parse
                // accepts only text such as "True" or "False".
                bool enabler = bool.Parse(jsonObj["enabler"].ToString());
                string xfoodlist = jsonObj["foodlist"].ToString();

                checkBox1.Checked = enabler;
                List<Structs.FoodPMust> mdfoodlist = GlobalFunc.DecodeBeforeHandList(xfoodlist);
                for (int i = 0; i < mdfoodlist.Count; i++)
                {
                    Structs.FoodPMust selectd = mdfoodlist[i];
                    selectFoods.Add(selectd);
                    // The sequence number is the list count after the add, so numbering starts at
                    // 1.
                    dataGridView1.Rows.Add(new object[]{selectFoods.Count,selectd.fooditem.name,
                        selectd.fooditem.unit, selectd.jjtype==1?"一桌一份":"按人数"});
                }
            }
        }

        private void button_okay_Click(object sender, EventArgs e)
        {
            // Each entry is written as "id/jjtype", and entries are joined by "//". For example,
            // ids 12 (type 1) and 7 (type 2) give "12/1//7/2". An empty list sends an empty
            // string.
            string xfoods = "";
            foreach (Structs.FoodPMust fp in selectFoods)
            {
                if (xfoods != "")
                {
                    xfoods = xfoods + "//";
                }
                xfoods = xfoods + fp.fooditem.id.ToString() + "/"
                    + fp.jjtype.ToString();
            }

            // bool.ToString sends the checkbox state as "True" or "False".
            string xparam = "code=set-beforehand&phone=" + GlobalVar._current_phone
                + "&foodlist=" + xfoods + "&enabler=" + checkBox1.Checked.ToString();
            //提交数据到服务器
            string url = GlobalVar.weburl_dynamicpage;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在设置数据，请稍候...");
            dlg.Do(url, xparam);
            string result = dlg.getResult();

            if (result != null && result.CompareTo("success") == 0)
            {
                GlobalVar._pmust_enable = checkBox1.Checked;
                GlobalVar._pmustFoods.Clear();
                // The global list is rebuilt from the encoded text, not copied from selectFoods.
                // The decoder's result is what other code sees.
                GlobalVar._pmustFoods.AddRange(GlobalFunc.DecodeBeforeHandList(xfoods));

                var wmtoast = new  GarraRex.toast.miniToast();
                wmtoast.popUp("设置成功！", 1700);

                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show("设置失败?", "错误");
        }

        private void button_addfood_Click(object sender, EventArgs e)
        {
            SelectFoodForm foodsSelector = new SelectFoodForm(0, false);

            if (DialogResult.OK == foodsSelector.ShowDialog())
            {
                GlobalVar.FoodItem fooditem = foodsSelector.getSelectedFoodItem();
                // Only foods whose sizemodels and tastes are both empty strings are accepted. Any
                // other food shows a message and adds nothing.
                if (fooditem.sizemodels.Equals("") && fooditem.tastes.Equals(""))
                {
                    PeopleMSet jjdlg = new PeopleMSet(fooditem.name);
                    if (DialogResult.OK == jjdlg.ShowDialog())
                    {
                        // In the grid, a jjtype of 1 shows "一桌一份", and any other value shows
                        // "按人数".
                        int jjtype = jjdlg.getjjtype();
                        selectFoods.Add(new Structs.FoodPMust(fooditem, jjtype));
                        dataGridView1.Rows.Add(new object[]{selectFoods.Count,fooditem.name,
                        fooditem.unit, jjtype==1?"一桌一份":"按人数"});
                    }
                }
                else
                {
                    MessageBox.Show("只能选择单规格无做法的出品!");
                }
            }
        }

        private void button_delfood_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) return;
            // MultiSelect is off and selection is by full row, so the first selected row is the
            // only one.
            int row0 = dataGridView1.SelectedRows[0].Index;

            if (row0 >= 0 && row0 < dataGridView1.Rows.Count)
            {
                MessageBoxButtons btnmsg = MessageBoxButtons.OKCancel;
                if (MessageBox.Show("确定删除此出品", "出品", btnmsg) == DialogResult.OK)
                {
                    // The same index is removed from both the list and the grid so they stay
                    // paired.
                    selectFoods.RemoveAt(row0);
                    dataGridView1.Rows.RemoveAt(row0);

                    // Rows after the removed one shift up and are renumbered. For example,
                    // deleting index 1 of four rows changes the old numbers 3 and 4 to 2 and 3.
                    for (int i = row0; i < selectFoods.Count; i++)
                    {
                        dataGridView1.Rows[i].Cells[0].Value = i+1;
                    }
                }
            }
        }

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
            this.button_okay = new Button();
            this.groupBox1 = new GroupBox();
            this.checkBox1 = new CheckBox();
            this.button_delfood = new Button();
            this.button_addfood = new Button();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column1,
                this.dataGridViewTextBoxColumn1,
                this.Column3,
                this.Column4});
            this.dataGridView1.Location = new Point(5, 63);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(425, 417);
            this.dataGridView1.TabIndex = 39;
            // 
            // button_okay
            // 
            this.button_okay.BackColor = Color.Black;
            this.button_okay.FlatAppearance.BorderSize = 0;
            this.button_okay.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            this.button_okay.FlatStyle = FlatStyle.Flat;
            this.button_okay.ForeColor = Color.White;
            this.button_okay.Location = new Point(6, 493);
            this.button_okay.Name = "button_okay";
            this.button_okay.Size = new Size(83, 27);
            this.button_okay.TabIndex = 42;
            this.button_okay.Text = "保存";
            this.button_okay.UseVisualStyleBackColor = false;
            this.button_okay.Click += new EventHandler(this.button_okay_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Location = new Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(462, 50);
            this.groupBox1.TabIndex = 49;
            this.groupBox1.TabStop = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.checkBox1.ForeColor = Color.Red;
            this.checkBox1.Location = new Point(6, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(251, 18);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "开启用餐人数及开台必点出品功能";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // button_delfood
            // 
            this.button_delfood.Image = GarraRex.Properties.Resources.minus;
            this.button_delfood.Location = new Point(436, 101);
            this.button_delfood.Name = "button_delfood";
            this.button_delfood.Size = new Size(32, 32);
            this.button_delfood.TabIndex = 51;
            this.button_delfood.UseVisualStyleBackColor = true;
            this.button_delfood.Click += new EventHandler(this.button_delfood_Click);
            // 
            // button_addfood
            // 
            this.button_addfood.Image = GarraRex.Properties.Resources.plus;
            this.button_addfood.Location = new Point(436, 63);
            this.button_addfood.Name = "button_addfood";
            this.button_addfood.Size = new Size(32, 32);
            this.button_addfood.TabIndex = 50;
            this.button_addfood.UseVisualStyleBackColor = true;
            this.button_addfood.Click += new EventHandler(this.button_addfood_Click);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 60;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "必点出品名称";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "单位";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "计数方式";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = DataGridViewTriState.True;
            // 
            // PeopleMuster
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(472, 532);
            this.Controls.Add(this.button_delfood);
            this.Controls.Add(this.button_addfood);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button_okay);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PeopleMuster";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "开台人数及必点品设置";
            this.Shown += new EventHandler(this.PeopleMuster_Shown);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
