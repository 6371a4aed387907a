using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex;
using GarraRex.print;
using GarraRex.dialog;
using GarraRex.manage;
using GarraRex.shop;
using GarraRex.sys;
using GarraRex.util;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Tests
{
    //后台: 员工及权限, 付款方式, 店铺名片, 密码, 反馈, 分店报表, 清除营业数据
    public class ShopTests : IDisposable
    {
        private CloudServer cloud = Cloud.Start();
        private JObject acc;

        public ShopTests()
        {
            acc = cloud.Account(Cloud.Phone);
            //如管理员登录后
            GlobalVar._current_phone = Cloud.Phone;
            GlobalVar._is_administrator = true;
            GlobalVar._is_maindevice = true;
            GlobalVar.staff_name = "管理员";
            GlobalVar.staff_phone = Cloud.Phone;
            GlobalVar._innItem = new GlobalVar.InnItem { innname = "云食小馆", inntel = "020-88886666", innaddress = "中山路18号" };
            // Several asserts read the only or the last entry of Ui.Messages, so it is emptied
            // before every test.
            Ui.Messages.Clear();
        }

        public void Dispose()
        {
            cloud.Stop();
            // Forms that a test leaves open, including those shown with open, are closed here
            // rather than in each test.
            Ui.CloseAll();
        }

        /// <summary>
        /// Show runs the form's Load handler, and one DoEvents pass lets queued messages run before
        /// the test reads the form's controls.
        /// </summary>
        private static T open<T>(T f) where T : Form
        {
            f.Show();
            Application.DoEvents();
            return f;
        }

        private static void set(Form f, string textbox, string text)
        {
            Ui.Field<TextBox>(f, textbox).Text = text;
        }

        private static void ok(Form d)
        {
            // The button is found by its caption; First throws if the dialog has no such button.
            d.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
        }

        private JObject staff(string phone)
        {
            // Returns null when no staff entry has this phone, which the delete test relies on.
            return CloudServer.ById(CloudServer.List(acc, "staffs"), phone, "phone");
        }

        /// <summary>
        /// The handler ignores forms other than the worker dialog. A null phone leaves the phone
        /// box as the dialog filled it, which is the edit case. The role is set by index type - 1,
        /// so type 1 selects the first combo item.
        /// </summary>
        private static Action<Form> fillWorker(string phone, string name, string pass, int type)
        {
            return d =>
            {
                if (!(d is AUWorkerActivity)) return;
                if (phone != null) set(d, "textBox_phone", phone);
                set(d, "textBox_name", name);
                set(d, "textBox_pass", pass);
                Ui.Field<ComboBox>(d, "comboBox_type").SelectedIndex = type - 1;
                ok(d);
            };
        }

        [Fact]
        public void WorkersAddEditDelete()
        {
            WorkersForm f = open(new WorkersForm());
            DataGridView grid = Ui.Field<DataGridView>(f, "dataGridView1");
            Assert.Equal(3, grid.Rows.Count);
            using (Ui.AnswerOnce(fillWorker("13900000009", "小陈", "999999", StaffMode.ShouYin)))
                Ui.Click(f, "button_add");
            Assert.Equal("小陈", (string)staff("13900000009")["name"]);
            Assert.Equal(StaffMode.ShouYin, (int)staff("13900000009")["opertype"]);
            // Column 2 shows the role as text rather than the numeric opertype stored in the
            // cloud.
            Assert.Equal("收银员", grid.Rows[3].Cells[2].Value);

            // Edit and delete act on the selected grid row, so row 3 is selected again before each
            // of them.
            grid.Rows[3].Selected = true;
            using (Ui.AnswerOnce(fillWorker(null, "小陈二", "888888", StaffMode.FuWuYuan)))
                Ui.Click(f, "button_update");
            Assert.Equal("888888", (string)staff("13900000009")["password"]);
            Assert.Equal("服务员", grid.Rows[3].Cells[2].Value);

            grid.Rows[3].Selected = true;
            using (Ui.Watch())
                Ui.Click(f, "button_delete");
            Assert.Null(staff("13900000009"));
            // After deletion the grid is reloaded back to the three original rows.
            Assert.Equal(3, grid.Rows.Count);
        }

        /// <summary>
        /// Covers a phone that is too short and one that is already in the list. In both cases the
        /// cloud staff list must stay at three entries.
        /// </summary>
        [Theory]
        [InlineData("1390000", "员工号必须是11位手机号!")]
        [InlineData("13900000002", "此员工号已存在?")]
        public void WorkerAddIsRefused(string phone, string expected)
        {
            WorkersForm f = open(new WorkersForm());
            AUWorkerActivity dlg = null;
            // The dialog is closed explicitly after confirming, so the add click can return
            // whether or not the entry was accepted.
            using (Ui.AnswerOnce(d => { if (d is AUWorkerActivity) { dlg = (AUWorkerActivity)d; fillWorker(phone, "小孙", "777777", 1)(d); d.Close(); } }))
                Ui.Click(f, "button_add");
            Assert.Equal(expected, Ui.Messages.Last());
            Assert.Equal(3, CloudServer.List(acc, "staffs").Count);
        }

        [Fact]
        public void StaffAddedThroughWorkersFormLogsInAsCashier()
        {
            using (Ui.AnswerOnce(fillWorker("13900000008", "小周", "555555", StaffMode.ShouYin)))
                Ui.Click(open(new WorkersForm()), "button_add");
            // The account is paid up and flagged with its main device online before the new
            // cashier tries to log in.
            cloud.PayAccount(Cloud.Phone, 30);
            acc["mainonline"] = true; //主机在线

            // LoginForm takes the last user and password from the registry store, so the cashier's
            // credentials are written there before the form is created.
            RegistryWork.putdata("last_login_user", "13900000008");
            RegistryWork.putsecret("last_login_pass", "555555");
            LoginForm login = new LoginForm();
            // The form's own FormClosing handler is detached by reflection, so it does not run
            // when the login window closes during the test.
            MethodInfo m = typeof(LoginForm).GetMethod("LoginForm_FormClosing", BindingFlags.Instance | BindingFlags.NonPublic);
            login.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), login, m);
            Form main = null;
            // A successful login shows up as MainForm being opened. The handler records and closes
            // it, and Ui.Pump keeps processing messages until that happens.
            using (Ui.AnswerOnce(d => { if (d is MainForm) { main = d; d.Close(); } }))
            {
                login.Show();
                Ui.Pump(() => main != null);
            }
            // A staff login is not an administrator, and the current phone stays the shop
            // account's phone rather than the cashier's own.
            Assert.False(GlobalVar._is_administrator);
            Assert.Equal(StaffMode.ShouYin, GlobalVar.staff_type);
            Assert.Equal("小周", GlobalVar.staff_name);
            Assert.Equal(Cloud.Phone, GlobalVar._current_phone);
        }

        [Fact]
        public void PowersSavedAndReadBack()
        {
            WorkersForm f = open(new WorkersForm());
            // The powers dialog is edited while it is open: the cash power must start checked,
            // then the cash and seat-change powers are cleared and saved.
            using (Ui.AnswerOnce(d =>
            {
                if (!(d is PowersForm)) return;
                Assert.True(Ui.Field<CheckBox>(d, "checkBox_paycash").Checked);
                Ui.Field<CheckBox>(d, "checkBox_paycash").Checked = false;
                Ui.Field<CheckBox>(d, "checkBox_exchangeseat").Checked = false;
                Ui.Click(d, "button_save");
            }))
                Ui.Click(f, "button_power");
            // Powers are stored as the strings "0" and "1"; the member-payment power was not
            // touched and stays "1".
            Assert.Equal("0", (string)acc["powers"]["canpaycash"]);
            Assert.Equal("0", (string)acc["powers"]["canchangeseat"]);
            Assert.Equal("1", (string)acc["powers"]["canpayhuiyuan"]);

            PowersForm p = open(new PowersForm());
            Assert.False(Ui.Field<CheckBox>(p, "checkBox_paycash").Checked);
            Assert.False(Ui.Field<CheckBox>(p, "checkBox_exchangeseat").Checked);
            Assert.True(Ui.Field<CheckBox>(p, "checkBox_payhuiyuan").Checked);
        }

        //取不到权限 (云端不通, 或答的不是权限): 提示后关闭
        [Theory]
        [InlineData(true, "")]
        [InlineData(false, "error//code")]
        public void PowersFormClosesWhenPowersCannotBeRead(bool cloudDown, string message)
        {
            WorkersForm f = open(new WorkersForm());
            if (cloudDown) cloud.Stop();
            else GlobalVar.weburl_dynamicpage = cloud.BaseUrl + "x/dynamic"; //没有这一页: 云端答 error//code
            using (Ui.Watch())
                Ui.Click(f, "button_power");
            Assert.Equal(message, Ui.Messages.Single());
            // The powers form must not stay open after the message.
            Assert.Empty(Application.OpenForms.OfType<PowersForm>());
        }

        /// <summary>
        /// Adds a one-dish bill with no service, discount or rounding, so realpaymoney equals
        /// money. paytype chooses the payment column in the summary; for example, paytype 2 is
        /// reported under the renamed second custom type in the pay-type test.
        /// </summary>
        private void addBill(JObject account, string billid, float money, int paytype, string paydt)
        {
            CloudServer.List(account, "bills").Add(new JObject
            {
                ["billid"] = billid, ["foodlist"] = "宫保鸡丁/1/" + money, ["paymoney"] = money, ["servicemoney"] = 0, ["clearmoney"] = 0,
                ["kouchumoney"] = 0, ["realpaymoney"] = money, ["paydt"] = paydt, ["zhekoulv"] = 100, ["paytype"] = paytype,
                ["paylist"] = "", ["foodcounts"] = 1, ["seatname"] = "A1桌", ["state"] = 0, ["staffname"] = "",
            });
        }

        //报表窗口(模态)打开后执行 act 再关闭
        private string report(Action open, Action<ShopShouyinTongji> act = null, string saveAs = null)
        {
            string text = null;
            // One handler serves three dialogs. It sets the date chooser to a fixed two-day range,
            // gives the save dialog the saveAs path, and in the report window runs act, keeps the
            // text and closes it. The second argument holds back the report window until label_dt
            // is no longer "...".
            using (Ui.AnswerOnce(d =>
            {
                if (d is ChooseDtForm)
                {
                    ((ChooseDtForm)d).dtStart.Value = new DateTime(2026, 12, 1);
                    ((ChooseDtForm)d).dtStop.Value = new DateTime(2026, 12, 2);
                    ok(d);
                }
                if (d.Text == "Save As") //Mono 的保存文件对话框
                {
                    // The save dialog is recognised by its title, and its file-name box by the
                    // default report name, which is replaced with saveAs.
                    d.Controls.OfType<ComboBox>().Single(c => c.Text == "收银汇总报表.xls").Text = saveAs;
                    d.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                }
                if (!(d is ShopShouyinTongji)) return;
                act?.Invoke((ShopShouyinTongji)d);
                text = Ui.Field<RichTextBox>(d, "richTextBox1").Text;
                d.Close();
            }, d => !(d is ShopShouyinTongji) || Ui.Field<Label>(d, "label_dt").Text != "..."))
                open();
            // Stays null if the report window never appeared.
            return text;
        }

        [Fact]
        public void PayTypeRenamedAndEnabledIsOfferedAndReported()
        {
            PosPayType f = open(new PosPayType());
            DataGridView grid = Ui.Field<DataGridView>(f, "dataGridView1");
            // There are ten payment-type rows; column 1 holds the name and column 2 the enabled
            // flag.
            Assert.Equal(10, grid.Rows.Count);
            Assert.Equal("美团", grid.Rows[0].Cells[1].Value);
            grid.Rows[1].Cells[1].Value = "口碑";
            grid.Rows[1].Cells[2].Value = true;
            Ui.Click(f, "button_save");
            // Rows are saved as name/state and joined with //. An empty disabled row becomes /0,
            // so the renamed second row followed by the third gives name/1///0.
            Assert.Equal("美团/1//口碑/1///0///0///0///0///0///0///0///0", (string)acc["paytype"]);
            Assert.Equal("口碑", GlobalVar._pospayItems[1].alias);
            // Saving also refreshes the in-memory pay items that other forms offer.
            Assert.Equal(1, GlobalVar._pospayItems[1].state);

            // A bill paid today with type 2 must appear under the renamed type with its 50, while
            // the first type reports 0.
            addBill(acc, "T1", 50, 2, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            string text = report(() => new ShopShouyinTongji(Cloud.Phone).ShowDialog());
            Assert.Contains("\n口碑：50", text);
            Assert.Contains("\n美团：0", text);
        }

        [Fact]
        public void PayTypeEnabledWithoutNameIsRefused()
        {
            PosPayType f = open(new PosPayType());
            // The third row is enabled while its name is still empty. Saving must be refused, and
            // the stored string must keep its old value.
            Ui.Field<DataGridView>(f, "dataGridView1").Rows[2].Cells[2].Value = true;
            using (Ui.Watch())
                Ui.Click(f, "button_save");
            Assert.Equal("启用的付款方式必须填写名称!", Ui.Messages.Last());
            Assert.StartsWith("美团/1//大众点评/0///0//", (string)acc["paytype"]);
        }

        [Fact]
        public void ShopCardSavedForReceipts()
        {
            // PrintRig brings its own account and printers, so the card is checked on rig.acc
            // rather than on acc.
            using (PrintRig rig = new PrintRig())
            {
                string before = (string)rig.acc["lastinntime"];
                NameCardForm f = open(new NameCardForm());
                Assert.Equal("中山路18号", Ui.Field<TextBox>(f, "textBox_address").Text);
                set(f, "textBox_address", "人民路88号");
                Ui.Click(f, "button_save");
                Assert.Equal("人民路88号", (string)rig.acc["inn"]["address"]);
                Assert.Equal("云食小馆", (string)rig.acc["inn"]["name"]);
                // Saving the card must also change lastinntime.
                Assert.NotEqual(before, (string)rig.acc["lastinntime"]);

                //下一张小票打印新地址
                GlobalVar.BillItem bill = new GlobalVar.BillItem { seatname = "A1桌" };
                bill.paymentItem.foodlist = "宫保鸡丁/1/28";
                PrintTask.gotoBillPrintTask(bill, 0, false);
                // Waits until the cashier printer has received a job that contains the new
                // address.
                PrintRig.Wait(() => rig.cashier.Jobs.Any(j => j.Contains("人民路88号")));
            }
        }

        [Fact]
        public void PasswordChangeNeedsOldOneAndOldOneThenFails()
        {
            ChangePasswordForm f = open(new ChangePasswordForm());
            set(f, "textBox_old", "000000");
            set(f, "textBox_new1", "654321");
            set(f, "textBox_new2", "654321");
            using (Ui.Watch())
                Ui.Click(f, "button_okay");
            Assert.Equal("原密码不正确?", Ui.Messages.Last());
            // A wrong old password must leave the cloud password unchanged.
            Assert.Equal(Cloud.Password, (string)acc["password"]);

            set(f, "textBox_old", Cloud.Password);
            Ui.Click(f, "button_okay");
            Assert.Equal("654321", (string)acc["password"]);

            // After the change, a login with the old password stored in the registry must be
            // refused.
            Ui.Messages.Clear();
            RegistryWork.putdata("last_login_user", Cloud.Phone);
            RegistryWork.putsecret("last_login_pass", Cloud.Password);
            LoginForm login = new LoginForm();
            using (Ui.Watch())
            {
                login.Show();
                Ui.Pump(() => Ui.Messages.Count > 0);
            }
            Assert.Equal("登录密码不正确?", Ui.Messages.Last());
        }

        [Fact]
        public void FeedbackReachesCloud()
        {
            MessageForm f = open(new MessageForm());
            set(f, "textBox_content", "上菜很快 & 菜品100%好吃\r\n希望增加外卖");
            Ui.Click(f, "button_send");
            Assert.Equal("上菜很快 & 菜品100%好吃\r\n希望增加外卖", (string)CloudServer.List(acc, "feedbacks").Single()["content"]);
        }

        [Fact]
        public void BranchReportForPeriodExportsAndPrints()
        {
            ShopsForm f = open(new ShopsForm());
            DataGridView grid = Ui.Field<DataGridView>(f, "dataGridView1");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("13800000002", grid.Rows[0].Cells[0].Value);
            Assert.Equal("云食小馆二店", grid.Rows[0].Cells[1].Value);

            string xls = Path.Combine(Path.GetTempPath(), "shop-report-test.xls");
            // The export file is deleted first, so reading it later proves that this run wrote it.
            File.Delete(xls);
            List<object> days = null;
            string text = report(() => Ui.Click(f, "button_report"), r =>
            {
                Assert.Equal("收银汇总报表（13800000002）", r.Text);
                Ui.Field<ComboBox>(r, "comboBox1").SelectedIndex = 6;
                DataGridView g = Ui.Field<DataGridView>(r, "dataGridView1");
                // Column 1 of every row is collected after the selection; the assert expects two
                // rows, one for each day of the range.
                days = g.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value).ToList();
                // Export goes through the save dialog handled in report, and printing is reported
                // with a message box.
                Ui.Click(r, "button_excel");
                Ui.Click(r, "button_print");
            }, xls);
            Assert.Equal(new object[] { 182f, 38f }, days);
            Assert.Contains("销售金额：220\n出品数量：6\n帐单数量：3\n优惠金额：5\n抹零金额：1\n退单数量：1\n退单金额：28\n现金支付：86\n会员付款：0\n微信支付：18\n支付宝支付：0\n美团：116", text);
            Assert.Contains("已调用小票打印机进行打印!", Ui.Messages);

            using (FileStream fs = File.OpenRead(xls))
            {
                var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // Row 0 states the period, row 1 holds the headers, row 2 holds the first day's
                // figures and row 4 starts the summary lines.
                Assert.Equal("营业时段[2026-12-01 00:00:00 至 2026-12-02 23:59:59]", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("销售金额", sheet.GetRow(1).GetCell(1).StringCellValue);
                Assert.Equal(182, sheet.GetRow(2).GetCell(1).NumericCellValue);
                Assert.Equal("销售金额：220", sheet.GetRow(4).GetCell(0).StringCellValue);
            }
        }

        //清除营业数据: 先发验证码(云端的短信), 输入验证码, 再输入帐号密码
        private void clear(string button, string code, string pass)
        {
            ClearDatasForm f = open(new ClearDatasForm());
            using (Ui.Watch())
                Ui.Click(f, "button_senddx");
            set(f, "textBox1", code ?? cloud.Sms.Last().Split(':')[1]);
            // The password dialog appears once the clear button is clicked, and it is given pass.
            using (Ui.AnswerOnce(d => { if (d is PassForm) { set(d, "textBox1", pass); ok(d); } }))
                Ui.Click(f, button);
            f.Close();
        }

        [Fact]
        public void ClearTodaysThenAllSalesData()
        {
            // The bills are replaced, so only these two exist: one dated today and one dated
            // yesterday.
            acc["bills"] = new JArray();
            addBill(acc, "C1", 30, 0, DateTime.Now.ToString("yyyy-MM-dd 12:00:00"));
            addBill(acc, "C2", 40, 0, DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 12:00:00"));
            // The & checks that the password survives being posted with the clear request.
            acc["password"] = "56&78"; //修改密码时可含 &
            clear("button_today", null, "56&78");
            // Clearing today removes only the bill dated today.
            Assert.Equal(new[] { "C2" }, CloudServer.List(acc, "bills").Select(b => (string)b["billid"]));
            clear("button_clearall", null, "56&78");
            Assert.Empty(CloudServer.List(acc, "bills"));
        }

        [Theory]
        [InlineData("0000", Cloud.Password, "验证码错误?")]
        [InlineData(null, "999999", "清除失败?errorpassword")]
        public void ClearSalesDataIsRefused(string code, string pass, string expected)
        {
            acc["bills"] = new JArray();
            addBill(acc, "C1", 30, 0, DateTime.Now.ToString("yyyy-MM-dd 12:00:00"));
            using (Ui.Watch())
                clear("button_clearall", code, pass);
            Assert.Equal(expected, Ui.Messages.Last());
            Assert.Single(CloudServer.List(acc, "bills"));
        }

        //验证码输错三次即作废, 再输对的也不行
        [Fact]
        public void ClearSalesDataCodeVoidAfterThreeWrongTries()
        {
            acc["bills"] = new JArray();
            addBill(acc, "C1", 30, 0, DateTime.Now.ToString("yyyy-MM-dd 12:00:00"));
            ClearDatasForm f = open(new ClearDatasForm());
            // The password handler stays active across all four clear attempts.
            using (Ui.AnswerOnce(d => { if (d is PassForm) { set(d, "textBox1", Cloud.Password); ok(d); } }))
            {
                Ui.Click(f, "button_senddx");
                string code = cloud.Sms.Last().Split(':')[1];
                // Three wrong codes are followed by the real one; all four attempts must give the
                // wrong-code message.
                foreach (string typed in new[] { "0000", "0000", "0000", code })
                {
                    set(f, "textBox1", typed);
                    Ui.Click(f, "button_clearall");
                }
            }
            Assert.Equal(4, Ui.Messages.Count(m => m == "验证码错误?"));
            Assert.Single(CloudServer.List(acc, "bills"));
        }
    }
}
