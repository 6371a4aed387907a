using System;
using System.Linq;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex;
using GarraRex.sys;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    //结帐: 牡丹厅(服务费50)已下单 红烧肉大份48 + 拍黄瓜2x12 + 可乐6x5 = 102
    public class CheckoutTests : IDisposable
    {
        private PrintRig rig = new PrintRig();
        private CloudServer cloud;
        private MainForm f;
        private int seededBills;

        public CheckoutTests()
        {
            Ui.Messages.Clear();
            cloud = rig.cloud;
            // Deleting the cache file before Open means the form cannot find one left behind by an
            // earlier test.
            System.IO.File.Delete(MainUi.CacheFile);
            // This is counted before any payment, so a later count above it means this test saved
            // a bill.
            seededBills = CloudServer.List(cloud.Account(Cloud.Phone), "bills").Count;
            f = MainUi.Open(cloud);
            OrderUi.OpenSeat(f, 4);
            OrderUi.Press(f, "button_checkout");
        }

        public void Dispose()
        {
            rig.Dispose();
        }

        //本测试付的最后一张帐单
        private JObject lastBill()
        {
            JArray bills = CloudServer.List(cloud.Account(Cloud.Phone), "bills");
            // Returns null when nothing new was saved. For example, with 3 seeded bills a prebill
            // leaves the count at 3 and gives null, while a cash payment raises it to 4 and gives
            // the last entry.
            return bills.Count > seededBills ? (JObject)bills.Last() : null;
        }

        private void pay(string button, Func<Form, bool> dialog)
        {
            // Both watchers live only for the length of the click. The second one hands each
            // dialog to the callback, which is null where the payment opens nothing to fill.
            using (Timer messages = Ui.Watch())
            using (Timer t = Ui.Watch(dialog))
            {
                MainUi.Get<Button>(f, button).PerformClick();
            }
        }

        private static bool chooseMember(Form d, int row)
        {
            // Only the member picker is handled, and it is matched by type name. Any other dialog
            // is left alone, and a row index past the grid's end selects nothing.
            DataGridView grid = d.GetType().Name == "HuiyuanForm" ? Ui.Field<DataGridView>(d, "dataGridView1") : null;
            if (grid != null && grid.Rows.Count > row)
            {
                grid.CurrentCell = grid.Rows[row].Cells[0];
                Ui.Call(d, "button_choose_Click", null, null);
            }
            // Returns true in every case, whether or not a member was chosen.
            return true;
        }

        /// <summary>
        /// Worked cases from 102 in food plus 50 service. Discount 100 with no rebate gives 152,
        /// and 2.5 off gives 149.5. Moling drops the fraction, giving 149. Discount 90 applies to
        /// food only: 91.8 + 50 = 141.8, trimmed to 141.
        /// </summary>
        [Theory]
        [InlineData("100", "0", false, "￥152")]
        [InlineData("100", "2.5", false, "￥149.5")]
        [InlineData("100", "2.5", true, "￥149")]
        [InlineData("90", "0", true, "￥141")]
        public void AmountDueFromLinesServiceDiscountYouhuiAndMoling(string zhekou, string youhui, bool moling, string due)
        {
            MainUi.Get<TextBox>(f, "textBox_zhekou").Text = zhekou;
            MainUi.Get<TextBox>(f, "textBox_youhui").Text = youhui;
            MainUi.Get<CheckBox>(f, "checkBox_moling").Checked = moling;
            Assert.Equal("102", MainUi.Get<Label>(f, "label_foodmoney").Text);
            Assert.Equal(due, MainUi.Get<Label>(f, "label_paymoney").Text);
            pay("button_prebill", null);
            // A prebill shows the amount but saves no bill, so the count does not grow.
            Assert.Null(lastBill());
        }

        [Fact]
        public void ReturnedLinesAreLeftOut()
        {
            OrderUi.Press(f, "button_paycancel");
            OrderUi.Select(f, 1);
            OrderUi.Press(f, "button_quitfood");
            OrderUi.Press(f, "button_checkout");
            // The returned line is the cucumbers at 2 × 12, so the total drops by 24: 152 - 24 =
            // 128.
            Assert.Equal("￥128", MainUi.Get<Label>(f, "label_paymoney").Text);
        }

        [Fact]
        public void CashSavesThePaymentBillAndFreesTheSeat()
        {
            MainUi.Get<TextBox>(f, "textBox_realpay").Text = "200";
            // Change is the amount received minus the amount due: 200 - 152 = 48.
            Assert.Equal("找零：48", MainUi.Get<Label>(f, "label_change").Text);
            pay("button_paycash", null);
            JObject bill = lastBill();
            // Each food line is stored as slash-separated fields, and the lines are joined by
            // "//".
            Assert.Equal("红烧肉/1/48/1/大份/0//拍黄瓜/2/12/1/ /0//可乐/6/5/1/ /0", (string)bill["foodlist"]);
            // foodcounts counts units, not lines: 1 + 2 + 6 = 9.
            Assert.Equal(new[] { 152f, 50f, 0f, 0f, 200f, 9f }, new[] { "paymoney", "servicemoney", "clearmoney", "kouchumoney", "realpaymoney", "foodcounts" }
                .Select(k => float.Parse(bill[k].ToString())));
            // The double space is the empty paylist of a payment made by a single method.
            Assert.Equal("0 100  牡丹厅 0 管理员", string.Join(" ", new[] { "paytype", "zhekoulv", "paylist", "seatname", "state", "staffname" }.Select(k => bill[k].ToString())));
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), ((string)bill["paydt"]).Substring(0, 10));
            Assert.EndsWith("分钟", (string)bill["seatopentime"]);
            Assert.Equal(new JObject { ["type"] = 0, ["huiyuan"] = "", ["paihao"] = "" }, bill["kcwms"]);
            // After payment the seat holds no bill and is marked free in the static seat list.
            Assert.Null(OrderUi.SeatBill(cloud, 4));
            Assert.Equal(GlobalVar.SS_FREE, GlobalVar._seatItems.First(s => s.id == 4).state);
            Assert.False(MainUi.Get<Panel>(f, "panel_orderview").Visible);
            // The receipt reaches the cashier printer asynchronously, so the test waits for a job
            // that names the seat and the 200 paid.
            PrintRig.Wait(() => rig.cashier.Jobs.Any(j => j.Contains("台位：牡丹厅") && j.Contains("实付： 200")));

            //帐单查询读回同样的数字
            GlobalVar.BillItem queried = Ui.Field<GlobalVar.BillItem>(new GarraRex.manage.QueryBillDetailsActivity((string)bill["billid"]), "hadbillItem");
            // The bill-detail activity loads the saved bill by its billid into hadbillItem, and
            // its numbers must match those written.
            Assert.Equal(new[] { 152f, 50f, 200f, 9f }, new[] { queried.paymentItem.paymoney, queried.paymentItem.servicemoney, queried.paymentItem.realpaymoney, queried.foodcounts });
        }

        //扫码: 付款码交给支付网关, 帐单记下网关答的支付方式 (微信 11)
        [Fact]
        public void ScanPaySavesTheBillWithTheGatewaysPayType()
        {
            pay("button_payscan", d =>
            {
                if (d is ScanPayActivity)
                {
                    // The code is typed and confirmed in the scan dialog, and the saved paytype
                    // then comes from the gateway's answer rather than from the button.
                    Ui.Field<TextBox>(d, "textBox_code").Text = "134567890123456789";
                    Ui.Call(d, "button_okay_Click", null, null);
                }
                return true;
            });
            Assert.Equal(11, (int)lastBill()["paytype"]);
        }

        [Fact]
        public void EnabledCustomPayType()
        {
            FlowLayoutPanel types = MainUi.Get<FlowLayoutPanel>(f, "flowLayoutPanel_paytypes");
            // Exactly one custom pay type is enabled, so the panel holds one button, and clicking
            // it pays at once with paytype 1.
            Assert.Equal(new[] { "美团" }, types.Controls.Cast<Button>().Select(b => b.Text));
            ((Button)types.Controls[0]).PerformClick();
            Assert.Equal(1, (int)lastBill()["paytype"]);
        }

        [Fact]
        public void MemberBalancePaysWithTheCategoryRebateAndPoints()
        {
            pay("button_huiyuan", d => chooseMember(d, 1));
            // Choosing the second member sets the discount box to that member's 90.
            Assert.Equal("90", MainUi.Get<TextBox>(f, "textBox_zhekou").Text);
            pay("button_payhuiyuan", null);
            JObject bill = lastBill();
            Assert.Equal(20, (int)bill["paytype"]);
            // With discount 90 and moling off: 102 × 0.9 = 91.8, plus 50 service gives 141.8,
            // which is what leaves the balance.
            Assert.Equal(141.8f, float.Parse(bill["paymoney"].ToString()));
            Assert.Equal("李娜/28/8002", (string)bill["kcwms"]["huiyuan"]);
            JObject member = (JObject)cloud.Account(Cloud.Phone)["huiyuans"][1];
            Assert.Equal(358.2m, Math.Round((decimal)member["moneys"], 2));
            Assert.Equal(48, (int)member["scores"]);
            // Records past the first five are the two that this payment appends.
            Assert.Equal(new[] { 4, 3 }, cloud.Account(Cloud.Phone)["hywaters"].Skip(5).Select(w => (int)w["magic"]));
        }

        [Fact]
        public void MemberBalanceTooSmallIsRefused()
        {
            pay("button_huiyuan", d => chooseMember(d, 0));
            pay("button_payhuiyuan", null);
            // A balance of 50 cannot cover the bill, so the payment is refused with a message. No
            // bill is saved and the balance stays at 50.
            Assert.Contains("会员余额不足!", Ui.Messages);
            Assert.Null(lastBill());
            Assert.Equal(50, (int)cloud.Account(Cloud.Phone)["huiyuans"][0]["moneys"]);
        }

        //headerClicks: 先点几次"支付名称"列头, 行按显示的名称选
        [Theory]
        [InlineData(new[] { "现金支付", "美团" }, 0, "0:100;1:52")]
        [InlineData(new[] { "现金支付" }, 0, null)]
        [InlineData(new[] { "现金支付", "美团" }, 2, "0:100;1:52")]
        public void CombinedPaymentMustAddUp(string[] rows, int headerClicks, string paylist)
        {
            bool done = false;
            // This watcher answers every amount prompt with 100. It stays live across the whole
            // payment, because row clicks open the prompt.
            using (Timer amount = Ui.Watch(d =>
            {
                if (d.GetType().Name == "InputNumber")
                {
                    Ui.Field<TextBox>(d, "textBox1").Text = "100";
                    d.DialogResult = DialogResult.OK;
                }
                return true;
            }))
            {
                pay("button_paycomb", d =>
                {
                    // done stops the form being filled a second time if the watcher sees it again.
                    if (d is PayCombForm && !done)
                    {
                        done = true;
                        DataGridView grid = Ui.Field<DataGridView>(d, "dataGridView1");
                        // Sorting by the name column first proves that rows are picked by the name
                        // shown, not by their position.
                        Ui.ClickHeader(grid, 0, headerClicks);
                        foreach (string name in rows)
                        {
                            grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name).Selected = true;
                            Ui.Call(d, "dataGridView1_CellMouseClick", null, null);
                        }
                        Ui.Call(d, "button_okay_Click", null, null);
                        // When the amounts do not cover the total, okay leaves the form open, so
                        // the test closes it. No bill is saved, and lastBill then gives null.
                        if (paylist == null) d.Close();
                    }
                    return true;
                });
            }
            // Cash takes the 100 entered and type 1 the remaining 52 of 152. A combined bill
            // carries paytype 100.
            Assert.Equal(paylist, (string)lastBill()?["paylist"]);
            if (paylist != null) Assert.Equal(100, (int)lastBill()["paytype"]);
        }

        [Fact]
        public void QuickMealAndTakeawayFieldsGoOnTheBill()
        {
            OrderUi.Press(f, "button_paycancel");
            OrderUi.Press(f, "button_back");
            // -1002 is the takeaway virtual seat and -1001 the quick-meal seat; the loader adds
            // both.
            OrderUi.OpenSeat(f, -1002);
            OrderUi.Click(f, 7);
            MainUi.Get<TextBox>(f, "textBox_wmname").Text = "王先生";
            MainUi.Get<TextBox>(f, "textBox_wmphone").Text = "13600000009";
            MainUi.Get<TextBox>(f, "textBox_wmaddress").Text = "解放路9号";
            OrderUi.Press(f, "button_submit");
            pay("button_paycash", null);
            // The takeaway name, phone and address lead the waimai field, and kcwms type 1 marks a
            // takeaway order.
            Assert.Equal(new JObject { ["type"] = 1, ["huiyuan"] = "", ["waimai"] = "王先生/13600000009/解放路9号//1/20/5" }, lastBill()["kcwms"]);
            Assert.Equal(24f, float.Parse(lastBill()["paymoney"].ToString()));

            OrderUi.OpenSeat(f, -1001);
            OrderUi.Click(f, 7);
            MainUi.Get<TextBox>(f, "textBox_paihao").Text = "8";
            OrderUi.Press(f, "button_submit");
            pay("button_paycash", null);
            // A quick-meal bill stores the number typed in textBox_paihao and takes the quick-meal
            // seat's name.
            Assert.Equal("8", (string)lastBill()["kcwms"]["paihao"]);
            Assert.Equal("快餐", (string)lastBill()["seatname"]);
        }
    }
}
