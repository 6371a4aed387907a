/*
 * Shows a dialog that lists notepad money records for a chosen date range and totals their income
 * and expense. The Shown event, a combo box pick and the query button all call getTongjiDatas.
 * That method posts the range, filters the reply by project keyword into dataItems, then rebuilds
 * the grid and both labels from that list. The last range is kept so the query and delete buttons
 * can repeat it. Delete finds its record through the number in the selected row's first cell,
 * posts a delete by id, then re-queries. Excel export and printing use the grid and labels as
 * currently shown.
 */
using Newtonsoft.Json.Linq;
using GarraRex.dialog;
using GarraRex.print;
using GarraRex.Properties;
using GarraRex.util;
using GarraRex.web;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.np
{
    public class NotepadTongjiWaterReports : Form
    {
        /// <summary>
        /// One record that passed the filter. id is what delete sends, type 0 counts as income and
        /// 1 as expense, and info is stored but never shown in the grid.
        /// </summary>
        private class nptongjiReportItem
        {
            public int id;

            public float money;

            public string project = "";

            public int type;

            public string waterdt = "";

            public string info = "";
        }

        private IContainer components;

        private DataGridView dataGridView1;

        private ComboBox comboBox1;

        private Label label_dt;

        private Label label_total;

        private DataGridViewTextBoxColumn Column1;

        private DataGridViewTextBoxColumn Column2;

        private DataGridViewTextBoxColumn Column3;

        private DataGridViewTextBoxColumn Column4;

        private DataGridViewTextBoxColumn Column5;

        private Button button_excel;

        private TextBox textBox1;

        private Button button_query;

        private Button button_print;

        private Button button_delete;

        private ToolTip toolTip1;

        /// <summary>
        /// Filtered records in the order their rows were added to the grid. Each row's first cell
        /// holds its index here plus one.
        /// </summary>
        private List<nptongjiReportItem> dataItems = new List<nptongjiReportItem>();

        /// <summary>
        /// Prefix for label_dt that names the range. Each range choice sets it before querying.
        /// </summary>
        private string titleString = "";

        /// <summary>
        /// _leftstring and _rightstring hold the start and end of the last queried range, reused by
        /// the query and delete buttons.
        /// </summary>
        private string _leftstring = "";

        private string _rightstring = "";

        /// <summary>
        /// Project keyword filter. It is empty by default, which matches every project because
        /// Contains of an empty string is true.
        /// </summary>
        private string querykey = "";

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds an extended window style bit to the form's creation parameters.
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }

        public NotepadTongjiWaterReports()
        {
            this.InitializeComponent();
            GlobalStyle.datagridview_simple(this.dataGridView1);
            GlobalStyle.DoubleBuffered(this.dataGridView1, true);
            // InitializeComponent has already attached SelectedIndexChanged, so this runs the 今日
            // case and queries today's range before the form is shown. The Shown event then
            // queries the same range again.
            this.comboBox1.SelectedIndex = 1;
            Win32Utility.SetCueText(this.textBox1, "输入项目关键字");
        }

        /// <summary>
        /// Also called with null arguments by the combo box's second entry. It queries from the
        /// start to the end of the current day.
        /// </summary>
        private void NotepadTongjiWaterReports_Shown(object sender, EventArgs e)
        {
            this.titleString = "今日";
            DateTime now = DateTime.Now;
            string leftString = now.ToString("yyyy-MM-dd 0:0:0");
            string rightString = now.ToString("yyyy-MM-dd 23:59:59");
            this.getTongjiDatas(leftString, rightString);
        }

        private void getTongjiDatas(string leftString, string rightString)
        {
            // Saved before the request, so a later query or delete repeats this range even if this
            // request fails.
            this._leftstring = leftString;
            this._rightstring = rightString;
            // Cleared first, so a failed or non-success reply leaves an empty grid and zero
            // totals.
            this.dataItems.Clear();
            string postdata = "code=query-notepad-waters-bydt&phone=" + GlobalVar._current_phone + "&startdt=" + leftString + "&stopdt=" + rightString;
            string posturl = GlobalVar.weburl_notepadpage;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在查询数据，请稍候...");
            dlg.Do(posturl, postdata);
            string result = dlg.getResult();
            // An empty reply or one that is not JSON fails the query.
            JObject json = null;
            try { json = JObject.Parse(result); } catch { }
            if (json != null)
            {
                string code = json["code"].ToString();
                // A code other than success or error shows no message and leaves the list empty.
                if (code.CompareTo("success") == 0)
                {
                    foreach (JObject current in (JArray)json["waters"])
                    {
                        // A missing field or unparsable number throws out of the method before the
                        // grid and labels are rebuilt.
                        int id = int.Parse(current["id"].ToString());
                        int type = int.Parse(current["type"].ToString());
                        float money = float.Parse(current["money"].ToString());
                        string project = current["project"].ToString();
                        string waterdt = current["waterdt"].ToString();
                        string info = current["info"].ToString();
                        // A record whose project is exactly _payment_ or _payquit_ is dropped. The
                        // rest must contain querykey, so with the key rent a project named office
                        // rent is kept.
                        if (project.CompareTo("_payment_") != 0 && project.CompareTo("_payquit_") != 0 && project.Contains(this.querykey))
                        {
                            nptongjiReportItem item = new nptongjiReportItem
                            {
                                id = id,
                                type = type,
                                money = money,
                                project = project,
                                waterdt = waterdt,
                                info = info
                            };
                            this.dataItems.Add(item);
                        }
                    }
                }
                else if (code.CompareTo("error") == 0)
                {
                    string errorString = json["error-string"].ToString();
                    MessageBox.Show("查询失败?-" + errorString, "错误");
                }
            }
            else
            {
                MessageBox.Show("查询失败?", "错误");
            }
            // Runs even after a failed query, so the range label still updates alongside an empty
            // list.
            this.label_dt.Text = this.titleString + "[" + leftString + " 至 " + rightString + "]";
            this.dataGridView1.Rows.Clear();
            float income = 0f;
            float expense = 0f;
            for (int i = 0; i < this.dataItems.Count; i++)
            {
                nptongjiReportItem item = this.dataItems[i];
                // Types other than 0 and 1 add to neither total but appear as 支出 in the grid.
                if (item.type == 0)
                {
                    income += item.money;
                }
                else if (1 == item.type)
                {
                    expense += item.money;
                }
                // The first cell is the dataItems index + 1. Delete reads it.
                this.dataGridView1.Rows.Add(new object[]
                {
                    i + 1,
                    item.money,
                    item.project,
                    (item.type == 0) ? "收入" : "支出",
                    item.waterdt
                });
            }
            // For example, incomes of 10 and 5.5 and one expense of 3 give 收入：15.5；支出：3；结余：12.5.
            this.label_total.Text = "收入：" + income.ToString() + "；支出：" + expense.ToString() + "；结余：" + (income - expense).ToString();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = this.comboBox1.SelectedIndex;
            // Cases 1 to 7 follow the combo item order set in InitializeComponent: 昨日, 今日, 本周, 本月,
            // 本季度, 本年度, 营业时段. Index -1 becomes 0 and matches no case.
            switch (selectedIndex + 1)
            {
                case 1:
                    this.titleString = "昨日";
                    {
                        DateTime dateTime = DateTime.Now.AddDays(-1.0);
                        string leftString = dateTime.ToString("yyyy-MM-dd 0:0:0");
                        string rightString = dateTime.ToString("yyyy-MM-dd 23:59:59");
                        this.getTongjiDatas(leftString, rightString);
                        break;
                    }
                case 2:
                    // The Shown handler sets the 今日 title and today's range itself.
                    this.NotepadTongjiWaterReports_Shown(null, null);
                    break;
                case 3:
                    {
                        this.titleString = "本周";
                        DateTime dateTime = DateTime.Now;
                        // DayOfWeek counts Sunday as 0, so this becomes days since Monday:
                        // Wednesday 3 becomes 2 and Sunday becomes 6. The range runs from Monday
                        // to the end of today.
                        int daysSinceMonday = (int)dateTime.DayOfWeek;
                        if (daysSinceMonday == 0)
                        {
                            daysSinceMonday = 6;
                        }
                        else
                        {
                            daysSinceMonday--;
                        }
                        dateTime = dateTime.AddDays(-1 * daysSinceMonday);
                        string leftString = dateTime.ToString("yyyy-MM-dd 0:0:0");
                        string rightString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        this.getTongjiDatas(leftString, rightString);
                        break;
                    }
                case 4:
                    {
                        this.titleString = "本月";
                        // The day part is a literal 01, giving the first day of the current month.
                        string leftString = DateTime.Now.ToString("yyyy-MM-01 0:0:0");
                        string rightString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        this.getTongjiDatas(leftString, rightString);
                        break;
                    }
                case 5:
                    {
                        this.titleString = "本季度";
                        DateTime now = DateTime.Now;
                        int year = now.Year;
                        int month = now.Month;
                        int quarterStartMonth = 0;
                        if (month >= 1 && month <= 3)
                        {
                            quarterStartMonth = 1;
                        }
                        else if (month >= 4 && month <= 6)
                        {
                            quarterStartMonth = 4;
                        }
                        else if (month >= 7 && month <= 9)
                        {
                            quarterStartMonth = 7;
                        }
                        else if (month >= 10 && month <= 12)
                        {
                            quarterStartMonth = 10;
                        }
                        int firstDay = 1;
                        // For example, month 8 falls in 7 to 9, so the start is year-7-1 0:0:0.
                        // Unlike the other cases, month and day are not zero-padded here.
                        string leftString = year.ToString() + "-" + quarterStartMonth.ToString() + "-" + firstDay.ToString() + " 0:0:0";
                        string rightString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        this.getTongjiDatas(leftString, rightString);
                        break;
                    }
                case 6:
                    {
                        this.titleString = "本年度";
                        string leftString = DateTime.Now.ToString("yyyy-01-01 0:0:0");
                        string rightString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        this.getTongjiDatas(leftString, rightString);
                        break;
                    }
                case 7:
                    {
                        ChooseDtForm chooseDtForm = new ChooseDtForm();
                        if (DialogResult.OK == chooseDtForm.ShowDialog())
                        {
                            this.titleString = "营业时段";
                            // The two strings from ChooseDtForm are passed on as they are.
                            this.getTongjiDatas(chooseDtForm.getStartDt(), chooseDtForm.getStopDt());
                        }
                        else
                        {
                            // Cancel clears only the display. dataItems and the saved range keep
                            // the previous query, so the query button repeats that range.
                            this.label_dt.Text = "";
                            this.label_total.Text = "";
                            this.dataGridView1.Rows.Clear();
                        }
                        break;
                    }
            }
        }

        private void button_excel_Click(object sender, EventArgs e)
        {
            List<string> titles = new List<string>();
            titles.Add(this.label_dt.Text);
            List<string> tails = new List<string>();
            tails.Add(this.label_total.Text);
            // Passes the grid, the range label as a title line and the totals label as a tail
            // line.
            ExcelWork.ExportExcels("记帐本统计报表.xls", this.dataGridView1, titles, tails);
        }

        private void button_query_Click(object sender, EventArgs e)
        {
            // The new keyword applies to the last saved range. Trim makes a blank entry clear the
            // filter.
            this.querykey = this.textBox1.Text.Trim();
            this.getTongjiDatas(this._leftstring, this._rightstring);
        }

        private void button_print_Click(object sender, EventArgs e)
        {
            // The header combines the range label with the current time.
            string headinfo = "时段:" + this.label_dt.Text + "；打印时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            new PrintDataGridView().Print(this.dataGridView1, "记帐本统计报表", headinfo, false);
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            // With no current row, or an index beyond dataItems, nothing happens. The grid allows
            // only single, full-row selection. The first cell holds the dataItems index + 1, which
            // stays with its row when the grid is sorted.
            int rowIndex = (this.dataGridView1.CurrentRow != null) ? (int)this.dataGridView1.CurrentRow.Cells[0].Value - 1 : -1;
            if (rowIndex >= 0 && rowIndex < this.dataItems.Count)
            {
                nptongjiReportItem item = this.dataItems[rowIndex];
                MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
                // The && skips the request when the user cancels. The list refreshes only after
                // the user confirms and the delete reports success.
                if (MessageBox.Show("确定删除此条流水，删除后无法恢复?", "云食", buttons) == DialogResult.OK && this.DeleteOneWaterTask(item.id))
                {
                    this.getTongjiDatas(this._leftstring, this._rightstring);
                }
            }
        }

        /// <summary>
        /// Unlike the query, the reply is not parsed as JSON. It returns true only when the whole
        /// reply is exactly success; a null or any other reply shows an error box and returns
        /// false.
        /// </summary>
        private bool DeleteOneWaterTask(int id)
        {
            string postdata = "code=delete-water-item&phone=" + GlobalVar._current_phone + "&id=" + id.ToString();
            string posturl = GlobalVar.weburl_notepadpage;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在删除数据，请稍候...");
            dlg.Do(posturl, postdata);
            string result = dlg.getResult();
            bool deleted;
            if (result != null && result.CompareTo("success") == 0)
            {
                deleted = true;
            }
            else
            {
                MessageBox.Show("删除失败?", "错误");
                deleted = false;
            }
            return deleted;
        }

        protected override void Dispose(bool disposing)
        {
            // toolTip1 was created inside components, so this disposes it. The grid and buttons
            // are disposed through the form's Controls.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only with single, full-row selection, which the delete lookup relies
        /// on. The handlers wired here are in place before the constructor sets the combo index.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.comboBox1 = new ComboBox();
            this.label_dt = new Label();
            this.label_total = new Label();
            this.button_excel = new Button();
            this.textBox1 = new TextBox();
            this.button_query = new Button();
            this.button_print = new Button();
            this.button_delete = new Button();
            this.toolTip1 = new ToolTip(this.components);
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
            {
                this.Column1,
                this.Column2,
                this.Column3,
                this.Column4,
                this.Column5
            });
            this.dataGridView1.Location = new Point(12, 99);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(609, 388);
            this.dataGridView1.TabIndex = 0;
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column2.HeaderText = "金额";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column3.HeaderText = "项目";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column4.HeaderText = "收入或支出";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column5.HeaderText = "日期";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 130;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new Font("宋体", 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[]
            {
                "昨日",
                "今日",
                "本周",
                "本月",
                "本季度",
                "本年度",
                "营业时段"
            });
            this.comboBox1.Location = new Point(12, 28);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(152, 21);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            this.label_dt.Font = new Font("宋体", 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label_dt.ForeColor = Color.Blue;
            this.label_dt.Location = new Point(12, 64);
            this.label_dt.Name = "label_dt";
            this.label_dt.Size = new Size(609, 23);
            this.label_dt.TabIndex = 2;
            this.label_dt.Text = "...";
            this.label_dt.TextAlign = ContentAlignment.MiddleLeft;
            this.label_total.Font = new Font("宋体", 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label_total.ForeColor = Color.Red;
            this.label_total.Location = new Point(14, 494);
            this.label_total.Name = "label_total";
            this.label_total.Size = new Size(420, 23);
            this.label_total.TabIndex = 2;
            this.label_total.Text = "...";
            this.label_total.TextAlign = ContentAlignment.MiddleLeft;
            this.button_excel.BackColor = Color.Black;
            this.button_excel.FlatAppearance.BorderSize = 0;
            this.button_excel.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            this.button_excel.FlatStyle = FlatStyle.Flat;
            this.button_excel.ForeColor = Color.White;
            this.button_excel.Location = new Point(520, 495);
            this.button_excel.Name = "button_excel";
            this.button_excel.Size = new Size(101, 23);
            this.button_excel.TabIndex = 3;
            this.button_excel.Text = "导出到Excel";
            this.button_excel.UseVisualStyleBackColor = false;
            this.button_excel.Click += new EventHandler(this.button_excel_Click);
            this.textBox1.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.textBox1.Location = new Point(345, 28);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(195, 23);
            this.textBox1.TabIndex = 4;
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            this.button_query.Location = new Point(546, 27);
            this.button_query.Name = "button_query";
            this.button_query.Size = new Size(75, 23);
            this.button_query.TabIndex = 5;
            this.button_query.Text = "查询";
            this.button_query.UseVisualStyleBackColor = true;
            this.button_query.Click += new EventHandler(this.button_query_Click);
            this.button_print.BackColor = Color.Black;
            this.button_print.FlatAppearance.BorderSize = 0;
            this.button_print.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            this.button_print.FlatStyle = FlatStyle.Flat;
            this.button_print.ForeColor = Color.White;
            this.button_print.Location = new Point(440, 495);
            this.button_print.Name = "button_print";
            this.button_print.Size = new Size(74, 23);
            this.button_print.TabIndex = 7;
            this.button_print.Text = "打印";
            this.button_print.UseVisualStyleBackColor = false;
            this.button_print.Click += new EventHandler(this.button_print_Click);
            this.button_delete.FlatAppearance.BorderSize = 0;
            this.button_delete.FlatAppearance.MouseOverBackColor = Color.Orange;
            this.button_delete.FlatStyle = FlatStyle.Flat;
            this.button_delete.Image = Resources.delete;
            this.button_delete.Location = new Point(628, 99);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new Size(32, 29);
            this.button_delete.TabIndex = 8;
            this.toolTip1.SetToolTip(this.button_delete, "删除选择的流水项");
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new EventHandler(this.button_delete_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(672, 532);
            base.Controls.Add(this.button_delete);
            base.Controls.Add(this.button_print);
            base.Controls.Add(this.button_query);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.button_excel);
            base.Controls.Add(this.label_total);
            base.Controls.Add(this.label_dt);
            base.Controls.Add(this.comboBox1);
            base.Controls.Add(this.dataGridView1);
            base.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "NotepadTongjiWaterReports";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "记帐本流水报表";
            base.Shown += new EventHandler(this.NotepadTongjiWaterReports_Shown);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
