using System;
using System.Linq;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex;
using GarraRex.controls;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    //点单: 台位图上选台, 点菜面板点出品, 已点列表, 下单/退菜/换台/清台
    public static class OrderUi
    {
        //选台; 空台的开台人数由 guests 应答
        public static void OpenSeat(MainForm f, int seatid, int guests = 4)
        {
            // Only the guest-count dialog is answered; an occupied seat shows none, and the watch
            // is disposed as soon as the choose handler returns.
            using (Timer t = Ui.Watch(d =>
            {
                if (d.GetType().Name == "InputNumber")
                {
                    Ui.Field<TextBox>(d, "textBox1").Text = guests.ToString();
                    d.DialogResult = DialogResult.OK;
                }
                return true;
            }))
            {
                // Seat ids are passed straight to the handler; the tests use -1001 for a quick
                // meal and -1002 for takeaway.
                Ui.Call(f, "seatControl_OnChoose", null, seatid);
            }
        }

        public static FoodControl Tile(MainForm f, int foodid)
        {
            // First throws when the panel has no tile for the id.
            return MainUi.Get<PageFoodPanel>(f, "pageFoodPanel").getFoodControls().First(c => c.getFoodItem().id == foodid);
        }

        public static void Click(MainForm f, int foodid, bool left = true)
        {
            FoodControl fc = Tile(f, foodid);
            // A right click lowers the count: two left clicks and one right click on food 6 leave
            // it at 1.
            Ui.Call(fc, "FoodControl_MouseClick", fc, new MouseEventArgs(left ? MouseButtons.Left : MouseButtons.Right, 1, 0, 0, 0));
        }

        public static void Select(MainForm f, int line)
        {
            MainUi.Get<ListView>(f, "listView_choose").Items[line].Selected = true;
        }

        public static void Press(MainForm f, string button)
        {
            // The click runs while a Ui.Watch with no handler of its own is active, disposed once
            // the click returns.
            using (Timer t = Ui.Watch())
            {
                MainUi.Get<Button>(f, button).PerformClick();
            }
        }

        public static JObject SeatBill(CloudServer cloud, int seatid)
        {
            return (JObject)cloud.Account(Cloud.Phone)["seatbills"].FirstOrDefault(b => (int)b["seatid"] == seatid);
        }

        public static string[] States(MainForm f)
        {
            // Columns 0, 1 and 3 give name, count and state, such as "米饭 3 未下单".
            return MainUi.Get<ListView>(f, "listView_choose").Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text + " " + i.SubItems[3].Text).ToArray();
        }
    }

    public class OrderTests : IDisposable
    {
        private CloudServer cloud = Cloud.Start();

        public void Dispose()
        {
            MainUi.Close(cloud);
        }

        //打印机替身; 店铺资料重新下载以带上它们的端口
        private PrintRig printers()
        {
            cloud.Stop();
            PrintRig rig = new PrintRig();
            cloud = rig.cloud;
            System.IO.File.Delete(MainUi.CacheFile);
            return rig;
        }

        [Theory]
        [InlineData("False", 3, new string[0])]
        [InlineData("True", 3, new[] { "米饭 3 未下单", "可乐 1 未下单" })]
        public void OpeningAFreeSeatAsksGuestsAndAddsMustOrderFoods(string enabler, int guests, string[] lines)
        {
            // With the must-order foods enabled and 3 guests, rice (6/2, per guest) comes to 3 and
            // cola (8/1, per table) to 1; when disabled the list stays empty.
            cloud.Account(Cloud.Phone)["beforehand"] = new JObject { ["enabler"] = enabler, ["foodlist"] = "6/2//8/1" };
            MainForm f = MainUi.Open(cloud);
            OrderUi.OpenSeat(f, 1, guests);
            Assert.True(MainUi.Get<Panel>(f, "panel_orderview").Visible);
            Assert.Contains("人数：" + guests, MainUi.Get<Label>(f, "label_seatinfo").Text);
            Assert.Equal(lines, OrderUi.States(f));
        }

        [Fact]
        public void ChoosingFoodsWithSizesTastesSearchAndSoldOut()
        {
            cloud.Account(Cloud.Phone)["guqing"] = "3/1";
            MainForm f = MainUi.Open(cloud);
            OrderUi.OpenSeat(f, 1);
            // Five category buttons are shown on the order screen.
            Assert.Equal(5, MainUi.Get<FlowLayoutPanel>(f, "flowLayoutPanel_ftype").Controls.Count);
            OrderUi.Click(f, 6);
            OrderUi.Click(f, 6);
            OrderUi.Click(f, 6, false);
            // Food 3 is marked sold out, so this click adds nothing and its tile count stays 0.
            OrderUi.Click(f, 3);
            bool chosen = false;
            using (Timer t = Ui.Watch(d =>
            {
                if (d is GarraRex.sys.ChooseGuigePanel && !chosen)
                {
                    chosen = true;
                    // The second size control is chosen, which yields the small portion priced at
                    // 38.
                    GuigeControl size = (GuigeControl)Ui.Field<FlowLayoutPanel>(d, "flowLayoutPanel1").Controls[1];
                    Ui.Call(size, "GuigeControl_MouseClick", size, null);
                    Ui.Call(d, "button_okay_Click", null, null);
                }
                return true;
            }))
            {
                OrderUi.Click(f, 2);
            }
            Assert.Equal(new[] { "米饭 1 未下单", "红烧肉/小份 1 未下单" }, OrderUi.States(f));
            Assert.Equal(38f, GlobalVar._chooseItems[1].price);
            Assert.Equal(1f, OrderUi.Tile(f, 6).getFoodCount());
            Assert.Equal(0f, OrderUi.Tile(f, 3).getFoodCount());

            // Typing in the search box switches the panel into search mode and leaves only the
            // matching food shown.
            MainUi.Get<TextBox>(f, "textBox_search").Text = "hsr";
            Assert.True(MainUi.Get<PageFoodPanel>(f, "pageFoodPanel").isSearchModel());
            Assert.Equal(new[] { "红烧肉" }, Ui.Field<System.Collections.Generic.List<FoodControl>>(MainUi.Get<PageFoodPanel>(f, "pageFoodPanel"), "_showuiList").Select(c => c.getFoodItem().name));
        }

        //点菜面板拖到最底时, 另一台设备删掉了凉菜、主食和酒水: 面板重排后停在变短的列表末尾
        [Fact]
        public void FoodsDeletedElsewhereWhileScrolledDown()
        {
            MainForm f = MainUi.Open(cloud);
            f.Height = 400;
            OrderUi.OpenSeat(f, 1);
            PageFoodPanel panel = MainUi.Get<PageFoodPanel>(f, "pageFoodPanel");
            // Scrolled to the last reachable value, which is Maximum minus LargeChange plus 1.
            panel.VerticalScroll.Value = panel.VerticalScroll.Maximum - panel.VerticalScroll.LargeChange + 1;
            foreach (int id in new[] { 4, 5, 6, 7, 8 })
            {
                // Each call applies a food delete message, as if it came from another device.
                Ui.Call(f, "applyLmqMessage", "{\"type\":\"food\",\"magic\":\"delete\",\"id\":\"" + id + "\"}");
            }
            Assert.Equal(new[] { 1, 2, 3, 9 }, panel.getFoodControls().Select(c => c.getFoodItem().id));
            // After relayout the panel is again at the end of its now shorter range.
            Assert.Equal(panel.VerticalScroll.Maximum - panel.VerticalScroll.LargeChange + 1, panel.VerticalScroll.Value);
        }

        [Fact]
        public void ChosenListCountsPracticeAndRemove()
        {
            MainForm f = MainUi.Open(cloud);
            OrderUi.OpenSeat(f, 1);
            OrderUi.Click(f, 4);
            OrderUi.Click(f, 5);
            OrderUi.Select(f, 0);
            OrderUi.Press(f, "button_add");
            OrderUi.Press(f, "button_add");
            OrderUi.Press(f, "button_sub");
            // Added while the main form is open, yet it must appear in the method menu.
            GlobalVar._zuofaItems.Add(new GlobalVar.ZuofaItem { id = 9, name = "免辣" });//主界面开着时在后台添加的做法
            OrderUi.Press(f, "button_zuofa");
            ContextMenuStrip menu = MainUi.Get<ContextMenuStrip>(f, "contextMenuStrip_zuofa");
            menu.Items.Cast<ToolStripItem>().First(i => i.Text == "免辣").PerformClick();
            menu.Close();
            OrderUi.Select(f, 1);
            OrderUi.Press(f, "button_delete");
            Assert.Equal(new[] { "拍黄瓜<免辣> 2 未下单" }, OrderUi.States(f));
        }

        //热菜的传菜单打到收银打印机, 划菜单打到驱动打印机 POS-80; 凉菜没有传菜打印机
        [Fact]
        public void SubmitSavesTheSeatBillAndReopeningShowsIt()
        {
            using (PrintRig rig = printers())
            {
                // The first category's pass ticket goes to printer type 1 with id 2, the cashier
                // printer, and the tally ticket to type 3, the driver printer POS-80.
                rig.acc["ftypes"][0]["chuancaiptype"] = 1;
                rig.acc["ftypes"][0]["chuancaipid"] = "2";
                rig.acc["billhuas"]["huacaiptype"] = 3;
                rig.acc["billhuas"]["huacaipid"] = "POS-80";
                MainForm f = MainUi.Open(cloud);
                OrderUi.OpenSeat(f, 2, 3);
                OrderUi.Click(f, 3);
                OrderUi.Click(f, 4);
                OrderUi.Press(f, "button_submit");
                JObject bill = OrderUi.SeatBill(cloud, 2);
                Assert.Equal(3, (int)bill["guests"]);
                Assert.Equal("管理员", (string)bill["staffname"]);
                // Each line is foodid/count/ /flag/price/size/ / joined by //; flag 1 means
                // ordered, and the quit test shows -1 for a returned line.
                Assert.Equal("3/1/ /1/26/ / //4/1/ /1/12/ / ", (string)bill["billstring"]);
                Assert.Contains(cloud.Published, m => (string)m["type"] == "seatbill" && (string)m["id"] == "2");
                OrderUi.Select(f, 1);
                OrderUi.Press(f, "button_back");
                // Going back to the seat map leaves the seat in use.
                Assert.Equal(GlobalVar.SS_USED, GlobalVar._seatItems.First(s => s.id == 2).state);
                OrderUi.OpenSeat(f, 2);
                Assert.Equal(new[] { "鱼香肉丝 1 已下单", "拍黄瓜 1 已下单" }, OrderUi.States(f));
                // Reopening the seat shows the saved lines with no line selected.
                Assert.Empty(MainUi.Get<ListView>(f, "listView_choose").SelectedIndices);
                PrintRig.Wait(() => rig.kitchen.Jobs.Any(j => j.Contains("鱼香肉丝")) && rig.kitchen.Jobs.Any(j => j.Contains("拍黄瓜"))
                    && rig.cashier.Jobs.Count == 1 && rig.Spooled("POS-80").Contains("拍黄瓜"));
                Assert.Matches("(?s)传菜单.*鱼香肉丝", PrintRig.Text(rig.cashier));
                Assert.DoesNotContain("拍黄瓜", PrintRig.Text(rig.cashier));
                Assert.Matches("(?s)划菜单.*鱼香肉丝.*拍黄瓜", rig.Spooled("POS-80"));
            }
        }

        [Fact]
        public void QuitFoodMarksTheLineReturned()
        {
            using (PrintRig rig = printers())
            {
                MainForm f = MainUi.Open(cloud);
                OrderUi.OpenSeat(f, 4);
                OrderUi.Select(f, 1);
                OrderUi.Press(f, "button_quitfood");
                Assert.Equal("2/1/ /1/48/大份/ //4/2/ /-1/12/ / //8/6/ /1/5/ / ", (string)OrderUi.SeatBill(cloud, 4)["billstring"]);
                Assert.Equal("拍黄瓜 2 已退", OrderUi.States(f)[1]);
                PrintRig.Wait(() => rig.kitchen.Jobs.Any(j => j.Contains("后厨退品单") && j.Contains("拍黄瓜")));
            }
        }

        [Fact]
        public void ChangeSeatMovesTheBillToAFreeSeat()
        {
            using (PrintRig rig = printers())
            {
                MainForm f = MainUi.Open(cloud);
                OrderUi.OpenSeat(f, 4);
                OrderUi.Press(f, "button_changeseat");
                Assert.True(MainUi.Get<Label>(f, "label_seathint").Visible);
                // Choosing seat 5 while the change-seat hint is visible moves the bill there and
                // frees seat 4.
                Ui.Call(f, "seatControl_OnChoose", null, 5);
                Assert.Null(OrderUi.SeatBill(cloud, 4));
                Assert.Equal("B2", (string)OrderUi.SeatBill(cloud, 5)["seatcodeid"]);
                Assert.Equal(GlobalVar.SS_FREE, GlobalVar._seatItems.First(s => s.id == 4).state);
                Assert.Equal(GlobalVar.SS_USED, GlobalVar._seatItems.First(s => s.id == 5).state);
                PrintRig.Wait(() => rig.kitchen.Jobs.Any(j => j.Contains("换台单")));
            }
        }

        [Fact]
        public void CloseBillFreesTheSeat()
        {
            MainForm f = MainUi.Open(cloud);
            OrderUi.OpenSeat(f, 4);
            OrderUi.Press(f, "button_closebill");
            Assert.Null(OrderUi.SeatBill(cloud, 4));
            Assert.False(MainUi.Get<Panel>(f, "panel_orderview").Visible);
            Assert.Equal(GlobalVar.SS_FREE, GlobalVar._seatItems.First(s => s.id == 4).state);
        }

        [Fact]
        public void QuickMealNeedsPaihaoAndGoesOnToCheckout()
        {
            MainForm f = MainUi.Open(cloud);
            OrderUi.OpenSeat(f, -1001);
            OrderUi.Click(f, 7);
            // Without a paihao the submit does not reach the checkout panel.
            OrderUi.Press(f, "button_submit");
            Assert.False(MainUi.Get<Panel>(f, "panel_checkout").Visible);
            MainUi.Get<TextBox>(f, "textBox_paihao").Text = "12";
            OrderUi.Press(f, "button_submit");
            Assert.True(MainUi.Get<Panel>(f, "panel_checkout").Visible);
            Assert.Equal("￥18", MainUi.Get<Label>(f, "label_paymoney").Text);
            // The quick meal goes straight to checkout, so no seat bill is saved under a negative
            // seat id.
            Assert.Empty(cloud.Account(Cloud.Phone)["seatbills"].Where(b => (int)b["seatid"] < 0));
        }

        [Fact]
        public void TakeawayTakesCustomerAndFees()
        {
            MainForm f = MainUi.Open(cloud);
            OrderUi.OpenSeat(f, -1002);
            OrderUi.Click(f, 7);
            OrderUi.Click(f, 7);
            OrderUi.Click(f, 6);
            MainUi.Get<TextBox>(f, "textBox_wmname").Text = "王先生";
            MainUi.Get<TextBox>(f, "textBox_wmphone").Text = "13600000009";
            MainUi.Get<TextBox>(f, "textBox_wmaddress").Text = "解放路9号";
            OrderUi.Press(f, "button_submit");
            // The fee label and the amount to pay are checked after the customer's name, phone and
            // address are filled in.
            Assert.Equal("2 / 5", MainUi.Get<Label>(f, "label_wmfee").Text);
            Assert.Equal("￥45", MainUi.Get<Label>(f, "label_paymoney").Text);
        }
    }
}
