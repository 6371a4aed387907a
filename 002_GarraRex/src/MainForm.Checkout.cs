/*
 * Runs checkout for the current seat. gotoCheckout clears earlier member and fee state and builds
 * the pay-type buttons. updatePayMoney recomputes the amount due into a fresh _payItem whenever an
 * input changes, and every pay button calls it first so it charges the figure on screen. A pay
 * path may first record points or a balance charge on the server through payHuiyuanBalance. Only
 * if that succeeds does it call finishPayment, which builds the bill, posts it, prints it and
 * frees the seat. The member fields and the three takeaway fees are form state shared by these
 * steps.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using GarraRex.hy;
using GarraRex.print;
using GarraRex.sys;
using GarraRex.toast;
using GarraRex.util;
using GarraRex.util.Structs;
using GarraRex.web;

namespace GarraRex
{
    //结帐: 应付金额, 现金、扫码、自定义付款方式、会员余额、组合支付, 支付帐单与小票
    public partial class MainForm
    {
        /// <summary>
        /// Null means no member is chosen; payHuiyuanBalance then records nothing and lets payment
        /// continue.
        /// </summary>
        private HuiyuanItem _huiyuan = null;
        private HytypeItem _hytype = null;
        private float _wmpackagefee = 0, _wmbasefee = 0, _wmpeisongfee = 0;
        /// <summary>
        /// updatePayMoney replaces this object each time, so a reference taken before a
        /// recalculation goes stale; buildBillItem fills the rest of this same object.
        /// </summary>
        private GlobalVar.PaymentItem _payItem = new GlobalVar.PaymentItem();

        //出品金额: 单价乘数量, 赠送为0, 已退不算
        private float getFoodsMoney()
        {
            return GlobalVar._chooseItems.Where(c => c.state == LINE_NEW || c.state == LINE_SUBMITTED).Sum(c => c.price * c.counts);
        }

        private void button_checkout_Click(object sender, EventArgs e)
        {
            // Lines not yet sent block checkout, so the bill covers only food already submitted.
            if (GlobalVar._chooseItems.Any(c => c.state == LINE_NEW))
            {
                new miniToast().popUp("还有未下单的出品", 1500);
                return;
            }
            gotoCheckout();
        }

        private void gotoCheckout()
        {
            if (!GlobalVar._chooseItems.Any(c => c.state == LINE_SUBMITTED))
            {
                new miniToast().popUp("没有可结帐的出品", 1500);
                return;
            }
            // These fields outlive the panel, so a new checkout must not inherit the previous
            // order's member or fees.
            _huiyuan = null;
            _hytype = null;
            label_huiyuan.Text = "";
            _wmpackagefee = _wmbasefee = _wmpeisongfee = 0;
            // Seat id -1002 is the one the code treats as takeaway. Only for it are fees fetched,
            // customer fields stored on the bill, and kwtype sent as 1.
            if (_curSeat.id == -1002)
            {
                loadWaimaiFee();
            }
            flowLayoutPanel_paytypes.Controls.Clear();
            // The button Tag becomes the bill's paytype; for example, the third configured method
            // pays as type 3.
            for (int i = 0; i < GlobalVar._pospayItems.Count && i < 10; i++)
            {
                GlobalVar.PosPayItem pi = GlobalVar._pospayItems[i];
                if (pi.state == 1)
                {
                    // Size and font are copied from button_paycomb so the generated buttons match
                    // the fixed ones.
                    Button b = new Button { Text = GlobalFunc.getPayName(i + 1), Tag = i + 1, Size = button_paycomb.Size, Font = button_paycomb.Font,
                        FlatStyle = FlatStyle.Flat, BackColor = Color.DarkOliveGreen, ForeColor = Color.White };
                    b.Click += new EventHandler(button_paypos_Click);
                    flowLayoutPanel_paytypes.Controls.Add(b);
                }
            }
            // These assignments fire payInput_Changed, but it skips the recalculation while
            // panel_checkout is still hidden, which is why updatePayMoney is called explicitly
            // below.
            textBox_zhekou.Text = "100";
            textBox_youhui.Text = "0";
            checkBox_moling.Checked = false;
            panel_menu.Visible = false;
            panel_checkout.Visible = true;
            updatePayMoney();
            // Prefilling the received amount with the amount due leaves the change label empty;
            // because the panel is now visible, this assignment recalculates once more.
            textBox_realpay.Text = GlobalFunc.getSmartF2(_payItem.paymoney);
        }

        //外卖: 打包费按要打包的出品份数, 配送费一次
        private void loadWaimaiFee()
        {
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在读取外卖费用，请稍候...");
            dlg.Do(GlobalVar.weburl_dynamicpage, "code=get-waimai-fee&phone=" + GlobalVar._current_phone);
            string result = dlg.getResult();
            // An empty result leaves all three fees at 0, so checkout goes on without takeaway
            // fees.
            if (result != null && result.Length > 0)
            {
                JObject fee = JObject.Parse(result);
                float packages = GlobalVar._chooseItems.Where(c => c.state == LINE_SUBMITTED && c.foodItem.paypacketfee == 1).Sum(c => c.counts);
                // Packaging is charged per unit, not per line. At 1.5 per unit, a line of 2 and a
                // line of 1 give 1.5 * 3 = 4.5.
                _wmpackagefee = float.Parse(fee["packagemoney"].ToString()) * packages;
                _wmbasefee = float.Parse(fee["basefeemoney"].ToString());
                // peisongmoney may be absent from the reply, in which case it is 0; _wmbasefee is
                // stored on the bill but not added to the amount due.
                _wmpeisongfee = fee["peisongmoney"] != null ? float.Parse(fee["peisongmoney"].ToString()) : 0;
            }
        }

        private void payInput_Changed(object sender, EventArgs e)
        {
            if (panel_checkout.Visible)
            {
                updatePayMoney();
            }
        }

        //应付 = 出品金额 x 折扣率 + 服务费 + 打包费 + 配送费 - 优惠 - 抹零(角分)
        private void updatePayMoney()
        {
            int zhekou;
            // Empty, non-numeric or out-of-range input falls back to 100, meaning no discount.
            if (!int.TryParse(textBox_zhekou.Text, out zhekou) || zhekou <= 0 || zhekou > 100)
            {
                zhekou = 100;
            }
            float youhui;
            // TryParse leaves youhui at 0 when the text does not parse.
            float.TryParse(textBox_youhui.Text, out youhui);
            float foods = getFoodsMoney();
            // Example: food 128.5 at 90% is 115.65, plus a service fee of 10, minus a discount of
            // 5, gives 120.65.
            float due = (float)Math.Round(foods * zhekou / 100f + _curSeat.servicemoney + _wmpackagefee + _wmpeisongfee - youhui, 2);
            // The fraction below one unit is removed: 120.65 gives a moling of 0.65 and an amount
            // due of 120.
            float moling = checkBox_moling.Checked ? (float)Math.Round(due - Math.Floor(due), 2) : 0;
            _payItem = new GlobalVar.PaymentItem();
            _payItem.zhekoulv = zhekou;
            _payItem.kouchumoney = youhui;
            _payItem.clearmoney = moling;
            _payItem.servicemoney = _curSeat.servicemoney;
            // Math.Max keeps the amount due at 0 when the discount exceeds the total.
            _payItem.paymoney = Math.Max(0, due - moling);
            label_foodmoney.Text = GlobalFunc.getSmartF2(foods);
            label_servicemoney.Text = GlobalFunc.getSmartF2(_curSeat.servicemoney);
            label_wmfee.Text = GlobalFunc.getSmartF2(_wmpackagefee) + " / " + GlobalFunc.getSmartF2(_wmpeisongfee);
            label_paymoney.Text = "￥" + GlobalFunc.getSmartF2(_payItem.paymoney);
            float realpay;
            float.TryParse(textBox_realpay.Text, out realpay);
            // Change shows only when the received amount is above the amount due; otherwise the
            // label is cleared.
            label_change.Text = realpay > _payItem.paymoney ? "找零：" + GlobalFunc.getSmartF2(realpay - _payItem.paymoney) : "";
        }

        //选择会员: 折扣率用会员分类的折扣
        private void button_huiyuan_Click(object sender, EventArgs e)
        {
            HuiyuanForm f = new HuiyuanForm(true);
            if (f.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            _huiyuan = f.getHuiyuanItem();
            _hytype = f.getHytypeItem();
            label_huiyuan.Text = _huiyuan.name + " " + _hytype.name + " 余额：" + GlobalFunc.getSmartF2(_huiyuan.moneys) + " 积分：" + _huiyuan.scores;
            // Setting the text fires payInput_Changed, so the member type's rebate becomes the
            // discount at once; a rebate outside 1 to 100 falls back to 100.
            textBox_zhekou.Text = _hytype.rebate.ToString();
        }

        private void button_paycash_Click(object sender, EventArgs e)
        {
            updatePayMoney();
            float realpay;
            // Text that does not parse fails TryParse and is refused as well. The full received
            // amount is stored as realpaymoney.
            if (!float.TryParse(textBox_realpay.Text, out realpay) || realpay < _payItem.paymoney)
            {
                new miniToast().popUp("实收金额不足", 1500);
                return;
            }
            // A money value of 0 with false only records points; the member balance is not
            // charged.
            if (payHuiyuanBalance(0, false))
            {
                finishPayment(0, realpay, "");
            }
        }

        private void button_paypos_Click(object sender, EventArgs e)
        {
            updatePayMoney();
            if (payHuiyuanBalance(0, false))
            {
                // The Tag set in gotoCheckout gives the pay type; the amount received is always
                // the exact amount due.
                finishPayment((int)((Button)sender).Tag, _payItem.paymoney, "");
            }
        }

        //扫码支付: 商户开通后由 ScanPayActivity 收顾客的付款码, 得到微信(11)或支付宝(12)
        private void button_payscan_Click(object sender, EventArgs e)
        {
            updatePayMoney();
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在获取数据，请稍候...");
            dlg.Do(GlobalVar.weburl_innpage, "code=query-inn-by-name&phone=" + GlobalVar._current_phone + "&name=wxpays");
            string result = dlg.getResult();
            if (result == null || result.Length == 0)
            {
                MessageBox.Show("请求数据失败?");
                return;
            }
            JObject wxpays = (JObject)JObject.Parse(result)["wxpays"];
            // Both the merchant number and the pay type must be non-empty before the scan dialog
            // opens.
            if (wxpays["shanghuhao"].ToString().Length == 0 || wxpays["paytype"].ToString().Length == 0)
            {
                MessageBox.Show("本帐号还未开通扫码支付功能。");
                return;
            }
            // The amount is passed multiplied by 100; for example, 120.5 becomes 12050.
            ScanPayActivity scan = new ScanPayActivity(wxpays["paytype"].ToString(), _payItem.paymoney * 100);
            if (scan.ShowDialog() == DialogResult.OK && payHuiyuanBalance(0, false))
            {
                // Points are recorded only after the scan dialog returns OK, and the bill's pay
                // type comes from that dialog.
                finishPayment(scan.getPaytypeId(), _payItem.paymoney, "");
            }
        }

        //会员余额支付: 余额不足不能付
        private void button_payhuiyuan_Click(object sender, EventArgs e)
        {
            updatePayMoney();
            if (_huiyuan == null)
            {
                new miniToast().popUp("请先选择会员", 1500);
                return;
            }
            // This checks the balance loaded when the member was chosen; the charge itself happens
            // on the server.
            if (_huiyuan.moneys < _payItem.paymoney)
            {
                MessageBox.Show("会员余额不足!", "会员支付");
                return;
            }
            if (payHuiyuanBalance(_payItem.paymoney, true))
            {
                // A member balance payment is stored with pay type 20.
                finishPayment(20, _payItem.paymoney, "");
            }
        }

        private void button_paycomb_Click(object sender, EventArgs e)
        {
            updatePayMoney();
            PayCombForm f = new PayCombForm(_payItem.paymoney, _huiyuan, _hytype);
            if (f.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            GlobalVar.PayStructs ps = f.getPayStructs();
            if (ps.usedhuiyuan)
            {
                // In combined payment, points and balance come from the dialog's result, so
                // payHuiyuanBalance is not called here.
                setHuiyuanPaid(ps.huiyuanjifen, ps.huiyuanscores, ps.huiyuanmoneys);
            }
            // A combined payment is stored with pay type 100, and paylist carries the split
            // between methods.
            finishPayment(100, _payItem.paymoney, ps.paylist);
        }

        //有会员时记积分 (按分类的积分规则), 会员余额支付时扣余额
        private bool payHuiyuanBalance(float money, bool ispayhuiyuan)
        {
            if (_huiyuan == null)
            {
                return true;
            }
            // Points are the amount due divided by the member type's score, truncated: 120.65 with
            // a score of 10 gives 12. A score of 0 or below gives no points.
            int jifen = _hytype.score > 0 ? (int)(_payItem.paymoney / _hytype.score) : 0;
            string param = "code=pay-huiyuan-balance&phone=" + GlobalVar._current_phone + "&huiyuanid=" + _huiyuan.id
                + "&money=" + money + "&jifen=" + jifen + "&ispayhuiyuan=" + ispayhuiyuan;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在准备支付，请稍候...");
            dlg.Do(GlobalVar.weburl_huiyuanpage, param);
            string result = dlg.getResult();
            if (result == null || result.Length == 0)
            {
                MessageBox.Show("请求数据失败?");
                return false;
            }
            JObject jobj = JObject.Parse(result);
            // Any code other than success stops the payment; the server's error-string is shown
            // when the reply has one.
            if (jobj["code"].ToString() != "success")
            {
                MessageBox.Show(jobj["error-string"] != null ? jobj["error-string"].ToString() : "支付失败?");
                return false;
            }
            // The scores and balance returned by the server replace the local values.
            setHuiyuanPaid(jifen, int.Parse(jobj["scores"].ToString()), float.Parse(jobj["moneys"].ToString()));
            return true;
        }

        /// <summary>
        /// Expects _huiyuan to be non-null; both callers reach it only with a member chosen.
        /// </summary>
        private void setHuiyuanPaid(int jifen, int scores, float moneys)
        {
            _huiyuan.scores = scores;
            _huiyuan.moneys = moneys;
            _payItem.usedhuiyuan = true;
            _payItem.huiyuanname = _huiyuan.name;
            _payItem.huiyuannumber = _huiyuan.getHyNumber();
            _payItem.huiyuanjifen = jifen;
            _payItem.huiyuanscores = scores;
            _payItem.huiyuanmoneys = moneys;
        }

        //帐单: 已下单与已退的出品, 金额, 牌号或外卖, 台位与开台时长
        private GlobalVar.BillItem buildBillItem(int paytype, float realpay, string paylist)
        {
            GlobalVar.BillItem bill = new GlobalVar.BillItem();
            bill.paymentItem = _payItem;
            // The bill id is the local time down to milliseconds as 17 digits.
            _payItem.billid = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            _payItem.paydt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Every line except unsent ones goes on the printed list.
            _payItem.foodlist = GlobalFunc.getFoodListStringForBill(GlobalVar._chooseItems.Where(c => c.state != LINE_NEW).ToList());
            _payItem.paytype = paytype;
            _payItem.paylist = paylist;
            _payItem.realpaymoney = realpay;
            _payItem.paihao = textBox_paihao.Text.Trim();
            if (_curSeat.id == -1002)
            {
                _payItem.wmusername = textBox_wmname.Text.Trim();
                _payItem.wmphone = textBox_wmphone.Text.Trim();
                _payItem.wmaddress = textBox_wmaddress.Text.Trim();
                _payItem.wmtime = textBox_wmtime.Text.Trim();
                _payItem.wmpackagefee = _wmpackagefee;
                _payItem.wmbasefee = _wmbasefee;
                _payItem.wmpeisongfee = _wmpeisongfee;
            }
            // foodcounts counts submitted lines only, while the food list also includes other
            // non-new lines.
            bill.foodcounts = GlobalVar._chooseItems.Where(c => c.state == LINE_SUBMITTED).Sum(c => c.counts);
            bill.seatname = _curSeat.name;
            bill.staffname = GlobalVar.staff_name;
            bill.state = 0;
            if (_opentime.Length > 0)
            {
                int seconds = InitDL.getSecondsBetweenTwoDate(DateTime.Parse(_opentime), DateTime.Now);
                // For example, 5430 seconds gives 1小时30分钟.
                bill.seatopentime = (seconds / 3600) + "小时" + (seconds % 3600 / 60) + "分钟";
            }
            return bill;
        }

        private void printBill(GlobalVar.BillItem bill, int type, bool opencashbox)
        {
            if (GlobalVar._is_maindevice)
            {
                PrintTask.gotoBillPrintTask(bill, type, opencashbox);
            }
            else
            {
                PrintTask.addBillPrintTask_ToUSB(bill, type, opencashbox);
            }
        }

        //预结单
        private void button_prebill_Click(object sender, EventArgs e)
        {
            updatePayMoney();
            // A pre-bill prints as type 2 with the amount due as the amount paid. It opens no cash
            // drawer, posts nothing and leaves the seat as it is.
            printBill(buildBillItem(0, _payItem.paymoney, ""), 2, false);
        }

        //保存支付帐单 (关闭台位的帐单), 打印小票, 台位空闲
        private void finishPayment(int paytype, float realpay, string paylist)
        {
            GlobalVar.BillItem bill = buildBillItem(paytype, realpay, paylist);
            GlobalVar.PaymentItem p = bill.paymentItem;
            // Member details are sent as name/points/number, or as an empty string when no member
            // paid.
            string huiyuan = p.usedhuiyuan ? p.huiyuanname + "/" + p.huiyuanjifen + "/" + p.huiyuannumber : "";
            string waimai = p.wmusername + "/" + p.wmphone + "/" + p.wmaddress + "/" + p.wmtime + "/" + p.wmpackagefee + "/" + p.wmbasefee + "/" + p.wmpeisongfee;
            string param = "code=insert-payment-bill&phone=" + GlobalVar._current_phone + "&billid=" + p.billid + "&foodlist=" + p.foodlist
                + "&paymoney=" + p.paymoney + "&servicemoney=" + p.servicemoney + "&clearmoney=" + p.clearmoney + "&kouchumoney=" + p.kouchumoney
                + "&realpaymoney=" + p.realpaymoney + "&zhekoulv=" + p.zhekoulv + "&paytype=" + p.paytype + "&paylist=" + p.paylist
                + "&foodcounts=" + bill.foodcounts + "&seatid=" + _curSeat.id + "&seatname=" + bill.seatname + "&seatopentime=" + bill.seatopentime
                + "&staffname=" + bill.staffname + "&paydt=" + p.paydt + "&kwtype=" + (_curSeat.id == -1002 ? 1 : 0)
                + "&paihao=" + p.paihao + "&waimai=" + waimai + "&huiyuan=" + huiyuan;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在结帐，请稍候...");
            dlg.Do(GlobalVar.weburl_paymentpage, param);
            string result = dlg.getResult();
            // The reply must be exactly "success"; otherwise nothing prints and the seat keeps its
            // state.
            if (result == null || result.CompareTo("success") != 0)
            {
                MessageBox.Show("结帐失败?" + result, "错误");
                return;
            }
            // Only cash, pay type 0, opens the cash drawer.
            printBill(bill, 0, paytype == 0);
            _curSeat.state = GlobalVar.SS_FREE;
            new miniToast().popUp("结帐成功", 1500);
            showOrderView(false);
        }

        private void button_paycancel_Click(object sender, EventArgs e)
        {
            // Returning only swaps the panels; member and fee state stay until the next
            // gotoCheckout clears them.
            panel_checkout.Visible = false;
            panel_menu.Visible = true;
        }
    }
}
