/*
 * Exercises the member window HuiyuanForm, its edit, number, category and date dialogs, and
 * HuiyuanReportsForm against a paid cloud account. answerLoaded hands each modal form to a
 * callback once loaded reports that it has finished loading. The small helpers fill fields, select
 * grid rows and read grid columns as strings. addWater writes ledger entries straight into the
 * account so report tests control their data. Assertions compare the grids, the GlobalVar lists
 * and the account JSON, so both the window and the server data are checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex;
using GarraRex.dialog;
using GarraRex.hy;
using GarraRex.web;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Tests
{
    public class MembersTests : IDisposable
    {
        private CloudServer cloud = Cloud.Start();

        public MembersTests()
        {
            cloud.PayAccount(Cloud.Phone, 30);
            GlobalVar._current_phone = Cloud.Phone;
            Ui.Messages.Clear();
        }

        public void Dispose()
        {
            cloud.Stop();
            Ui.CloseAll();
        }

        /// <summary>
        /// This is the live JArray inside the account, so Add and Clear change what the cloud
        /// serves.
        /// </summary>
        private JArray acc(string name) => (JArray)cloud.Account(Cloud.Phone)[name];

        //每个模态窗体加载完后应答一次
        private static Timer answerLoaded(Action<Form> act)
        {
            return Ui.AnswerOnce(act, loaded);
        }

        private static bool loaded(Form d)
        {
            // The member window waits on label_count and the report form on label_dt, while every
            // other form counts as loaded at once. "..." is the text these labels hold until data
            // arrives.
            Label l = d is HuiyuanForm ? Ui.Field<Label>(d, "label_count") : d is HuiyuanReportsForm ? Ui.Field<Label>(d, "label_dt") : null;
            return l == null || l.Text != "...";
        }

        private static void fill(Form d, string field, string text) => Ui.Field<Control>(d, field).Text = text;

        private static void select(Form d, int row)
        {
            DataGridView g = Ui.Field<DataGridView>(d, "dataGridView1");
            // Making the row's first cell current selects that row for the next button click.
            g.CurrentCell = g.Rows[row].Cells[0];
        }

        private static List<string> column(Form d, int col) =>
            Ui.Field<DataGridView>(d, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[col].Value.ToString()).ToList();

        private static HuiyuanForm openMembers()
        {
            HuiyuanForm f = new HuiyuanForm(false);
            f.Show();
            Ui.Pump(() => Ui.Field<Label>(f, "label_count").Text != "...");
            return f;
        }

        private static Form openReport(int report, int period = 1)
        {
            HuiyuanReportsForm f = new HuiyuanReportsForm();
            f.Show();
            Ui.Pump(() => Ui.Field<Label>(f, "label_dt").Text != "...");
            // The period and report are chosen only after the first load, and the period is set
            // before the report.
            Ui.Field<ComboBox>(f, "comboBox1").SelectedIndex = period;
            Ui.Field<ListBox>(f, "listBox1").SelectedIndex = report;
            return f;
        }

        private void addWater(int magic, float data, DateTime dt)
        {
            // Magic 0, 4, 6 and 8 are money entries, so the amount goes to moneys and scores is 0,
            // and every other magic is the reverse. For example, addWater(1, 7, now) stores scores
            // 7 and moneys 0. The id is 100 plus the current count, so the first entry into an
            // empty list gets 100, always for member 1.
            bool money = new[] { 0, 4, 6, 8 }.Contains(magic);
            acc("hywaters").Add(new JObject { ["id"] = 100 + acc("hywaters").Count, ["huiyuanid"] = 1, ["magic"] = magic,
                ["moneys"] = money ? data : 0, ["scores"] = money ? 0 : data, ["dt"] = dt.ToString("yyyy-MM-dd HH:mm:ss"), ["info"] = "" });
        }

        [Fact]
        public void MemberIsAddedFoundEditedAndDeleted()
        {
            HuiyuanForm f = openMembers();
            // The starting account has three members.
            Assert.Equal(3, GlobalVar._huiyuanItems.Count);
            using (answerLoaded(d =>
            {
                // One callback serves both the add and edit dialogs, telling them apart by title.
                // Category index 1 is saved as hytypeid 2 and shown as 金卡会员.
                fill(d, "textBox_name", d.Text == "添加会员" ? "赵六" : "赵六六");
                fill(d, "textBox_phone", "13600000009");
                Ui.Field<ComboBox>(d, "comboBox_hytype").SelectedIndex = 1;
                Ui.Click(d, "button_ok");
            }))
            {
                Ui.Click(f, "button_add");
                // Searching by the new phone narrows the grid to the one new member.
                fill(f, "textBox1", "13600000009");
                Assert.Equal(new[] { "赵六" }, column(f, 0));
                Assert.Equal("金卡会员", column(f, 3)[0]);
                select(f, 0);
                Ui.Click(f, "button_update");
            }
            JObject saved = (JObject)acc("huiyuans").Last;
            Assert.Equal("赵六六", (string)saved["name"]);
            Assert.Equal(2, (int)saved["hytypeid"]);
            Assert.Equal("赵六六", GlobalVar._huiyuanItems.Last().name);
            using (Ui.Watch())
                Ui.Click(f, "button_delete");
            // After the delete, the search shows nothing and both the account and GlobalVar are
            // back to three members.
            Assert.Empty(column(f, 0));
            Assert.Equal(3, acc("huiyuans").Count);
            Assert.Equal(3, GlobalVar._huiyuanItems.Count);
        }

        [Fact]
        public void TopUpAndPointsShowInBalanceAndReports()
        {
            HuiyuanForm f = openMembers();
            select(f, 0);
            // The InputNumber dialogs come in the order top-up, add points, subtract points, and n
            // tracks which input to use next.
            string[] inputs = { "100", "50", "20" };
            int n = 0;
            Type opened = null;
            int toasts = -1;
            using (answerLoaded(d =>
            {
                //扣减积分的对话框开到"积分已增加"的提示到时之后
                if (d is InputNumber && n == 2)
                {
                    // Only the third dialog waits two seconds before counting toasts. No toast may
                    // still be open by then.
                    DateTime end = DateTime.Now.AddSeconds(2);
                    Ui.Pump(() => DateTime.Now > end);
                    toasts = Application.OpenForms.OfType<GarraRex.toast.miniToast>().Count();
                }
                if (d is InputNumber) { fill(d, "textBox1", inputs[n++]); d.DialogResult = DialogResult.OK; }
                else { opened = d.GetType(); d.Close(); }
            }))
            {
                Ui.Click(f, "button_chongzhi");
                Ui.Click(f, "button_addscore");
                Ui.Click(f, "button_subscore");
                Ui.Click(f, "button_report");
            }
            Assert.Equal(typeof(HuiyuanReportsForm), opened);
            Assert.Equal(0, toasts);
            // The top-up of 100 shows as a balance of 150 in column 5. Points are 50 minus 20, so
            // 30 in column 4.
            Assert.Equal("150", column(f, 5)[0]);
            Assert.Equal("30", column(f, 4)[0]);
            Assert.Equal(150f, GlobalVar._huiyuanItems[0].moneys);
            Assert.Equal(30, (int)acc("huiyuans")[0]["scores"]);
            // Report 1 lists the 100 top-up for 张三 plus a total row. Report 3 lists +50, -20 and a
            // total of 30.
            Assert.Equal(new[] { "张三", "合计：" }, column(openReport(1), 1));
            Assert.Equal(new[] { "100", "100" }, column(openReport(1), 2));
            Assert.Equal(new[] { "50", "-20", "30" }, column(openReport(3), 2));
        }

        [Fact]
        public void CategoriesAreAddedEditedAndDeleted()
        {
            HuiyuanForm f = openMembers();
            string updated = null;
            using (answerLoaded(d =>
            {
                if (d is HuiyuanTypeActivity)
                {
                    Ui.Click(d, "button_add");
                    select(d, 3);
                    Ui.Click(d, "button_update");
                    JToken t = acc("hytypes")[3];
                    updated = t["name"] + "/" + t["rebate"] + "/" + t["score"];
                    select(d, 3);
                    Ui.Click(d, "button_delete");
                    select(d, 0);
                    Ui.Click(d, "button_delete");
                    d.Close();
                }
                else if (d is AUHyTypeForm)
                {
                    fill(d, "textBox_name", d.Text == "添加会员分类" ? "银卡会员" : "白银会员");
                    Ui.Field<NumericUpDown>(d, "numericUpDown_rebate").Value = 95;
                    Ui.Field<NumericUpDown>(d, "numericUpDown_score").Value = 2;
                    Ui.Click(d, "button_ok");
                }
            }))
            {
                Ui.Click(f, "button_hytype");
            }
            Assert.Equal(new[] { "普通会员", "金卡会员", "钻石会员" }, GlobalVar._hytypeItems.Select(t => t.name));
            Assert.Equal(3, acc("hytypes").Count);
            Assert.Equal("此分类下还有会员，不能删除", Ui.Messages.Last());
            Assert.Equal("白银会员/95/2", updated);
        }

        [Theory]
        [InlineData(0, "充值：")]
        [InlineData(1, "充积分：")]
        [InlineData(2, "减积分：")]
        [InlineData(3, "充积分（结账）：")]
        [InlineData(4, "减金额（结账）：")]
        [InlineData(5, "减积分（兑换）：")]
        [InlineData(6, "消费金额：")]
        [InlineData(7, "减积分（退单）：")]
        [InlineData(8, "加金额（退单）：")]
        public void SummaryReportSumsEachMagic(int magic, string row)
        {
            // The report opens on period 1, which starts today. So 7 + 5 = 12 is summed and
            // yesterday's 100 is not, and the member added now makes the registration count 1.
            addWater(magic, 7, DateTime.Now);
            addWater(magic, 5, DateTime.Now);
            addWater(magic, 100, DateTime.Now.AddDays(-1));
            acc("huiyuans").Add(new JObject { ["id"] = 9, ["name"] = "新会员", ["phone"] = "1", ["cardnumber"] = "", ["sex"] = 0, ["birthday"] = "",
                ["hytypeid"] = 1, ["scores"] = 0, ["moneys"] = 0, ["registerdt"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["info"] = "" });
            Form f = openReport(0);
            // The ten summary rows map label to value. Only the registration row and this magic's
            // row are non-zero, hence 8 zeros.
            Dictionary<string, string> sums = Enumerable.Range(0, 10).ToDictionary(i => column(f, 0)[i], i => column(f, 1)[i]);
            Assert.Equal("1", sums["会员注册人数："]);
            Assert.Equal("12", sums[row]);
            Assert.Equal(8, sums.Values.Count(v => v == "0"));
        }

        //每个时段: 时段开始那天的充值算在内, 前一天的不算
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        [InlineData(6)]
        public void WaterReportsFollowThePeriod(int period)
        {
            // The start for each period is: 0 yesterday, 1 today, 2 this week's Monday, 3 the
            // first of the month, 4 the first of the quarter, 5 the first of January, 6 three days
            // ago. For example, on a Sunday ((0 + 6) % 7) goes back 6 days, on a Wednesday it goes
            // back 2. For August, (8 - 1) / 3 * 3 + 1 gives July.
            DateTime now = DateTime.Now.Date, start = new[] { now.AddDays(-1), now, now.AddDays(-((int)now.DayOfWeek + 6) % 7),
                now.AddDays(1 - now.Day), new DateTime(now.Year, (now.Month - 1) / 3 * 3 + 1, 1), new DateTime(now.Year, 1, 1), now.AddDays(-3) }[period];
            acc("hywaters").Clear();
            // 40 at 09:00 on the start day is counted and 2 one second before the start is not, so
            // the grid is expected to show 40 and a total of 40.
            addWater(0, 40, start.AddHours(9));
            addWater(0, 2, start.AddSeconds(-1));
            Form f;
            // If a ChooseDtForm opens, both its start and stop are set to the period's start day.
            using (answerLoaded(d => { ((ChooseDtForm)d).dtStart.Value = ((ChooseDtForm)d).dtStop.Value = start; d.DialogResult = DialogResult.OK; }))
                f = openReport(1, period);
            Assert.Equal(new[] { "40", "40" }, column(f, 2));
            if (period != 1) return; //导出 Excel 只试一次
            string file = Path.Combine(Path.GetTempPath(), "members" + period + ".xls");
            File.Delete(file);
            using (answerLoaded(d =>
            {
                // The save dialog is found by its suggested file name and its Save button, and the
                // temp path is typed over the name.
                d.Controls.OfType<ComboBox>().First(c => c.Text == "充值流水报表.xls").Text = file;
                d.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            }))
                Ui.Click(f, "button_excel");
            using (FileStream fs = File.OpenRead(file))
            {
                var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // The sheet's first row repeats the period label, row 1 is the header with 会员 in
                // column 1, and row 3 holds the 40.
                Assert.Equal(Ui.Field<Label>(f, "label_dt").Text, sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("会员", sheet.GetRow(1).GetCell(1).StringCellValue);
                Assert.Equal(40, sheet.GetRow(3).GetCell(2).NumericCellValue);
            }
        }

        [Fact]
        public void ChooseModeReturnsMemberAndCategory()
        {
            // True opens the window in choose mode, where a double-click closes it with OK and the
            // picked member.
            HuiyuanForm f = new HuiyuanForm(true);
            using (answerLoaded(d =>
            {
                fill(d, "textBox1", "8002");
                // The double-click handler is called with a null sender on column 0, row 0 of the
                // filtered grid.
                Ui.Call(d, "dataGridView1_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
            }))
            {
                Assert.Equal(DialogResult.OK, f.ShowDialog());
            }
            Assert.Equal("李娜", f.getHuiyuanItem().name);
            Assert.Equal(500f, f.getHuiyuanItem().moneys);
            Assert.Equal(90, f.getHytypeItem().rebate);
        }

        [Theory]
        [InlineData("button_add", "此手机号已是会员")]
        [InlineData("button_subscore", "会员积分不足")]
        [InlineData("load", "加载失败?")]
        public void ServerRefusalsAreShown(string button, string message)
        {
            // Stopping the cloud first makes the initial load fail. The wait also ends if the form
            // has been disposed.
            if (button == "load") cloud.Stop();
            HuiyuanForm f = new HuiyuanForm(false);
            using (answerLoaded(d =>
            {
                // 999 points is more than the member holds.
                if (d is InputNumber) { fill(d, "textBox1", "999"); d.DialogResult = DialogResult.OK; }
                else { fill(d, "textBox_name", "某某"); fill(d, "textBox_phone", "13600000001"); Ui.Click(d, "button_ok"); d.Close(); }
            }))
            {
                f.Show();
                Ui.Pump(() => Ui.Field<Label>(f, "label_count").Text != "..." || f.IsDisposed);
                if (button != "load") { select(f, 0); Ui.Click(f, button); }
            }
            // Exactly one message is expected: the server's refusal.
            Assert.Equal(new[] { message }, Ui.Messages);
        }
    }
}
