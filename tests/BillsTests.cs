using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex;
using GarraRex.dialog;
using GarraRex.manage;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Tests
{
    //帐单查询, 退单, 补打, 销售报表, 导出Excel (管理员, 已过到期检查)
    public class BillsTests : IDisposable
    {
        /// <summary>
        /// A field initializer, so it runs before the constructor, which reads the account from it.
        /// </summary>
        private CloudServer cloud = Cloud.Start();
        private JObject acc;
        private static readonly DateTime today = DateTime.Today;

        public BillsTests()
        {
            acc = cloud.Account(Cloud.Phone);
            Admin(acc);
            //种子帐单在12月1至3日: 移到前天, 昨天, 今天
            foreach (JObject b in acc["bills"])
            {
                DateTime d = DateTime.Parse((string)b["paydt"]);
                // Only the day of the month is used: day 1 becomes today-2, day 2 yesterday and
                // day 3 today, and the time of day is kept. For example, a bill paid on the 2nd at
                // 12:30 becomes yesterday at 12:30.
                b["paydt"] = today.AddDays(d.Day - 3).Add(d.TimeOfDay).ToString("yyyy-MM-dd HH:mm:ss");
            }
            // Cleared so that Ui.Messages.Single(), Last() and Empty in a test see only messages
            // raised after setup.
            Ui.Messages.Clear();
        }

        public void Dispose()
        {
            cloud.Stop();
            Ui.CloseAll();
        }

        //如管理员登录后: 帐号, 主机, 店铺的类别, 出品和付款方式
        internal static void Admin(JObject acc)
        {
            GlobalVar._current_phone = Cloud.Phone;
            GlobalVar._is_administrator = true;
            GlobalVar._is_maindevice = true;
            GlobalVar.staff_name = "管理员";
            // Only id, name and ftypeid are copied; the casts throw if a seeded type or food lacks
            // one of them.
            GlobalVar._ftypeItems = acc["ftypes"].Select(t => new GlobalVar.FtypeItem { id = (int)t["id"], name = (string)t["name"] }).ToList();
            GlobalVar._foodItems = acc["foods"].Select(t => new GlobalVar.FoodItem { id = (int)t["id"], name = (string)t["name"], ftypeid = (int)t["ftypeid"] }).ToList();
            // GlobalFunc is found by name in GarraRex's assembly whatever its accessibility.
            // GetMethod without binding flags finds only a public method, and the null target
            // means it is static; it is given the account's paytype string.
            typeof(GlobalVar).Assembly.GetType("GarraRex.GlobalFunc").GetMethod("decodePaytypeDatas").Invoke(null, new object[] { (string)acc["paytype"] });
        }

        private static string[][] rows(Form f)
        {
            // Each cell goes through Convert.ToString, which turns a null value into an empty
            // string, so a category header row in the item report reads 热菜// once joined with '/'.
            return Ui.Field<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray();
        }

        private static string[] row(Form f, string first)
        {
            // First throws if no row has the value in its first two columns; in the query form's
            // grid, column 1 holds the bill id.
            return rows(f).First(r => r[0] == first || r[1] == first);
        }

        //应答"营业时段"的选择
        private static bool choose(Form d, int fromDays, int toDays)
        {
            // Any other dialog gives false untouched. For the chooser, start is today+fromDays and
            // stop is today+toDays, both at midnight, so choose(d, -2, 0) spans the three days the
            // seed bills were moved to.
            ChooseDtForm c = d as ChooseDtForm;
            if (c == null) return false;
            c.dtStart.Value = today.AddDays(fromDays);
            c.dtStop.Value = today.AddDays(toDays);
            c.DialogResult = DialogResult.OK;
            return true;
        }

        //对话框里会再弹出模态窗口的操作: 放到消息循环里做, 不在 Ui.Watch 的计时器里
        private static void later(Control c, Action a)
        {
            // BeginInvoke queues a on c's thread and returns at once, so the watcher callback
            // finishes before the action runs.
            c.BeginInvoke(a);
        }

        private static T open<T>(T f, string label = "label_dt") where T : Form
        {
            // Show does not block, so Ui.Pump is needed to wait until the label holds a bracketed
            // range, which means the form has loaded its first period.
            f.Show();
            Ui.Pump(() => Ui.Field<Label>(f, label).Text.Contains("["));
            return f;
        }

        private QueryBillForm queryBillForm()
        {
            QueryBillForm f = open(new QueryBillForm());
            // Index 6 is the 营业时段 choice; it brings up the period chooser, which the test's
            // watcher answers.
            Ui.Field<ComboBox>(f, "comboBox1").SelectedIndex = 6;
            return f;
        }

        private static void openBill(QueryBillForm f, string billid)
        {
            // An id plus a click on query opens the details dialog for that bill; an unknown id
            // raises 查询失败?-帐单不存在 instead.
            Ui.Field<TextBox>(f, "textBox1").Text = billid;
            Ui.Field<Button>(f, "button_query").PerformClick();
        }

        [Fact]
        public void BillQueryListsPeriodAndOpensBills()
        {
            // Both are filled by the watcher when a details dialog appears. details is reset to
            // null before each lookup so that Ui.Pump waits for the next dialog.
            string details = null;
            string[][] items = null;
            using (Ui.Watch(d =>
            {
                if (d is QueryBillDetailsActivity)
                {
                    details = Ui.Field<RichTextBox>(d, "richTextBox1").Text;
                    items = rows(d);
                    d.Close();
                }
                return choose(d, -2, 0);
            }))
            {
                QueryBillForm f = open(new QueryBillForm());
                // The period the form opens with lists only today's two bills.
                Assert.Equal(new[] { "202612030001", "202612030002" }, rows(f).Select(r => r[1]));
                Assert.Equal("已退帐单", row(f, "202612030001")[5]);
                Ui.Field<ComboBox>(f, "comboBox1").SelectedIndex = 6;
                // Six bills over the three days, but the total counts five because the refunded
                // bill 202612030001 is left out.
                Assert.Equal(6, rows(f).Length);
                Assert.Equal("帐单数量：5；销售金额：429（不含已退、关闭帐单）", Ui.Field<Label>(f, "label_total").Text);

                //组合支付, 积分会员, 牌号, 赠送
                Ui.Call(f, "dataGridView1_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 1));
                Ui.Pump(() => details != null);
                Assert.Contains("付款：180.00 元；支付方式：组合支付(现金支付:100;微信支付:80)", details);
                Assert.Contains("积分会员：张三；本次积分：180", details);
                Assert.Contains("牌号：18", details);
                Assert.Equal(new[] { "红烧肉/大份", "拍黄瓜", "双人套餐", "可乐", "凉拌木耳(赠)" }, items.Select(r => r[1]));

                //外卖帐单, 按帐单号
                details = null;
                openBill(f, "202612020001");
                Ui.Pump(() => details != null);
                Assert.Contains("外卖电话：13600000002\n外卖地址：中山路20号\n外卖时间：12:30\n打包费：2.00；起送费：20.00；配送费：5.00", details);
                Assert.Contains("帐单状态：小程序帐单；操作员：小李", details);

                details = null;
                // An unknown id opens no dialog, so details stays null and the failure text is the
                // only message.
                openBill(f, "999");
                Assert.Equal("查询失败?-帐单不存在", Ui.Messages.Single());
                Assert.Null(details);
            }
        }

        [Fact]
        public void RefundRestoresStockAndMemberAndRelistsBill()
        {
            // The members, member waters and stocks are replaced before the form opens, so the
            // refund's effects can be checked against known numbers.
            acc["huiyuans"] = JArray.Parse("[{id:7,name:'张三',phone:'13700000001',cardnumber:'8800001',hytypeid:1,scores:500,moneys:300}]");
            acc["hywaters"] = new JArray();
            acc["stocks"] = JArray.Parse("[{foodid:7,kuchun:10,price:8},{foodid:5,kuchun:5,price:6},{foodid:1,kuchun:3,price:9}]");
            bool clicked = false;
            using (Ui.Watch(d =>
            {
                if (d is PassForm) { Ui.Field<TextBox>(d, "textBox1").Text = Cloud.Password; d.DialogResult = DialogResult.OK; }
                // clicked keeps the refund from starting twice if the watcher sees the dialog
                // again. The click is queued with later because it brings up the confirmation and
                // the password form.
                if (d is QueryBillDetailsActivity && !clicked) { clicked = true; later(d, Ui.Field<Button>(d, "button_tui").PerformClick); }
                return choose(d, -2, 0);
            }))
            {
                QueryBillForm f = queryBillForm();
                openBill(f, "202612020002");
                // Waits until the relisted grid shows the bill as refunded.
                Ui.Pump(() => row(f, "202612020002")[5] == "已退帐单");
            }
            Assert.StartsWith("是否退除帐单：202612020002?", Ui.Messages.Single());
            JObject bill = (JObject)acc["bills"].First(b => (string)b["billid"] == "202612020002");
            Assert.Equal(-1, (int)bill["state"]);
            // Stock rises for foods 7 and 5 (10 to 12, 5 to 6), while food 1 stays at 3.
            Assert.Equal(new[] { 12f, 6f, 3f }, acc["stocks"].Select(s => (float)s["kuchun"]));
            // The member gets the 46 paid back (300 to 346) and loses 46 points (500 to 454). Two
            // water rows, read as magic/moneys/scores, record this as 7/0/46 and 8/46/0.
            Assert.Equal(454, (int)acc["huiyuans"][0]["scores"]);
            Assert.Equal(346f, (float)acc["huiyuans"][0]["moneys"]);
            Assert.Equal(new[] { "7/0/46", "8/46/0" }, acc["hywaters"].Select(w => w["magic"] + "/" + w["moneys"] + "/" + w["scores"]));
        }

        //密码错误被拒; 已退帐单不能再退 (按钮隐藏, 处理函数也拒绝)
        [Theory]
        [InlineData("202612030002", "999999", "退单失败?errorpassword")]
        [InlineData("202612030001", Cloud.Password, "无法退单!")]
        public void RefundIsRefused(string billid, string password, string message)
        {
            bool tuiVisible = true, clicked = false;
            using (Ui.Watch(d =>
            {
                if (d is PassForm) { Ui.Field<TextBox>(d, "textBox1").Text = password; d.DialogResult = DialogResult.OK; }
                if (d is QueryBillDetailsActivity && !clicked)
                {
                    clicked = true;
                    // Visibility is read first. The handler is then called directly through
                    // Ui.Call, so the refusal path runs even when the button is hidden.
                    tuiVisible = Ui.Field<Button>(d, "button_tui").Visible;
                    later(d, () => { Ui.Call(d, "button_tui_Click", null, EventArgs.Empty); d.Close(); });
                }
                return true;
            }))
            {
                QueryBillForm f = open(new QueryBillForm());
                JObject bill = (JObject)acc["bills"].First(b => (string)b["billid"] == billid);
                int state = (int)bill["state"];
                openBill(f, billid);
                Assert.Equal(message, Ui.Messages.Last());
                // The button is visible exactly when the state was 0, and the state is unchanged
                // in both cases.
                Assert.Equal(state == 0, tuiVisible);
                Assert.Equal(state, (int)bill["state"]);
            }
        }

        [Fact]
        public void ReprintPrintsTheBillAgain()
        {
            bool printed = false;
            using (PrintRig rig = new PrintRig())
            using (Ui.Watch(d =>
            {
                // printed limits this to one click, and the same queued action closes the dialog
                // right after clicking.
                if (d is QueryBillDetailsActivity && !printed) { printed = true; later(d, () => { Ui.Field<Button>(d, "button_print").PerformClick(); d.Close(); }); }
                return true;
            }))
            {
                openBill(open(new QueryBillForm()), "202612030002");
                PrintRig.Wait(() => rig.cashier.Jobs.Any(j => j.Contains("[补打-")));
            }
        }

        //各时段: 标题, 时段格式被替身接受, 帐单数与替身上的帐单一致
        [Theory]
        [InlineData(0, "昨日")]
        [InlineData(1, "今日")]
        [InlineData(2, "本周")]
        [InlineData(3, "本月")]
        [InlineData(4, "本季度")]
        [InlineData(5, "本年度")]
        public void SummaryReportForEachPeriod(int period, string title)
        {
            using (Ui.Watch())
            {
                ReportsTongjiForm f = open(new ReportsTongjiForm());
                // Selecting another index first makes the next line a real change, so the form
                // reloads even if period is the index it opened with. For period 1 the index goes
                // 0 then 1; for any other period it goes 1 then period.
                Ui.Field<ComboBox>(f, "comboBox1").SelectedIndex = period == 1 ? 0 : 1;
                Ui.Field<ComboBox>(f, "comboBox1").SelectedIndex = period;
                string label = Ui.Field<Label>(f, "label_dt").Text;
                Assert.StartsWith(title + "[", label);
                // For a label such as 今日[A 至 B], the title and '[' are cut off, the ']' is trimmed
                // and the rest is split on ' 至 ' into A and B.
                string[] range = label.Substring(title.Length + 1).TrimEnd(']').Split(new[] { " 至 " }, StringSplitOptions.None);
                // The expected count is the bills not refunded (state >= 0) whose paydt lies
                // inside the label's range, ends included.
                int bills = acc["bills"].Count(b => (int)b["state"] >= 0 && DateTime.Parse((string)b["paydt"]) >= DateTime.Parse(range[0]) && DateTime.Parse((string)b["paydt"]) <= DateTime.Parse(range[1]));
                Assert.Contains("\n帐单数量：" + bills + "\n", Ui.Field<RichTextBox>(f, "richTextBox1").Text);
                Assert.Empty(Ui.Messages);
            }
        }

        //按日分组, 退单, 组合支付拆分, POS付款方式; 上一/下一营业时段
        [Fact]
        public void SummaryReportGroupsDaysAndSplitsPayments()
        {
            using (Ui.Watch(d => choose(d, -2, 0)))
            {
                ReportsTongjiForm f = open(new ReportsTongjiForm());
                Ui.Field<ComboBox>(f, "comboBox1").SelectedIndex = 6;
                Assert.Equal("销售金额：429\n出品数量：16\n帐单数量：5\n优惠金额：13.2\n抹零金额：0.8\n退单数量：1\n退单金额：28" +
                    "\n现金支付：132\n会员付款：46\n微信支付：115\n支付宝支付：0\n美团：136", Ui.Field<RichTextBox>(f, "richTextBox1").Text);
                // Day rows without the date, as sales/items/bills/refund amount/refund count.
                // 212+81+136 = 429 and 2+2+1 = 5 match the summary, and only today's row carries
                // the refund of 28.
                Assert.Equal(new[] { "212/9/2/0/0", "81/5/2/0/0", "136/2/1/28/1" }, rows(f).Select(r => string.Join("/", r.Skip(1))));
                // The date cell keeps a trailing space.
                Assert.Equal(today.AddDays(-2).ToString("yyyy-MM-dd "), rows(f)[0][0]);

                // Next moves the three-day range one day on, from yesterday to tomorrow, which
                // holds bills on two days.
                Ui.Field<Button>(f, "button_next").PerformClick();
                Assert.StartsWith("营业时段[" + today.AddDays(-1).ToString("yyyy-MM-dd 00:00:00") + " 至 " + today.AddDays(1).ToString("yyyy-MM-dd 23:59:59"), Ui.Field<Label>(f, "label_dt").Text);
                Assert.Equal(2, rows(f).Length);
                // Two steps back give today-3 to yesterday, so only the rows for today-2 and
                // yesterday remain.
                Ui.Field<Button>(f, "button_prev").PerformClick();
                Ui.Field<Button>(f, "button_prev").PerformClick();
                Assert.Equal(new[] { "212/9/2/0/0", "81/5/2/0/0" }, rows(f).Select(r => string.Join("/", r.Skip(1))));
            }
        }

        //出品报表: 类别小计, 套餐散点计数量不计金额, 赠送计数量, 退菜和退单不计; 操作员和套餐报表
        [Theory]
        [InlineData(1, "宫保鸡丁/4/28", "凉拌木耳/2/16", "米饭/9/6", "小计：/11/42", "合计：/28/182")]
        [InlineData(2, "米饭/9/6", "可乐/8/10", "宫保鸡丁/4/28", "合计：/28/182")]
        [InlineData(3, "管理员/1/32/0/0", "小王/2/226/13.2/0.8", "小李/2/171/0/0", "合计：/5/429/13.2/0.8")]
        [InlineData(4, "双人套餐/3/204", "合计：/3/204")]
        public void ItemAndOperatorReports(int report, params string[] expected)
        {
            using (Ui.Watch(d => choose(d, -2, 0)))
            {
                ReportsTongjiForm f = open(new ReportsTongjiForm());
                Ui.Field<ComboBox>(f, "comboBox1").SelectedIndex = 6;
                // In the expected rows, report 1 has category subtotals, report 3 has operator
                // rows with bill count, sales, discount and rounding (1+2+2 = 5 bills, 32+226+171
                // = 429), and report 4 the set meal.
                Ui.Field<ListBox>(f, "listBox1").SelectedIndex = report;
                string[] all = rows(f).Select(r => string.Join("/", r)).ToArray();
                // Filtering the grid rows by the expected ones checks that each expected row is
                // present, once and in this order, whatever rows lie between them; the next line
                // requires the total to be last.
                Assert.Equal(expected, all.Where(expected.Contains));
                Assert.Equal(expected.Last(), all.Last());
                // The 热菜 subtotal: 4+1+1 = 6 items and 28+48+26 = 102.
                if (report == 1) Assert.Equal(new[] { "热菜//", "宫保鸡丁/4/28", "红烧肉/1/48", "鱼香肉丝/1/26", "小计：/6/102" }, all.Take(5));
            }
        }

        [Fact]
        public void ExcelExportReadsBackAndReportPrints()
        {
            // A new temp name per run, so runs do not share a file; it is deleted after reading.
            string file = Path.Combine(Path.GetTempPath(), "bills-" + Guid.NewGuid() + ".xls");
            using (Ui.Watch(d =>
            {
                // The save dialog is matched by type name. Its file-name box is the ComboBox whose
                // text ends in .xls without a '*', which excludes a pattern such as *.xls.
                if (d.GetType().Name == "DialogForm")
                {
                    ComboBox name = d.Controls.OfType<ComboBox>().First(c => c.Text.EndsWith(".xls") && !c.Text.Contains("*"));
                    Assert.Equal("收银汇总报表.xls", name.Text);
                    name.Text = file;
                    // Save is clicked through later so that this callback returns first.
                    later(d, d.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick);
                }
                return choose(d, -2, 0);
            }))
            {
                ReportsTongjiForm f = open(new ReportsTongjiForm());
                Ui.Field<ComboBox>(f, "comboBox1").SelectedIndex = 6;
                Ui.Field<Button>(f, "button_excel").PerformClick();
                Ui.Pump(() => File.Exists(file));
                using (FileStream fs = File.OpenRead(file))
                {
                    var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                    Func<int, string> line = i => string.Join("/", sheet.GetRow(i).Cells.Select(c => c.ToString()));
                    Assert.StartsWith("营业时段[", line(0));
                    Assert.Equal("日期/销售金额/出品数量/帐单数量/退单金额/退单数量", line(1));
                    // Sheet rows 2 to 4 must equal the grid's three day rows cell by cell.
                    Assert.Equal(rows(f).Select(r => string.Join("/", r)), Enumerable.Range(2, 3).Select(line));
                    Assert.Equal("销售金额：429", line(5));
                    // Rows 5 to 16 hold the twelve summary lines, from 销售金额 to 美团.
                    Assert.Equal("美团：136", line(16));
                }
                File.Delete(file);

                Ui.Field<Button>(f, "button_print").PerformClick();
                Assert.Equal("已调用小票打印机进行打印!", Ui.Messages.Last());
            }
        }
    }
}
