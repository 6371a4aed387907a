/*
 * Shows a cash-register summary for one account: per-payment-method totals as text and one grid
 * row per day, over a chosen period. Opening the form loads the account's configurable payment
 * types from the server. Its first display, or a choice in the period box, sets a title and a
 * start/stop pair of date strings; the query then sends them to the server and rebuilds both the
 * summary text and the grid from the returned bills. Those three fields are the state every query,
 * export and print reads. The prev/next buttons reuse them to shift a custom period by a day, and
 * the summary can be exported to Excel or sent to the receipt printer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using GarraRex.dialog;
using GarraRex.print;
using GarraRex.util;
using GarraRex.web;

namespace GarraRex.shop
{
    public class ShopShouyinTongji : Form
    {
        /// <summary>
        /// Adds one extended window style bit to the form's window parameters on top of the base
        /// ones; the form also sets DoubleBuffered in InitializeComponent.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }
        /// <summary>
        /// Selects which report layout is built and queried; only report 0 has columns, a query, an
        /// export file name and a print title, so any other value leaves the grid empty apart from
        /// its first-column width.
        /// </summary>
        private int _reportid;
        /// <summary>
        /// Also acts as a mode flag: when it equals the custom-period title, getTongjiDatas shows
        /// the prev/next buttons.
        /// </summary>
        private string _titleString = "";
        /// <summary>
        /// Start and stop bounds sent to the server as startdt/stopdt, shown in label_dt, and
        /// parsed back to DateTime by the prev/next buttons, so they must stay parseable by
        /// DateTime.Parse.
        /// </summary>
        private string _startdtString = "";
        private string _stopdtString = "";
        private string _account = "";
        /// <summary>
        /// Payment types filled once by decodePaytypes in the constructor; their list positions are
        /// matched against the ten-slot totals array when the summary text is built.
        /// </summary>
        private List<GlobalVar.PosPayItem> _pospaytypes = new List<GlobalVar.PosPayItem>();
        private IContainer components;
        private DataGridView dataGridView1;
        private Label label_dt;
        private ComboBox comboBox1;
        private DataGridViewTextBoxColumn Column1;
        private Button button_excel;
        private Button button_print;
        private RichTextBox richTextBox1;
        private Button button_prev;
        private Button button_next;
        /// <summary>
        /// Runs the payment-type request before the form is shown. SelectedIndex is set here while
        /// no change handler is attached yet, so it selects today without querying; the first query
        /// happens in the Shown handler.
        /// </summary>
        public ShopShouyinTongji(string account)
        {
            InitializeComponent();
            _account = account;
            Text = Text + "（" + account + "）";
            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);
            getCashPaytypes();
            comboBox1.SelectedIndex = 1;
        }
        /// <summary>
        /// Posts a get-paytype request for the account and URL-decodes the reply as UTF-8 before
        /// parsing. A null or empty reply leaves _pospaytypes empty, so no extra payment lines
        /// appear in the summary.
        /// </summary>
        private void getCashPaytypes()
        {
            string sData = "code=get-paytype&phone=" + _account;
            string url = GlobalVar.weburl_dynamicpage;
            string result = WebRequestHelper.PostData(sData, url);
            if (result != null && result.Length > 0)
            {
                string s = HttpUtility.UrlDecode(result, Encoding.UTF8);
                decodePaytypes(s);
            }
        }
        /// <summary>
        /// Parses a reply whose entries are separated by "//" and each hold "alias/state". For
        /// example "A/1//B/0" yields two items, A with state 1 and B with state 0. An entry that
        /// does not split into exactly two parts is skipped, and a non-numeric state makes
        /// int.Parse throw.
        /// </summary>
        private void decodePaytypes(string paytypevaluestring)
        {
            string[] paytypelist = paytypevaluestring.Split(new string[] { "//" }, StringSplitOptions.None);
            if (paytypelist.Length > 0)
            {
                for (int i = 0; i < paytypelist.Length; i++)
                {
                    string[] paytypedata = paytypelist[i].Split(new char[] { '/' });
                    if (paytypedata.Length == 2)
                    {
                        string alias = paytypedata[0].Trim();
                        int state = int.Parse(paytypedata[1]);
                        GlobalVar.PosPayItem posPayItem = new GlobalVar.PosPayItem();
                        // The id is the entry's index in the raw split list, while the item's
                        // place in _pospaytypes only counts entries that were added.
                        posPayItem.id = i;
                        posPayItem.alias = alias;
                        posPayItem.state = state;
                        _pospaytypes.Add(posPayItem);
                    }
                }
            }
        }
        /// <summary>
        /// Loads today's report first and only then attaches the period-box handler, so the
        /// SelectedIndex set in the constructor never triggers a second query.
        /// </summary>
        private void ShopShouyinTongji_Shown(object sender, EventArgs e)
        {
            _titleString = "今日";
            DateTime now = DateTime.Now;
            _startdtString = now.ToString("yyyy-MM-dd 00:00:00");
            _stopdtString = now.ToString("yyyy-MM-dd 23:59:59");
            loadReport(0);
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
        }
        /// <summary>
        /// Order matters: the columns must exist before getTongjiDatas adds rows, and Rows.Add
        /// fills cells by column position.
        /// </summary>
        private void loadReport(int reportid)
        {
            _reportid = reportid;
            createTabled();
            getTongjiDatas();
        }
        /// <summary>
        /// Resets the view before each query: the buttons are hidden, the summary is cleared and
        /// the grid rows are removed. Then it shows the buttons only for the custom period and
        /// refreshes the label even when the query fails.
        /// </summary>
        private void getTongjiDatas()
        {
            button_prev.Visible = false;
            button_next.Visible = false;
            richTextBox1.Text = "";
            richTextBox1.Visible = false;
            dataGridView1.Rows.Clear();
            if (_titleString == "营业时段")
            {
                button_prev.Visible = true;
                button_next.Visible = true;
            }
            if (_reportid == 0)
            {
                richTextBox1.Visible = true;
                getSaleTongjiReport();
            }
            label_dt.Text = _titleString + "[" + _startdtString + " 至 " + _stopdtString + "]";
        }
        /// <summary>
        /// Clears the columns as well as the rows, which also removes the designer's placeholder
        /// column. For report 0 it creates the six day-row columns that getSaleTongjiReport fills
        /// in this order.
        /// </summary>
        private void createTabled()
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            if (_reportid == 0)
            {
                dataGridView1.Columns.Add("col1", "日期");
                dataGridView1.Columns.Add("col2", "销售金额");
                dataGridView1.Columns.Add("col3", "出品数量");
                dataGridView1.Columns.Add("col4", "帐单数量");
                dataGridView1.Columns.Add("col5", "退单金额");
                dataGridView1.Columns.Add("col6", "退单数量");
            }
            // Assumes at least one column exists; with no column for a report id, indexing
            // Columns[0] throws.
            dataGridView1.Columns[0].Width = 140;
        }
        /// <summary>
        /// Requests the account's bills between the two bounds, reading the reply through the task
        /// dialog's getResult after Do. A null or empty reply shows an error box; a reply whose
        /// code is not "success" writes the no-data text into the summary. A successful reply feeds
        /// both the totals text and the per-day grid rows.
        /// </summary>
        private void getSaleTongjiReport()
        {
            string sData = "code=query-bills-by-dt2&phone=" + _account + "&startdt=" + _startdtString + "&stopdt=" + _stopdtString;
            string requrl = GlobalVar.weburl_querypage;
            WebAsyncTaskDlg webAsyncTaskDlg = new WebAsyncTaskDlg("正在查询数据，请稍候...");
            webAsyncTaskDlg.Do(requrl, sData);
            string result = webAsyncTaskDlg.getResult();
            if (result != null && result.Length > 0)
            {
                JObject jObject = JObject.Parse(result);
                string code = jObject["code"].ToString();
                if (code.CompareTo("success") == 0)
                {
                    List<GlobalVar.BillItem> allBillItems = new List<GlobalVar.BillItem>();
                    JArray jArray = (JArray)jObject["contents"];
                    // Each bill's state decides how it is counted: -2 is dropped here entirely,
                    // states of 0 or more count as sales, and -1 counts as a refund. Any other
                    // negative state is kept but added to no total.
                    foreach (JObject jsonitem in jArray)
                    {
                        int state = int.Parse(jsonitem["state"].ToString());
                        if (-2 != state)
                        {
                            GlobalVar.PaymentItem paymentItem = new GlobalVar.PaymentItem();
                            paymentItem.billid = jsonitem["billid"].ToString();
                            paymentItem.paymoney = float.Parse(jsonitem["paymoney"].ToString());
                            paymentItem.paydt = jsonitem["paydt"].ToString();
                            paymentItem.paytype = int.Parse(jsonitem["paytype"].ToString());
                            paymentItem.kouchumoney = float.Parse(jsonitem["kouchumoney"].ToString());
                            paymentItem.clearmoney = float.Parse(jsonitem["clearmoney"].ToString());
                            paymentItem.paylist = jsonitem["paylist"].ToString();
                            GlobalVar.BillItem billItem = new GlobalVar.BillItem();
                            billItem.foodcounts = float.Parse(jsonitem["foodcounts"].ToString());
                            billItem.state = state;
                            billItem.paymentItem = paymentItem;
                            allBillItems.Add(billItem);
                        }
                    }
                    // Running totals over the bills kept; pospaymoneys holds the totals for
                    // payment types 1 to 10 at indexes 0 to 9.
                    float payed_moneys = 0f;
                    float foods_counts = 0f;
                    int billcount = 0;
                    float payed_youhui = 0f;
                    float payed_cleared = 0f;
                    int tuidancount = 0;
                    float tuidanmoneys = 0f;
                    float cashmoneys = 0f;
                    float huiyuanzfmoneys = 0f;
                    float wx_paymoneys = 0f;
                    float zfb_paymoneys = 0f;
                    float[] pospaymoneys = new float[10];
                    for (int i = 0; i < allBillItems.Count; i++)
                    {
                        GlobalVar.PaymentItem paymentItem = allBillItems[i].paymentItem;
                        if (allBillItems[i].state >= 0)
                        {
                            payed_moneys += paymentItem.paymoney;
                            // Paytype 100 marks a payment split across two methods, listed in
                            // paylist. When paylist does not parse, the bill's money still counts
                            // in the sales total but in no per-method total.
                            if (100 == paymentItem.paytype)
                            {
                                PaylistItem payListItem = getPayListItem(paymentItem.paylist);
                                if (payListItem.okay)
                                {
                                    addPaymoneyToPaytype(payListItem.paytype1, payListItem.paymoney1, ref cashmoneys, ref huiyuanzfmoneys, ref wx_paymoneys, ref zfb_paymoneys, ref pospaymoneys);
                                    addPaymoneyToPaytype(payListItem.paytype2, payListItem.paymoney2, ref cashmoneys, ref huiyuanzfmoneys, ref wx_paymoneys, ref zfb_paymoneys, ref pospaymoneys);
                                }
                            }
                            else
                            {
                                addPaymoneyToPaytype(paymentItem.paytype, paymentItem.paymoney, ref cashmoneys, ref huiyuanzfmoneys, ref wx_paymoneys, ref zfb_paymoneys, ref pospaymoneys);
                            }
                            // Discounts, write-offs, item counts and the bill count are added only
                            // for bills with a state of 0 or more, so refunded bills count in the
                            // refund figures alone.
                            payed_youhui += paymentItem.kouchumoney;
                            payed_cleared += paymentItem.clearmoney;
                            foods_counts += allBillItems[i].foodcounts;
                            billcount++;
                        }
                        if (-1 == allBillItems[i].state)
                        {
                            tuidancount++;
                            tuidanmoneys += paymentItem.paymoney;
                        }
                    }
                    StringBuilder stringBuilder = new StringBuilder();
                    stringBuilder.Append("销售金额：" + payed_moneys);
                    stringBuilder.Append("\n出品数量：" + foods_counts);
                    stringBuilder.Append("\n帐单数量：" + billcount);
                    stringBuilder.Append("\n优惠金额：" + GlobalFunc.getSmartF2(payed_youhui));
                    stringBuilder.Append("\n抹零金额：" + GlobalFunc.getSmartF2(payed_cleared));
                    stringBuilder.Append("\n退单数量：" + tuidancount);
                    stringBuilder.Append("\n退单金额：" + tuidanmoneys);
                    stringBuilder.Append("\n现金支付：" + cashmoneys);
                    stringBuilder.Append("\n会员付款：" + huiyuanzfmoneys);
                    stringBuilder.Append("\n微信支付：" + wx_paymoneys);
                    stringBuilder.Append("\n支付宝支付：" + zfb_paymoneys);
                    for (int j = 0; j < _pospaytypes.Count && j < 10; j++)
                    {
                        // Position j in this list is matched to paytype j+1, because
                        // addPaymoneyToPaytype stores paytype n in pospaymoneys[n-1]. The totals array
                        // has ten slots; as at checkout, entries after the tenth are not shown.
                        GlobalVar.PosPayItem posPayItem = _pospaytypes[j];
                        // Only types whose state is 1 get a line; money paid with other types is
                        // still summed in pospaymoneys but not shown.
                        if (1 == posPayItem.state)
                        {
                            stringBuilder.Append("\n" + posPayItem.alias + "：" + GlobalFunc.getSmartF2(pospaymoneys[j]));
                        }
                    }
                    richTextBox1.Text = stringBuilder.ToString();
                    // Builds one grid row per run of consecutive bills that share a day prefix.
                    // The first bill always opens a row, because its prefix is 11 characters and
                    // cannot equal the initial empty string, so daySaleItem is never null when
                    // used. A later bill opens a new row whenever its prefix differs from the bill
                    // before it.
                    List<GarraRex.util.Structs.DaySaleItem> diejiaDays = new List<GarraRex.util.Structs.DaySaleItem>();
                    string paydt = "";
                    GarraRex.util.Structs.DaySaleItem daySaleItem = null;
                    for (int k = 0; k < allBillItems.Count; k++)
                    {
                        GlobalVar.BillItem billitem = allBillItems[k];
                        string paydt2 = billitem.paymentItem.paydt;
                        // Keeps the first 11 characters of paydt: the yyyy-MM-dd part plus the
                        // following space, if paydt starts in that form. A shorter paydt makes
                        // Substring throw.
                        paydt2 = paydt2.Substring(0, 11);
                        if (paydt2.CompareTo(paydt) != 0)
                        {
                            daySaleItem = new GarraRex.util.Structs.DaySaleItem();
                            daySaleItem.paydt = paydt2;
                            paydt = paydt2;
                            diejiaDays.Add(daySaleItem);
                        }
                        if (billitem.state >= 0)
                        {
                            daySaleItem.moneys += billitem.paymentItem.paymoney;
                            float foodcount = billitem.foodcounts;
                            daySaleItem.foodcounts += foodcount;
                            daySaleItem.billcounts++;
                            float youhui = billitem.paymentItem.kouchumoney;
                            daySaleItem.youhuimoneys += youhui;
                            float clear = billitem.paymentItem.clearmoney;
                            daySaleItem.molingsmoneys += clear;
                        }
                        // A refunded bill adds to its day's refund money and count but not to its
                        // sales figures, matching the totals above.
                        if (-1 == billitem.state)
                        {
                            daySaleItem.tuidanmoneys += billitem.paymentItem.paymoney;
                            daySaleItem.tuidancounts++;
                        }
                    }
                    for (int l = 0; l < diejiaDays.Count; l++)
                    {
                        GarraRex.util.Structs.DaySaleItem item = diejiaDays[l];
                        // The values are passed in the same order as the six columns created in
                        // createTabled.
                        dataGridView1.Rows.Add(item.paydt.Substring(0, 11), item.moneys, item.foodcounts, item.billcounts, item.tuidanmoneys, item.tuidancounts);
                    }
                    return;
                }
                richTextBox1.Text = "无销售数据";
                return;
            }
            MessageBox.Show("查询失败?", "错误");
        }
        /// <summary>
        /// Routes one amount into the total for its payment type. Type 0 goes to cash, 20 to member
        /// payment, 11 to WeChat and 12 to Alipay. Types 1 to 10 go into pospaymoneys[paytype - 1];
        /// for example type 3 with 25.5 adds 25.5 to pospaymoneys[2]. Any other type is ignored.
        /// </summary>
        private void addPaymoneyToPaytype(int paytype, float paymoney, ref float cashmoneys, ref float huiyuanzfmoneys, ref float wx_paymoneys, ref float zfb_paymoneys, ref float[] pospaymoneys)
        {
            if (paytype == 0)
            {
                cashmoneys += paymoney;
                return;
            }
            if (20 == paytype)
            {
                huiyuanzfmoneys += paymoney;
                return;
            }
            if (11 == paytype)
            {
                wx_paymoneys += paymoney;
                return;
            }
            if (12 == paytype)
            {
                zfb_paymoneys += paymoney;
                return;
            }
            if (paytype >= 1 && paytype <= 10)
            {
                pospaymoneys[paytype - 1] += paymoney;
            }
        }
        /// <summary>
        /// Parses a split-payment list of the form "type:money;type:money". For example
        /// "0:30;11:20" gives paytype1 0 with 30 and paytype2 11 with 20, and sets okay. Any other
        /// count of ';' or ':' parts leaves okay false with zeroed fields, and non-numeric parts
        /// make the Parse calls throw.
        /// </summary>
        private PaylistItem getPayListItem(string paylist)
        {
            PaylistItem paylistItem = new PaylistItem();
            string[] paytypes = paylist.Split(new char[] { ';' });
            if (2 == paytypes.Length)
            {
                string[] paylist1 = paytypes[0].Split(new char[] { ':' });
                string[] paylist2 = paytypes[1].Split(new char[] { ':' });
                if (2 == paylist1.Length && 2 == paylist2.Length)
                {
                    int paytype = int.Parse(paylist1[0]);
                    float paymoney = float.Parse(paylist1[1]);
                    int paytype2 = int.Parse(paylist2[0]);
                    float paymoney2 = float.Parse(paylist2[1]);
                    paylistItem.paytype1 = paytype;
                    paylistItem.paymoney1 = paymoney;
                    paylistItem.paytype2 = paytype2;
                    paylistItem.paymoney2 = paymoney2;
                    paylistItem.okay = true;
                }
            }
            return paylistItem;
        }
        /// <summary>
        /// Each choice sets the title and the start/stop strings and then re-queries. The stop
        /// bound is always 23:59:59 of today, except for yesterday and the custom period.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = comboBox1.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                    {
                        _titleString = "昨日";
                        DateTime dt = DateTime.Now.AddDays(-1.0);
                        _startdtString = dt.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                        return;
                    }
                case 1:
                    {
                        _titleString = "今日";
                        DateTime dt = DateTime.Now;
                        _startdtString = dt.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                        return;
                    }
                // Rolls back to Monday of the current week. DayOfWeek is 0 for Sunday, so Sunday
                // steps back 6 days, and any other day steps back its value minus one; for example
                // Wednesday (3) steps back 2 days.
                case 2:
                    {
                        _titleString = "本周";
                        DateTime now = DateTime.Now;
                        int wd = (int)now.DayOfWeek;
                        if (wd == 0)
                        {
                            wd = 6;
                        }
                        else
                        {
                            wd--;
                        }
                        now = now.AddDays(-1 * wd);
                        _startdtString = now.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                        return;
                    }
                case 3:
                    _titleString = "本月";
                    // The format string puts a literal 01 in the day position, so the start is the
                    // first of the current month.
                    _startdtString = DateTime.Now.ToString("yyyy-MM-01 0:0:0");
                    _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                    getTongjiDatas();
                    return;
                case 4:
                    {
                        // Picks the first month of the current quarter; for example May (5) gives
                        // 4. The start string is built by concatenation without zero padding, so
                        // it reads year-4-1 0:0:0.
                        _titleString = "本季度";
                        DateTime now = DateTime.Now;
                        int year = now.Year;
                        int month = now.Month;
                        int firstmonth = 0;
                        if (month >= 1 && month <= 3)
                        {
                            firstmonth = 1;
                        }
                        else
                        {
                            if (month >= 4 && month <= 6)
                            {
                                firstmonth = 4;
                            }
                            else
                            {
                                if (month >= 7 && month <= 9)
                                {
                                    firstmonth = 7;
                                }
                                else
                                {
                                    if (month >= 10 && month <= 12)
                                    {
                                        firstmonth = 10;
                                    }
                                }
                            }
                        }
                        int firstday = 1;
                        _startdtString = year + "-" + firstmonth + "-" + firstday + " 0:0:0";
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                        return;
                    }
                case 5:
                    _titleString = "本年度";
                    _startdtString = DateTime.Now.ToString("yyyy-01-01 0:0:0");
                    _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                    getTongjiDatas();
                    return;
                case 6:
                    {
                        // A cancelled dialog leaves the period fields at their previous values but
                        // blanks the label, summary and grid, so nothing on screen refers to a
                        // period. The dialog is disposed on both paths.
                        ChooseDtForm chooseDtForm = new ChooseDtForm();
                        if (DialogResult.OK == chooseDtForm.ShowDialog())
                        {
                            _titleString = "营业时段";
                            _startdtString = chooseDtForm.getStartDt();
                            _stopdtString = chooseDtForm.getStopDt();
                            chooseDtForm.Dispose();
                            getTongjiDatas();
                            return;
                        }
                        chooseDtForm.Dispose();
                        label_dt.Text = "";
                        richTextBox1.Text = "";
                        dataGridView1.Rows.Clear();
                        return;
                    }
                default:
                    return;
            }
        }
        /// <summary>
        /// Exports the grid with the period label as its title and, for report 0, each summary line
        /// as a trailing row. For any other report id the file name stays empty.
        /// </summary>
        private void button_excel_Click(object sender, EventArgs e)
        {
            string filename = "";
            if (_reportid == 0)
            {
                filename = "收银汇总报表.xls";
            }
            List<string> titles = new List<string>();
            titles.Add(label_dt.Text);
            List<string> tails = new List<string>();
            if (_reportid == 0)
            {
                string[] lines = richTextBox1.Text.Split(new char[] { '\n' });
                for (int i = 0; i < lines.Length; i++)
                {
                    tails.Add(lines[i]);
                }
            }
            ExcelWork.ExportExcels(filename, dataGridView1, titles, tails);
        }
        private void button_print_Click(object sender, EventArgs e)
        {
            printDataGridViewDatasToBillPaper();
            MessageBox.Show("已调用小票打印机进行打印!");
        }
        /// <summary>
        /// Builds plain receipt text: a title, the period and print time, the summary for report 0,
        /// and then the grid. The grid is wrapped three columns to a line, padded to widths 12, 10
        /// and 10; for example the six report-0 columns print as two header lines, and each data
        /// row prints the same way.
        /// </summary>
        private void printDataGridViewDatasToBillPaper()
        {
            string title = "";
            if (_reportid == 0)
            {
                title = "收银汇总报表(" + _account + ")";
            }
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(title + "\n\n");
            string str = "时段:" + label_dt.Text + "\n打印时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            stringBuilder.Append(str + "\n");
            if (_reportid == 0)
            {
                stringBuilder.Append(richTextBox1.Text + "\n");
            }
            stringBuilder.Append("\n");
            int[] widthMap = new int[]
			{
				12,
				10,
				10
			};
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                if (i > 0 && i % 3 == 0)
                {
                    stringBuilder.Append("\n");
                }
                DataGridViewColumn dataGridViewColumn = dataGridView1.Columns[i];
                stringBuilder.Append(PrintUtil.getEndSpaceString(dataGridViewColumn.HeaderText, widthMap[i % 3], false));
            }
            stringBuilder.Append("\n");
            for (int j = 0; j < dataGridView1.Rows.Count; j++)
            {
                DataGridViewRow dataGridViewRow = dataGridView1.Rows[j];
                for (int k = 0; k < dataGridViewRow.Cells.Count; k++)
                {
                    if (k > 0 && k % 3 == 0)
                    {
                        stringBuilder.Append("\n");
                    }
                    DataGridViewCell dataGridViewCell = dataGridViewRow.Cells[k];
                    // Assumes every cell holds a value; an empty cell would make ToString throw.
                    stringBuilder.Append(PrintUtil.getEndSpaceString(dataGridViewCell.Value.ToString(), widthMap[k % 3], false));
                }
                stringBuilder.Append("\n");
            }
            // The text goes either to the bill print task or to the USB print queue, depending on
            // the global main-device flag.
            if (GlobalVar._is_maindevice)
            {
                PrintTask.gotoBillPrintTask(stringBuilder.ToString());
                return;
            }
            PrintTask.addBillPrintTask_ToUSB(stringBuilder.ToString());
        }
        /// <summary>
        /// Shifts both bounds back one day, keeping their times, and re-queries. The title is set
        /// to the custom period so the buttons stay visible after getTongjiDatas resets them.
        /// </summary>
        private void button_prev_Click(object sender, EventArgs e)
        {
            _titleString = "营业时段";
            DateTime start = DateTime.Parse(_startdtString);
            DateTime stop = DateTime.Parse(_stopdtString);
            start = start.AddDays(-1.0);
            stop = stop.AddDays(-1.0);
            _startdtString = start.ToString("yyyy-MM-dd HH:mm:ss");
            _stopdtString = stop.ToString("yyyy-MM-dd HH:mm:ss");
            getTongjiDatas();
        }
        /// <summary>
        /// Mirrors button_prev_Click, moving both bounds one day forward.
        /// </summary>
        private void button_next_Click(object sender, EventArgs e)
        {
            _titleString = "营业时段";
            DateTime start = DateTime.Parse(_startdtString);
            DateTime stop = DateTime.Parse(_stopdtString);
            start = start.AddDays(1.0);
            stop = stop.AddDays(1.0);
            _startdtString = start.ToString("yyyy-MM-dd HH:mm:ss");
            _stopdtString = stop.ToString("yyyy-MM-dd HH:mm:ss");
            getTongjiDatas();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the controls and wires the button clicks and the Shown event. The period box's
        /// change handler is not wired here; ShopShouyinTongji_Shown attaches it. Column1 is a
        /// placeholder that createTabled removes.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ShopShouyinTongji));
            dataGridView1 = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            label_dt = new Label();
            comboBox1 = new ComboBox();
            button_excel = new Button();
            button_print = new Button();
            richTextBox1 = new RichTextBox();
            button_prev = new Button();
            button_next = new Button();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.BackgroundColor = Color.Gray;
            dataGridView1.BorderStyle = BorderStyle.None;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { Column1 });
            dataGridView1.GridColor = Color.LightGray;
            dataGridView1.Location = new Point(227, 43);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.RowTemplate.Height = 23;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(761, 561);
            dataGridView1.TabIndex = 2;
            Column1.HeaderText = "序号";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            label_dt.Font = new Font("宋体", 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label_dt.ForeColor = Color.Blue;
            label_dt.Location = new Point(370, 7);
            label_dt.Name = "label_dt";
            label_dt.Size = new Size(431, 23);
            label_dt.TabIndex = 4;
            label_dt.Text = "...";
            label_dt.TextAlign = ContentAlignment.MiddleLeft;
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Font = new Font("宋体", 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] { "昨日", "今日", "本周", "本月", "本季度", "本年度", "营业时段" });
            comboBox1.Location = new Point(227, 7);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(127, 21);
            comboBox1.TabIndex = 3;
            button_excel.BackColor = Color.Black;
            button_excel.FlatAppearance.BorderSize = 0;
            button_excel.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            button_excel.FlatStyle = FlatStyle.Flat;
            button_excel.ForeColor = Color.White;
            button_excel.Location = new Point(887, 6);
            button_excel.Name = "button_excel";
            button_excel.Size = new Size(101, 23);
            button_excel.TabIndex = 6;
            button_excel.Text = "导出到Excel";
            button_excel.UseVisualStyleBackColor = false;
            button_excel.Click += button_excel_Click;
            button_print.BackColor = Color.Black;
            button_print.FlatAppearance.BorderSize = 0;
            button_print.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            button_print.FlatStyle = FlatStyle.Flat;
            button_print.ForeColor = Color.White;
            button_print.Location = new Point(807, 6);
            button_print.Name = "button_print";
            button_print.Size = new Size(74, 23);
            button_print.TabIndex = 6;
            button_print.Text = "打印";
            button_print.UseVisualStyleBackColor = false;
            button_print.Click += button_print_Click;
            richTextBox1.BorderStyle = BorderStyle.None;
            richTextBox1.Font = new Font("宋体", 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
            richTextBox1.ForeColor = Color.Red;
            richTextBox1.Location = new Point(6, 43);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.ReadOnly = true;
            richTextBox1.Size = new Size(209, 561);
            richTextBox1.TabIndex = 7;
            richTextBox1.Text = "";
            button_prev.BackColor = Color.Maroon;
            button_prev.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            button_prev.FlatStyle = FlatStyle.Flat;
            button_prev.ForeColor = Color.White;
            button_prev.Location = new Point(6, 5);
            button_prev.Name = "button_prev";
            button_prev.Size = new Size(99, 23);
            button_prev.TabIndex = 8;
            button_prev.Text = "上一营业时段";
            button_prev.UseVisualStyleBackColor = false;
            button_prev.Visible = false;
            button_prev.Click += button_prev_Click;
            button_next.BackColor = Color.Maroon;
            button_next.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            button_next.FlatStyle = FlatStyle.Flat;
            button_next.ForeColor = Color.White;
            button_next.Location = new Point(116, 5);
            button_next.Name = "button_next";
            button_next.Size = new Size(99, 23);
            button_next.TabIndex = 8;
            button_next.Text = "下一营业时段";
            button_next.UseVisualStyleBackColor = false;
            button_next.Visible = false;
            button_next.Click += button_next_Click;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(995, 611);
            Controls.Add(button_next);
            Controls.Add(button_prev);
            Controls.Add(richTextBox1);
            Controls.Add(button_print);
            Controls.Add(button_excel);
            Controls.Add(label_dt);
            Controls.Add(comboBox1);
            Controls.Add(dataGridView1);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ShopShouyinTongji";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "收银汇总报表";
            Shown += ShopShouyinTongji_Shown;
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }
        /// <summary>
        /// Result of getPayListItem; okay is true only when both type:money pairs were parsed, and
        /// the amounts should be read only then.
        /// </summary>
        public class PaylistItem
        {
            public int paytype1;
            public float paymoney1;
            public int paytype2;
            public float paymoney2;
            public bool okay;
        }
    }
}
