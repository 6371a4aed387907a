/*
 * Lists bills for a chosen date range from the query service and totals those that still count as
 * sales. It also opens a detail window for a bill chosen by double-click or by typed number.
 * Choosing a range in the combo box builds start and stop strings and calls queryBills. queryBills
 * remembers those strings so that openBill can rerun the same query after the detail window
 * returns OK. Showing the form selects 今日, which triggers the first load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using GarraRex.dialog;
using GarraRex.util;
using GarraRex.web;

namespace GarraRex.manage
{
    //帐单查询: 按时段列出帐单, 或按帐单号查询; 双击打开帐单明细
    public partial class QueryBillForm : Form
    {
        /// <summary>
        /// These hold the last query's title and range, so a refresh repeats exactly the same
        /// query.
        /// </summary>
        private string _titleString = "", _startdtString = "", _stopdtString = "";

        public QueryBillForm()
        {
            InitializeComponent();
            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);
            Win32Utility.SetCueText(textBox1, "输入帐单号");
        }

        private void QueryBillForm_Shown(object sender, EventArgs e)
        {
            // Setting the index fires SelectedIndexChanged, so the first query runs once the form
            // is visible.
            comboBox1.SelectedIndex = 1;//今日
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DateTime stop = DateTime.Now;
            // Start and stop both default to now, which covers case 1 (今日).
            DateTime start = stop;
            switch (comboBox1.SelectedIndex)
            {
                case 0://昨日
                    start = stop = stop.AddDays(-1);
                    break;
                case 2://本周(周一开始)
                    // DayOfWeek counts Sunday as 0, so adding 6 and taking mod 7 gives the days
                    // since Monday. Sunday gives 6 and Wednesday (3) gives 2.
                    start = stop.AddDays(-(((int)stop.DayOfWeek + 6) % 7));
                    break;
                case 3://本月
                    start = new DateTime(stop.Year, stop.Month, 1);
                    break;
                case 4://本季度
                    // Maps a month to the first month of its quarter. Month 8 gives (8-1)/3*3+1 =
                    // 7.
                    start = new DateTime(stop.Year, (stop.Month - 1) / 3 * 3 + 1, 1);
                    break;
                case 5://本年度
                    start = new DateTime(stop.Year, 1, 1);
                    break;
                case 6://营业时段
                    ChooseDtForm cdform = new ChooseDtForm();
                    if (DialogResult.OK == cdform.ShowDialog())
                    {
                        // The custom range dialog supplies its own strings. Cancelling leaves the
                        // current list as it is, and the return skips the whole-day query below.
                        queryBills(comboBox1.Text, cdform.getStartDt(), cdform.getStopDt());
                    }
                    return;
            }
            // The range is widened to whole days, from 00:00:00 on the start day to 23:59:59 on
            // the stop day.
            queryBills(comboBox1.Text, start.ToString("yyyy-MM-dd 00:00:00"), stop.ToString("yyyy-MM-dd 23:59:59"));
        }

        private void queryBills(string title, string startdt, string stopdt)
        {
            _titleString = title;
            _startdtString = startdt;
            _stopdtString = stopdt;
            label_dt.Text = title + "[" + startdt + " 至 " + stopdt + "]";
            label_total.Text = "";
            dataGridView1.Rows.Clear();

            string purl = "code=query-bills-by-dt2&phone=" + GlobalVar._current_phone + "&startdt=" + startdt + "&stopdt=" + stopdt;
            WebAsyncTaskDlg wtd = new WebAsyncTaskDlg("正在查询帐单，请稍候...");
            wtd.Do(GlobalVar.weburl_querypage, purl);
            string ret = wtd.getResult();
            if (ret == null || ret.Length == 0)
            {
                MessageBox.Show("查询失败?", "错误");
                return;
            }
            // The reply is JSON with a code field. Only "success" and "error" are handled; any
            // other code leaves the grid and total empty.
            JObject jo = JObject.Parse(ret);
            string code = jo["code"].ToString();
            if (code.CompareTo("success") == 0)
            {
                int billcount = 0;
                float moneys = 0f;
                foreach (JObject it in (JArray)jo["contents"])
                {
                    int state = int.Parse(it["state"].ToString());
                    float paymoney = float.Parse(it["paymoney"].ToString());
                    // The row number is the count before adding plus one, so numbering starts at
                    // 1.
                    int index = dataGridView1.Rows.Add(dataGridView1.Rows.Count + 1, it["billid"].ToString(), it["seatname"].ToString(), paymoney,
                        GlobalFunc.getPayName(int.Parse(it["paytype"].ToString())), GlobalFunc.getBillState(state), it["staffname"].ToString(), it["paydt"].ToString());
                    // Rows with a negative state are coloured, -1 red and other negatives blue.
                    // They are left out of the count and sum in label_total.
                    if (state < 0)
                    {
                        dataGridView1.Rows[index].DefaultCellStyle.ForeColor = (-1 == state) ? Color.Red : Color.Blue;
                    }
                    else
                    {
                        billcount++;
                        moneys += paymoney;
                    }
                }
                label_total.Text = "帐单数量：" + billcount + "；销售金额：" + GlobalFunc.getSmartF2(moneys) + "（不含已退、关闭帐单）";
            }
            else if (code.CompareTo("error") == 0)
            {
                MessageBox.Show("查询失败?-" + jo["error-string"].ToString(), "错误");
            }
        }

        private void openBill(string billid)
        {
            QueryBillDetailsActivity frm = new QueryBillDetailsActivity(billid);
            // 查询失败时明细窗口在构造里已关闭; 退单成功返回OK, 刷新列表
            if (!frm.IsDisposed && DialogResult.OK == frm.ShowDialog())
            {
                queryBills(_titleString, _startdtString, _stopdtString);
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives RowIndex -1 and is ignored. Column 1 holds
            // the bill number.
            if (e.RowIndex >= 0)
            {
                openBill(dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString());
            }
        }

        private void button_query_Click(object sender, EventArgs e)
        {
            string billid = textBox1.Text.Trim();
            // Blank input opens nothing. A typed number goes straight to the detail window without
            // being checked against the list.
            if (billid.Length > 0)
            {
                openBill(billid);
            }
        }
    }
}
