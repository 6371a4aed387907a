/*
 * For administrators, five settings are loaded at once when the form is first shown, each through
 * its own WebAsyncTask with its own callback. Each callback fills one private field and re-enables
 * its control. Click handlers open modal editors seeded from those fields. The dynamic-info,
 * confirmation-code and checkbox handlers then post changes synchronously through WebAsyncTaskDlg
 * and keep the new value only on a "success" reply. Non-administrators get a narrowed form that
 * shows only the three QR-code groups.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using GarraRex.web;
using GarraRex.dialog;
namespace GarraRex.manage
{
    public partial class ScanIntroduceActivity : Form
    {
        /// <summary>
        /// The three fee fields start at 0 and are replaced by slotwaimaifeerequeststring or by an
        /// OK from WaimaiFeeForm; they seed that dialog and build the button text.
        /// </summary>
        private float _packagemoney = 0;
        private float _basefeemoney = 0;
        private float _peisongmoney = 0;
        /// <summary>
        /// Times are kept as text and compared with CompareTo, so fixed-width zero-padded values
        /// sort in clock order; begin greater than end marks a span past midnight.
        /// </summary>
        private string _dinnerbegintime = "00:00";
        private string _dinnerendtime = "23:59";

        private string _wmbegintime = "00:00";
        private string _wmendtime = "23:59";

        /// <summary>
        /// "无" means no code is set; button_xcxdowncode_Click maps it back to an empty prefill.
        /// </summary>
        private string _xcxdowncode = "无";

        /// <summary>
        /// Empty means nothing has been loaded, so bt_setdynamicinfo_Click opens its input without
        /// preset content.
        /// </summary>
        private string _xcxdynamicinfo = "";
        public ScanIntroduceActivity()
        {
            InitializeComponent();

            if (!GlobalVar._is_administrator)
            {
                // groupBox2 starts at x 452, so a width of 450 crops it off along with the hiding;
                // only the three left-hand groups remain.
                this.Width = 450;
                this.groupBox2.Visible = false;
                this.checkBox1.Visible = false;
            }
        }

        private void button_seatqrcode_Click(object sender, EventArgs e)
        {
            SeatsQrcode f = new SeatsQrcode();
            f.ShowDialog();
        }

        private void button_kuaichanqrcode_Click(object sender, EventArgs e)
        {
            // Both QR buttons open the same dialog and differ only in the number passed.
            PrintQrcodeActivity f = new PrintQrcodeActivity(-1001);
            f.ShowDialog();
        }

        private void button_waimaiqrcode_Click(object sender, EventArgs e)
        {
            PrintQrcodeActivity f = new PrintQrcodeActivity(-1002);
            f.ShowDialog();
        }

        /// <summary>
        /// Requests are sent only for administrators, so non-administrators never see loaded
        /// values. Each callback touches only its own field and control, so the replies may arrive
        /// in any order.
        /// </summary>
        private void ScanIntroduceActivity_Shown(object sender, EventArgs e)
        {
            if (GlobalVar._is_administrator)
            {
                String postBackUrl = GlobalVar.weburl_dynamicpage;
                // The checkbox stays disabled until slotpaymodelrequeststring gets a non-empty
                // reply, so it cannot be toggled before the real state is known.
                this.checkBox1.Enabled = false;
                String postDataStr = "code=get-xcx-payment-model&phone=" + GlobalVar._current_phone;
                WebAsyncTask mSyncTask= new WebAsyncTask();
                mSyncTask.Do(postBackUrl, postDataStr, this, slotpaymodelrequeststring);


                // Blanking and disabling the buttons keeps their designer defaults from being
                // shown or edited as if they were loaded values.
                this.button_opendoortime.Text = "";
                this.button_opendoortime.Enabled = false;
                String postDataStr2 = "code=get-dinner-time&phone=" + GlobalVar._current_phone;
                WebAsyncTask mSyncTask2 = new WebAsyncTask();
                mSyncTask2.Do(postBackUrl, postDataStr2, this, slotopendoortimerequeststring);

                this.button_waimaifee.Text = "";
                this.button_waimaifee.Enabled = false;
                String postDataStr1 = "code=get-waimai-fee&phone=" + GlobalVar._current_phone;
                WebAsyncTask mSyncTask1 = new WebAsyncTask();
                mSyncTask1.Do(postBackUrl, postDataStr1, this, slotwaimaifeerequeststring);

                this.button_xcxdowncode.Text = "";
                this.button_xcxdowncode.Enabled = false;
                String postDataStr3 = "code=get-xcx-down-code&phone=" + GlobalVar._current_phone;
                WebAsyncTask mSyncTask3 = new WebAsyncTask();
                mSyncTask3.Do(postBackUrl, postDataStr3, this, slotcoderequeststring);

                // The dynamic-info button is not disabled; if it is clicked before this reply
                // arrives, the input opens empty.
                String postDataStr5 = "code=get-xcx-dynamic-info&phone=" + GlobalVar._current_phone;
                WebAsyncTask mSyncTask5 = new WebAsyncTask();
                mSyncTask5.Do(postBackUrl, postDataStr5, this, slotdynamicrequeststring);
            }

        }

        /// <summary>
        /// Only the exact reply "on" checks the box, and any other non-empty reply unchecks it. A
        /// null or empty reply leaves the box disabled with no handler attached.
        /// </summary>
        private void slotpaymodelrequeststring(String result)
        {
            if (result != null && result.Length > 0)
            {
                if (result.Equals("on"))
                {
                    this.checkBox1.Checked = true;
                } else
                {
                    this.checkBox1.Checked = false;
                }
                this.checkBox1.Enabled = true;
                // The handler is attached only after Checked is set, so loading the stored value
                // does not post it straight back to the server.
                this.checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            }
        }

        /// <summary>
        /// Posts the new state synchronously. A null or any non-"success" result is treated as
        /// failure.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            String modelstr = this.checkBox1.Checked ? "on" : "off";
            String postBackUrl = GlobalVar.weburl_dynamicpage;
            String postDataStr = "code=put-xcx-normalseat-model&phone=" + GlobalVar._current_phone + "&model=" + modelstr;
            WebAsyncTaskDlg mSyncTask = new WebAsyncTaskDlg("正在设置，请稍候...");
            mSyncTask.Do(postBackUrl, postDataStr);
            String resultstr = mSyncTask.getResult();
            if (resultstr != "success") {
                MessageBox.Show("设置数据失败?");
                // The server kept the old setting, so the box goes back to it.
                this.checkBox1.CheckedChanged -= checkBox1_CheckedChanged;
                // Without the detach above, this revert would fire the handler again and send
                // another request.
                this.checkBox1.Checked = !this.checkBox1.Checked;
                this.checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            }
        }

        /// <summary>
        /// The reply is JSON with begintime and endtime. A parse failure or a missing key throws
        /// and is caught, so the button stays disabled with blank text.
        /// </summary>
        private void slotopendoortimerequeststring(String result)
        {
            if (result != null && result.Length > 0)
            {
                try
                {
                    JObject r1 = JObject.Parse(result);
                    _dinnerbegintime = r1["begintime"].ToString();
                    _dinnerendtime = r1["endtime"].ToString();
                    this.button_opendoortime.Enabled = true;
                    String txt0 = "[堂食营业时段] " + _dinnerbegintime + "-" + _dinnerendtime;
                    // Example: "22:00" against "06:00" gives CompareTo > 0, so the text ends with
                    // "(次日)".
                    if (_dinnerbegintime.CompareTo(_dinnerendtime) > 0)
                    {
                        txt0 += "(次日)";
                    }
                    this.button_opendoortime.Text = txt0;

                } 
                catch (Exception e)
                {

                }
            }
        }

        /// <summary>
        /// The dialog is seeded with the current times. Only on OK are the fields and text
        /// replaced; this handler itself makes no network call.
        /// </summary>
        private void button_opendoortime_Click(object sender, EventArgs e)
        {
            OpendoorTimeSet f = new OpendoorTimeSet(_dinnerbegintime, _dinnerendtime);
            if (DialogResult.OK == f.ShowDialog())
            {
                _dinnerbegintime = f.getBeginTime();
                _dinnerendtime = f.getEndTime();

                String txt0 = "[堂食营业时段] " + _dinnerbegintime + "-" + _dinnerendtime;
                if (_dinnerbegintime.CompareTo(_dinnerendtime) > 0)
                {
                    txt0 += "(次日)";
                }
                this.button_opendoortime.Text = txt0;
            }
        }


        /// <summary>
        /// packagemoney, basefeemoney, wmbegintime and wmendtime must be present. peisongmoney is
        /// optional and keeps its previous value, 0 at start, when absent.
        /// </summary>
        private void slotwaimaifeerequeststring(String result)
        {
            if (result != null && result.Length > 0)
            {
                try
                {
                    JObject r1 = JObject.Parse(result);
                    _packagemoney = float.Parse(r1["packagemoney"].ToString());
                    _basefeemoney = float.Parse(r1["basefeemoney"].ToString());

                    if (r1["peisongmoney"] != null)
                    {
                        _peisongmoney = float.Parse(r1["peisongmoney"].ToString());
                    }
                    _wmbegintime = r1["wmbegintime"].ToString();
                    _wmendtime = r1["wmendtime"].ToString();
                    this.button_waimaifee.Enabled = true;
                    String txt0 = "营业时段：" + _wmbegintime + "-" + _wmendtime;
                    if (_wmbegintime.CompareTo(_wmendtime) > 0)
                    {
                        txt0 += "(次日)";
                    }
                    // Example: 1, 20 and 5 with 22:00-02:00 shows the three fees in yuan followed
                    // by the hours, with "(次日)" appended because "22:00" sorts after "02:00".
                    this.button_waimaifee.Text = "[外卖及时段] 打包费："+_packagemoney.ToString() + "元；起送费：" + _basefeemoney.ToString() + "元；配送费：" + _peisongmoney.ToString() + "元；" + txt0;
                }
                catch (Exception e)
                {

                }
            }
        }

        private void button_waimaifee_Click(object sender, EventArgs e)
        {
            // All five current values seed the form, and an OK overwrites every one of them from
            // its getters.
            WaimaiFeeForm f = new WaimaiFeeForm(_packagemoney, _basefeemoney, _peisongmoney, _wmbegintime, _wmendtime);
            if (DialogResult.OK == f.ShowDialog())
            {
                _basefeemoney = f.getBaseFee();
                _packagemoney = f.getPackageFee();
                _peisongmoney = f.getPeisongFee();
                _wmbegintime = f.getBeginTime();
                _wmendtime = f.getEndTime();

                String txt0 = "营业时段：" + _wmbegintime + "-" + _wmendtime;
                if (_wmbegintime.CompareTo(_wmendtime) > 0)
                {
                    txt0 += "(次日)";
                }
                this.button_waimaifee.Text = "[外卖及时段] 打包费："+_packagemoney.ToString() + "元；起送费：" + _basefeemoney.ToString() + "元；配送费：" + _peisongmoney.ToString() + "元；" + txt0;

            }
        }

        /// <summary>
        /// The reply is plain text, not JSON. An empty reply becomes "无", and a null reply leaves
        /// the button disabled and blank.
        /// </summary>
        private void slotcoderequeststring(String result)
        {
            if (result != null)
            {
                _xcxdowncode = (result.Length > 0)?result:"无";
                this.button_xcxdowncode.Enabled = true;
                this.button_xcxdowncode.Text = "扫码点餐下单确认码：" + _xcxdowncode;
            }
        }

        private void button_xcxdowncode_Click(object sender, EventArgs e)
        {
            String strcode = "";
            // The sentinel "无" is not put into the input as a code, so the dialog prefill stays
            // empty.
            if (_xcxdowncode != "" && _xcxdowncode != "无") {
                strcode = _xcxdowncode;
            }
            InputNumber numberdlg = new InputNumber("请输入最多两位数字：", strcode);
            numberdlg.setOnlyDigit(2);
            if (DialogResult.OK == numberdlg.ShowDialog()) {
                String code = numberdlg.getContent();
                // An empty entry is sent as an empty downcode value.
                String postDataStr = "code=put-xcx-down-code&phone=" + GlobalVar._current_phone + "&downcode=" + code;
                String postBackUrl = GlobalVar.weburl_dynamicpage;
                WebAsyncTaskDlg  mSyncTask = new WebAsyncTaskDlg("正在保存数据，请稍候...");
                mSyncTask.Do(postBackUrl, postDataStr);
                String resultstr = mSyncTask.getResult();
                if (resultstr != null && resultstr.CompareTo("success") == 0)
                {
                    // An empty code saved successfully maps back to the "无" sentinel, matching
                    // slotcoderequeststring.
                    _xcxdowncode = (code.Length > 0)? code : "无";
                    this.button_xcxdowncode.Text = "扫码点餐下单确认码：" + _xcxdowncode;
                } else {
                    MessageBox.Show("保存失败?","错误");
                }
            }
        }

        private void slotdynamicrequeststring(String result)
        {
            // A null or empty reply leaves both the field and richTextBox1 unchanged.
            if (result != null && result != "")
            {
                _xcxdynamicinfo = result;
                this.richTextBox1.Text = result;
            }
        }

        private void bt_setdynamicinfo_Click(object sender, EventArgs e)
        {
            InputForm inputdlg = new InputForm("请输入小程序显示的动态信息：");
            if (_xcxdynamicinfo != "") {
                inputdlg.setConent(_xcxdynamicinfo);
            }
            if (DialogResult.OK == inputdlg.ShowDialog())
            {
                String info = inputdlg.getContent();
                // Unchanged text skips the request entirely.
                if (info != _xcxdynamicinfo) {
                    // EscapeDataString keeps characters such as & or = in the free text from
                    // splitting the form fields.
                    String postDataStr = "code=put-xcx-dynamic-info&phone=" + GlobalVar._current_phone + "&dynamicinfo=" + Uri.EscapeDataString(info);
                    String postBackUrl = GlobalVar.weburl_dynamicpage;
                    WebAsyncTaskDlg mSyncTask = new WebAsyncTaskDlg("正在保存数据，请稍候...");
                    mSyncTask.Do(postBackUrl, postDataStr);
                    String resultstr = mSyncTask.getResult();
                    if (resultstr != null && resultstr.CompareTo("success") == 0)
                    {
                        // The field is updated only on success, so a failed save keeps the old
                        // text for the next edit.
                        _xcxdynamicinfo = info;
                        this.richTextBox1.Text = info;
                    }
                    else {
                        MessageBox.Show("保存失败?", "错误");
                    }
                }
            }
        }
    }
}
