/*
 * Shows member report statistics for a chosen date range and can export the grid to Excel. The
 * list box picks one of four reports by index and the combo box picks a date range. Three fields
 * hold the range title and its start and stop strings, and `_reportid` holds the current report;
 * every query reads them. `loadReport` rebuilds the grid columns and then refills the rows. A
 * range change only refills the rows, so it keeps the current report's columns. Each query posts
 * to the member page through `WebAsyncTaskDlg`, parses the JSON reply, and then either fills rows
 * or shows the server's error text.
 */
using Newtonsoft.Json.Linq;
using GarraRex.dialog;
using GarraRex.util;
using GarraRex.web;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.hy
{
    public partial class HuiyuanReportsForm : Form
    {
        /// <summary>
        /// The range title and its two bounds are shared by every query and by the date label;
        /// `Shown` and each combo case must set all three before calling `getTongjiDatas`.
        /// </summary>
        private string _titleString = "";
        private string _startdtString = "";
        private string _stopdtString = "";
        /// <summary>
        /// The composited extended style makes the window paint itself and its child controls
        /// together, which cuts flicker when the grid is cleared and refilled.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Position in `listBox1`: 0 is the summary, 1 to 3 are the per-member recharge,
        /// consumption and points lists, and other values leave the grid empty.
        /// </summary>
        private int _reportid = 0;

        public HuiyuanReportsForm()
        {
            InitializeComponent();
            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);
            label_detail.Visible = false;
            // Setting these selections fires no query, because the change handlers are only
            // attached in HuiyuanReportsForm_Shown below.
            listBox1.SelectedIndex = 0;
            // Index 1 is the "today" range, which is also the range `HuiyuanReportsForm_Shown`
            // sets by hand for the first load.
            comboBox1.SelectedIndex = 1;
        }

        void HuiyuanReportsForm_Shown(object sender, EventArgs e)
        {
            // The combo handler is not attached yet, so the "today" range is built here directly.
            // It starts at midnight and ends at 23:59:59 of the current day.
            _titleString = "今日";
            DateTime dt = DateTime.Now;
            _startdtString = dt.ToString("yyyy-MM-dd 0:0:0");
            _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");
            loadReport(0);
            // The handlers are attached only after the first load, so later user changes each
            // trigger exactly one reload.
            listBox1.SelectedIndexChanged += listBox1_SelectedIndexChanged;
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
        }
        /// <summary>
        /// The report id must be stored before `createTabled`, because both `createTabled` and
        /// `getTongjiDatas` choose their branch from `_reportid`.
        /// </summary>
        private void loadReport(int reportid)
        {
            _reportid = reportid;
            createTabled();
            getTongjiDatas();
        }
        /// <summary>
        /// Refills the rows for the current report and range without touching the columns. The
        /// detail label is shown only for the summary report. Reports 1 to 3 all go through one
        /// query method, which itself filters by `_reportid`.
        /// </summary>
        private void getTongjiDatas()
        {
            label_detail.Text = "";
            label_detail.Visible = false;
            dataGridView1.Rows.Clear();
            if (0 == _reportid)
            {
                label_detail.Visible = true;
                getTongjiReport();
            }
            else if (1 == _reportid)
            {
                getWaterReport_ChongZhi_XiaoFei_JiFen();
            }
            else if (2 == _reportid)
            {
                getWaterReport_ChongZhi_XiaoFei_JiFen();
            }
            else if (3 == _reportid)
            {
                getWaterReport_ChongZhi_XiaoFei_JiFen();
            }
            // Runs after the query whatever its outcome, so the label always shows the range that
            // was requested.
            label_dt.Text = _titleString + "[" + _startdtString + " 至 " + _stopdtString + "]";
        }

        /// <summary>
        /// The grid is fully reset, including the designer's single column, so the column set
        /// always matches `_reportid`. Reports 1 to 3 share a number column and a member column,
        /// and differ only in the header of the value column.
        /// </summary>
        private void createTabled()
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            if (0 == _reportid)
            {
                dataGridView1.Columns.Add("col1", "项目");
                dataGridView1.Columns.Add("col2", "值");
                dataGridView1.Columns[0].Width = 120;
            }
            else if (1 == _reportid)
            {
                dataGridView1.Columns.Add("col1", "序号");
                dataGridView1.Columns.Add("col2", "会员");
                dataGridView1.Columns.Add("col3", "充值");
            }
            else if (2 == _reportid)
            {
                dataGridView1.Columns.Add("col1", "序号");
                dataGridView1.Columns.Add("col2", "会员");
                dataGridView1.Columns.Add("col3", "金额");
            }
            else if (3 == _reportid)
            {
                dataGridView1.Columns.Add("col1", "序号");
                dataGridView1.Columns.Add("col2", "会员");
                dataGridView1.Columns.Add("col3", "积分");
            }
        }
        void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadReport(listBox1.SelectedIndex);
        }

        /// <summary>
        /// Paints the background first, then draws item text vertically centred within the item
        /// bounds. A negative index (no item) gets only the background and the focus rectangle.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            Brush bgbrush = new SolidBrush(e.BackColor);
            e.Graphics.FillRectangle(bgbrush, e.Bounds);
            bgbrush.Dispose();
            if (e.Index >= 0)
            {
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                Brush fgbrush = new SolidBrush(e.ForeColor);
                e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, fgbrush, e.Bounds, sf);
                fgbrush.Dispose();
                sf.Dispose();
            }
            e.DrawFocusRectangle();
        }

        private void listBox1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Adds 12 pixels to each item's measured height, which leaves room around the centred
            // text.
            e.ItemHeight += 12;
        }

        /// <summary>
        /// Sums every flow record in the range by its `magic` type into one `hytongjiReportItem`
        /// and writes one label/value row per total. A `magic` value outside 0 to 8 is ignored. For
        /// example, two records with magic 0 and data 50 and 30 give a recharge row of 80. The
        /// `int.Parse` and `float.Parse` calls throw if a field is not numeric.
        /// </summary>
        private void getTongjiReport()
        {
            string para = "code=query-huiyuan-waters-tongji&phone=" + GlobalVar._current_phone + "&startdt=" + _startdtString + "&stopdt=" + _stopdtString;
            string url = GlobalVar.weburl_huiyuanpage;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在查询数据，请稍候...");
            dlg.Do(url, para);
            // A null or empty result is treated as a failed request and goes to the generic
            // failure box. A reply code other than "success" or "error" adds no rows and shows no
            // message.
            string result = dlg.getResult();
            if (result != null && result.Length > 0)
            {
                JObject json = JObject.Parse(result);
                string code = json["code"].ToString();
                if (code.CompareTo("success") == 0)
                {
                    hytongjiReportItem item = new hytongjiReportItem();
                    item.registercounts = int.Parse(json["registerusercounts"].ToString());
                    JArray _waterjs = (JArray)json["waters"];
                    foreach (JObject content in _waterjs)
                    {
                        int id = int.Parse(content["id"].ToString());
                        int magic = int.Parse(content["magic"].ToString());
                        float data = float.Parse(content["data"].ToString());
                        string waterdt = content["waterdt"].ToString();
                        string info = content["info"].ToString();

                        switch (magic)
                        {
                            case 0://充值
                                item.chongzhiheji += data;
                                break;
                            case 1://到账加积分
                                item.jiajifenheji += data;
                                break;
                            case 2://到账减积分（兑换礼品）
                                item.jianjifenheji += data;
                                break;
                            case 3://结账增加积分
                                item.buildjifenheji += data;
                                break;
                            case 4://结账消费
                                item.usedzhiheji += data;
                                break;
                            case 5://退单退还积分
                                item.duihuanjifenheji += data;
                                break;
                            case 6://消费
                                item.xiaofeiheji += data;
                                break;
                            case 7://退单扣积分
                                item.tuidanjifenheji += data;
                                break;
                            case 8://退单退还余额
                                item.tuidanmoneysheji += data;
                                break;
                        }
                    }
                    // The rows are written in a fixed order, not in the order of the switch above;
                    // the Excel export copies the grid in this order.
                    dataGridView1.Rows.Add(new object[] { "会员注册人数：", item.registercounts });
                    dataGridView1.Rows.Add(new object[] { "充值：", item.chongzhiheji });
                    dataGridView1.Rows.Add(new object[] { "减金额（结账）：", item.usedzhiheji });
                    dataGridView1.Rows.Add(new object[] { "充积分：", item.jiajifenheji });
                    dataGridView1.Rows.Add(new object[] { "减积分：", item.jianjifenheji });
                    dataGridView1.Rows.Add(new object[] { "充积分（结账）：", item.buildjifenheji });
                    dataGridView1.Rows.Add(new object[] { "减积分（兑换）：", item.duihuanjifenheji });
                    dataGridView1.Rows.Add(new object[] { "消费金额：", item.xiaofeiheji });
                    dataGridView1.Rows.Add(new object[] { "减积分（退单）：", item.tuidanjifenheji });
                    dataGridView1.Rows.Add(new object[] { "加金额（退单）：", item.tuidanmoneysheji });
                }
                else if (code.CompareTo("error") == 0)
                {
                    label_dt.Text = _titleString + "[" + _startdtString + " 至 " + _stopdtString + "]";
                    MessageBox.Show(json["error-string"].ToString());
                }
            }
            else
            {
                MessageBox.Show("查询失败?", "错误");
            }
        }
        /// <summary>
        /// Running totals for the summary report: the registration count comes straight from the
        /// reply, and each float is the sum of `data` for one `magic` value.
        /// </summary>
        private class hytongjiReportItem
        {
            public int registercounts;
            public float chongzhiheji;
            public float jiajifenheji;
            public float jianjifenheji;
            public float buildjifenheji;
            public float duihuanjifenheji;
            public float usedzhiheji;
            public float xiaofeiheji;
            public float tuidanjifenheji;
            public float tuidanmoneysheji;
        }

        /// <summary>
        /// One row of a flow report: the member name and the signed amount for one record. The same
        /// field holds recharge, consumption or points, depending on the report.
        /// </summary>
        private class hywaterReportItem
        {
            public string huiyuan = "";
            public float chongzhi;
        }

        /// <summary>
        /// One query serves reports 1 to 3. It fetches all flow records in the range and keeps only
        /// those whose `magic` fits the report: magic 0 for recharge, magic 6 for consumption, and
        /// magic 1, 2, 3, 5 or 7 for points.
        /// </summary>
        private void getWaterReport_ChongZhi_XiaoFei_JiFen()
        {
            string para = "code=query-huiyuan-waters-bydt&phone=" + GlobalVar._current_phone + "&startdt=" + _startdtString + "&stopdt=" + _stopdtString;
            string url = GlobalVar.weburl_huiyuanpage;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在查询数据，请稍候...");
            dlg.Do(url, para);
            string result = dlg.getResult();
            if (result != null && result.Length > 0)
            {
                JObject json = JObject.Parse(result);
                string code = json["code"].ToString();
                if (code.CompareTo("success") == 0)
                {
                    // Shifts the list box index down by one so that 0, 1 and 2 select recharge,
                    // consumption and points.
                    int index = _reportid - 1;
                    List<hywaterReportItem> reportitems = new List<hywaterReportItem>();
                    JArray _waterjs = (JArray)json["waters"];
                    foreach (JObject content in _waterjs)
                    {
                        string hname = content["hname"].ToString();
                        int id = int.Parse(content["id"].ToString());
                        int magic = int.Parse(content["magic"].ToString());
                        float data = float.Parse(content["data"].ToString());
                        string waterdt = content["waterdt"].ToString();
                        string info = content["info"].ToString();
                        bool need = false;
                        if (0 == index)
                        {
                            if (0 == magic)
                            {
                                need = true;
                            }
                        }
                        else if (1 == index)
                        {
                            if (6 == magic)
                            {
                                need = true;
                            }
                        }
                        else if (2 == index)
                        {
                            if (1 == magic || 2 == magic || 3 == magic || 5 == magic || 7 == magic)
                            {
                                need = true;
                                if (2 == magic || 5 == magic || 7 == magic)
                                {
                                    // Magic 2, 5 and 7 are shown as negatives in the points
                                    // report. For example, records with magic 1 and data 10 and
                                    // magic 2 and data 4 give rows 10 and -4, for a total of 6.
                                    data = -1 * data;
                                }
                            }
                        }
                        if (need)
                        {
                            var it = new hywaterReportItem();
                            it.huiyuan = hname;
                            it.chongzhi = data;
                            reportitems.Add(it);
                        }
                    }
                    // With no matching records the grid stays empty and no total row is added.
                    // Otherwise the rows are numbered from 1 in reply order, followed by a total
                    // row with blank number and value cells.
                    if (reportitems.Count > 0)
                    {
                        float sumValue = 0;
                        for (int i = 0; i < reportitems.Count; i++)
                        {
                            hywaterReportItem item = reportitems[i];
                            dataGridView1.Rows.Add(new object[] { i + 1, item.huiyuan, item.chongzhi });
                            sumValue += item.chongzhi;
                        }
                        dataGridView1.Rows.Add(new object[] { "", "合计：", sumValue });
                        reportitems.Clear();
                    }
                }
                else if (code.CompareTo("error") == 0)
                {
                    label_dt.Text = _titleString + "[" + _startdtString + " 至 " + _stopdtString + "]";
                    MessageBox.Show(json["error-string"].ToString());
                }
            }
            else
            {
                MessageBox.Show("查询失败?", "错误");
            }
        }

        /// <summary>
        /// Each case sets the title and both bounds and then refills the rows of the current
        /// report. Every range except yesterday and today ends at 23:59:59 of the current day, so
        /// "this week", "this month" and similar ranges run up to today.
        /// </summary>
        void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ci = comboBox1.SelectedIndex;
            switch (ci)
            {
                case 0://昨日
                    {
                        _titleString = "昨日";
                        DateTime dt = DateTime.Now.AddDays(-1);
                        _startdtString = dt.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 1://今日
                    {
                        _titleString = "今日";
                        DateTime dt = DateTime.Now;
                        _startdtString = dt.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 2://本周
                    {
                        _titleString = "本周";
                        DateTime cd = DateTime.Now;
                        // Moves back to Monday: `DayOfWeek` counts Sunday as 0. So Sunday steps
                        // back 6 days and Wednesday (3) steps back 2.
                        int weekday = (int)cd.DayOfWeek;
                        if (0 == weekday)
                        {
                            weekday = 6;
                        }
                        else
                        {
                            weekday = weekday - 1;
                        }
                        cd = cd.AddDays(-1 * weekday);
                        _startdtString = cd.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 3://本月
                    {
                        _titleString = "本月";
                        // In this format string the day and the time are literal text, so the
                        // range starts at midnight on the first of the current month.
                        _startdtString = DateTime.Now.ToString("yyyy-MM-01 0:0:0");
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 4://本季度
                    {
                        _titleString = "本季度";
                        DateTime dt = DateTime.Now;
                        int year = dt.Year;
                        int month = dt.Month;
                        int jmonth = 0;
                        // Maps the month to the first month of its quarter. For example, month 8
                        // gives 7, so the start string is the year followed by "-7-1 0:0:0", with
                        // no zero padding.
                        if (1 <= month && month <= 3)
                        {
                            jmonth = 1;
                        }
                        else if (4 <= month && month <= 6)
                        {
                            jmonth = 4;
                        }
                        else if (7 <= month && month <= 9)
                        {
                            jmonth = 7;
                        }
                        else if (10 <= month && month <= 12)
                        {
                            jmonth = 10;
                        }
                        int jday = 1;
                        _startdtString = year.ToString() + "-" + jmonth.ToString() + "-" + jday.ToString() + " 0:0:0";
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 5://本年度
                    {
                        _titleString = "本年度";
                        _startdtString = DateTime.Now.ToString("yyyy-01-01 0:0:0");
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 6://营业时段
                    {
                        // The custom range takes its bounds as strings from `ChooseDtForm`. On
                        // cancel, the label, the detail text and the rows are cleared without a
                        // query, and the combo box stays on this entry.
                        ChooseDtForm dlg = new ChooseDtForm();
                        if (DialogResult.OK == dlg.ShowDialog())
                        {
                            _titleString = "营业时段";
                            _startdtString = dlg.getStartDt();
                            _stopdtString = dlg.getStopDt();
                            getTongjiDatas();
                        }
                        else
                        {
                            label_dt.Text = "";
                            label_detail.Text = "";
                            dataGridView1.Rows.Clear();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The file name comes from the selected report's text, and the date label becomes the only
        /// header line, so the export matches what is currently shown in the grid.
        /// </summary>
        private void button_excel_Click(object sender, EventArgs e)
        {
            string tableName = listBox1.Text + ".xls";
            List<string> headerTitleS = new List<string>();
            headerTitleS.Add(label_dt.Text);
            ExcelWork.ExportExcels(tableName, this.dataGridView1, headerTitleS, null);
        }

    }
}
