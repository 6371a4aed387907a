/*
 * Shows one of five sales reports for a chosen period in dataGridView1, with a text summary panel
 * used only by the first report. Picking an entry in listBox1 sets _reportid and rebuilds the
 * columns; picking a period in comboBox1, or pressing prev/next, rewrites the period strings.
 * Either way getTongjiDatas clears the view and calls one report method. That method posts a query
 * through WebAsyncTaskDlg, parses the JSON reply, merges the bills into the shared lists
 * hashfoodItems or staffdiejiaItems, adds rows, and then empties those lists. The finished grid
 * can be exported through ExcelWork or printed as fixed-width text.
 */
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GarraRex.dialog;
using GarraRex.util;
using System.Drawing;
using GarraRex.print;
using GarraRex.web;
using PrintItem = GarraRex.util.Structs.PrintItem;

namespace GarraRex.manage
{
    public partial class ReportsTongjiForm : Form
    {
        /// <summary>
        /// _titleString is both the label prefix and a mode flag: getTongjiDatas shows the
        /// prev/next buttons only while it equals the custom-period text. The two period strings
        /// are sent to the server as they are, and the prev/next handlers parse them back with
        /// DateTime.Parse. For that reason every writer must produce a form that DateTime.Parse
        /// accepts: Shown, the combo cases and the buttons each use a different time layout.
        /// </summary>
        private string _titleString = "", _startdtString = "", _stopdtString = "";
        /// <summary>
        /// 0 to 4, in the same order as the items of listBox1. This value selects the branch in
        /// createTabled, getTongjiDatas, the Excel export and the printout, so a new report needs a
        /// branch in all four.
        /// </summary>
        private int _reportid = 0;

        /// <summary>
        /// Each time the window handle is created, Windows Forms reads this property; the override
        /// passes on the base parameters with one extra extended-style bit.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The bitwise OR keeps every style bit the base class already set and adds only
                // this one.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Runs the designer setup and grid styling, and selects the first report and the second
        /// period entry. No data is loaded here: loading waits until Shown.
        /// </summary>
        public ReportsTongjiForm()
        {
            InitializeComponent();
            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);
            // These indexes are set while no SelectedIndexChanged handler is attached yet, so they
            // change the visible selection without starting a query. Shown attaches the handlers
            // later.
            listBox1.SelectedIndex = 0;
            comboBox1.SelectedIndex = 1;
        }

        /// <summary>
        /// Loads the default report for today's whole day once the form is visible. It then
        /// attaches the two selection handlers, so that only later user changes reload the data.
        /// </summary>
        private void ReportsTongjiForm_Shown(object sender, EventArgs e)
        {
            // Matches comboBox1.SelectedIndex 1 set in the constructor, so the combo and the label
            // agree on first display.
            _titleString = "今日";
            var dt = DateTime.Now;
            _startdtString = dt.ToString("yyyy-MM-dd 00:00:00");
            _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");
            loadReport(0);//默认第一个报表
            // The handlers are attached after the first load; otherwise selection changes made
            // during start-up would each run another server query.
            this.listBox1.SelectedIndexChanged += listBox1_SelectedIndexChanged;
            this.comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
        }

        /// <summary>
        /// Switches to another report. The columns must be rebuilt before any rows are added,
        /// because the report methods add rows as object arrays that follow the column order.
        /// </summary>
        private void loadReport(int reportid)
        {
            _reportid = reportid;

            // createTabled also clears the rows, then getTongjiDatas runs the query for the
            // current period. Reversing the two calls would wipe the rows that were just loaded.
            createTabled();
            getTongjiDatas();
        }

        /// <summary>
        /// Resets the shared view and runs the report method matching _reportid for the current
        /// period strings. The label text is rewritten at the end. A _reportid outside 0 to 4 runs
        /// no query but still updates the label.
        /// </summary>
        private void getTongjiDatas()
        {
            this.button_prev.Visible = false;
            this.button_next.Visible = false;
            this.richTextBox1.Text = "";
            this.richTextBox1.Visible = false;
            // Only the rows are removed; the columns built by createTabled stay, so a change of
            // period keeps the layout of the current report.
            this.dataGridView1.Rows.Clear();

            // The custom-period title is set only by case 6 of the combo and by the prev/next
            // handlers. The day-stepping buttons therefore appear only after a custom range has
            // been chosen.
            if (_titleString == "营业时段")
            {
                this.button_prev.Visible = true;
                this.button_next.Visible = true;
            }

            if (_reportid == 0)
            {
                // The text panel is made visible only for report 0, whose method fills it with the
                // summary; the other reports leave it hidden and empty.
                this.richTextBox1.Visible = true;
                getSaleTongjiReport();//账单统计报表
            }
            else if (1 == _reportid)
            {
                //出品销售报表（金额报表）
                getFoodSaleDatas_MoneyCounts();
            }
            else if (2 == _reportid)
            {
                //出品销售报表（数量排名)
                getFoodSaleDatas_CountsOrder();
            }
            else if (3 == _reportid)
            {
                //操作员销售报表
                getOperatorSaleDatas();
            }
            else if (4 == _reportid)
            {
                //套餐销售报表
                getTaochanSaleDatas();
            }

            // Built from the period values used by the query above. The export and the printout
            // later reuse this label text as their period heading.
            label_dt.Text = _titleString + "[" + _startdtString + " 至 " + _stopdtString + "]";
        }

        /// <summary>
        /// Replaces all grid columns, including the single column from the designer, with the
        /// column set of the current report. Every report method adds rows whose cells follow this
        /// exact column order.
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
            else if (1 == _reportid)
            {
                //出品销售报表（金额报表）
                dataGridView1.Columns.Add("col1", "出品名称");
                dataGridView1.Columns.Add("col2", "销售数量");
                dataGridView1.Columns.Add("col3", "销售金额");
            }
            else if (2 == _reportid)
            {
                //出品销售报表（数量排名)
                dataGridView1.Columns.Add("col1", "出品名称");
                dataGridView1.Columns.Add("col2", "销售数量");
                dataGridView1.Columns.Add("col3", "销售金额");
            }
            else if (3 == _reportid)
            {
                //操作员销售报表
                dataGridView1.Columns.Add("col1", "操作员");
                dataGridView1.Columns.Add("col2", "帐单数量");
                dataGridView1.Columns.Add("col3", "销售金额");
                dataGridView1.Columns.Add("col4", "优惠金额");
                dataGridView1.Columns.Add("col5", "抹零金额");
            }
            else if (4 == _reportid)
            {
                //套餐销售报表
                dataGridView1.Columns.Add("col1", "套餐名称");
                dataGridView1.Columns.Add("col2", "销售数量");
                dataGridView1.Columns.Add("col3", "销售金额");
            }

