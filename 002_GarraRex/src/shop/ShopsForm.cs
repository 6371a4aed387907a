/*
 * Lists the branch shops of the logged-in account and opens a takings report for the selected one.
 * The list is fetched once, in the constructor, through WebAsyncTaskDlg; an empty reply shows an
 * error, and a reply whose code is not "success" leaves the grid empty.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using GarraRex.web;

namespace GarraRex.shop
{
    //分店管理: 本帐号的分店, 可查看各分店的收银汇总报表
    public partial class ShopsForm : Form
    {
        public ShopsForm()
        {
            InitializeComponent();
            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);
            loadShops();
        }

        private void loadShops()
        {
            string param = "code=query-branch-inns&phone=" + GlobalVar._current_phone;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在获取数据，请稍候...");
            dlg.Do(GlobalVar.weburl_innpage, param);
            string result = dlg.getResult();
            if (result == null || result.Length == 0)
            {
                MessageBox.Show("获取数据失败?", "错误");
                return;
            }
            JObject jo = JObject.Parse(result);
            if (jo["code"].ToString().CompareTo("success") == 0)
            {
                foreach (JObject inn in (JArray)jo["contents"])
                {
                    // Cell order follows the Designer columns: account, name, phone, address; the
                    // report button reads cell 0.
                    dataGridView1.Rows.Add(inn["phone"].ToString(), inn["name"].ToString(), inn["tel"].ToString(), inn["address"].ToString());
                }
            }
        }

        /// <summary>
        /// The Designer also wires this handler to cell double-click, so double-clicking a row
        /// opens the same report.
        /// </summary>
        private void button_report_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                return;
            }
            // The branch account in column 0 picks the report's shop; with no selected row the
            // method returns before this.
            string account = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            ShopShouyinTongji f = new ShopShouyinTongji(account);
            f.ShowDialog();
        }
    }
}
