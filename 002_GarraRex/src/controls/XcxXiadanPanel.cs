/*
 * Shows one incoming order as a card, with a header of seat, time, operator and remark, a grid of
 * its decoded bill lines, and a footer for takeaway or delivery details. The print button sends
 * the same bill to the kitchen print task. The delete button posts a removal request to the web
 * page, and an exact "success" reply raises OnXxdelete so the owner can drop the card. The item is
 * stored at the end of the constructor, and both handlers work from it.
 */
using GarraRex.print;
using GarraRex.toast;
using GarraRex.util;
using GarraRex.util.Structs;
using GarraRex.web;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace GarraRex.controls
{
    public partial class XcxXiadanPanel : UserControl
    {
        public delegate void sigXXHandle(object sender,xxwateritem xxwitem);
        public event sigXXHandle OnXxdelete;
        /// <summary>
        /// Both button handlers and the remark tooltip read this, and each checks it for null
        /// first.
        /// </summary>
        private xxwateritem _xxwitem;
        public XcxXiadanPanel(xxwateritem xxwitem)
        {
            InitializeComponent();
            this.Padding = new Padding(0);

            this.BackColor = GlobalVar.lightmojicolor;
            panel_xx.BackColor = GlobalVar.hemoucolor;
            panel_yy.BackColor = GlobalVar.lightmojicolor;

            GlobalStyle.datagridview_style_xx(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            List<GlobalVar.ChooseItem> chooseItemList = new List<GlobalVar.ChooseItem>();
            GlobalFunc.DecodeBillFromXml(xxwitem.billstring, chooseItemList);
            // The card is 25 px per bill line plus 100 for header and footer, so 3 lines give 175.
            // Past eight lines the designer's MaximumSize of 300 caps it and the grid scrolls
            // vertically.
            this.Height = chooseItemList.Count * 25 + 100;

            label_seatname.Text = "台位：" + GlobalFunc.getSeatItemByCodeId(xxwitem.seatcodeid).name;
            // Substring(5, 11) keeps characters 5 to 15, so a value shaped like "yyyy-MM-dd
            // HH:mm:ss" shows as "MM-dd HH:mm". A string shorter than 16 characters throws here.
            label_time.Text = "时间：" + xxwitem.waterdt.Substring(5, 11);
            label_operator.Text = "操作员：" + xxwitem.staffname;
            label_remark.Text = "备注：" + xxwitem.remarks;
            // Seat code "-1001" shows money and pickup number, and "-1002" shows money, phone and
            // address. Any other seat hides the footer text.
            if (xxwitem.seatcodeid.CompareTo("-1001") == 0)
            {
                label_kcwm.Text = "金额：" + GlobalFunc.getSmartF2(xxwitem.money) + "；牌号：" + xxwitem.paihao;
            }
            else if (xxwitem.seatcodeid.CompareTo("-1002") == 0)
            {
                label_kcwm.Text = "金额：" + GlobalFunc.getSmartF2(xxwitem.money) + "；配送：" + xxwitem.wmphone+"，"+xxwitem.wmaddress;
            }
            else
            {
                label_kcwm.Visible = false;
            }

            // A row reads like "name/size/taste[practice]", with each part left out when empty.
            // Price 12, count 2 and unit U give "￥12*2U".
            for (int i = 0; i < chooseItemList.Count; i++)
            {
                GlobalVar.ChooseItem line = chooseItemList[i];
                string foodname = line.foodItem.name;
                if (line.sizemodels.Length > 0)
                {
                    foodname += "/" + line.sizemodels;
                }
                if (line.tastes.Length > 0)
                {
                    foodname += "/" + line.tastes;
                }
                string foodpractice = line.practice;
                if (foodpractice.Length > 0)
                    foodname += "[" + foodpractice + "]";

                string priceto = "￥" + line.price.ToString() + "*" + line.counts.ToString() + line.foodItem.unit;

                dataGridView1.Rows.Add(i + 1, foodname, priceto);
            }

            this._xxwitem = xxwitem;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000;  // Turn on WS_EX_COMPOSITED  
                return cp;
            }
        }

        private void button_print_Click(object sender, EventArgs e)
        {
            if (_xxwitem != null)
            {
                PrintTask.gotoKitchenPrintTask(_xxwitem.billstring, _xxwitem.seatcodeid,
                        _xxwitem.type, _xxwitem.wmusername, _xxwitem.wmphone, _xxwitem.wmaddress, _xxwitem.wmtime,
                        _xxwitem.paihao, _xxwitem.staffname, _xxwitem.remarks);
            }
        }


        /// <summary>
        /// Receives the web reply through the callback handed over with the captured
        /// SynchronizationContext. A non-null reply other than "success" shows a toast, and the
        /// button is re-enabled in every case.
        /// </summary>
        private void syncwebrequeststring(object obj){
            if (obj != null) {
                string str = obj.ToString() ;
                if (str != null && str.CompareTo("success") == 0) {
                    OnXxdelete(this, _xxwitem);
                } else {
                    new miniToast().popUp("请求失败?", 1700);
                }
            }

            button_delete.Enabled = true;
        }
        private void button_delete_Click(object sender, EventArgs e)
        {
            if (_xxwitem != null) {

                // The button stays disabled until the reply arrives, so repeated clicks cannot
                // send duplicate removals.
                button_delete.Enabled = false;
                String param = "code=remove-one-xcxxiadan-water&phone=" + GlobalVar._current_phone
                    + "&waterid=" + _xxwitem.id.ToString();
                SyncContextTask syncTask = new SyncContextTask() ;
                syncTask.Do(GlobalVar.weburl_xcxxiadanpage, param, SynchronizationContext.Current, new SendOrPostCallback(syncwebrequeststring));
            }
        }

        private void label_remark_MouseEnter(object sender, EventArgs e)
        {
            if (_xxwitem != null) {
                if (_xxwitem.remarks != "") {
                    // The label is clipped with an ellipsis at 160 px, so the full remark shows
                    // here for 5 seconds.
                    toolTip1.Show(_xxwitem.remarks, label_remark,5000);
                }
            }
        }
    }
}
