/*
 * Modal payment step. The constructor shows the amount; the button handler posts paytype, the
 * rounded amount and the scanned code to the payment page and parses the JSON reply. On "success"
 * it stores the returned paytype and sets DialogResult.OK, after which the caller reads
 * getPaytypeId(). Any other reply shows its error-string, or a default message, and clears the
 * code box for the next scan.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using GarraRex.toast;
using GarraRex.web;

namespace GarraRex.sys
{
    /// <summary>
    /// 扫码支付: the customer's pay code (typed by the scanner, ended with Enter) goes with the amount
    /// to the payment page; the answer tells WeChat (11) or Alipay (12), read back with getPaytypeId().
    /// The money is in fen (yuan x 100), as PayCombForm passes it.
    /// </summary>
    public class ScanPayActivity : Form
    {
        private string _paytype;
        private float _money;
        /// <summary>
        /// Stays 0 until a successful reply sets it, so it only has meaning after the dialog ends
        /// with OK.
        /// </summary>
        private int _paytypeid = 0;

        private Label label_money;
        private Label label_prompt;
        private TextBox textBox_code;
        private Button button_okay;
        private Button button_cancel;

        public ScanPayActivity(string paytype, float money)
        {
            InitializeComponent();
            _paytype = paytype;
            _money = money;
            // _money is a float, so the division keeps fractions: 1250 becomes 12.5 before
            // formatting.
            label_money.Text = "支付金额：￥" + GlobalFunc.getSmartF2(money / 100);
        }

        public int getPaytypeId()
        {
            return _paytypeid;
        }

        private void button_okay_Click(object sender, EventArgs e)
        {
            string authcode = textBox_code.Text.Trim();
            if (authcode.Length == 0)
            {
                new miniToast().popUp("请扫描顾客的付款码", 1500);
                return;
            }
            // Math.Round rounds halves to even before the int cast: 1234.6 sends 1235, and 1234.5
            // sends 1234.
            string param = "code=pay-scan-code&phone=" + GlobalVar._current_phone + "&paytype=" + _paytype
                + "&money=" + (int)Math.Round(_money) + "&authcode=" + authcode;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在收款，请稍候...");
            dlg.Do(GlobalVar.weburl_paymentpage, param);
            string result = dlg.getResult();
            if (result == null || result.Length == 0)
            {
                MessageBox.Show("请求数据失败?");
                return;
            }
            JObject jobj = JObject.Parse(result);
            if (jobj["code"].ToString().Equals("success"))
            {
                _paytypeid = int.Parse(jobj["paytype"].ToString());
                // Setting DialogResult closes a dialog shown with ShowDialog and returns OK to the
                // caller.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(jobj["error-string"] != null ? jobj["error-string"].ToString() : "支付失败?", "扫码支付");
                textBox_code.Text = "";
            }
        }

        private void InitializeComponent()
        {
            this.label_money = new Label();
            this.label_prompt = new Label();
            this.textBox_code = new TextBox();
            this.button_okay = new Button();
            this.button_cancel = new Button();
            this.SuspendLayout();
            this.label_money.Location = new Point(12, 12);
            this.label_money.Size = new Size(300, 28);
            this.label_money.Font = new Font("宋体", 14F, FontStyle.Bold);
            this.label_money.ForeColor = Color.Red;
            this.label_prompt.Location = new Point(12, 50);
            this.label_prompt.Size = new Size(300, 20);
            this.label_prompt.Text = "请扫描顾客的微信或支付宝付款码：";
            this.textBox_code.Location = new Point(12, 74);
            this.textBox_code.Size = new Size(296, 28);
            this.textBox_code.Font = new Font("宋体", 14F);
            this.button_okay.Location = new Point(12, 118);
            this.button_okay.Size = new Size(140, 36);
            this.button_okay.Text = "确认收款";
            this.button_okay.FlatStyle = FlatStyle.Flat;
            this.button_okay.BackColor = Color.SteelBlue;
            this.button_okay.ForeColor = Color.White;
            this.button_okay.Click += new EventHandler(this.button_okay_Click);
            this.button_cancel.Location = new Point(168, 118);
            this.button_cancel.Size = new Size(140, 36);
            this.button_cancel.Text = "取消";
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(320, 166);
            this.Controls.Add(this.label_money);
            this.Controls.Add(this.label_prompt);
            this.Controls.Add(this.textBox_code);
            this.Controls.Add(this.button_okay);
            this.Controls.Add(this.button_cancel);
            this.AcceptButton = this.button_okay;
            this.CancelButton = this.button_cancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "扫码支付";
            this.ResumeLayout(false);
        }
    }
}
