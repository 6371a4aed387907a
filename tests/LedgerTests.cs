using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex.dialog;
using GarraRex.np;
using GarraRex.web;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    //记帐本 (管理员, 已过到期检查)
    public class LedgerTests : IDisposable
    {
        private CloudServer cloud = Cloud.Start();
        private JObject acc;
        /// <summary>
        /// Captured once for the class and used both to date entries and to compute the expected
        /// periods.
        /// </summary>
        private static readonly DateTime now = DateTime.Now;

        public LedgerTests()
        {
            acc = cloud.Account(Cloud.Phone);
            BillsTests.Admin(acc);
            Ui.Messages.Clear();
        }

        public void Dispose()
        {
            cloud.Stop();
            Ui.CloseAll();
        }

        private static JObject water(int id, int type, float money, string project, DateTime dt)
        {
            // Type 0 is income and type 1 is expense. waterdt uses the same text form that the
            // report grid shows.
            return new JObject { ["id"] = id, ["type"] = type, ["money"] = money, ["project"] = project, ["waterdt"] = dt.ToString("yyyy-MM-dd HH:mm:ss"), ["info"] = "" };
        }

        private static string totals(NotepadForm f)
        {
            // Reads nine labels in a fixed order. Index i picks the period by i / 3 and the kind
            // from the repeating in/out/jiyu, so i = 4 reads label_month_out.
            return string.Join(" ", new[] { "today", "month", "year" }.SelectMany(p => new[] { "in", "out", "jiyu" })
                .Select((k, i) => Ui.Field<Label>(f, "label_" + new[] { "today", "month", "year" }[i / 3] + "_" + k).Text));
        }

        //等异步刷新的合计
        private static void expectTotals(NotepadForm f, string expected)
        {
            // A timeout is swallowed so that the Assert below reports the actual totals instead.
            try { Ui.Pump(() => totals(f) == expected, 5000); } catch (TimeoutException) { }
            Assert.Equal(expected, totals(f));
        }

        private static string expected(float[] v)
        {
            // Each balance is income minus expense, printed with float's default format, so 88.5 -
            // 20 gives 68.5.
            return $"当日收入：{v[0]} 当日支出：{v[1]} 当日结余：{v[0] - v[1]} 本月收入：{v[2]} 本月支出：{v[3]} 本月结余：{v[2] - v[3]} 本年收入：{v[4]} 本年支出：{v[5]} 本年结余：{v[4] - v[5]}";
        }

        private static NotepadForm open()
        {
            NotepadForm f = new NotepadForm();
            f.Show();
            // Waits until loading ends and the year-balance label holds more than its bare
            // caption, which shows the totals have arrived.
            Ui.Pump(() => !Ui.Loading() && Ui.Field<Label>(f, "label_year_jiyu").Text != "本年结余：");
            return f;
        }

        //按日 (所选日期), 本月和本年 (到今天为止) 合计; 销售/退单流水不计
        [Fact]
        public void OpeningSetsUpLedgerAndTotalsByDayMonthYear()
        {
            // With no notepad array present, opening the form must create one.
            acc.Remove("notepad");
            using (Ui.Watch())
            {
                NotepadForm f = open();
                Assert.NotNull(acc["notepad"]);
                expectTotals(f, expected(new float[6]));

                DateTime[] days = { now, now.AddDays(-1), now.AddDays(-20), now.AddDays(-75), now.AddYears(-1), now.AddDays(1) };
                for (int i = 0; i < days.Length; i++)
                {
                    ((JArray)acc["notepad"]).Add(water(2 * i + 1, 0, 100 + i, "收入" + i, days[i]));
                    ((JArray)acc["notepad"]).Add(water(2 * i + 2, 1, 10 + i, "支出" + i, days[i]));
                }
                ((JArray)acc["notepad"]).Add(water(99, 0, 500, "_payment_", now));
                // The _payment_ entry of 500 today stays out of every total. month and year start
                // their periods and end is the next midnight, so the entry one day ahead is
                // excluded.
                DateTime month = new DateTime(now.Year, now.Month, 1), year = new DateTime(now.Year, 1, 1), end = now.Date.AddDays(1);
                // Applies the form's rule to the test data: entry i adds 100 + i income and 10 + i
                // expense when its date falls in [from, end).
                Func<int, DateTime, float> sum = (type, from) => days.Select((d, i) => d >= from && d < end ? (type == 0 ? 100 + i : 10 + i) : 0).Sum();

                // Picking yesterday and raising CloseUp reloads the day totals, and entry 1 gives
                // 101 income and 11 expense.
                Ui.Field<DateTimePicker>(f, "dateTimePicker1").Value = now.AddDays(-1);
                Ui.Call(f, "dateTimePicker1_CloseUp", null, EventArgs.Empty);
                expectTotals(f, expected(new[] { 101f, 11f, sum(0, month), sum(1, month), sum(0, year), sum(1, year) }));
                // This watcher has no callback, and no message may have been raised.
                Assert.Empty(Ui.Messages);
            }
        }

        [Fact]
        public void IncomeAndExpenseAreAddedAtPickedDate()
        {
            // Starting from an empty ledger makes the totals exactly the two new entries.
            acc["notepad"] = new JArray();
            string[] entry = null;
            using (Ui.Watch(d =>
            {
                // Tag marks the dialog as filled so later ticks skip it. Waiting for loading to
                // end avoids filling it too early.
                if (d is NotepadInActivity && d.Tag == null && !Ui.Loading())
                {
                    d.Tag = d.Text;
                    TextBox[] boxes = d.Controls.OfType<TextBox>().ToArray();
                    boxes[0].Text = entry[0];
                    boxes[1].Text = entry[1];
                    // BeginInvoke defers the save click until this callback has returned.
                    d.BeginInvoke(new Action(d.Controls.OfType<Button>().First(b => b.Text == "保存").PerformClick));
                }
                return true;
            }))
            {
                NotepadForm f = open();
                // entry is read when the dialog appears, so setting it before each click decides
                // what that dialog saves.
                entry = new[] { "卖废品", "88.5" };
                Ui.Field<Button>(f, "button_in").PerformClick();
                expectTotals(f, expected(new[] { 88.5f, 0, 88.5f, 0, 88.5f, 0 }));
                entry = new[] { "买菜", "20" };
                Ui.Field<Button>(f, "button_out").PerformClick();
                expectTotals(f, expected(new[] { 88.5f, 20, 88.5f, 20, 88.5f, 20 }));
            }
            // Both entries are stored with today's date, the date the form opened on.
            Assert.Equal(new[] { "0/88.5/卖废品/" + now.ToString("yyyy-MM-dd"), "1/20/买菜/" + now.ToString("yyyy-MM-dd") },
                acc["notepad"].Select(w => w["type"] + "/" + w["money"] + "/" + w["project"] + "/" + ((string)w["waterdt"]).Substring(0, 10)));
        }

        [Fact]
        public void NonNumericAmountIsRefused()
        {
            using (Ui.Watch(d =>
            {
                if (d is NotepadInActivity && d.Tag == null)
                {
                    d.Tag = 1;
                    d.Controls.OfType<TextBox>().ElementAt(1).Text = "abc";
                    // The save is refused and the dialog stays open, so the deferred action closes
                    // it after the click.
                    d.BeginInvoke(new Action(() => { d.Controls.OfType<Button>().First(b => b.Text == "保存").PerformClick(); d.Close(); }));
                }
                return true;
            }))
            {
                Ui.Field<Button>(open(), "button_out").PerformClick();
            }
            // The refusal raises exactly one message, and the ledger still holds 4 entries.
            Assert.Equal("请输入正确的金额?", Ui.Messages.Single());
            Assert.Equal(4, acc["notepad"].Count());
        }

        //统计报表: 时段内的流水和合计, 删除一条, 打印预览, 打印对话框和打印 (到 CUPS 的 PDF 打印机)
        [Fact]
        public void ReportListsDeletesAndPrints()
        {
            ((JArray)acc["notepad"]).Add(water(5, 1, 33, "电费", now));
            ((JArray)acc["notepad"]).Add(water(6, 0, 50, "_payquit_", now));
            // Filled inside the report callback and checked after the form has closed.
            string[] before = null, after = null;
            string total = null;
            DateTime started = DateTime.Now;
            using (Ui.Watch(d =>
            {
                // Skips dialogs that are still loading and any that were already handled.
                if (Ui.Loading() || d.Tag != null) return true;
                if (d is NotepadTongjiWaterReports)
                {
                    d.Tag = 1;
                    d.BeginInvoke(new Action(() =>
                    {
                        ComboBox period = Ui.Field<ComboBox>(d, "comboBox1");
                        // The ChooseDtForm branch below answers the range dialog that this
                        // selection opens.
                        period.SelectedIndex = 6;
                        before = rows(d);
                        DataGridView grid = Ui.Field<DataGridView>(d, "dataGridView1");
                        Ui.ClickHeader(grid, 0, 2); //点两次"序号"列头: 倒排后删燃气费
                        // The row is found by the project name in column 2, so the sort order does
                        // not matter.
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[2].Value == "燃气费").Cells[0];
                        Ui.Field<Button>(d, "button_delete").PerformClick();
                        after = rows(d);
                        total = Ui.Field<Label>(d, "label_total").Text;
                        Ui.Field<Button>(d, "button_print").PerformClick();
                        d.Close();
                    }));
                }
                else if (d is ChooseDtForm c)
                {
                    // The range ends at now, so today's electricity entry is listed, while the
                    // _payquit_ entry is left out.
                    c.dtStart.Value = new DateTime(2026, 12, 1);
                    c.dtStop.Value = now;
                    c.DialogResult = DialogResult.OK;
                }
                else printing(d);
                return true;
            }))
            {
                NotepadForm f = open();
                Ui.Field<Button>(f, "button_report").PerformClick();
            }
            // The first column is a running serial, not the stored id: gas fee shows 2, yet id 3
            // is the one removed from the account.
            Assert.Equal(new[] { "1/120/买菜/支出/2026-12-01 08:30:00", "2/60.5/燃气费/支出/2026-12-02 09:00:00", "3/200/废品回收/收入/2026-12-03 17:00:00",
                "4/33/电费/支出/" + now.ToString("yyyy-MM-dd HH:mm:ss") }, before);
            Assert.Equal(new[] { 1, 2, 4, 5, 6 }, acc["notepad"].Select(w => (int)w["id"]));
            Assert.Equal(3, after.Length);
            // After the delete, income is 200 and expense is 120 + 33 = 153, so the balance is 47.
            Assert.Equal("收入：200；支出：153；结余：47", total);
            // The PDF holds the title and the remaining projects, but not the deleted one.
            string pdf = printed(started, "电费");
            Assert.Contains("记帐本统计报表", pdf);
            Assert.All(new[] { "买菜", "废品回收", "电费" }, p => Assert.Contains(p, pdf));
            Assert.DoesNotContain("燃气费", pdf);
        }

        //打印预览里点"打印", 打印对话框里确定
        private static void printing(Form d)
        {
            // Clicking the preview's toolbar 打印 starts printing, which brings up the print dialog
            // handled next. Tag stops the dialog being handled twice.
            if (d is PrintPreviewDialog)
            {
                d.Tag = 1;
                d.BeginInvoke(new Action(() => { d.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == "打印").PerformClick(); d.Close(); }));
            }
            else if (d.Text == "Print")
            {
                d.Tag = 1;
                // The print dialog is matched by its title and confirmed through its accept
                // button.
                d.AcceptButton.PerformClick();
            }
        }

        //统计报表的打印: 每页都有流水, 页脚的总页数是打出的页数 (流水正好排满一页; 后面的长项目名折行, 行更高)
        [Theory]
        [InlineData(0, 42, "房租")]
        [InlineData(42, 84, "水费")]
        public void ReportPrintFootsItsPageCount(int wrapped, int rows, string project)
        {
            // The last wrapped entries get a long project name that wraps. For example, 84 rows
            // with 42 wrapped makes ids 43 to 84 long.
            acc["notepad"] = new JArray(Enumerable.Range(1, rows).Select(i => water(i, 1, i, i > rows - wrapped ? project + "和店面物业管理及公共区域的保洁费用" : project, now)));
            DateTime started = DateTime.Now;
            using (Ui.Watch(d =>
            {
                if (Ui.Loading() || d.Tag != null) return true;
                // Waits until the grid shows every entry before printing, so the PDF covers all
                // rows.
                if (d is NotepadTongjiWaterReports && Ui.Field<DataGridView>(d, "dataGridView1").Rows.Count == rows)
                {
                    d.Tag = 1;
                    d.BeginInvoke(new Action(() => { Ui.Field<Button>(d, "button_print").PerformClick(); d.Close(); }));
                }
                else printing(d);
                return true;
            }))
            {
                Ui.Field<Button>(open(), "button_report").PerformClick();
            }
            // pdftotext separates pages with form feeds, and empty pieces, such as the one after
            // the last feed, are dropped.
            string[] pages = printed(started, project).Split('\f').Where(p => p.Trim().Length > 0).ToArray();
            Assert.All(pages, p => Assert.Contains(project, p));
            // Each page's footer must state the number of pages actually printed.
            Assert.All(pages, p => Assert.Contains("共 " + pages.Length + " 页", p));
        }

        //打印机 PDF (cups-pdf) 打出的含 part 的文件的文字: 用户主目录 (按 /etc/passwd, 同 cups-pdf) 下 PDF 里 started 之后的新文件
        private static string printed(DateTime started, string part)
        {
            // The sixth field of the user's passwd line is the home directory.
            string home = File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5];
            string dir = Path.Combine(home, "PDF"), text = "";
            // Files written from one second before started onward count, allowing for coarse write
            // times. Each candidate is converted until one contains part, waiting up to 30
            // seconds.
            Ui.Pump(() => Directory.Exists(dir) && new DirectoryInfo(dir).GetFiles("*.pdf").Where(i => i.LastWriteTime >= started.AddSeconds(-1)).Any(file =>
            {
                Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + file.FullName + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
                text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // A failed conversion, or text without part, moves on to the next file.
                return p.ExitCode == 0 && text.Contains(part);
            }), 30000);
            return text;
        }

        private static string[] rows(Form f)
        {
            return Ui.Field<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("/", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToArray();
        }

        [Theory]
        [InlineData("56&78", 0, null)]
        [InlineData("999999", 4, "清除失败?-errorpassword")]
        public void ClearingNeedsAccountPassword(string password, int left, string message)
        {
            acc["password"] = "56&78"; //修改密码时可含 &
            using (Ui.Watch(d =>
            {
                // The password dialog is filled once and accepted with the given text.
                if (d is PassForm && d.Tag == null) { d.Tag = 1; Ui.Field<TextBox>(d, "textBox1").Text = password; d.DialogResult = DialogResult.OK; }
                return true;
            }))
            {
                NotepadForm f = open();
                Ui.Field<Button>(f, "button_clearnotepad").PerformClick();
            }
            // The right password empties the ledger. A wrong one leaves all 4 entries and adds a
            // failure message after the confirmation prompt.
            Assert.Equal(left, acc["notepad"].Count());
            Assert.Equal("是否清空帐本流水记录，清空后无法恢复?", Ui.Messages[0]);
            Assert.Equal(message, Ui.Messages.Skip(1).SingleOrDefault());
        }
    }
}
