/*
 * Connects the main form to the push-message client. It adds a message button and an order button
 * to the top panel, plus a hidden card list on the right, and subscribes to the client's message
 * and state events. Each event is queued onto the UI thread. A message's type selects a
 * synchronisation call and a reload of the matching view. An order message rebuilds the card list
 * from the web and plays a sound. Dismissed cards dispose themselves, and the order button's count
 * is updated from the panel each time.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using GarraRex.controls;
using GarraRex.sys;
using GarraRex.util;
using GarraRex.util.Structs;
using GarraRex.web;

namespace GarraRex
{
    //推送消息 (本文件): 其它设备改动的资料与台位状态, 设为主机, 小程序订单
    public partial class MainForm
    {
        private Button button_lmq = new Button();
        private Button button_xcx = new Button();
        /// <summary>
        /// Starts hidden until the order button toggles it, and lists one card per pending order in
        /// a single scrolling column.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel_xcx = new FlowLayoutPanel();
        private zButton _lmqButton;
        private yButton _xcxButton;

        /// <summary>
        /// Subscribes to the push client's events on every call, so calling it twice would run each
        /// handler twice per message.
        /// </summary>
        private void startLmq()
        {
            foreach (Button b in new[] { button_lmq, button_xcx })
            {
                b.Dock = DockStyle.Right;
                b.Width = 48;
                b.FlatStyle = FlatStyle.Flat;
                b.FlatAppearance.BorderSize = 0;
                panel_top.Controls.Add(b);
            }
            flowLayoutPanel_xcx.Dock = DockStyle.Right;
            flowLayoutPanel_xcx.Width = 480;
            flowLayoutPanel_xcx.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel_xcx.WrapContents = false;
            flowLayoutPanel_xcx.AutoScroll = true;
            flowLayoutPanel_xcx.Visible = false;
            Controls.Add(flowLayoutPanel_xcx);
            // BringToFront puts the list at the top of the z-order, so when shown it draws over
            // sibling controls.
            flowLayoutPanel_xcx.BringToFront();
            _lmqButton = new zButton(button_lmq, Properties.Resources.message_72px);
            _xcxButton = new yButton(button_xcx, Properties.Resources.qrcode);
            button_xcx.Click += (s, e) => flowLayoutPanel_xcx.Visible = !flowLayoutPanel_xcx.Visible;

            // With no push client, no events are hooked, and refreshLmqState below passes false to
            // the message button.
            if (GlobalVar._aliyunmns != null)
            {
                // Both handlers touch controls and shared state, so they are queued through
                // runOnUi instead of running on the client's thread.
                GlobalVar._aliyunmns.MessageReceived += (s, e) => runOnUi(() => applyLmqMessage(e.Content));
                GlobalVar._aliyunmns.StateChanged += (s, e) => runOnUi(refreshLmqState);
            }
            // Sets the initial button state and loads orders at once, without waiting for the
            // first event.
            refreshLmqState();
            loadXcxOrders();
        }

        //连接状态: 连着时亮
        private void refreshLmqState()
        {
            _lmqButton.setState(GlobalVar._aliyunmns != null && GlobalVar._aliyunmns.IsConnected);
        }

        //推送线程来的事件交给界面线程; 主界面已关闭时不再处理
        private void runOnUi(Action action)
        {
            // BeginInvoke queues without waiting, so the calling thread is never blocked. The
            // catch covers the handle being destroyed between the check and the call.
            try
            {
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(action);
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        //消息: {"type":"floor|seat|ftype|food|seatbill|maindevice|xcxorder","magic":"insert|update|delete","id":".."}
        private void applyLmqMessage(string content)
        {
            // A missing key gives a null string. A null or unknown type matches no case and does
            // nothing.
            JObject msg = JObject.Parse(content);
            string type = (string)msg["type"], magic = (string)msg["magic"], id = (string)msg["id"];
            switch (type)
            {
                case "floor":
                    // Sync the local copy first, then rebuild the view from it.
                    InnBaseSynchro.synchroFloor(magic, id);
                    loadFloors();
                    break;
                case "seat":
                    InnBaseSynchro.synchroSeat(magic, id);
                    // Seat states are reloaded before the current floor is redrawn, so the redraw
                    // shows the new states.
                    loadSeatStates();
                    loadSeatsByFloor(_curFloorId);
                    break;
                case "ftype":
                    InnBaseSynchro.synchroFtype(magic, id);
                    loadFtypes();
                    break;
                case "food":
                    InnBaseSynchro.synchroFood(magic, id);
                    // The food panel updates the item in place. In search mode the results are
                    // left as they are; otherwise the current type is redrawn at the same scroll
                    // position.
                    pageFoodPanel.aud_FoodItem(magic, id);
                    if (!pageFoodPanel.isSearchModel())
                    {
                        pageFoodPanel.setDragPosition(pageFoodPanel.getCurrentScrollVal());
                        pageFoodPanel.RefreshFoodPage(_curFtypeId);
                    }
                    break;
                case "seatbill":
                    loadSeatStates();
                    loadSeatsByFloor(_curFloorId);
                    break;
                case "maindevice":
                    //别的设备设为了主机
                    if (id != "windows-" + InstallationUtils.Id())
                    {
                        GlobalVar._is_maindevice = false;
                    }
                    break;
                case "xcxorder":
                    loadXcxOrders();
                    GlobalFunc.PlayNotificationSound();
                    break;
            }
        }

        //待处理的小程序订单, 一单一张卡片
        private void loadXcxOrders()
        {
            // Blocking request. An empty result returns early and leaves the existing cards and
            // count as they are.
            string result = new WebBlockTask().Do(GlobalVar.weburl_xcxxiadanpage, "code=query-xcxxiadan-waters&phone=" + GlobalVar._current_phone);
            if (result.Length == 0)
            {
                return;
            }
            // ToList copies the controls first, because disposing a control removes it from
            // Controls while it is being enumerated.
            foreach (Control c in flowLayoutPanel_xcx.Controls.Cast<Control>().ToList())
            {
                c.Dispose();
            }
            // The reply must be an object with a waters array. Each element becomes one card
            // hooked to the delete handler.
            foreach (JToken water in (JArray)JObject.Parse(result)["waters"])
            {
                XcxXiadanPanel card = new XcxXiadanPanel(water.ToObject<xxwateritem>());
                card.OnXxdelete += new XcxXiadanPanel.sigXXHandle(xcxCard_OnXxdelete);
                flowLayoutPanel_xcx.Controls.Add(card);
            }
            _xcxButton.setCount(flowLayoutPanel_xcx.Controls.Count);
        }

        //忽略: 云端已删除, 卡片去掉
        private void xcxCard_OnXxdelete(object sender, xxwateritem xxwitem)
        {
            ((Control)sender).Dispose();
            // Disposing the card has already removed it from the panel, so Count no longer
            // includes it.
            _xcxButton.setCount(flowLayoutPanel_xcx.Controls.Count);
        }
    }
}
