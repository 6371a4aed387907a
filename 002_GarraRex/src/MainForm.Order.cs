/*
 * Runs the ordering screen of the main form. Opening a seat loads its bill or asks for the guest
 * count. Food taps build lines in the shared GlobalVar._chooseItems list. Submitting marks the new
 * lines as submitted, saves the bill for seats with a positive id and sends print jobs. Actions
 * change line states in memory first, then save, and roll the states back if saving fails. After
 * each change, refreshChooseList redraws the list, badges and totals. showOrderView switches
 * between the seat map and this screen, and clears the session when leaving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using GarraRex.controls;
using GarraRex.dialog;
using GarraRex.print;
using GarraRex.sys;
using GarraRex.toast;
using GarraRex.util.Structs;
using GarraRex.web;

namespace GarraRex
{
    //点单: 开台、点菜、下单、退菜、换台、清台、快餐与外卖
    public partial class MainForm
    {
        //出品行的状态: 0 未下单, 1 已下单, -1 已退, 2 赠送
        private const int LINE_NEW = 0, LINE_SUBMITTED = 1, LINE_QUIT = -1;

        /// <summary>
        /// The seat being ordered for. It is null while the seat map is shown.
        /// </summary>
        private GlobalVar.SeatItem _curSeat = null;
        private GlobalVar.SeatItem _changeFromSeat = null;     //换台时的原台位
        /// <summary>
        /// Filled from the bill or from the guest prompt. An empty _opentime means the bill has not
        /// been saved yet, and saveSeatBill fills it on the first save.
        /// </summary>
        private int _guests = 0;
        private string _opentime = "";
        /// <summary>
        /// Remembered so that clearing a search and pushed food updates can return to the type
        /// shown last.
        /// </summary>
        private int _curFtypeId = 0;
        private xButton _submitButton;

        //分类与出品面板, 读完店铺资料后建一次
        private void buildMenu()
        {
            loadFtypes();
            pageFoodPanel.setChooseHandle(new FoodControl.sigChooseHandle(foodControl_OnChoose));
            pageFoodPanel.createAllFoodControls();
            // Created only once, even if buildMenu runs again.
            if (_submitButton == null)
            {
                _submitButton = new xButton(button_submit);
            }
        }

        private void loadFtypes()
        {
            // Rebuilt from GlobalVar._ftypeItems on every call, including pushed type changes. No
            // type is highlighted here; showOrderView picks the first one.
            flowLayoutPanel_ftype.Controls.Clear();
            foreach (GlobalVar.FtypeItem ftype in GlobalVar._ftypeItems)
            {
                FtypeControl fc = new FtypeControl(ftype.id, ftype.name);
                fc.OnChoose += new FtypeControl.sigChooseHandle(ftypeControl_OnChoose);
                flowLayoutPanel_ftype.Controls.Add(fc);
            }
        }

        //开台: 有帐单的台位读出已下单的出品; 空台先问人数, 再加开台必点
        private void openSeat(GlobalVar.SeatItem seat)
        {
            // The session is reset first, so cancelling the guest prompt leaves an empty list and
            // the seat map still shown.
            GlobalVar._chooseItems.Clear();
            _curSeat = seat;
            _guests = 0;
            _opentime = "";
            // Seats with an id of 0 or less skip the bill lookup and the guest prompt, and open on
            // an empty order.
            if (seat.id > 0)
            {
                JObject bill = getSeatBill(seat.id);
                if (bill != null)
                {
                    // Bill lines are decoded with their stored states, so submitted and quit lines
                    // come back as they were.
                    GlobalFunc.DecodeBillFromXml((string)bill["billstring"], GlobalVar._chooseItems);
                    _guests = (int)bill["guests"];
                    _opentime = (string)bill["opentime"];
                    seat.state = GlobalVar.SS_USED;
                }
                else
                {
                    seat.state = GlobalVar.SS_FREE;
                    // Prefills the seat's site count when it is positive, and accepts at most 3
                    // digits.
                    InputNumber dlg = new InputNumber("开台人数：", seat.sites > 0 ? seat.sites.ToString() : "");
                    dlg.setOnlyDigit(3);
                    // Cancel, a non-number or 0 returns with _curSeat set but the order view not
                    // shown.
                    if (dlg.ShowDialog() != DialogResult.OK || !int.TryParse(dlg.getContent(), out _guests) || _guests <= 0)
                    {
                        return;
                    }
                    addMustFoods();
                }
            }
            showOrderView(true);
        }

        private JObject getSeatBill(int seatid)
        {
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在读取帐单，请稍候...");
            // Fetches the bills of all seats and picks this seat's entry on the client. It returns
            // null when the request fails or the seat has no bill.
            dlg.Do(GlobalVar.weburl_dynamicpage, "code=get-seatbills&phone=" + GlobalVar._current_phone);
            string result = dlg.getResult();
            if (result == null || result.Length == 0)
            {
                return null;
            }
            return (JObject)((JArray)JObject.Parse(result)["seatbills"]).FirstOrDefault(b => (int)b["seatid"] == seatid);
        }

        //开台必点: jjtype 1 一桌一份, 其它按人数
        private void addMustFoods()
        {
            if (!GlobalVar._pmust_enable)
            {
                return;
            }
            foreach (FoodPMust pmust in GlobalVar._pmustFoods)
            {
                // Example with 4 guests: a jjtype 1 item adds 1 and any other adds 4.
                // addChooseLine merges these into an existing new line of the same food, and
                // showOrderView refreshes the list afterwards.
                addChooseLine(pmust.fooditem, pmust.jjtype == 1 ? 1 : _guests, pmust.fooditem.price, "", "");
            }
        }

        private void showOrderView(bool show)
        {
            panel_orderview.Visible = show;
            panel_seatview.Visible = !show;
            // Leaving discards the whole session, including lines that were never submitted, and
            // redraws the current floor.
            if (!show)
            {
                _curSeat = null;
                GlobalVar._chooseItems.Clear();
                listView_choose.Items.Clear();
                loadSeatsByFloor(_curFloorId);
                return;
            }
            // Example: seat A3 with 4 guests and a saved bill reads " A3    人数：4    开台：" followed
            // by the open time. Seats with id 0 or less show only the name.
            label_seatinfo.Text = " " + _curSeat.name + (_curSeat.id > 0 ? "    人数：" + _guests : "") + (_opentime.Length > 0 ? "    开台：" + _opentime : "");
            // Only seat -1001 shows the plate-number panel, and only seat -1002 shows the takeaway
            // fields. button_submit_Click checks the same ids.
            panel_paihao.Visible = _curSeat.id == -1001;
            panel_waimai.Visible = _curSeat.id == -1002;
            foreach (TextBox tb in new[] { textBox_paihao, textBox_wmname, textBox_wmphone, textBox_wmaddress, textBox_wmtime, textBox_search })
            {
                tb.Text = "";
            }
            // Changing seat and closing the bill are offered only for seats with a positive id.
            button_changeseat.Visible = button_closebill.Visible = _curSeat.id > 0;
            panel_checkout.Visible = false;
            panel_menu.Visible = true;
            // Selecting the first type also redraws the food page for it.
            if (flowLayoutPanel_ftype.Controls.Count > 0)
            {
                ftypeControl_OnChoose(flowLayoutPanel_ftype.Controls[0], ((FtypeControl)flowLayoutPanel_ftype.Controls[0]).getId());
            }
            refreshChooseList();
        }

        private void ftypeControl_OnChoose(object sender, int ftypeid)
        {
            foreach (FtypeControl fc in flowLayoutPanel_ftype.Controls)
            {
                // Highlights only the control that raised the event.
                fc.Choose(fc == sender);
            }
            _curFtypeId = ftypeid;
            pageFoodPanel.RefreshFoodPage(ftypeid);
        }

        private void textBox_search_TextChanged(object sender, EventArgs e)
        {
            string text = textBox_search.Text.Trim();
            // Non-empty text searches. Empty text returns to the current type only when the panel
            // was in search mode, so clearing an already empty box does nothing.
            if (text.Length > 0)
            {
                pageFoodPanel.ReloadSearchPage(text);
            }
            else if (pageFoodPanel.isSearchModel())
            {
                pageFoodPanel.RefreshFoodPage(_curFtypeId);
            }
        }

        //左键点一份 (有规格或口味时先选), 右键减一份
        private void foodControl_OnChoose(object sender, bool left)
        {
            GlobalVar.FoodItem food = ((FoodControl)sender).getFoodItem();
            if (!left)
            {
                // Takes the latest new line of this food, whatever its size or taste, and lowers
                // it by one. Submitted lines are never reduced here.
                GlobalVar.ChooseItem last = GlobalVar._chooseItems.LastOrDefault(c => c.foodItem.id == food.id && c.state == LINE_NEW);
                if (last != null)
                {
                    changeLineCount(last, -1);
                }
                return;
            }
            if (food.sizemodels.Length > 0 || food.tastes.Length > 0)
            {
                ChooseGuigePanel dlg = new ChooseGuigePanel(food);
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                FoodGuige guige = dlg.getChooseGuige();
                // Without a chosen size, the base price and an empty size name are used.
                addChooseLine(food, 1, guige != null ? guige.price : food.price, guige != null ? guige.name : "", dlg.getChooseTastes());
            }
            else
            {
                addChooseLine(food, 1, food.price, "", "");
            }
            refreshChooseList();
        }

        //同一出品、规格、口味的未下单行合并数量
        private void addChooseLine(GlobalVar.FoodItem food, float counts, float price, string sizemodels, string tastes)
        {
            // Matches the same food object with the same size and taste and no practice. A line
            // that has been given a practice is never merged into; tapping a plain food twice
            // gives one line with count 2.
            GlobalVar.ChooseItem line = GlobalVar._chooseItems.FirstOrDefault(c => c.state == LINE_NEW && c.foodItem == food
                && c.sizemodels == sizemodels && c.tastes == tastes && c.practice == "");
            if (line != null)
            {
                // A merged line keeps its existing price, so the price argument is ignored here.
                line.counts += counts;
                return;
            }
            line = new GlobalVar.ChooseItem();
            line.foodItem = food;
            line.counts = counts;
            line.price = price;
            line.sizemodels = sizemodels;
            line.tastes = tastes;
            line.state = LINE_NEW;
            GlobalVar._chooseItems.Add(line);
        }

        private void changeLineCount(GlobalVar.ChooseItem line, float change)
        {
            line.counts += change;
            // A count of 0 or below removes the line. The delete button passes -counts, so it
            // always removes the line.
            if (line.counts <= 0)
            {
                GlobalVar._chooseItems.Remove(line);
            }
            refreshChooseList();
        }

        private static string getLineStateName(int state)
        {
            return state == LINE_NEW ? "未下单" : state == LINE_SUBMITTED ? "已下单" : state == LINE_QUIT ? "已退" : "赠送";
        }

        //已点列表、出品角标、下单按钮角标、合计
        private void refreshChooseList()
        {
            // Restores the selection by row index after the rebuild. If rows were removed, the
            // index may point at another line, or it is dropped when out of range.
            int selected = listView_choose.SelectedIndices.Count > 0 ? listView_choose.SelectedIndices[0] : -1;
            listView_choose.BeginUpdate();
            listView_choose.Items.Clear();
            foreach (GlobalVar.ChooseItem c in GlobalVar._chooseItems)
            {
                string name = c.foodItem.name + (c.sizemodels.Length > 0 ? "/" + c.sizemodels : "") + (c.tastes.Length > 0 ? "[" + c.tastes + "]" : "")
                    + (c.practice.Length > 0 ? "<" + c.practice + ">" : "");
                // Rows are added in list order, so a row index equals the index in
                // GlobalVar._chooseItems. getSelectedLine relies on this.
                listView_choose.Items.Add(new ListViewItem(new[] { name, GlobalFunc.getSmartF2(c.counts), GlobalFunc.getSmartF2(c.price), getLineStateName(c.state) }));
            }
            if (selected >= 0 && selected < listView_choose.Items.Count)
            {
                listView_choose.Items[selected].Selected = true;
            }
            listView_choose.EndUpdate();
            foreach (FoodControl fc in pageFoodPanel.getFoodControls())
            {
                // Food badges count new, submitted and gift lines, but not quit ones.
                fc.setFoodCount(GlobalVar._chooseItems.Where(c => c.foodItem.id == fc.getFoodItem().id && c.state != LINE_QUIT).Sum(c => c.counts));
            }
            // The submit badge counts only lines not yet submitted.
            _submitButton.setCount(GlobalVar._chooseItems.Where(c => c.state == LINE_NEW).Sum(c => c.counts));
            List<GlobalVar.ChooseItem> valid = GlobalVar._chooseItems.Where(c => c.state != LINE_QUIT).ToList();
            label_total.Text = " 合计：" + GlobalFunc.getSmartF2(valid.Sum(c => c.counts)) + " 份    ￥" + GlobalFunc.getSmartF2(getFoodsMoney());
        }

        //选中的未下单行
        private GlobalVar.ChooseItem getSelectedLine(bool newonly)
        {
            if (listView_choose.SelectedIndices.Count == 0)
            {
                new miniToast().popUp("请先选择出品", 1500);
                return null;
            }
            // Uses the row index as the list index, which holds because refreshChooseList adds the
            // rows in list order.
            GlobalVar.ChooseItem line = GlobalVar._chooseItems[listView_choose.SelectedIndices[0]];
            if (newonly && line.state != LINE_NEW)
            {
                new miniToast().popUp("已下单的出品不能修改", 1500);
                return null;
            }
            return line;
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            GlobalVar.ChooseItem line = getSelectedLine(true);
            if (line != null) changeLineCount(line, 1);
        }

        private void button_sub_Click(object sender, EventArgs e)
        {
            GlobalVar.ChooseItem line = getSelectedLine(true);
            if (line != null) changeLineCount(line, -1);
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            GlobalVar.ChooseItem line = getSelectedLine(true);
            if (line != null) changeLineCount(line, -line.counts);
        }

        private void button_zuofa_Click(object sender, EventArgs e)
        {
            if (getSelectedLine(true) != null)
            {
                //做法菜单每次按当前的做法 (后台 做法口味 可能刚改过) 填
                contextMenuStrip_zuofa.Items.Clear();
                foreach (GlobalVar.ZuofaItem zuofa in GlobalVar._zuofaItems)
                {
                    // Each item's text becomes the practice in zuofaMenu_Click.
                    contextMenuStrip_zuofa.Items.Add(zuofa.name, null, zuofaMenu_Click);
                }
                contextMenuStrip_zuofa.Show(button_zuofa, 0, button_zuofa.Height);
            }
        }

        //做法作为这一行的 practice
        private void zuofaMenu_Click(object sender, EventArgs e)
        {
            GlobalVar.ChooseItem line = getSelectedLine(true);
            if (line != null)
            {
                // Replaces any earlier practice. Because addChooseLine merges only lines without a
                // practice, later taps of the same food start a new line.
                line.practice = ((ToolStripItem)sender).Text;
                refreshChooseList();
            }
        }

        //DecodeBillFromXml 的格式: foodid/count/practice/state/price/sizemodels/tastes//... (空字段写一个空格)
        private static string getBillString(IEnumerable<GlobalVar.ChooseItem> lines)
        {
            // Empty fields become one space, so every line keeps its seven '/'-separated fields.
            // Example: food 12, count 2, no practice, state 1, price 18, size 大, no taste gives
            // "12/2/ /1/18/大/ ".
            Func<string, string> field = s => s.Length > 0 ? s : " ";
            return string.Join("//", lines.Select(c => c.foodItem.id + "/" + c.counts + "/" + field(c.practice) + "/" + c.state + "/" + c.price
                + "/" + field(c.sizemodels) + "/" + field(c.tastes)));
        }

        //保存台位的帐单 (已下单与已退的行)
        private bool saveSeatBill()
        {
            if (_opentime.Length == 0)
            {
                // The first save stamps the open time, and later saves reuse it.
                _opentime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            string param = "code=put-seatbill&phone=" + GlobalVar._current_phone + "&seatid=" + _curSeat.id + "&seatcodeid=" + _curSeat.codeid
                + "&guests=" + _guests + "&opentime=" + _opentime + "&staffname=" + GlobalVar.staff_name
                + "&billstring=" + getBillString(GlobalVar._chooseItems.Where(c => c.state != LINE_NEW));
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在提交帐单，请稍候...");
            dlg.Do(GlobalVar.weburl_dynamicpage, param);
            string result = dlg.getResult();
            // Only the exact reply "success" counts. Anything else, including null, shows an error
            // and returns false.
            if (result != null && result.CompareTo("success") == 0)
            {
                return true;
            }
            MessageBox.Show("提交帐单失败?" + result, "错误");
            return false;
        }

        private void printKitchen(IEnumerable<GlobalVar.ChooseItem> lines, int type, string remarks)
        {
            // Every job carries the plate and takeaway text boxes. These are cleared in
            // showOrderView and stay empty for seats that hide those panels.
            PrintTask.gotoKitchenPrintTask(getBillString(lines), _curSeat.codeid, type, textBox_wmname.Text.Trim(), textBox_wmphone.Text.Trim(),
                textBox_wmaddress.Text.Trim(), textBox_wmtime.Text.Trim(), textBox_paihao.Text.Trim(), GlobalVar.staff_name, remarks);
        }

        //下单: 保存帐单, 新出品送厨房, 并打传菜单和划菜单; 快餐与外卖接着结帐
        private void button_submit_Click(object sender, EventArgs e)
        {
            List<GlobalVar.ChooseItem> newlines = GlobalVar._chooseItems.Where(c => c.state == LINE_NEW).ToList();
            if (newlines.Count == 0)
            {
                new miniToast().popUp("没有新点的出品", 1500);
                return;
            }
            if (_curSeat.id == -1001 && textBox_paihao.Text.Trim().Length == 0)
            {
                new miniToast().popUp("请输入牌号", 1500);
                return;
            }
            if (_curSeat.id == -1002 && (textBox_wmname.Text.Trim().Length == 0 || textBox_wmphone.Text.Trim().Length == 0 || textBox_wmaddress.Text.Trim().Length == 0))
            {
                new miniToast().popUp("请填写外卖的顾客、电话和地址", 1500);
                return;
            }
            // States change before saving because saveSeatBill skips new lines. If saving fails,
            // they go back to new and nothing is printed.
            newlines.ForEach(c => c.state = LINE_SUBMITTED);
            if (_curSeat.id > 0 && !saveSeatBill())
            {
                newlines.ForEach(c => c.state = LINE_NEW);
                return;
            }
            // The same new lines are sent as three print jobs with types 1, 4 and 5, in that
            // order.
            printKitchen(newlines, 1, "");
            printKitchen(newlines, 4, "");
            printKitchen(newlines, 5, "");
            refreshChooseList();
            // Seats with a positive id stay on the order screen. Other seats go straight to
            // checkout.
            if (_curSeat.id > 0)
            {
                _curSeat.state = GlobalVar.SS_USED;
                new miniToast().popUp("下单成功", 1500);
            }
            else
            {
                gotoCheckout();
            }
        }

        //退菜: 已下单的行改为已退, 打印退菜单
        private void button_quitfood_Click(object sender, EventArgs e)
        {
            // Accepts lines already submitted, but only submitted ones go on. New and gift lines
            // are ignored without a message.
            GlobalVar.ChooseItem line = getSelectedLine(false);
            if (line == null || line.state != LINE_SUBMITTED)
            {
                return;
            }
            if (MessageBox.Show("确定退掉 [" + line.foodItem.name + "] ?", "退菜", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // Same rollback order as submitting: change the state, save, and restore it if the
            // save fails.
            line.state = LINE_QUIT;
            if (_curSeat.id > 0 && !saveSeatBill())
            {
                line.state = LINE_SUBMITTED;
                return;
            }
            // Prints only this one line, as type 3.
            printKitchen(new[] { line }, 3, "");
            refreshChooseList();
        }

        //换台: 回到台位图选一个空闲台位
        private void button_changeseat_Click(object sender, EventArgs e)
        {
            // SS_USED is set by openSeat when a bill exists, or by a successful submit.
            if (_curSeat.state != GlobalVar.SS_USED)
            {
                new miniToast().popUp("此台位还没有下单", 1500);
                return;
            }
            // showOrderView(false) clears _curSeat, so the seat is held in a local variable and
            // stored afterwards. A non-null _changeFromSeat marks change-seat mode until
            // changeSeatTo clears it.
            GlobalVar.SeatItem from = _curSeat;
            showOrderView(false);
            _changeFromSeat = from;
            label_seathint.Visible = true;
        }

        private void changeSeatTo(GlobalVar.SeatItem to)
        {
            GlobalVar.SeatItem from = _changeFromSeat;
            // Picking the original seat cancels. Any other seat must have a positive id and not be
            // in use. Example: picking a seat with id -1001 shows the hint and stays in change
            // mode.
            if (to != from && (to.id < 0 || to.state == GlobalVar.SS_USED))
            {
                new miniToast().popUp("请选择空闲的台位", 1500);
                return;
            }
            // Change mode ends before the request, so a failed request also leaves change mode.
            _changeFromSeat = null;
            label_seathint.Visible = false;
            if (to == from)
            {
                return;
            }
            string param = "code=change-seat&phone=" + GlobalVar._current_phone + "&seatid=" + from.id + "&newseatid=" + to.id;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在换台，请稍候...");
            dlg.Do(GlobalVar.weburl_dynamicpage, param);
            string result = dlg.getResult();
            if (result == null || result.CompareTo("success") != 0)
            {
                MessageBox.Show("换台失败?" + result, "错误");
                return;
            }
            // Local states are updated only after the server replies "success".
            from.state = GlobalVar.SS_FREE;
            to.state = GlobalVar.SS_USED;
            //换台单 (原台位, 新台位)
            JObject bill = getSeatBill(to.id);
            if (bill != null)
            {
                PrintTask.gotoExchangeSeatPrintTask((string)bill["billstring"], from.codeid, to.codeid, GlobalVar.staff_name);
            }
            loadSeatsByFloor(_curFloorId);
        }

        //关闭帐单 / 清台
        private void button_closebill_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定关闭 [" + _curSeat.name + "] 的帐单并清台?", "关闭帐单", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // The request does not check for lines that were never submitted; they are dropped
            // with the session when the view closes.
            string param = "code=close-bill&phone=" + GlobalVar._current_phone + "&seatid=" + _curSeat.id + "&seatcodeid=" + _curSeat.codeid;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在关闭帐单，请稍候...");
            dlg.Do(GlobalVar.weburl_dynamicpage, param);
            string result = dlg.getResult();
            if (result == null || result.CompareTo("success") != 0)
            {
                MessageBox.Show("关闭帐单失败?" + result, "错误");
                return;
            }
            // On success the seat is marked free and the session is cleared. On failure the order
            // screen stays as it is.
            _curSeat.state = GlobalVar.SS_FREE;
            showOrderView(false);
        }

        private void button_back_Click(object sender, EventArgs e)
        {
            // Asks only when lines not yet submitted exist, because showOrderView(false) discards
            // them.
            if (GlobalVar._chooseItems.Any(c => c.state == LINE_NEW)
                && MessageBox.Show("还有未下单的出品，确定返回?", "返回", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            showOrderView(false);
        }
    }
}
