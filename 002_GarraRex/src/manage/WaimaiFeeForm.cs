/*
 * Edits takeaway fees and takeaway opening hours. The constructor stores the caller's values and
 * shows them. The OK button posts the edited values to the server, and only on a "success" reply
 * does it replace the stored values and close with DialogResult.OK. As a result, the getters
 * return the new values after OK and the original ones otherwise.
 */
using System;
using System.Windows.Forms;
using GarraRex.web;

namespace GarraRex.manage
{
    /// <summary>
    /// 外卖费用及营业时段设置: 确定时保存到服务器, 成功后才返回 OK
    /// </summary>
    public partial class WaimaiFeeForm : Form
    {
        private float _packagefee, _basefee, _peisongfee;
        private string _wmbegintime, _wmendtime;

        public WaimaiFeeForm(float packagefee, float basefee, float peisongfee, string wmbegintime, string wmendtime)
        {
            InitializeComponent();
            _packagefee = packagefee;
            _basefee = basefee;
            _peisongfee = peisongfee;
            _wmbegintime = wmbegintime;
            _wmendtime = wmendtime;

            // Each fee must lie between the control's Minimum (0 by default) and the 9999 Maximum
            // set in the designer, or the Value assignment throws.
            numericUpDown_package.Value = (decimal)packagefee;
            numericUpDown_base.Value = (decimal)basefee;
            numericUpDown_peisong.Value = (decimal)peisongfee;
            dateTimePicker1.Text = wmbegintime;
            dateTimePicker2.Text = wmendtime;
        }

        public float getPackageFee()
        {
            return _packagefee;
        }

        public float getBaseFee()
        {
            return _basefee;
        }

        public float getPeisongFee()
        {
            return _peisongfee;
        }

        public string getBeginTime()
        {
            return _wmbegintime;
        }

        public string getEndTime()
        {
            return _wmendtime;
        }

        private void button_okay_Click(object sender, EventArgs e)
        {
            float packagefee = (float)numericUpDown_package.Value;
            float basefee = (float)numericUpDown_base.Value;
            float peisongfee = (float)numericUpDown_peisong.Value;
            // Times are sent as 24-hour "HH:mm"; per the form's note, 00:00 for both means no
            // takeaway.
            string begintime = dateTimePicker1.Value.ToString("HH:mm");
            string endtime = dateTimePicker2.Value.ToString("HH:mm");

            string xparam = "code=put-waimai-fee&phone=" + GlobalVar._current_phone
                + "&packagemoney=" + packagefee + "&basefeemoney=" + basefee + "&peisongmoney=" + peisongfee
                + "&wmbegintime=" + begintime + "&wmendtime=" + endtime;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            dlg.Do(GlobalVar.weburl_dynamicpage, xparam);
            string result = dlg.getResult();
            // On failure the fields keep their old values and the dialog stays open for another
            // try.
            if (result != null && result.CompareTo("success") == 0)
            {
                _packagefee = packagefee;
                _basefee = basefee;
                _peisongfee = peisongfee;
                _wmbegintime = begintime;
                _wmendtime = endtime;
                DialogResult = DialogResult.OK;
                return;
            }

            MessageBox.Show("保存失败?", "错误");
        }
    }
}
