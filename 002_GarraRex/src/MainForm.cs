/*
 * Builds the seat screen of the main window. On first show it loads the shop data into GlobalVar:
 * members, payment types, must-order items, sold-out state, staff powers and which seats have open
 * bills. It then sets the title, enables the buttons by power, builds the menu and floor list, and
 * calls startLmq. Choosing a floor fills the seat panel with SeatControl tiles. Clicking a tile
 * finishes a seat change when _changeFromSeat is set, or else opens the seat while the order panel
 * is hidden. loadShopDatas runs before loadFloors because the floor list and tiles are built from
 * the GlobalVar lists it fills.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using GarraRex.controls;
using GarraRex.util;
using GarraRex.web;

namespace GarraRex
{
    //主界面: 台位 (本文件), 点单 (MainForm.Order.cs), 结帐 (MainForm.Checkout.cs)
    public partial class MainForm : Form
    {
        /// <summary>
        /// Holds the "powers" object of the get-pos-power reply; it stays null when that reply is
        /// empty, and hasPower then grants nothing to a non-administrator.
        /// </summary>
        private JObject _powers = null;     //员工的操作权限 (get-pos-power), 管理员不用
        /// <summary>
        /// Set by loadSeatsByFloor to the id of the floor whose seats are on screen.
        /// </summary>
        private int _curFloorId = 0;

        public MainForm()
        {
            InitializeComponent();
            Text = "云食点餐 - " + GlobalVar._innItem.innname;
            WindowState = FormWindowState.Maximized;
            flowLayoutPanel_seats.BackColor = GlobalVar.mainbgcolor;
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Runs first so the title, the power check and the floor list all read freshly loaded
            // GlobalVar data.
            loadShopDatas();
            Text = "云食点餐 - " + GlobalVar._innItem.innname;
            label_title.Text = GlobalVar._innItem.innname + "    " + (GlobalVar._is_administrator ? "管理员" : GlobalVar.staff_name) + " [" + GlobalVar.staff_phone + "]";
            applyPowers();
            buildMenu();
            loadFloors();
            startLmq();
        }

        //打开主界面时读取一次: 店铺资料、会员、付款方式、开台必点、沽清、员工权限、开台状态
        private void loadShopDatas()
        {
            loadInnXml();
            GlobalVar._hytypeItems.Clear();
            GlobalVar._huiyuanItems.Clear();
            HyXMLReader.decodeHyTypes(GlobalVar.huiyuan_xmlfile_url, GlobalVar._hytypeItems);
            HyXMLReader.decodeHuiyuans(GlobalVar.huiyuan_xmlfile_url, GlobalVar._huiyuanItems);

            // Every request below sends the current shop phone as its phone parameter.
            string phone = "&phone=" + GlobalVar._current_phone;
            string result = new WebBlockTask().Do(GlobalVar.weburl_dynamicpage, "code=get-paytype" + phone);
            // An empty reply skips decoding, so whatever payment types were decoded before are
            // kept.
            if (result.Length > 0)
            {
                GlobalFunc.decodePaytypeDatas(HttpUtility.UrlDecode(result, Encoding.UTF8));
            }
            // The must-order list is cleared only once a non-empty reply arrives, so a failed
            // request leaves the old list in place.
            result = new WebBlockTask().Do(GlobalVar.weburl_dynamicpage, "code=get-beforehand" + phone);
            if (result.Length > 0)
            {
                GlobalVar._pmustFoods.Clear();
                GlobalFunc.decodeBeforeHandData(JObject.Parse(result));
            }
            // The sold-out reply is handed over even when it is empty.
            GlobalFunc.updateAllFoodGuqingState(new WebBlockTask().Do(GlobalVar.weburl_dynamicpage, "code=get-guqing" + phone));
            if (!GlobalVar._is_administrator)
            {
                result = new WebBlockTask().Do(GlobalVar.weburl_dynamicpage, "code=get-pos-power" + phone);
                if (result.Length > 0)
                {
                    _powers = (JObject)JObject.Parse(result)["powers"];
                }
            }
            loadSeatStates();
        }

        //店铺资料缓存在 getCachePath(); 登录的 lastinntime 与上次下载时不同或文件不在时重新下载
        private void loadInnXml()
        {
            string xmlfile = GlobalFunc.getCachePath() + "inn" + GlobalVar._current_phone + ".xml";
            string cachedtime = RegistryWork.getdata("last_modifiedtime_innxml", "").ToString();
            // The cache is downloaded again when the file is missing or the registry stamp differs
            // from the lastinntime given at login.
            if (!File.Exists(xmlfile) || cachedtime != GlobalVar.last_modifiedtime_innxml)
            {
                try
                {
                    // The stamp is saved only after the file is written, so a failed download
                    // keeps the old stamp and is retried on the next start.
                    File.WriteAllBytes(xmlfile, new WebClient().DownloadData(GlobalVar.inn_xmlfile_url));
                    RegistryWork.putdata("last_modifiedtime_innxml", GlobalVar.last_modifiedtime_innxml);
                }
                catch (Exception ex)
                {
                    // A failed download is only logged; parsing goes on with whatever cached file
                    // exists.
                    Console.WriteLine("innxml " + GlobalVar.inn_xmlfile_url + " : " + ex.Message);
                }
            }
            // All shop lists are emptied before decoding so that a reload does not append
            // duplicates.
            GlobalVar._floorItems.Clear();
            GlobalVar._seatItems.Clear();
            GlobalVar._ftypeItems.Clear();
            GlobalVar._foodItems.Clear();
            GlobalVar._zuofaItems.Clear();
            GlobalVar._kprinterItems.Clear();
            GlobalVar._yprinterItems.Clear();
            InnXMLReader.decodeInnBaseData(xmlfile);
        }

        //哪些台位有未结的帐单 (所有设备一样)
        private JArray loadSeatStates()
        {
            string result = new WebBlockTask().Do(GlobalVar.weburl_dynamicpage, "code=get-seatbills&phone=" + GlobalVar._current_phone);
            // An empty reply returns null and leaves every seat state as it was.
            if (result.Length == 0)
            {
                return null;
            }
            JArray seatbills = (JArray)JObject.Parse(result)["seatbills"];
            foreach (GlobalVar.SeatItem seat in GlobalVar._seatItems)
            {
                // A seat is marked used when any open bill carries its id; with bills for seats 3
                // and 7, only those two are used and every other seat is free.
                seat.state = seatbills.Any(b => (int)b["seatid"] == seat.id) ? GlobalVar.SS_USED : GlobalVar.SS_FREE;
            }
            return seatbills;
        }

        //员工权限 (PowersForm 所设): 管理员全部可以
        private bool hasPower(string key)
        {
            // Only the exact string "1" grants a power; a missing key reads as null and denies it.
            return GlobalVar._is_administrator || (_powers != null && (string)_powers[key] == "1");
        }

        private void applyPowers()
        {
            button_paycash.Enabled = hasPower("canpaycash");
            button_payhuiyuan.Enabled = hasPower("canpayhuiyuan");
            button_payscan.Enabled = hasPower("canpaywxqrcode");
            button_quitfood.Enabled = hasPower("canquitfood");
            button_closebill.Enabled = hasPower("canclosebill");
            button_changeseat.Enabled = hasPower("canchangeseat");
        }

        //楼面列表, 快餐与外卖总在左上
        private void loadFloors()
        {
            flowLayoutPanel_virtual.Controls.Clear();
            // The two fixed negative ids pick the virtual seats, which go to their own panel and
            // are not rebuilt on a floor change.
            foreach (GlobalVar.SeatItem seat in GlobalVar._seatItems.Where(s => s.id == -1001 || s.id == -1002))
            {
                flowLayoutPanel_virtual.Controls.Add(newSeatControl(seat));
            }
            listBox_floor.Items.Clear();
            foreach (GlobalVar.FloorItem floor in GlobalVar._floorItems)
            {
                listBox_floor.Items.Add(floor.name);
            }
            if (listBox_floor.Items.Count > 0)
            {
                listBox_floor.SelectedIndex = 0;
            }
        }

        private void listBox_floor_OnChoose(int index)
        {
            // Guards against a chosen index outside the floor list, such as -1 when nothing is
            // selected.
            if (index >= 0 && index < GlobalVar._floorItems.Count)
            {
                loadSeatsByFloor(GlobalVar._floorItems[index].id);
            }
        }

        private void loadSeatsByFloor(int floorid)
        {
            _curFloorId = floorid;
            // The old tiles are copied out before Clear and then disposed, because Clear only
            // removes controls and would leave their handles alive.
            List<Control> old = flowLayoutPanel_seats.Controls.Cast<Control>().ToList();
            flowLayoutPanel_seats.Controls.Clear();
            old.ForEach(c => c.Dispose());
            // The id > 0 filter keeps the negative-id virtual seats out of the floor panel.
            foreach (GlobalVar.SeatItem seat in GlobalVar._seatItems.Where(s => s.floorid == floorid && s.id > 0))
            {
                flowLayoutPanel_seats.Controls.Add(newSeatControl(seat));
            }
        }

        private SeatControl newSeatControl(GlobalVar.SeatItem seat)
        {
            SeatControl sc = new SeatControl(seat);
            sc.Margin = new Padding(8);
            // Every tile, on a floor or virtual, reports clicks to seatControl_OnChoose.
            sc.OnChoose += new SeatControl.sigChooseHandle(seatControl_OnChoose);
            return sc;
        }

        private void seatControl_OnChoose(object sender, int seatid)
        {
            GlobalVar.SeatItem seat = GlobalFunc.getSeatItemBySeatId(seatid);
            // Seat-change mode takes priority; when the order panel is visible and no change is
            // pending, the click does nothing.
            if (_changeFromSeat != null)
            {
                changeSeatTo(seat);
            }
            else if (!panel_orderview.Visible)
            {
                openSeat(seat);
            }
        }

        //后台: 退出登录或设为主机 (返回OK) 后关闭主界面
        private void button_manager_Click(object sender, EventArgs e)
        {
            // Any result other than OK leaves the main window open.
            if (new sys.ManagerForm().ShowDialog() == DialogResult.OK)
                Close();
        }
    }
}
