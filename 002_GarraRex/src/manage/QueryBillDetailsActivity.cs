/*
 * Shows one bill's summary and item lines in a dialog, and offers reprinting and voiding of that
 * bill. A caller either passes a BillItem it already holds, or a bill id that QueryOneBillTask
 * fetches and parses into PaymentItem and BillItem, with readBillSupplement adding the optional
 * paihao, waimai and huiyuan data. Both paths store the bill in hadbillItem before
 * ReadBillFoodList fills the summary text and the grid, because that method reads several fields
 * from hadbillItem rather than from its argument. Voiding needs a confirmation, the administrator
 * password and a successful server reply. Printing goes either direct or to USB depending on the
 * device role.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using GarraRex.web;
using GarraRex.util;
using GarraRex.util.Structs;
using GarraRex.toast;
using GarraRex.print;
using System.Windows.Forms;
using GarraRex.dialog;
using System.Drawing;

namespace GarraRex.manage
{
    public class QueryBillDetailsActivity : System.Windows.Forms.Form
    {
        /// <summary>
        /// Bill shown by the form. It is null when the query path fails, which makes
        /// button_tui_Click refuse and button_print_Click do nothing.
        /// </summary>
        GlobalVar.BillItem hadbillItem;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button_print;
        private System.Windows.Forms.Button button_tui;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.RichTextBox richTextBox1;

        public QueryBillDetailsActivity(GlobalVar.BillItem bitem)
        {
            InitializeComponent();
            GlobalStyle.datagridview_simple(this.dataGridView1);
            GlobalStyle.DoubleBuffered(this.dataGridView1, true);
            this.hadbillItem = bitem;
            // bitem and its paymentItem must be non-null, because both the title and
            // ReadBillFoodList dereference them.
            this.Text = "帐单：" + bitem.paymentItem.billid;
            ReadBillFoodList(bitem);

        }

        public QueryBillDetailsActivity(string billid)
        {
            InitializeComponent();
            GlobalStyle.datagridview_simple(this.dataGridView1);
            GlobalStyle.DoubleBuffered(this.dataGridView1, true);
            this.Text = "帐单：" + billid;
            QueryOneBillTask(billid);
        }



        /// <summary>
        /// Adds a bit to the extended window style the base form would request. The property is
        /// read when the window handle is created, so the bit applies from the first paint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void QueryOneBillTask(string billidString)
        {
            // The request names its operation in the code field and carries the current phone and
            // the bill id as form fields.
            string postStr = "code=query-bill-by-id&phone=" + GlobalVar._current_phone + "&billid=" + billidString;
            string urlstr = GlobalVar.weburl_querypage;

            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在查询帐单，请稍候...");
            dlg.Do(urlstr, postStr);
            // getResult gives the response text of the request sent by Do. A null or empty result
            // counts as a failed query and closes the form.
            string result = dlg.getResult();
            if (result != null && result.Length > 0)
            {
                // The reply is a JSON object with a code field. Any code other than success or
                // error leaves the form open with an empty summary and hadbillItem still null.
                JObject jo = JObject.Parse(result);
                String code = jo["code"].ToString();
                if (code.CompareTo("success") == 0)
                {
                    JObject jsonObject = (JObject)jo["contents"];
                    GlobalVar.PaymentItem paymentItem = new GlobalVar.PaymentItem();
                    // Every field read here is required. A missing key yields a null token whose
                    // ToString throws, and float.Parse or int.Parse throw on text that is not a
                    // number in the current culture.
                    paymentItem.billid = jsonObject["billid"].ToString();
                    paymentItem.foodlist = jsonObject["foodlist"].ToString();
                    paymentItem.paymoney = float.Parse(jsonObject["paymoney"].ToString());
                    paymentItem.servicemoney = float.Parse(jsonObject["servicemoney"].ToString());
                    paymentItem.clearmoney = float.Parse(jsonObject["clearmoney"].ToString());
                    paymentItem.kouchumoney = float.Parse(jsonObject["kouchumoney"].ToString());
                    paymentItem.realpaymoney = float.Parse(jsonObject["realpaymoney"].ToString());
                    paymentItem.paydt = jsonObject["paydt"].ToString();
                    paymentItem.zhekoulv = int.Parse(jsonObject["zhekoulv"].ToString());
                    paymentItem.paytype = int.Parse(jsonObject["paytype"].ToString());
                    paymentItem.paylist = jsonObject["paylist"].ToString();

                    GlobalVar.BillItem bitem = new GlobalVar.BillItem();
                    bitem.foodcounts = float.Parse(jsonObject["foodcounts"].ToString());
                    bitem.seatname = jsonObject["seatname"].ToString();
                    bitem.state = int.Parse(jsonObject["state"].ToString());
                    bitem.staffname = jsonObject["staffname"].ToString();

                    bitem.paymentItem = paymentItem;

                    // kcwms is optional, so bills without it keep the PaymentItem defaults for the
                    // paihao, waimai and huiyuan fields.
                    if(jo["kcwms"] != null)
                    {
                        string kcwmcontent = jo["kcwms"].ToString();
                        this.readBillSupplement(bitem, kcwmcontent);
                    }

                    // This must come before ReadBillFoodList, which reads the huiyuan, paihao and
                    // waimai fields through hadbillItem and would otherwise dereference null.
                    this.hadbillItem = bitem;
                    ReadBillFoodList(bitem);

                }
                else if (code.CompareTo("error") == 0)
                {
                    String message = jo["error-string"].ToString();
                    System.Windows.Forms.MessageBox.Show("查询失败?-" + message, "错误");
                    Close();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("查询失败?", "错误");
                Close();
            }

        }

        //读取帐单补充信息
        private void readBillSupplement(GlobalVar.BillItem billItem, string kcwmcontent)
        {
            // Null or empty content leaves the bill untouched. Otherwise the JSON must contain
            // both type and huiyuan, or the ToString calls throw.
            if (kcwmcontent != null && kcwmcontent.Length > 0)
            {
                JObject jsonObj = JObject.Parse(kcwmcontent);
                int type = int.Parse(jsonObj["type"].ToString());
                // Type 0 fills only paihao and type 1 fills only the waimai fields. Other types
                // skip straight to the huiyuan part.
                if (type == 0)
                {
                    billItem.paymentItem.paihao = jsonObj["paihao"].ToString();
                }
                else if (type == 1)
                {
                    //解析外卖
                    string[] waimaisplits = jsonObj["waimai"].ToString().Split('/');
                    // Expects name/phone/address/time/packagefee/basefee with an optional seventh
                    // peisong fee. For example, "a/b/c/12:00/2/20/5" gives package 2, base 20 and
                    // peisong 5. With fewer than six parts no waimai field is set, and with
                    // exactly six wmpeisongfee keeps its previous value.
                    if (waimaisplits.Length >= 6)
                    {
                        billItem.paymentItem.wmusername = waimaisplits[0].Trim();
                        billItem.paymentItem.wmphone = waimaisplits[1].Trim();
                        billItem.paymentItem.wmaddress = waimaisplits[2].Trim();
                        billItem.paymentItem.wmtime = waimaisplits[3].Trim();
                        billItem.paymentItem.wmpackagefee = float.Parse(waimaisplits[4]);
                        billItem.paymentItem.wmbasefee = float.Parse(waimaisplits[5]);
                        if (waimaisplits.Length > 6)
                        {
                            billItem.paymentItem.wmpeisongfee = float.Parse(waimaisplits[6]);
                        }
                    }
                }
                //解析会员
                string huiyuanstr = jsonObj["huiyuan"].ToString();
                if (huiyuanstr.Length > 0)
                {
                    string[] huiyuansplits = huiyuanstr.Split('/');
                    // Needs at least name/jifen, with an optional third part for the number.
                    // "n/150/8801" sets usedhuiyuan, jifen 150 and number "8801". A single part
                    // leaves usedhuiyuan unchanged.
                    if (huiyuansplits.Length >= 2)
                    {
                        billItem.paymentItem.usedhuiyuan = true;
                        billItem.paymentItem.huiyuanname = huiyuansplits[0].Trim();
                        billItem.paymentItem.huiyuanjifen = int.Parse(huiyuansplits[1]);
                        if (huiyuansplits.Length > 2)
                        {
                            billItem.paymentItem.huiyuannumber = huiyuansplits[2];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds both views from scratch: it clears the summary text and grid, then refills them
        /// from the decoded food list.
        /// </summary>
        private void ReadBillFoodList(GlobalVar.BillItem bitem)
        {
            List<PrintItem> print_items = GlobalFunc.DecodeFoodListFromPaymentBill(bitem.paymentItem.foodlist);
            richTextBox1.Text = "";

            this.dataGridView1.Rows.Clear();
            // With no decoded items the summary and grid stay empty, but the button_tui visibility
            // check after this block still runs.
            if (print_items.Count > 0)
            {
                string paytypestr = GlobalFunc.getPayName(bitem.paymentItem.paytype);
                string billtypestr = GlobalFunc.getBillState(bitem.state);
                string billstr = "台位：" + bitem.seatname + "；出品数：" + GlobalFunc.getF2(bitem.foodcounts) + " 份";

                // Three layouts depending on state: -10 shows the unpaid amount and submit time;
                // -2 shows the closed amount and close time; every other state shows the fee,
                // discount and payment breakdown with the pay time.
                if (-10 == bitem.state)
                {
                    billstr += "\n未付款：" + GlobalFunc.getF2(bitem.paymentItem.paymoney) + " 元；提交时间：" + bitem.paymentItem.paydt;
                }
                else
                {
                    if (-2 != bitem.state)
                    {
                        billstr += "\n服务费：" + GlobalFunc.getF2(bitem.paymentItem.servicemoney) + " 元；折扣率：" + bitem.paymentItem.zhekoulv + "%";
                        billstr += "\n抹零金额：" + GlobalFunc.getF2(bitem.paymentItem.clearmoney) + " 元；优惠金额：" + GlobalFunc.getF2(bitem.paymentItem.kouchumoney);
                        billstr += "\n付款：" + GlobalFunc.getF2(bitem.paymentItem.paymoney) + " 元；支付方式：" + paytypestr;
                        // Paytype 100 also lists the split from paylist in parentheses.
                        if (100 == bitem.paymentItem.paytype)
                        {
                            //其它支付，只针对聚合支付
                            billstr += "(" + GlobalFunc.getPayList(bitem.paymentItem.paylist) + ")";
                        }
                    }
                    else
                    {
                        billstr += "\n关闭金额：" + GlobalFunc.getF2(bitem.paymentItem.paymoney) + " 元";
                    }

                    if (-2 == bitem.state)
                    {
                        billstr += "\n关闭时间：" + bitem.paymentItem.paydt;
                    }
                    else
                    {
                        billstr += "\n付款时间：" + bitem.paymentItem.paydt;
                    }
                }
                billstr += "\n帐单状态：" + billtypestr;
                // staffname must be non-null; an empty name omits the operator part.
                if (bitem.staffname.Length > 0)
                {
                    billstr += "；操作员：" + bitem.staffname;
                }
                //会员
                if (this.hadbillItem.paymentItem.usedhuiyuan)
                {
                    string huiyuanname = this.hadbillItem.paymentItem.huiyuanname;
                    if (huiyuanname.Length > 0)
                    {
                        // Paytype 20 labels the huiyuan as the payer; any other paytype labels
                        // them as the one who earned jifen.
                        if (20 == bitem.paymentItem.paytype)
                        {
                            billstr += "\n支付会员：" + huiyuanname;
                        }
                        else
                        {
                            billstr += "\n积分会员：" + huiyuanname;
                        }
                    }
                    //积分
                    billstr += "；本次积分：" + this.hadbillItem.paymentItem.huiyuanjifen;
                }
                //其它标签
                string paihaostr = this.hadbillItem.paymentItem.paihao;
                if (paihaostr.Length > 0)
                {
                    billstr += "\n牌号：" + paihaostr;
                }
                //外卖标签
                string wmphonestr = this.hadbillItem.paymentItem.wmphone;
                if (wmphonestr.Length > 0)
                {
                    billstr += "\n外卖电话：" + wmphonestr;
                }
                string wmaddress = this.hadbillItem.paymentItem.wmaddress;
                if (wmaddress.Length > 0)
                {
                    billstr += "\n外卖地址：" + wmaddress;
                }
                string wmtime = this.hadbillItem.paymentItem.wmtime;
                if (wmtime.Length > 0)
                {
                    billstr += "\n外卖时间：" + wmtime;
                }
                float wmpackagefee = this.hadbillItem.paymentItem.wmpackagefee;
                if (wmpackagefee > 0)
                {
                    billstr += "\n打包费：" + GlobalFunc.getF2(wmpackagefee);
                }
                float wmbasefee = this.hadbillItem.paymentItem.wmbasefee;
                if (wmbasefee > 0)
                {
                    billstr += "；起送费：" + GlobalFunc.getF2(wmbasefee);
                }
                float wmpeisongfee = this.hadbillItem.paymentItem.wmpeisongfee;
                if (wmpeisongfee > 0)
                {
                    billstr += "；配送费：" + GlobalFunc.getF2(wmpeisongfee);
                }
                this.richTextBox1.Text = billstr;
                // States -1, -2 and -10 get their own colours. Any other state keeps the green set
                // in the designer.
                if (-1 == hadbillItem.state)
                {
                    this.richTextBox1.ForeColor = Color.Red;
                }
                else if (-2 == hadbillItem.state)
                {
                    this.richTextBox1.ForeColor = Color.Blue;
                }
                else if (-10 == hadbillItem.state)
                {
                    this.richTextBox1.ForeColor = Color.Magenta;
                }

                for (int i = 0; i < print_items.Count; i++)
                {
                    PrintItem pi = print_items[i];

                    string namestring = pi.name;
                    // The display name joins the size, then a suffix for state -1 or 2. For
                    // example, a "Tea" with sizemodels "L" and state 2 shows as "Tea/L(赠)".
                    if (pi.sizemodels.Length > 0)
                    {
                        namestring += "/" + pi.sizemodels;
                    }
                    if (pi.state == -1)
                    {
                        namestring += "(退)";
                    }
                    else if (pi.state == 2)
                    {
                        namestring += "(赠)";
                    }
                    // The values are added in column order: 1-based index, name, counts, price.
                    this.dataGridView1.Rows.Add((i + 1), namestring, pi.counts, pi.price);
                }
            }
            // Any negative state hides button_tui, even when the food list was empty.
            if (bitem.state < 0)
            {
                this.button_tui.Visible = false;
            }
        }

        private void button_tui_Click(object sender, EventArgs e)
        {
            if (this.hadbillItem == null)
            {
                System.Windows.Forms.MessageBox.Show("无法退单!");
                return;
            }
            // Only states 0 and 10 may be voided. This also blocks positive states that the
            // hidden-button rule lets through.
            if (this.hadbillItem.state != 0 && this.hadbillItem.state != 10)
            {
                System.Windows.Forms.MessageBox.Show("无法退单!");
                return;
            }
            string billid = this.hadbillItem.paymentItem.billid;
            DialogResult dialogResult = MessageBox.Show("是否退除帐单：" + billid + "?" +
                "\n\n说明：1，退单后无法恢复；\n2，退单后会回收销售成品的库存；\n3，如果帐单选择了会员，退单后会扣除得到的积分；\n4，如果是会员支付帐单，退单后会退回销售金到余额；" +
                "\n5，其它支付的金额不会退款，请店主线下自行处理！\n\n", "云食", MessageBoxButtons.OKCancel);
            if (dialogResult != DialogResult.OK)
            {
                return;
            }
            //密码
            PassForm passForm = new PassForm("请输入管理员登录密码");
            // The password dialog is disposed on both the cancel and the continue path.
            if(DialogResult.OK != passForm.ShowDialog())
            {
                passForm.Dispose();
                return;
            }
            string password = passForm.getPassword();
            passForm.Dispose();

            // The password is escaped because it is free text placed inside a form-encoded body.
            string postStr = "code=blackout-payment-bill&phone=" + GlobalVar._current_phone + "&password=" + Uri.EscapeDataString(password) + "&billid=" + billid;
            string urlstr = GlobalVar.weburl_paymentpage;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在退除帐单，请稍候...");
            dlg.Do(urlstr, postStr);
            string result = dlg.getResult();

            // Unlike the query reply, success here is the bare text "success", not JSON.
            if (result!=null && result.CompareTo("success") == 0)
            {
                new GarraRex.toast.Notification("退单成功", 1700);
                // Setting DialogResult closes a modal form and tells the caller the bill changed.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // A null result shows the failure message with nothing appended after it.
                System.Windows.Forms.MessageBox.Show("退单失败?" + result, "错误");
            }
        }

        private void button_print_Click(object sender, EventArgs e)
        {
            if (this.hadbillItem != null)
            {
                // A main device prints directly; any other device queues the bill for USB printing
                // with the same arguments.
                if (GlobalVar._is_maindevice)
                {
                    PrintTask.gotoBillPrintTask(hadbillItem, 3, false);
                }
                else
                {
                    PrintTask.addBillPrintTask_ToUSB(hadbillItem, 3, false);
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks Escape as handled, so it is not processed further after Close.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The four grid columns match the order of the values passed to Rows.Add
        /// in ReadBillFoodList.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_print = new System.Windows.Forms.Button();
            this.button_tui = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.dataGridView1.Location = new System.Drawing.Point(12, 197);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(489, 357);
            this.dataGridView1.TabIndex = 2;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "出品名称";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 130;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "数量";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "单价";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // button_print
            // 
            this.button_print.BackColor = System.Drawing.Color.Black;
            this.button_print.FlatAppearance.BorderSize = 0;
            this.button_print.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_print.ForeColor = System.Drawing.Color.White;
            this.button_print.Location = new System.Drawing.Point(453, 558);
            this.button_print.Name = "button_print";
            this.button_print.Size = new System.Drawing.Size(48, 23);
            this.button_print.TabIndex = 5;
            this.button_print.Text = "打印";
            this.button_print.UseVisualStyleBackColor = false;
            this.button_print.Click += new System.EventHandler(this.button_print_Click);
            // 
            // button_tui
            // 
            this.button_tui.BackColor = System.Drawing.Color.Black;
            this.button_tui.FlatAppearance.BorderSize = 0;
            this.button_tui.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_tui.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_tui.ForeColor = System.Drawing.Color.White;
            this.button_tui.Location = new System.Drawing.Point(388, 558);
            this.button_tui.Name = "button_tui";
            this.button_tui.Size = new System.Drawing.Size(48, 23);
            this.button_tui.TabIndex = 5;
            this.button_tui.Text = "退单";
            this.button_tui.UseVisualStyleBackColor = false;
            this.button_tui.Click += new System.EventHandler(this.button_tui_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox1.ForeColor = System.Drawing.Color.Green;
            this.richTextBox1.Location = new System.Drawing.Point(12, 7);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox1.Size = new System.Drawing.Size(489, 184);
            this.richTextBox1.TabIndex = 6;
            this.richTextBox1.Text = "";
            // 
            // QueryBillDetailsActivity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 589);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.button_tui);
            this.Controls.Add(this.button_print);
            this.Controls.Add(this.dataGridView1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QueryBillDetailsActivity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QueryBillDetailsActivity";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