            // Every branch for 0 to 4 adds col1 first, so column 0 exists here. It is the name or
            // date column and is widened for longer text.
            dataGridView1.Columns[0].Width = 140;
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the columns and reloads data for the clicked report. The period strings
            // stay the same.
            loadReport(listBox1.SelectedIndex);
        }

        /// <summary>
        /// Draws one list entry: it fills the item bounds with the state-dependent back colour and
        /// draws the item text centred vertically. Each brush and format object is disposed right
        /// after use.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            Brush bgbrush = new SolidBrush(e.BackColor);
            e.Graphics.FillRectangle(bgbrush, e.Bounds);
            bgbrush.Dispose();
            // The index is -1 when there is no item to draw, for example in an empty list; then
            // only the background and the focus rectangle are drawn.
            if (e.Index >= 0)
            {
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;//垂直居中
                Brush fgbrush = new SolidBrush(e.ForeColor);
                e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, fgbrush, e.Bounds, sf);
                fgbrush.Dispose();
                sf.Dispose();
            }
            e.DrawFocusRectangle();
        }

        private void listBox1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Adds 12 pixels to the default height of each entry, which leaves room for the
            // vertically centred text.
            e.ItemHeight = e.ItemHeight + 12;
        }

        //出品销售报表（金额报表）
        //出品销售报表（数量排名）

        //出品的数量和金额的合并
        List<PrintItem> hashfoodItems = new List<PrintItem>();
        /// <summary>
        /// Merges one sale into hashfoodItems by exact name match. The counts field holds the
        /// running quantity, and the price field holds the running money total, not a unit price.
        /// For example, adding ("A", 2, 20) and then ("A", 1, 10) leaves a single entry with counts
        /// 3 and price 30.
        /// </summary>
        private void diejiaOneFoodToOnlyList(String name, float counts, float money)
        {

            PrintItem findItem = null;
            // Linear scan over all entries, so each call costs time in proportion to the number of
            // distinct names gathered so far. name must not be null, since CompareTo is called on
            // it.
            foreach (PrintItem it in hashfoodItems)
            {
                if (name.CompareTo(it.name) == 0)
                {
                    findItem = it;//找到了
                    break;
                }
            }

            // PrintItem is a class, because it can hold null; changing findItem therefore changes
            // the entry stored in the list without putting it back.
            if (findItem != null)
            { //已经登记过这种出品:直接数量增加
                findItem.counts += counts;
                findItem.price += money;
            }
            else
            {
                //增加新的这种出品数据
                findItem = new PrintItem();
                findItem.name = name;
                findItem.counts = counts;
                findItem.price = money;
                hashfoodItems.Add(findItem);
            }
        }
        /// <summary>
        /// Fills hashfoodItems from two lists built side by side, one pair per bill. The first pass
        /// adds normal items with their line money. The second pass adds items from package
        /// breakdowns with zero money, so sold packages raise the item quantities without counting
        /// their money twice.
        /// </summary>
        private void jiexiFoodListDatas(List<String> allfoodslist, List<String> taochanfoodslist)
        {
            //1:逐一解析每张帐单的foodlist明细单
            for (int i = 0; i < allfoodslist.Count; i++)
            {
                String foodlist = allfoodslist[i];
                List<PrintItem> foodItems = GlobalFunc.DecodeFoodListFromPaymentBill(foodlist);
                //出品只计算正常商品:未退单和已退单未退菜的数据--已退菜不计入任何统计
                foreach (PrintItem it in foodItems)
                {
                    // foodtype 0 limits this to normal items, and state -1 lines are skipped
                    // entirely. Package lines (foodtype 1) are handled by jiexiTaoChanListDatas
                    // instead.
                    if (it.foodtype == 0 && it.state != -1)//只统计普通出品不统计套餐
                    {
                        // Line money is the quantity times the unit price: 2 × 15 gives 30. A
                        // state 2 line still adds its 2 to the quantity but adds 0 to the money.
                        float linemoney = it.counts * it.price;
                        if (it.state == 2)//已退单未退菜的情况--只统计数量，不统计金额!
                            linemoney = 0;
                        diejiaOneFoodToOnlyList(it.name, it.counts, linemoney);
                    }
                }
            }

            //2:逐一解析每张账单的套餐foodlist明细单
            for (int i = 0; i < taochanfoodslist.Count; i++)
            {
                String foodlist = taochanfoodslist[i];
                // A package list holds entries separated by "//", each written as name/count. For
                // example, "X/2//Y/1" adds 2 to X and 1 to Y.
                string[] inner_taochans = foodlist.Split(new string[] { "//" }, StringSplitOptions.None);
                if (inner_taochans.Length > 0)
                {
                    for (int j = 0; j < inner_taochans.Length; j++)
                    {
                        string[] fields = inner_taochans[j].Split('/');
                        // Entries that do not split into exactly two parts are ignored. This
                        // covers an empty list string, which splits into one empty entry.
                        if (fields.Length == 2)
                        {
                            string name = fields[0];
                            // float.Parse uses the current culture and throws on a count it cannot
                            // read; that exception ends the whole report method.
                            float counts = float.Parse(fields[1]);
                            diejiaOneFoodToOnlyList(name, counts, 0);//注意：散点里面的是不计算金额的!
                        }
                    }
                }
            }
        }

        //套餐销售报表:只统计套餐项
        private void jiexiTaoChanListDatas(List<String> allfoodslist)
        {
            //1:逐一解析每张帐单的foodlist明细单
            for (int i = 0; i < allfoodslist.Count; i++)
            {
                // Same decoding as the first pass of jiexiFoodListDatas, but it keeps only package
                // lines (foodtype 1). Their money follows the same rule: zero for state 2, and
                // state -1 lines are dropped.
                String foodlist = allfoodslist[i];
                List<PrintItem> foodItems = GlobalFunc.DecodeFoodListFromPaymentBill(foodlist);
                //套餐只计算未退菜的数据
                foreach (PrintItem it in foodItems)
                {
                    if (it.foodtype == 1 && it.state != -1)//只统计套餐
                    {
                        float linemoney = it.counts * it.price;
                        if (it.state == 2)//已退单未退菜的情况--只统计数量，不统计金额!
                            linemoney = 0;
                        diejiaOneFoodToOnlyList(it.name, it.counts, linemoney);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first index whose count is strictly below newcounts. When no such index
        /// exists it returns the list count.
        /// </summary>
        private int getPosappendOnToListByOrderAsDesc(List<PrintItem> pItems, float newcounts)
        {
            int ret = pItems.Count;//没有更小的: 追加到末尾
            //从大到小排序
            for (int j = 0; j < pItems.Count; j++)
            {
                float counts = pItems[j].counts;
                // The strict comparison places a new item after any existing items with an equal
                // count. With counts [5, 3, 3, 1] and a new count of 3, index 3 is returned, so
                // the new item lands just before the 1.
                if (newcounts > counts)
                {
                    ret = j;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Quantity-and-money item report grouped by food type. The merged totals in hashfoodItems
        /// are split by each item's catalogue type, in the order of GlobalVar._ftypeItems. Within a
        /// group, items are sorted by quantity from high to low, followed by a subtotal row. Names
        /// missing from the catalogue form a final group, and a grand total row closes the table.
        /// </summary>
        private void getFoodSaleDatas_MoneyCounts()
        {
            //code=query-foods-by-dt3&phone=xxxx&startdt=xxx&stopdt=xxx
            //1:按类别归类合并普通商品和套餐散点的集合
            //2:统计每个类别的金额和数量并显示

            //1:发送查询
            string purl = "code=query-foods-by-dt3" +
                "&phone=" + GlobalVar._current_phone +
                "&startdt=" + _startdtString + "&stopdt=" + _stopdtString;

            // Both food reports and both bill reports post to this same page; only the code
            // parameter of the query differs.
            string url = GlobalVar.weburl_querypage;
            WebAsyncTaskDlg wtd = new WebAsyncTaskDlg("正在查询数据，请稍候...");
            // Do sends the query, and getResult returns the reply text. A null or empty reply is
            // treated as a failed query and reported in a message box.
            wtd.Do(url, purl);
            string ret = wtd.getResult();
            if (ret != null && ret.Length > 0)
            {
                JObject parseObj = JObject.Parse(ret);
                // The reply must be a JSON object with a code field and, on success, a contents
                // array; a reply of another shape throws during the casts below.
                string code = ((Newtonsoft.Json.Linq.JValue)(parseObj["code"])).ToString();
                if (code.CompareTo("success") == 0)
                {
                    List<string> allfoodslist = new List<string>();
                    List<string> taochanfoodslist = new List<string>();
                    //有查询结果
                    JArray jsonArray = (JArray)parseObj["contents"];
                    foreach (Newtonsoft.Json.Linq.JObject jsonitem in jsonArray)
                    {
                        int state = int.Parse(((Newtonsoft.Json.Linq.JValue)(jsonitem["state"])).ToString());
                        // Only bills with state 0 or above are used here; all negative states are
                        // left out of this report.
                        if (state >= 0)
                        {//有效------------
                            string foodlist = ((Newtonsoft.Json.Linq.JValue)(jsonitem["foodlist"])).ToString();
                            // Both lists get one entry for every kept bill, so they stay the same
                            // length and in the same order.
                            allfoodslist.Add(foodlist);
                            string taochanlist = ((Newtonsoft.Json.Linq.JValue)(jsonitem["taochanlist"])).ToString();
                            taochanfoodslist.Add(taochanlist);
                        }
                    }
                    // With no kept bills, no rows are added and the grid stays empty, with no
                    // total row.
                    if (allfoodslist.Count > 0)
                    {
                        //1:先进行出品统计
                        jiexiFoodListDatas(allfoodslist, taochanfoodslist);
                        float total_counts = 0f;	//总数量
                        float total_moneys = 0f;	 //总销售额
                        int index = 0;
                        //2:按类别合并归类出品
                        foreach (GlobalVar.FtypeItem ftitem in GlobalVar._ftypeItems)
                        {
                            int ftype_id = ftitem.id;
                            //寻找当前类型下的所有出品
                            List<PrintItem> allFoodsInFtypeItem = new List<PrintItem>();
                            foreach (PrintItem fooditem in hashfoodItems)
                            {
                                // The catalogue lookup is repeated for every item in every type
                                // pass, so its cost grows with the number of types times the
                                // number of sold names.
                                GlobalVar.FoodItem findItem = GlobalFunc.getFoodItemByFoodName(fooditem.name);
                                if (null != findItem)
                                {
                                    if (findItem.ftypeid == ftype_id)
                                    {
                                        //找到了:将出品数据按照数量排序追加到类型数据集合中
                                        int posAppend_onlist = getPosappendOnToListByOrderAsDesc(allFoodsInFtypeItem, fooditem.counts);
                                        // Inserting at the first strictly smaller count keeps each
                                        // group in descending order of quantity as it grows.
                                        allFoodsInFtypeItem.Insert(posAppend_onlist, fooditem);
                                    }
                                }
                            }
                            //已经找到了当前类型下的所有出品统计数据
                            if (allFoodsInFtypeItem.Count > 0)
                            {
                                //登记这个类型数据
                                String foodtype = ftitem.name;
                                // A type heading row has empty quantity and money cells, so the
                                // printout can call ToString on every cell value without a null.
                                index = dataGridView1.Rows.Add(new object[] { foodtype, "", "" });
                                dataGridView1.Rows[index].DefaultCellStyle.ForeColor = Color.Blue;
                                float feetotal_counts = 0f;	//总数量
                                float feetotal_moneys = 0f;	 //总销售额
                                for (int ii = 0; ii < allFoodsInFtypeItem.Count; ii++)
                                {
                                    String name = allFoodsInFtypeItem[ii].name;
                                    float counts = allFoodsInFtypeItem[ii].counts;
                                    float price = allFoodsInFtypeItem[ii].price;
                                    feetotal_counts += counts;
                                    feetotal_moneys += price;

                                    //登记具体的出品
                                    dataGridView1.Rows.Add(new object[] { name, counts, price });
                                }
                                //登记该类型小计
                                index = dataGridView1.Rows.Add(new object[] { "小计：", feetotal_counts, feetotal_moneys });
                                // Subtotal rows are coloured so they can be told apart from item
                                // rows; the grand total later gets its own colours.
                                dataGridView1.Rows[index].DefaultCellStyle.BackColor = Color.Gray;
                                dataGridView1.Rows[index].DefaultCellStyle.ForeColor = Color.Cyan;

                                //合计小计
                                total_counts += feetotal_counts;
                                // The grand total is the sum of the group subtotals, so an item
                                // counted in no group adds nothing to it.
                                total_moneys += feetotal_moneys;
                            }
                        }
                        //3:最后合计未分类出品统计
                        List<PrintItem> allFoodsNoFtypeItem = new List<PrintItem>();
                        // Only names that the catalogue lookup cannot find are gathered here, in
                        // the order they were first merged. A found item whose type matches no
                        // entry of _ftypeItems is shown in no group.
                        foreach (PrintItem fooditem in hashfoodItems)
                        {
                            GlobalVar.FoodItem findItem = GlobalFunc.getFoodItemByFoodName(fooditem.name);
                            if (null == findItem)
                            {
                                allFoodsNoFtypeItem.Add(fooditem);
                            }
                        }
                        if (allFoodsNoFtypeItem.Count > 0)
                        {
                            //登记这个类型数据
                            String foodtype = "未分类出品";
                            index = dataGridView1.Rows.Add(new object[] { foodtype, "", "" });
                            dataGridView1.Rows[index].DefaultCellStyle.ForeColor = Color.Blue;
                            float feetotal_counts = 0f;	//总数量
                            float feetotal_moneys = 0f;	 //总销售额
                            for (int ii = 0; ii < allFoodsNoFtypeItem.Count; ii++)
                            {
                                String name = allFoodsNoFtypeItem[ii].name;
                                float counts = allFoodsNoFtypeItem[ii].counts;
                                float price = allFoodsNoFtypeItem[ii].price;
                                feetotal_counts += counts;
                                feetotal_moneys += price;

                                //登记具体的出品
                                dataGridView1.Rows.Add(new object[] { name, counts, price });
                            }
                            //登记该类型小计
                            index = dataGridView1.Rows.Add(new object[] { "小计：", feetotal_counts, feetotal_moneys });
                            dataGridView1.Rows[index].DefaultCellStyle.BackColor = Color.Gray;
                            dataGridView1.Rows[index].DefaultCellStyle.ForeColor = Color.Cyan;

                            //合计小计
                            total_counts += feetotal_counts;
                            total_moneys += feetotal_moneys;
                        }


                        //4:登记最终合计
                        index = dataGridView1.Rows.Add(new object[] { "合计：", total_counts, total_moneys });
                        dataGridView1.Rows[index].DefaultCellStyle.BackColor = Color.White;
                        dataGridView1.Rows[index].DefaultCellStyle.ForeColor = Color.Red;

                        // Emptied after rendering so the next query starts its merge from nothing;
                        // the same list is reused by the other food reports.
                        hashfoodItems.Clear();

                    }
                }
                else if (code.CompareTo("error") == 0)
                {

                }
            }
            else
            {
                // An empty or null reply ends the method here. The grid stays as getTongjiDatas
                // left it, which is cleared.
                MessageBox.Show("查询失败?", "错误");
            }
        }

        /// <summary>
        /// Package sales report: it merges only the package lines of the kept bills and lists them
        /// in the order each name was first seen, followed by a total row. The query code here is
        /// query-foods-by-dt2, and the reply's package breakdown list is not read.
        /// </summary>
        private void getTaochanSaleDatas()
        {
            //code=query-foods-by-dt2&phone=xxxx&startdt=xxx&stopdt=xxx

            //1:发送查询
            string purl = "code=query-foods-by-dt2" +
                "&phone=" + GlobalVar._current_phone +
                "&startdt=" + _startdtString + "&stopdt=" + _stopdtString;

            string url = GlobalVar.weburl_querypage;
            WebAsyncTaskDlg wtd = new WebAsyncTaskDlg("正在查询数据，请稍候...");
            wtd.Do(url, purl);
            string ret = wtd.getResult();
            if (ret != null && ret.Length > 0)
            {
                JObject parseObj = JObject.Parse(ret);
                string code = ((Newtonsoft.Json.Linq.JValue)(parseObj["code"])).ToString();
                if (code.CompareTo("success") == 0)
                {
                    List<string> allfoodslist = new List<string>();
                    //有查询结果
                    JArray jsonArray = (JArray)parseObj["contents"];
                    foreach (Newtonsoft.Json.Linq.JObject jsonitem in jsonArray)
                    {
                        int state = int.Parse(((Newtonsoft.Json.Linq.JValue)(jsonitem["state"])).ToString());
                        // As in the other food reports, only bills with state 0 or above are kept.
                        if (state >= 0)
                        {//有效------------
                            string foodlist = ((Newtonsoft.Json.Linq.JValue)(jsonitem["foodlist"])).ToString();
                            allfoodslist.Add(foodlist);
                        }
                    }
                    if (allfoodslist.Count > 0)
                    {
                        jiexiTaoChanListDatas(allfoodslist);

                        float total_counts = 0f;
                        float total_moneys = 0f;

                        //登记最终的数据
                        foreach (PrintItem it in hashfoodItems)
                        {
                            // The price field holds the merged money total for the name, not a
                            // unit price.
                            dataGridView1.Rows.Add(new object[] { it.name, it.counts, it.price });
                            total_counts += it.counts;
                            total_moneys += it.price;
                        }

                        //合计
                        int index = dataGridView1.Rows.Add(new object[] { "合计：", total_counts, total_moneys });
                        dataGridView1.Rows[index].DefaultCellStyle.BackColor = Color.White;
                        dataGridView1.Rows[index].DefaultCellStyle.ForeColor = Color.Red;

                        // hashfoodItems is shared with the two item reports, so it is cleared
                        // before they run again.
                        hashfoodItems.Clear();
                    }
                }
                else if (code.CompareTo("error") == 0)
                {

                }
            }
            else
            {
                MessageBox.Show("查询失败?", "错误");
            }
        }

        //------------------以下:数量排名-------------------------------

        //对总出品集合拍序:根据数量
        private List<PrintItem> getSortedFoodsList()
        {
            // Builds a new list of the entries of hashfoodItems, sorted by quantity from high to
            // low through insertion, and leaves hashfoodItems unchanged. An item ties behind
            // existing items with the same count: inserting 4 into [6, 4, 2] gives [6, 4, 4(new),
            // 2].
            List<PrintItem> ret = new List<PrintItem>();

            foreach (PrintItem it in hashfoodItems)
            {
                if (ret.Count == 0)
                {
                    ret.Add(it);
                }
                else
                {
                    //寻找插入的位置(从大到小的方式)
                    int posAppend = -1;
                    for (int j = 0; j < ret.Count; j++)
                    {
                        PrintItem pt = ret[j];
                        // The first entry with a strictly smaller count marks where the new item
                        // goes. If there is none, the item is added at the end (posAppend stays
                        // -1).
                        if (pt.counts < it.counts)
                        {
                            posAppend = j;
                            break;
                        }
                    }
                    if (-1 == posAppend)
                    {
                        ret.Add(it);
                    }
                    else
                    {
                        ret.Insert(posAppend, it);
                    }
                }
            }
            return ret;
        }
        //将无销售纪录的出品追加到排序:增加一条记录项--数量和金额全部0
        private void appendNoSaleFoods(List<PrintItem> sortList)
        {
           
            //全部出品
            //1:将所有的出品（无销售纪录）的出品追加到数据集
            foreach (GlobalVar.FoodItem it in GlobalVar._foodItems)
            {
                // Catalogue foods in the package type are skipped, so package names never get zero
                // rows here.
                if (GlobalVar.TAOCHAN_FTYPE_ID != it.ftypeid)
                {
                    bool find = false;
                    for (int i = 0; i < sortList.Count; i++)
                    {
                        PrintItem sit = sortList[i];
                        // The exact name comparison is the same rule used when merging, so a sold
                        // item is never added a second time.
                        if (sit.name.CompareTo(it.name) == 0)
                        {
                            find = true;
                            break;
                        }
                    }
                    if (!find)
                    {
                        PrintItem nit = new PrintItem();
                        nit.name = it.name;
                        nit.counts = 0;
                        nit.price = 0;
                        // The zero rows come after all the sorted rows, in catalogue order, so
                        // unsold items fill the bottom of the ranking.
                        sortList.Add(nit);
                    }
                }
            }
        }
        /// <summary>
        /// Quantity ranking over all items: it runs the same query and merge as the grouped money
        /// report, then lists every sold name by descending quantity, then every unsold catalogue
        /// food with zeros, then a total row.
        /// </summary>
        private void getFoodSaleDatas_CountsOrder()
        {
            //code=query-foods-by-dt3&phone=xxxx&startdt=xxx&stopdt=xxx

            //1:发送查询
            string purl = "code=query-foods-by-dt3" +
                "&phone=" + GlobalVar._current_phone +
                "&startdt=" + _startdtString + "&stopdt=" + _stopdtString;

            string url = GlobalVar.weburl_querypage;
            WebAsyncTaskDlg wtd = new WebAsyncTaskDlg("正在查询数据，请稍候...");
            wtd.Do(url, purl);
            string ret = wtd.getResult();
            if (ret != null && ret.Length > 0)
            {
                JObject parseObj = JObject.Parse(ret);
                string code = ((Newtonsoft.Json.Linq.JValue)(parseObj["code"])).ToString();
                if (code.CompareTo("success") == 0)
                {
                    List<string> allfoodslist = new List<string>();
                    List<string> taochanfoodslist = new List<string>();
                    //有查询结果
                    JArray jsonArray = (JArray)parseObj["contents"];
                    foreach (Newtonsoft.Json.Linq.JObject jsonitem in jsonArray)
                    {
                        int state = int.Parse(((Newtonsoft.Json.Linq.JValue)(jsonitem["state"])).ToString());
                        if (state >= 0)
                        {//有效------------
                            string foodlist = ((Newtonsoft.Json.Linq.JValue)(jsonitem["foodlist"])).ToString();
                            allfoodslist.Add(foodlist);
                            string taochanlist = ((Newtonsoft.Json.Linq.JValue)(jsonitem["taochanlist"])).ToString();
                            taochanfoodslist.Add(taochanlist);
                        }
                    }
                    // With no kept bills, nothing is listed, not even the unsold catalogue foods,
                    // because appendNoSaleFoods runs only inside this branch.
                    if (allfoodslist.Count > 0)
                    {
                        //1:先进行所有的出品统计
                        jiexiFoodListDatas(allfoodslist, taochanfoodslist);
                        //2:对出品按照数量拍序:大于小
                        List<PrintItem> sortList = getSortedFoodsList();
                        //3:将无销售纪录的出品追加到排序买:增加一条记录项
                        appendNoSaleFoods(sortList);

                        //3:最终显示排序过的结果:并同时进行合计
                        float total_counts = 0f;	//总数量
                        float total_moneys = 0f;	 //总销售额
                        int index = 0;
                        // Package breakdown quantities were merged with zero money, so the money
                        // total here covers only normal item lines, while the quantity total
                        // includes both kinds.
                        for (int ii = 0; ii < sortList.Count; ii++)
                        {
                            PrintItem pit = sortList[ii];
                            total_counts += pit.counts;
                            total_moneys += pit.price;

                            //登记具体的出品
                            String name = pit.name;
                            float counts = pit.counts;
                            float price = pit.price;
                            //登记具体的出品
                            dataGridView1.Rows.Add(new object[] { name, counts, price });
                        }

                        //合计
                        index = dataGridView1.Rows.Add(new object[] { "合计：", total_counts, total_moneys });
                        dataGridView1.Rows[index].DefaultCellStyle.BackColor = Color.White;
                        dataGridView1.Rows[index].DefaultCellStyle.ForeColor = Color.Red;

                        sortList.Clear();
                        // sortList holds the same objects as hashfoodItems; clearing both empties
                        // only the lists, and the next merge creates new entries.
                        hashfoodItems.Clear();

                    }
                }
                else if (code.CompareTo("error") == 0)
                {

                }
            }
            else
            {
                MessageBox.Show("查询失败?", "错误");
            }
        }

        //------操作员销售报表--------
        //查询该时间段内，每一个服务员的销量总和（不排序）

        class staffsaleitem
        {
            /// <summary>
            /// One accumulator for each operator name: how many bills were added, and the sums of
            /// paid money, kouchumoney and clearmoney.
            /// </summary>
            public string staffname = "";
            public int billcounts = 0;
            public float salemoneys = 0f;
            public float youhuimoneys = 0f;
            public float clearmoneys = 0f;
        }

        /// <summary>
        /// Shared across calls like hashfoodItems; getOperatorSaleDatas empties it after rendering.
        /// </summary>
        List<staffsaleitem> staffdiejiaItems = new List<staffsaleitem>();
        /// <summary>
        /// Adds one bill to its operator's totals: each call raises billcounts by exactly 1. For
        /// example, two bills paying 50 and 30 under one name give billcounts 2 and salemoneys 80.
        /// </summary>
        private void diejiaOneBillToStaffList(String staffname, float money, float youhui, float clearmoney)
        {
            staffsaleitem findItem = null;
            foreach (staffsaleitem it in staffdiejiaItems)
            {
                if (staffname.CompareTo(it.staffname) == 0)
                {
                    findItem = it;//找到了
                    break;
                }
            }

            if (findItem != null)
            { //已经登记过这个操作员:直接累加
                findItem.billcounts += 1;
                findItem.salemoneys += money;
                findItem.youhuimoneys += youhui;
                findItem.clearmoneys += clearmoney;

            }
            else
            {
                //增加新的操作员数据
                findItem = new staffsaleitem();
                findItem.staffname = staffname;
                findItem.billcounts = 1;
                findItem.salemoneys = money;
                findItem.youhuimoneys = youhui;
                findItem.clearmoneys = clearmoney;

                // A new entry with this name goes to the front of the list, so it heads the table;
                // all other names keep the order in which they first appeared.
                if (staffname.CompareTo("管理员") == 0)
                {
                    staffdiejiaItems.Insert(0, findItem);
                }
                else
                {
                    staffdiejiaItems.Add(findItem);
                }
            }
        }
        /// <summary>
        /// Operator report: it queries bills with query-bills-by-dt2, merges each bill with state 0
        /// or above under its operator, and lists one row per operator, followed by a total row.
        /// </summary>
        private void getOperatorSaleDatas()
        {
            //1:发送查询
            string purl = "code=query-bills-by-dt2" +
                "&phone=" + GlobalVar._current_phone +
                "&startdt=" + _startdtString + "&stopdt=" + _stopdtString;

            string url = GlobalVar.weburl_querypage;
            WebAsyncTaskDlg wtd = new WebAsyncTaskDlg("正在查询数据，请稍候...");
            wtd.Do(url, purl);
            string ret = wtd.getResult();
            if (ret != null && ret.Length > 0)
            {
                JObject parseObj = JObject.Parse(ret);
                string code = ((Newtonsoft.Json.Linq.JValue)(parseObj["code"])).ToString();
                if (code.CompareTo("success") == 0)
                {
                    List<GlobalVar.BillItem> allBillItems = new List<GlobalVar.BillItem>();
                    //有查询结果
                    JArray jsonArray = (JArray)parseObj["contents"];
                    foreach (Newtonsoft.Json.Linq.JObject jsonitem in jsonArray)
                    {
                        int state = int.Parse(((Newtonsoft.Json.Linq.JValue)(jsonitem["state"])).ToString());
                        if (state >= 0)
                        {//有效------------

                            GlobalVar.PaymentItem paymentitem = new GlobalVar.PaymentItem();
                            paymentitem.billid = ((Newtonsoft.Json.Linq.JValue)(jsonitem["billid"])).ToString();
                            paymentitem.paymoney = float.Parse(((Newtonsoft.Json.Linq.JValue)(jsonitem["paymoney"])).ToString());
                            paymentitem.paydt = ((Newtonsoft.Json.Linq.JValue)(jsonitem["paydt"])).ToString();
                            paymentitem.paytype = int.Parse(((Newtonsoft.Json.Linq.JValue)(jsonitem["paytype"])).ToString());
                            paymentitem.kouchumoney = float.Parse(((Newtonsoft.Json.Linq.JValue)(jsonitem["kouchumoney"])).ToString());
                            paymentitem.clearmoney = float.Parse(((Newtonsoft.Json.Linq.JValue)(jsonitem["clearmoney"])).ToString());
                            string staffname = ((Newtonsoft.Json.Linq.JValue)(jsonitem["staffname"])).ToString();
                            // A blank or whitespace-only operator name is stored under the same
                            // fixed name that diejiaOneBillToStaffList moves to the front.
                            if (staffname.Trim().CompareTo("") == 0)
                            {
                                staffname = "管理员";
                            }

                            GlobalVar.BillItem billItem = new GlobalVar.BillItem();
                            billItem.staffname = staffname;
                            billItem.foodcounts = float.Parse(((Newtonsoft.Json.Linq.JValue)(jsonitem["foodcounts"])).ToString());//出品数量，不是帐单数量
                            billItem.state = state;
                            billItem.paymentItem = paymentitem;
                            allBillItems.Add(billItem);
                        }
                    }
                    if (allBillItems.Count > 0)
                    {
                        foreach (GlobalVar.BillItem bit in allBillItems)
                        {
                            // Only the operator name and the three amounts feed the table; the
                            // other parsed fields of the bill are not read here.
                            diejiaOneBillToStaffList(bit.staffname, bit.paymentItem.paymoney, bit.paymentItem.kouchumoney, bit.paymentItem.clearmoney);
                        }

                        //登记最终的数据:并进行统计 帐单数量 销售总额 优惠金额 抹零金额
                        int total_orders = 0;
                        float total_moneys = 0f;
                        float total_youhuimoneys = 0f;
                        float total_clearmoneys = 0f;
                        for (int i = 0; i < staffdiejiaItems.Count; i++)
                        {
                            staffsaleitem item = staffdiejiaItems[i];
                            total_orders += item.billcounts;
                            total_moneys += item.salemoneys;
                            total_youhuimoneys += item.youhuimoneys;
                            total_clearmoneys += item.clearmoneys;

                            // The money cells are formatted with getSmartF2; the bill count is
                            // shown as a raw integer.
                            dataGridView1.Rows.Add(new object[] { item.staffname, item.billcounts, GlobalFunc.getSmartF2(item.salemoneys), GlobalFunc.getSmartF2(item.youhuimoneys), GlobalFunc.getSmartF2(item.clearmoneys) });
                        }
                        //合计
                        int index = dataGridView1.Rows.Add(new object[] { "合计：", total_orders, GlobalFunc.getSmartF2(total_moneys), GlobalFunc.getSmartF2(total_youhuimoneys), GlobalFunc.getSmartF2(total_clearmoneys) });
                        dataGridView1.Rows[index].DefaultCellStyle.BackColor = Color.White;
                        dataGridView1.Rows[index].DefaultCellStyle.ForeColor = Color.Red;

                        // Both lists are emptied so a later query does not add to these totals.
                        staffdiejiaItems.Clear();
                        allBillItems.Clear();
                    }
                }
                else if (code.CompareTo("error") == 0)
                {

                }
            }
            else
            {
                MessageBox.Show("查询失败?", "错误");
            }
        }

        //------营业统计日报表-----
        private void getSaleTongjiReport()
        {
            //code=query-bills-by-dt2&phone=xxxx&startdt=xxx&stopdt=xxx

            //1:发送查询
            string purl = "code=query-bills-by-dt2" +
                "&phone=" + GlobalVar._current_phone +
                "&startdt=" + _startdtString + "&stopdt=" + _stopdtString;

            // Summary report. It reads bills with query-bills-by-dt2, writes period totals and a
            // split by payment type into the text panel, and adds one grid row per date.
            string url = GlobalVar.weburl_querypage;
            WebAsyncTaskDlg wtd = new WebAsyncTaskDlg("正在查询数据，请稍候...");
            wtd.Do(url, purl);
            string ret = wtd.getResult();
            if (ret != null && ret.Length > 0)
            {
                JObject parseObj = JObject.Parse(ret);
                string code = ((Newtonsoft.Json.Linq.JValue)(parseObj["code"])).ToString();
                if (code.CompareTo("success") == 0)
                {
                    List<GlobalVar.BillItem> allBillItems = new List<GlobalVar.BillItem>();
                    //有查询结果
                    JArray jsonArray = (JArray)parseObj["contents"];
                    foreach (Newtonsoft.Json.Linq.JObject jsonitem in jsonArray)
                    {
                        int state = int.Parse(((Newtonsoft.Json.Linq.JValue)(jsonitem["state"])).ToString());
                        // Only state -2 is dropped. State -1 bills are kept so they can feed the
                        // refund figures below; states of 0 and above feed the sales figures.
                        if (state != -2)
                        {//有效------------
                            //解析数据拼接
                            GlobalVar.PaymentItem paymentitem = new GlobalVar.PaymentItem();
                            paymentitem.billid = ((Newtonsoft.Json.Linq.JValue)(jsonitem["billid"])).ToString();
                            paymentitem.paymoney = float.Parse(((Newtonsoft.Json.Linq.JValue)(jsonitem["paymoney"])).ToString());
                            paymentitem.paydt = ((Newtonsoft.Json.Linq.JValue)(jsonitem["paydt"])).ToString();
                            paymentitem.paytype = int.Parse(((Newtonsoft.Json.Linq.JValue)(jsonitem["paytype"])).ToString());
                            paymentitem.kouchumoney = float.Parse(((Newtonsoft.Json.Linq.JValue)(jsonitem["kouchumoney"])).ToString());
                            paymentitem.clearmoney = float.Parse(((Newtonsoft.Json.Linq.JValue)(jsonitem["clearmoney"])).ToString());
                            paymentitem.paylist = ((Newtonsoft.Json.Linq.JValue)(jsonitem["paylist"])).ToString();

                            GlobalVar.BillItem billItem = new GlobalVar.BillItem();
                            billItem.foodcounts =  float.Parse(((Newtonsoft.Json.Linq.JValue)(jsonitem["foodcounts"])).ToString());
                            billItem.state = state;
                            billItem.paymentItem = paymentitem;
                            allBillItems.Add(billItem);
                        }
                    }

                    //帐单统计日报表
                    //销售总额: 已完成账单，取其支付总金额之和
                    //出品数量：已完成账单，取其出品数量之和
                    //账单数量：已完成帐单的总数量
                    //退单数量：已经退单的帐单总数量
                    //退单金额:已经退单的帐单总金额

                    //统计各种支付方式的金额
                    //现金支付金额
                    //会员付款金额
                    //微信支付金额
                    //支付宝支付金额

                    //正常账单的统计运算,取得结果集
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
                    // One slot for each paytype from 1 to 10: paytype p adds to index p-1.
                    float[] pospaymoneys = new float[10];
                    for (int i = 0; i < allBillItems.Count; i++)
                    {
                        GlobalVar.PaymentItem pit = allBillItems[i].paymentItem;

                        // Sales totals and the payment split use only bills with state 0 or above;
                        // the refund check below is separate.
                        if (allBillItems[i].state >= 0)
                        {
                            payed_moneys += pit.paymoney;
                            //拆分支付方式
                            if (pit.paytype == 100)
                            {
                                // paytype 100 marks a bill whose paylist holds two parts, each
                                // with its own type and amount, and each part is credited to its
                                // own type.
                                PaylistItem pp = getPayListItem(pit.paylist);
                                // When the paylist does not split into exactly two well-formed
                                // parts, the bill's money still counts in payed_moneys but goes to
                                // no payment type.
                                if (pp.okay)
                                {
                                    addPaymoneyToPaytype(pp.paytype1, pp.paymoney1, ref cashmoneys, ref huiyuanzfmoneys, ref wx_paymoneys, ref zfb_paymoneys, ref pospaymoneys);
                                    addPaymoneyToPaytype(pp.paytype2, pp.paymoney2, ref cashmoneys, ref huiyuanzfmoneys, ref wx_paymoneys, ref zfb_paymoneys, ref pospaymoneys);
                                }
                            }
                            else
                            {
                                addPaymoneyToPaytype(pit.paytype, pit.paymoney, ref cashmoneys, ref huiyuanzfmoneys, ref wx_paymoneys, ref zfb_paymoneys, ref pospaymoneys);
                            }
                            // Discount and rounding amounts are summed only for bills with state 0
                            // or above, the same bills as the sales money.
                            payed_youhui += pit.kouchumoney;
                            payed_cleared += pit.clearmoney;

                            //计算出品数量
                            foods_counts += allBillItems[i].foodcounts;
                            billcount++;
                        }
                        // A refunded bill adds its paymoney to the refund money and adds 1 to the
                        // refund count.
                        if (allBillItems[i].state == -1)
                        {//已经退单的情况
                            tuidancount++;
                            tuidanmoneys += pit.paymoney;//有可能有多次退单行为
                        }
                    }


                    //统计结果的展示方式--显示在左侧面板
                    string txt = "销售金额：" + payed_moneys.ToString()
                                + "\n出品数量：" + foods_counts.ToString()
                                + "\n帐单数量：" + billcount.ToString()
                                + "\n优惠金额：" + GlobalFunc.getSmartF2(payed_youhui)
                                + "\n抹零金额：" + GlobalFunc.getSmartF2(payed_cleared)
                                + "\n退单数量：" + tuidancount.ToString()
                                + "\n退单金额：" + tuidanmoneys.ToString()

                                + "\n现金支付：" + cashmoneys.ToString()
                                + "\n会员付款：" + huiyuanzfmoneys.ToString()
                                + "\n微信支付：" + wx_paymoneys.ToString()
                                + "\n支付宝支付：" + zfb_paymoneys.ToString();
                    //pos
                    for (int i = 0; i < GlobalVar._pospayItems.Count; i++)
                    {
                        // Entry i of _pospayItems is shown with pospaymoneys[i], so its position
                        // decides its paytype (position 0 is paytype 1). Only entries with state 1
                        // are printed.
                        GlobalVar.PosPayItem pit = GlobalVar._pospayItems[i];
                        if (1 == pit.state)
                        {
                            txt += "\n" + pit.alias + "：" + GlobalFunc.getSmartF2(pospaymoneys[i]);
                        }
                    }
                    // Lines are separated by \n; the Excel export splits this text on the same
                    // character to rebuild the lines.
                    richTextBox1.Text = txt;

                    //在表格里面显示每日的统计结果数据内容
                    List<GarraRex.util.Structs.DaySaleItem> diejiaDays = new List<GarraRex.util.Structs.DaySaleItem>();
                    // The per-day grouping below starts with an empty date, so the first bill
                    // always opens a new day row.
                    string paydt = "";
                    GarraRex.util.Structs.DaySaleItem currentItem = null;
                    for (int i = 0; i < allBillItems.Count; i++)
                    {
                        GlobalVar.BillItem billitem = allBillItems[i];
                        string paydt2 = billitem.paymentItem.paydt;
                        // Keeps the first 11 characters, a yyyy-MM-dd date plus the following
                        // space; a paydt shorter than 11 characters throws here.
                        paydt2 = paydt2.Substring(0, 11);//只取2016-01-23的部分就可以了

                        // A new row starts whenever the date differs from that of the previous
                        // bill, so same-day bills share a row only when they come one after
                        // another in the reply.
                        if (paydt2.CompareTo(paydt) != 0)
                        {
                            //新的一天:需要重新创建一条记录
                            currentItem = new GarraRex.util.Structs.DaySaleItem();
                            currentItem.paydt = paydt2;
                            paydt = paydt2;
                            diejiaDays.Add(currentItem);
                        }

                        // A day row is created even when all its bills are refunds; its sales
                        // cells then stay at their initial values.
                        if (billitem.state >= 0)
                        {
                            //计数账单统计数据
                            currentItem.moneys += billitem.paymentItem.paymoney;
                            float foodcount = billitem.foodcounts;//出品数量
                            currentItem.foodcounts += foodcount;
                            currentItem.billcounts += 1;

                            float youhui = billitem.paymentItem.kouchumoney;//优惠金额
                            currentItem.youhuimoneys += youhui;

                            float clear = billitem.paymentItem.clearmoney;//抹零金额
                            currentItem.molingsmoneys += clear;
                        }
                        // Refunds are counted on the day of the refunded bill's paydt.
                        if (billitem.state == -1)
                        {
                            //退单账单统计数据
                            currentItem.tuidanmoneys += billitem.paymentItem.paymoney;
                            currentItem.tuidancounts++;
                        }
                    }

                    //登记统计
                    for (int i = 0; i < diejiaDays.Count; i++)
                    {
                        GarraRex.util.Structs.DaySaleItem item = diejiaDays[i];
                        // The cells follow the six columns that createTabled defines for report 0:
                        // date, money, items, bills, refund money, refund count.
                        dataGridView1.Rows.Add(new object[] { item.paydt.Substring(0, 11), item.moneys, item.foodcounts, item.billcounts, item.tuidanmoneys, item.tuidancounts });
                    }
                }
                else
                {
                    //没有请求到结果数据
                    string nulltxt = "销售金额：" + 0
                                + "\n出品数量：" + 0
                                + "\n帐单数量：" + 0
                                + "\n优惠金额：" + 0
                                + "\n抹零金额：" + 0
                                + "\n退单数量：" + 0
                                + "\n退单金额：" + 0

                                + "\n现金支付：" + 0
                                + "\n会员付款：" + 0
                                + "\n微信支付：" + 0
                                + "\n支付宝支付：" + 0;
                    // When the reply code is not success, the panel shows all zeros and the grid
                    // stays empty, unlike the other reports, which leave everything blank.
                    richTextBox1.Text = nulltxt;
                }
            }
            else
            {
                MessageBox.Show("查询失败?", "错误");
            }
        }
        /// <summary>
        /// Adds one amount to the total for its payment type: 0 to cashmoneys, 20 to
        /// huiyuanzfmoneys, 11 to wx_paymoneys, 12 to zfb_paymoneys, and 1 to 10 to the
        /// pospaymoneys slots. Any other type, including 100 and negative values, is dropped.
        /// </summary>
        private void addPaymoneyToPaytype(int paytype, float paymoney,
            ref float cashmoneys, ref float huiyuanzfmoneys,
            ref float wx_paymoneys, ref float zfb_paymoneys, ref float[] pospaymoneys)
        {
            if (paytype == 0)
            {
                cashmoneys += paymoney;
            }
            else if (paytype == 20)
            {
                huiyuanzfmoneys += paymoney;
            }
            else if (paytype == 11)
            {
                wx_paymoneys += paymoney;
            }
            else if (paytype == 12)
            {
                zfb_paymoneys += paymoney;
            }
            else if (paytype >= 1 && paytype <= 10)
            {
                // For example, paytype 3 adds to pospaymoneys[2]; the range check keeps the index
                // within the ten slots.
                pospaymoneys[paytype - 1] += paymoney;
            }
        }
        //解析： 0:12.9;100:13 解析为两个段落
        public class PaylistItem
        {
            /// <summary>
            /// Two type/amount pairs taken from a paylist; okay becomes true only after all four
            /// values have been parsed.
            /// </summary>
            public int paytype1 = 0; public float paymoney1 = 0f;
            public int paytype2 = 0; public float paymoney2 = 0f;
            public bool okay = false;//是否解析正常，不正常则为false
        }
        /// <summary>
        /// Splits a paylist into two type:amount parts. For example, "0:30;11:20" gives type 0 with
        /// 30 and type 11 with 20, so a paytype-100 bill then adds 30 to cash and 20 to
        /// wx_paymoneys.
        /// </summary>
        private PaylistItem getPayListItem(string paylist)
        {
            PaylistItem ret = new PaylistItem();
            // Any number of parts other than two leaves okay false. A part without exactly one
            // colon has the same effect.
            string[] feilds = paylist.Split(';');
            if (feilds.Length == 2)
            {
                string[] feilds2 = feilds[0].Split(':');
                string[] feilds3 = feilds[1].Split(':');
                if (feilds2.Length == 2 && feilds3.Length == 2)
                {
                    // int.Parse and float.Parse throw on text they cannot read; the exception
                    // passes out of getSaleTongjiReport instead of leaving okay false.
                    int ptype = int.Parse(feilds2[0]);
                    float pmoney = float.Parse(feilds2[1]);
                    int ptype2 = int.Parse(feilds3[0]);
                    float pmoney2 = float.Parse(feilds3[1]);
                    ret.paytype1 = ptype;
                    ret.paymoney1 = pmoney;
                    ret.paytype2 = ptype2;
                    ret.paymoney2 = pmoney2;
                    ret.okay = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Sets the period strings and the title for the chosen combo entry and reloads the current
        /// report; the report and its columns stay the same. Each range ends at 23:59:59 of today,
        /// or of yesterday in case 0.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectid = comboBox1.SelectedIndex;
            switch (selectid)
            {
                case 0://昨天:0:0:0--23:59:59
                    {
                        _titleString = "昨日";
                        var dt = DateTime.Now.AddDays(-1);
                        // Gives the start of yesterday. Its time text has a different layout from
                        // the one Shown writes, but DateTime.Parse accepts both.
                        _startdtString = dt.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 1://今天--今天的0:0:0
                    {
                        _titleString = "今日";
                        var dt = DateTime.Now;
                        _startdtString = dt.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 2://本周--
                    {
                        _titleString = "本周";
                        var dt = DateTime.Now;
                        // DayOfWeek counts Sunday as 0. The mapping below turns Monday into 0 and
                        // Sunday into 6, so the range starts on Monday. For example, on a
                        // Wednesday (3) wd becomes 2, and the start moves back two days.
                        int wd = (int)dt.DayOfWeek;
                        if (wd == 0)
                        {
                            wd = 6;
                        }
                        else
                        {
                            wd -= 1;
                        }
                        // Only the date part of dt is used in the format below, so the current
                        // time of day has no effect on the start.
                        dt = dt.AddDays(-1 * wd);
                        _startdtString = dt.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 3://本月---本月的月初
                    {
                        _titleString = "本月";
                        // The literal 01 in the format gives the first day of the current month.
                        _startdtString = DateTime.Now.ToString("yyyy-MM-01 0:0:0");
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 4://本季度--本季度的第一天
                    {
                        _titleString = "本季度";
                        var now = DateTime.Now;
                        int year = now.Year;
                        int month = now.Month;
                        int firstmonth = 0;
                        // Maps the month to the first month of its quarter: month 5 gives 4, so
                        // the start reads year-4-1 0:0:0, without zero padding.
                        if (month >= 1 && month <= 3)
                        {
                            firstmonth = 1;
                        }
                        else if (month >= 4 && month <= 6)
                        {
                            firstmonth = 4;
                        }
                        else if (month >= 7 && month <= 9)
                        {
                            firstmonth = 7;
                        }
                        else if (month >= 10 && month <= 12)
                        {
                            firstmonth = 10;
                        }
                        int firstday = 1;
                        // Built without zero padding. DateTime.Parse in the prev/next handlers
                        // still reads this text.
                        _startdtString = year.ToString() + "-" + firstmonth.ToString() + "-" + firstday.ToString() + " 0:0:0";
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 5://本年度--年度的初始日期
                    {
                        _titleString = "本年度";
                        // The literal 01-01 in the format gives January 1 of the current year.
                        _startdtString = DateTime.Now.ToString("yyyy-01-01 0:0:0");
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 6://营业时段--弹出时间段选择
                    {
                        // Asks for a custom range. Only OK applies the dialog's start and stop
                        // text as the new period.
                        ChooseDtForm cdform = new ChooseDtForm();
                        DialogResult ret = cdform.ShowDialog();
                        if (DialogResult.OK == ret)
                        {
                            _titleString = "营业时段";
                            _startdtString = cdform.getStartDt();
                            _stopdtString = cdform.getStopDt();
                            getTongjiDatas();
                        }
                        else
                        {
                            // On cancel, the label, the panel and the grid rows are cleared, but
                            // the period strings keep their earlier values.
                            label_dt.Text = "";
                            richTextBox1.Text = "";
                            dataGridView1.Rows.Clear();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Exports the current grid to an .xls file named after the report. The first extra row
        /// list carries the period label; for report 0 the second list carries the summary text,
        /// one entry per line.
        /// </summary>
        private void button_excel_Click(object sender, EventArgs e)
        {
            string fname = "";
            if (_reportid == 0)
            {
                fname = "收银汇总报表.xls";
            }
            else if (1 == _reportid)
            {
                fname = "出品销售报表（金额报表）.xls";
            }
            else if (2 == _reportid)
            {
                fname = "出品销售报表（数量排名）.xls";
            }
            else if (3 == _reportid)
            {
                fname = "操作员销售报表.xls";
            }
            else if (4 == _reportid)
            {
                fname = "套餐销售报表.xls";
            }
            // Both lists are passed to ExportExcels next to the grid; for reports other than 0 the
            // second list stays empty.
            List<string> exrows = new List<string>();
            exrows.Add(label_dt.Text);
            List<string> exrows2 = new List<string>();//导出的数据
            if (_reportid == 0)
            {
                // Splitting on \n reverses the way getSaleTongjiReport joins the summary lines.
                string[] fields = richTextBox1.Text.Split('\n');
                for (int i = 0; i < fields.Length; i++)
                {
                    exrows2.Add(fields[i]);
                }
            }
            GarraRex.util.ExcelWork.ExportExcels(fname, dataGridView1, exrows, exrows2);
        }

        /// <summary>
        /// Prints the current grid as a text receipt, then confirms with a message box. The message
        /// appears whether or not printing succeeded.
        /// </summary>
        private void button_print_Click(object sender, EventArgs e)
        {
            printDataGridViewDatasToBillPaper();
            MessageBox.Show("已调用小票打印机进行打印!");
        }
        //打印表格数据
        private void printDataGridViewDatasToBillPaper()
        {
            // Builds the receipt text: report title, period label, print time, for report 0 the
            // summary text, then the column headers and every grid row. Columns are laid out three
            // per line, with fixed widths.
            string t1 = "";
            if (_reportid == 0)
            {
                t1 = "收银汇总报表";
            }
            else if (1 == _reportid)
            {
                t1 = "出品销售报表（金额报表）";
            }
            else if (2 == _reportid)
            {
                t1 = "出品销售报表（数量排名）";
            }
            else if (3 == _reportid)
            {
                t1 = "操作员销售报表";
            }
            else if (4 == _reportid)
            {
                t1 = "套餐销售报表";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(t1 + "\n\n");


            string tt = "时段:" + label_dt.Text;
            string now = "打印时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            sb.Append(tt + "\n");
            sb.Append(now + "\n");
            if (_reportid == 0)
            {
                sb.Append(richTextBox1.Text + "\n");
            }
            sb.Append("\n");
            //每行最多三列,按固定宽度补齐空格以模拟表格
            int[] widthMap = new int[] { 12, 10, 10 };
            //1:打印表头
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                // After every third column the output starts a new line. With the operator
                // report's five columns, columns 0 to 2 fill one line and columns 3 to 4 the next,
                // each group using widths 12 and 10 from its start.
                if (i > 0 && (i % 3) == 0)
                {
                    sb.Append("\n");
                }
                DataGridViewColumn col = dataGridView1.Columns[i];
                string s = col.HeaderText;
                // The width depends on the column's position within its group of three, so the
                // first column of each line gets 12 and the others 10.
                int width = widthMap[i % 3];
                sb.Append(PrintUtil.getEndSpaceString(s, width, false));
            }
            sb.Append("\n");
            //2:打印数据
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView1.Rows[i];
                for (int j = 0; j < row.Cells.Count; j++)
                {
                    if (j > 0 && (j % 3) == 0)
                    {
                        sb.Append("\n");
                    }
                    DataGridViewCell cell = row.Cells[j];
                    // Every cell needs a non-null value; the report methods fill heading rows with
                    // empty strings for this reason.
                    string s = cell.Value.ToString();
                    int width = widthMap[j % 3];
                    sb.Append(PrintUtil.getEndSpaceString(s, width, false));
                }
                sb.Append("\n");
            }

            // The main device sends the text straight to the bill printer task; other devices
            // queue it for the USB printer.
            if (GlobalVar._is_maindevice)
            {
                PrintTask.gotoBillPrintTask(sb.ToString());
            }
            else
            {
                PrintTask.addBillPrintTask_ToUSB(sb.ToString());
            }
        }

        //上一个营业时间段
        private void button_prev_Click(object sender, EventArgs e)
        {
            // Moves the current range back by one day at both ends, keeping the times of day. For
            // example, a 10:00 to 22:00 range stays 10:00 to 22:00 on the previous day.
            _titleString = "营业时段";
            DateTime start = DateTime.Parse(_startdtString);
            DateTime stop = DateTime.Parse(_stopdtString);
            // Both bounds move by the same amount, so the length of the range never changes.
            start = start.AddDays(-1);
            stop = stop.AddDays(-1);
            _startdtString = start.ToString("yyyy-MM-dd HH:mm:ss");
            _stopdtString = stop.ToString("yyyy-MM-dd HH:mm:ss");
            getTongjiDatas();
        }

        private void button_next_Click(object sender, EventArgs e)
        {
            // Same as the previous-period handler, but it moves both ends forward by one day; the
            // title is set again, which keeps both buttons visible after the reload.
            _titleString = "营业时段";
            DateTime start = DateTime.Parse(_startdtString);
            DateTime stop = DateTime.Parse(_stopdtString);
            start = start.AddDays(1);
            stop = stop.AddDays(1);
            _startdtString = start.ToString("yyyy-MM-dd HH:mm:ss");
            _stopdtString = stop.ToString("yyyy-MM-dd HH:mm:ss");
            getTongjiDatas();
        }
    }
}
