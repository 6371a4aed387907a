/*
 * Runs a modal dialog that splits one bill across exactly two payment methods. The constructor
 * builds a list of method entries and one grid row per entry, in the same order. Clicks or Tab
 * assign amounts to entries, and Enter or the button checks that two entries carry amounts summing
 * to the bill. A member-balance entry is checked against the member's balance, and a scan entry
 * first goes through a remote lookup and a ScanPayActivity dialog. gotoCombPayment then posts
 * member data and, on success, writes the pair into _pStructs and sets DialogResult to OK, after
 * which callers read it with getPayStructs.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarraRex.web;
using GarraRex.dialog;

namespace GarraRex.sys
{
    public class PayCombForm : Form
    {
        /// <summary>
        /// Bill total that the two chosen amounts must match, compared after both sides are
        /// formatted with getSmartF2.
        /// </summary>
        float _billmoney = 0;
        /// <summary>
        /// Result handed back through getPayStructs; filled by buildJiFenForHuiyuan and
        /// gotoCompleteCombPay.
        /// </summary>
        GlobalVar.PayStructs _pStructs = new GlobalVar.PayStructs();
        /// <summary>
        /// One entry per grid row, in row order; a payvalue of 0 means the entry is not chosen.
        /// </summary>
        List<paytypeitem> paytypeitems = new List<paytypeitem>();
        /// <summary>
        /// A payment method entry: payid is the code written into the paylist, and payvalue is the
        /// amount assigned in this dialog.
        /// </summary>
        private class paytypeitem
        {
            public int payid;
            public string payname = "";
            public float payvalue;

            public paytypeitem(int id, string name)
            {
                payid = id;
                payname = name;
            }
        }

        /// <summary>
        /// When both the member and its type are non-null, the member-balance row is offered and
        /// the points request runs even if the balance is not used.
        /// </summary>
        GarraRex.util.Structs.HuiyuanItem _huiyuan;
        GarraRex.util.Structs.HytypeItem _hytype;

        private IContainer components = null;
        private DataGridView dataGridView1;
        private Button button_okay;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private Label label3;

        public PayCombForm(float money, GarraRex.util.Structs.HuiyuanItem huiyuan, GarraRex.util.Structs.HytypeItem hytype)
        {
            InitializeComponent();
            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _billmoney = money;
            _huiyuan = huiyuan;
            _hytype = hytype;

            // Grid rows are added in the same order as paytypeitems and the columns do not sort, so
            // a grid row index is used directly as a list index. Payid codes: 0 is cash; i + 1 is
            // the terminal method at _pospayItems index i (disabled entries leave gaps); 20 is
            // member balance; 1112 is the scan placeholder.
            paytypeitems.Add(new paytypeitem(0, "现金支付"));
            // Only entries with state 1 get a row, but the id keeps the original index, so with
            // three terminal methods where the second is off, ids 1 and 3 are used.
            for (int i = 0; i < GlobalVar._pospayItems.Count; i++) {
                GlobalVar.PosPayItem pi = GlobalVar._pospayItems[i];
                if (1 == pi.state) {
                    paytypeitems.Add(new paytypeitem(i + 1, pi.alias));
                }
            }
            if (_huiyuan != null && _hytype != null) {
                paytypeitems.Add(new paytypeitem(20, "会员余额支付"));
            }
            paytypeitems.Add(new paytypeitem(1112, "扫码支付"));
            for (int i = 0; i < paytypeitems.Count; i++) {
                dataGridView1.Rows.Add(new object[] { paytypeitems[i].payname, "" });
            }
            // The cash row is always added first, so row 0 exists here.
            dataGridView1.Rows[0].Selected = true;
            // Whenever the button loses focus, the handler below takes focus back.
            button_okay.LostFocus += new EventHandler(button_okay_LostFocus);
        }

        /// <summary>
        /// Returns focus to the button each time it leaves; the read-only grid is driven by the
        /// keys handled in ProcessCmdKey.
        /// </summary>
        private void button_okay_LostFocus(object sender, EventArgs e)
        {
            button_okay.Focus();
        }

        /// <summary>
        /// Adds an extended window style flag to the form's creation parameters.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cParms = base.CreateParams;
                cParms.ExStyle |= 0x02000000;
                return cParms;
            }
        }

        /// <summary>
        /// Collects entries with a positive amount in grid order, so choose[0] is always the upper
        /// of the chosen rows.
        /// </summary>
        private List<paytypeitem> getchoosepaylist()
        {
            List<paytypeitem> list = new List<paytypeitem>();
            foreach (paytypeitem pi in paytypeitems) {
                if (pi.payvalue > 0){
                    list.Add(pi);
                }
            }
            return list;
        }
        
        /// <summary>
        /// Requires exactly two chosen entries whose formatted sum equals the formatted bill; e.g.
        /// bill 100 with cash 60 and a terminal 40 passes, while cash 60 alone fails. The balance
        /// check runs first, and a scan entry diverts to gotoScanPayment, which calls
        /// gotoCombPayment only after the scan dialog returns OK.
        /// </summary>
        private void button_okay_Click(object sender, EventArgs e)
        {
            //暂时只支持两种组合支付
            List<paytypeitem> choose = getchoosepaylist();
            string money_choose = GlobalFunc.getSmartF2(choose.Sum(p => p.payvalue));
            string money_bill = GlobalFunc.getSmartF2(_billmoney);
            if (2 != choose.Count || false == money_choose.Equals(money_bill)) {
                new GarraRex.toast.miniToast().popUp("请选择两种支付!", 1700); return;
            }
            paytypeitem item1 = choose[0];
            paytypeitem item2 = choose[1];
            //如果有会员支付判断会员余额是否足够
            if (20 == item1.payid || 20 == item2.payid) {
                // Entry 20 exists only when _huiyuan and _hytype are set, so a member is present
                // here.
                float huiyuannoney = _huiyuan.moneys;
                float hypaymoney = (20 == item1.payid ? item1.payvalue : item2.payvalue);
                if (huiyuannoney - hypaymoney < 0.0f) {
                    new GarraRex.toast.miniToast().popUp("会员金额不足!", 1700); return;
                }
            }
            //如果有扫描支付判断是否可以支付成功
            if (1112 == item1.payid || 1112 == item2.payid) {
                float scanmoney = (1112 == item1.payid ? item1.payvalue : item2.payvalue);
                gotoScanPayment(scanmoney, choose); return;
            }
            //执行支付操作
            gotoCombPayment(choose);
        }

        /// <summary>
        /// Returns the selected row index, or -1 when no row is selected; MultiSelect is off, so at
        /// most one row is selected.
        /// </summary>
        private int getselectindex()
        {
            if (dataGridView1.SelectedRows.Count > 0) {
                return dataGridView1.SelectedRows[0].Index;
            }
            return -1;
        }

        /// <summary>
        /// Toggles the selected entry. With no amount entered yet, it prompts for one; once any
        /// amount exists, a chosen row is cleared and an empty row takes the rest of the bill. E.g.
        /// bill 100 with cash 60 typed: clicking a terminal row fills 40, and clicking a third row
        /// does nothing because the remainder is 0.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int idx = getselectindex();
            if (idx < 0) return;
            paytypeitem pi = paytypeitems[idx];
            // The sum over all entries decides whether this is the first amount.
            float sum = paytypeitems.Sum(p => p.payvalue);
            if (sum > 0) { //有金额
                if (pi.payvalue > 0) { //当前项有金额 删除选择
                    pi.payvalue = 0;
                    dataGridView1.Rows[idx].Cells[1].Value = "";
                } else { //当前项没金额 添加选择
                    float remainder = _billmoney - sum;
                    if (remainder > 0) { //还有剩余
                        pi.payvalue = remainder;
                        dataGridView1.Rows[idx].Cells[1].Value = GlobalFunc.getSmartF2(remainder);
                    }
                }
            } else { //无金额 添加选择
                InputNumber dlg = new InputNumber("输入金额：", "");
                if (DialogResult.OK == dlg.ShowDialog()) {
                    float money = 0;
                    // Unparseable input leaves money at 0, so nothing is set.
                    float.TryParse(dlg.getContent(), out money);
                    if (money > 0) {
                        pi.payvalue = money;
                        dataGridView1.Rows[idx].Cells[1].Value = GlobalFunc.getSmartF2(money);
                    }
                }
                dlg.Dispose();
            }
        }

        /// <summary>
        /// When a member is attached, the points request runs even if neither entry is member
        /// balance, with 0 as the balance amount; without a member it is skipped and huiyuanOk
        /// stays true.
        /// </summary>
        private void gotoCombPayment(List<paytypeitem> choose)
        {
            paytypeitem item1 = choose[0];
            paytypeitem item2 = choose[1];
            //判断是否使用会员 组建数据包
            bool huiyuanOk = true;
            if (20 == item1.payid || 20 == item2.payid) {
                float hypaymoney = (20 == item1.payid ? item1.payvalue : item2.payvalue);
                huiyuanOk = buildJiFenForHuiyuan(_billmoney, hypaymoney);
            } else if (_huiyuan != null && _hytype != null) {
                huiyuanOk = buildJiFenForHuiyuan(_billmoney, 0);
            }
            if (true == huiyuanOk) {
                gotoCompleteCombPay(choose);
            } else {
                new GarraRex.toast.miniToast().popUp("支付失败?", 1700);
            }
        }

        private void gotoCompleteCombPay(List<paytypeitem> choose)
        {
            paytypeitem item1 = choose[0];
            paytypeitem item2 = choose[1];
            // Builds id:amount;id:amount in grid order; for cash plus terminal entry 3 it starts
            // with 0: and the second part with 3:, with amounts formatted by getSmartF2.
            string paylist = item1.payid.ToString() + ":" + GlobalFunc.getSmartF2(item1.payvalue)
                + ";" + item2.payid.ToString() + ":" + GlobalFunc.getSmartF2(item2.payvalue);
            _pStructs.paylist = paylist;
            Console.WriteLine("comb pay list:"+paylist);
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        public GlobalVar.PayStructs getPayStructs()
        {
            return _pStructs;
        }

        /// <summary>
        /// Points earned are the bill divided by the type's score rule, truncated; e.g. bill 250
        /// with score 100 gives 2, and a score of 0 or less gives none. Member fields are stored in
        /// _pStructs before the request, and the server's scores and moneys are added on success.
        /// Returns false on an error code, an empty reply or any other code.
        /// </summary>
        private bool buildJiFenForHuiyuan(float billmoney, float hypaymoney)
        {
            int jifen_rule = _hytype.score;
            int jifen_geted = 0;
            if (jifen_rule > 0) {
                jifen_geted = (int)(billmoney / jifen_rule);
            }
            _pStructs.usedhuiyuan = true;
            _pStructs.huiyuanjifen = jifen_geted;
            _pStructs.huiyuanrebate = _hytype.rebate;
            _pStructs.huiyuanname = _huiyuan.name;
            _pStructs.huiyuannumber = _huiyuan.getHyNumber();
            string ws_data = null;
            // ispayhuiyuan carries the bool's text form, True or False.
            string ws_args = "code=pay-huiyuan-balance"
                + "&phone=" + GlobalVar._current_phone
                + "&huiyuanid=" + _huiyuan.id
                + "&money=" + hypaymoney
                + "&jifen=" + jifen_geted
                + "&ispayhuiyuan=" + (hypaymoney > 0);
            string weburl = GlobalVar.weburl_huiyuanpage;
            WebAsyncTaskDlg webdlg = new WebAsyncTaskDlg("正在准备支付，请稍候...");
            webdlg.Do(weburl, ws_args);
            ws_data = webdlg.getResult();
            // A null or empty reply is treated as a failed request.
            if (ws_data != null && ws_data.Length > 0) {
                JObject jobj = JObject.Parse(ws_data);
                string retcode = jobj["code"].ToString();
                if (retcode.Equals("success")) {
                    int scores = int.Parse(jobj["scores"].ToString());
                    float moneys = float.Parse(jobj["moneys"].ToString());
                    _pStructs.huiyuanscores = scores;
                    _pStructs.huiyuanmoneys = moneys;
                    return true;
                }
                else if (retcode.CompareTo("error") == 0) {
                    MessageBox.Show(jobj["error-string"].ToString());
                }
            }
            else {
                MessageBox.Show("请求数据失败?");
            }
            return false;
        }

        /// <summary>
        /// Looks up the scan merchant settings remotely, and both the merchant number and the
        /// paytype must be non-empty before the scan dialog opens. On OK, the scan entry's 1112
        /// placeholder is replaced by the id ScanPayActivity reports, and the pair then goes
        /// through gotoCombPayment like any other.
        /// </summary>
        private void gotoScanPayment(float scanmoney, List<paytypeitem> choose)
        {
            if (scanmoney > 0) {
                string ws_args = "code=query-inn-by-name"
                    + "&phone=" + GlobalVar._current_phone
                    + "&name=wxpays";
                string weburl = GlobalVar.weburl_innpage;
                WebAsyncTaskDlg webdlg = new WebAsyncTaskDlg("正在获取数据，请稍候...");
                webdlg.Do(weburl, ws_args);
                string wxmsg = webdlg.getResult();
                if (wxmsg != null && wxmsg.Length > 0) {
                    JObject jobj = JObject.Parse(wxmsg);
                    JObject child = (JObject)jobj["wxpays"];
                    string shanghuhao = child["shanghuhao"].ToString();
                    string paytype = child["paytype"].ToString();
                    if (shanghuhao.Length > 0 && paytype.Length > 0) {
                        // The amount passed to the scan dialog is scanmoney times 100, e.g. 12.5
                        // becomes 1250.
                        float money = scanmoney * 100;
                        ScanPayActivity scan = new ScanPayActivity(paytype, money);
                        if (DialogResult.OK == scan.ShowDialog()) {
                            int scan_pay_type_id = scan.getPaytypeId();
                            paytypeitem item1 = choose[0];
                            paytypeitem item2 = choose[1];
                            if (1112 == item1.payid) {
                                item1.payid = scan_pay_type_id;
                            } else {
                                item2.payid = scan_pay_type_id;
                            }
                            //获取扫描支付到的type_id
                            gotoCombPayment(choose);
                        }
                        scan.Dispose();
                    } else {
                        MessageBox.Show("本帐号还未开通扫码支付功能。如要开通加微信咨询。\n微信：12300000000"); return;
                    }
                } else {
                    MessageBox.Show("请求数据失败?"); return;
                }
            } else {
                MessageBox.Show("支付金额无效");
            }
        }

        /// <summary>
        /// Moves the selection one row and wraps at both ends, e.g. Up on row 0 goes to the last
        /// row; setting the first displayed row keeps the new row in view.
        /// </summary>
        private void chnagepayitem(int direction)
        {
            int idx = getselectindex();
            if (idx < 0) return;
            idx += direction;
            if (idx < 0) idx = dataGridView1.RowCount - 1;
            if (idx >= dataGridView1.RowCount) idx = 0;
            dataGridView1.Rows[idx].Selected = true;
            dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows[idx].Index;
        }

        /// <summary>
        /// Tab acts like clicking the selected row, Return like the pay button, Up and Down move
        /// the selection, and Escape closes; returning true keeps the grid from also handling these
        /// keys.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData) {
                case Keys.Tab:
                    dataGridView1_CellMouseClick(this, null); return true;
                case Keys.Return:
                    button_okay_Click(this, null); return true;
                case Keys.Up:
                    chnagepayitem(-1); return true;
                case Keys.Down:
                    chnagepayitem(1); return true;
                case Keys.Escape:
                    Close(); return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, button and hint label; both columns are read-only and not sortable,
        /// which keeps row indices aligned with paytypeitems.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle moneyStyle = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.button_okay = new Button();
            this.label3 = new Label();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // dataGridView1
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2 });
            this.dataGridView1.Location = new Point(2, 28);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            rowsStyle.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.dataGridView1.RowsDefaultCellStyle = rowsStyle;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.RowTemplate.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(288, 369);
            this.dataGridView1.StandardTab = true;
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            // Column1
            this.Column1.HeaderText = "支付名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Column2
            moneyStyle.ForeColor = Color.Red;
            this.Column2.DefaultCellStyle = moneyStyle;
            this.Column2.HeaderText = "金额";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // button_okay
            this.button_okay.BackColor = Color.SteelBlue;
            this.button_okay.FlatAppearance.BorderSize = 0;
            this.button_okay.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            this.button_okay.FlatStyle = FlatStyle.Flat;
            this.button_okay.Font = new Font("宋体", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button_okay.ForeColor = Color.White;
            this.button_okay.Location = new Point(86, 403);
            this.button_okay.Name = "button_okay";
            this.button_okay.Size = new Size(118, 31);
            this.button_okay.TabIndex = 0;
            this.button_okay.Text = "确认支付";
            this.button_okay.UseVisualStyleBackColor = false;
            this.button_okay.Click += new EventHandler(this.button_okay_Click);
            // label3
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 9F);
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(30, 3);
            this.label3.Name = "label3";
            this.label3.Size = new Size(227, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "按上下选择；按TAB输入金额；按回车支付";
            // PayCombForm
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(294, 442);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button_okay);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PayCombForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "组合支付(选择两种支付方式)";
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
