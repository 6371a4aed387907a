/*
 * Shows a ledger window whose labels give income, expense and balance for the picked day, the
 * current month and the current year. When the form is first shown it makes a blocking request
 * asking the server to prepare the ledger, and only on a "success" reply starts the query whose
 * JSON reply slotwebrequeststring totals into the labels. Adding an entry, clearing the ledger or
 * closing the date dropdown reruns that same query, and each reply rebuilds every total from the
 * full entry list the server returns. All requests post to GlobalVar.weburl_notepadpage, keyed by
 * GlobalVar._current_phone.
 */
using System;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;

namespace GarraRex.np
{
    public partial class NotepadForm : Form
    {
        public NotepadForm()
        {
            InitializeComponent();
            // The sales-income and refund labels are hidden from the start; nothing in this class
            // makes them visible again.
            this.label_todaypaymentmoney.Visible = false;
            this.label_todaypayquitmoney.Visible = false;
        }
      
        /// <summary>
        /// Running totals for one pass over the server's entries; every field starts at 0, so an
        /// empty entry list shows zeros.
        /// </summary>
        public class nptongjiReportItem
        {
            public float todayin;
            public float todayout;
      
            public float payment;
            public float payquit;
      
            public float monthin;
            public float monthout;
            public float yearin;
            public float yearout;
        }
      
        /// <summary>
        /// Callback for the query request; a null or empty reply is ignored and leaves the labels
        /// as they were.
        /// </summary>
        private void slotwebrequeststring(string result)
        {
            if (result != null && result.Length > 0)
            {
                // The day range follows the picked date, while the month and year ranges below use
                // DateTime.Now and end at today's last second, so they do not follow the picker.
                string sToday_0 = dateTimePicker1.Value.ToString("yyyy-MM-dd 00:00:00");
                string sToday_1 = dateTimePicker1.Value.ToString("yyyy-MM-dd 23:59:59");
                // 本月
                DateTime dt = DateTime.Now;
                // The "01" is copied literally into the text, giving the first day of the current
                // month at midnight.
                string sSame_0 = dt.ToString("yyyy-MM-01 00:00:00");
                string sSame_1 = dt.ToString("yyyy-MM-dd 23:59:59");
                // 今年
                string sYearsStart = dt.ToString("yyyy-01-01 00:00:00");
                string sYearsEnd = dt.ToString("yyyy-MM-dd 23:59:59");

                
                // On "success" the reply carries a waters array and on "error" an error-string;
                // any other code falls through to a generic warning.
                JObject jsonObj = JObject.Parse(result);
                string codeString = jsonObj["code"].ToString();
                if (codeString.CompareTo("success") == 0)
                {
                    nptongjiReportItem it = new nptongjiReportItem();
                    foreach (JObject jo in (JArray)jsonObj["waters"])
                    {
                        // Type 0 counts as income and 1 as expense; any other type is parsed but
                        // added nowhere. int.Parse and float.Parse use the current culture and
                        // throw on a malformed value, ending the handler before any label changes.
                        int _type = int.Parse(jo["type"].ToString());
                        float _money = float.Parse(jo["money"].ToString());
                        string _water_dt = jo["waterdt"].ToString();
                        string _project = jo["project"].ToString();
                        // Entries whose project is either marker are left out of every total.
                        if (_project.CompareTo("_payment_") != 0 && _project.CompareTo("_payquit_") != 0)
                        {
                            // Timestamps are compared as text, which matches time order only
                            // because both sides use the fixed-width yyyy-MM-dd HH:mm:ss layout;
                            // both ends of the range are inclusive.
                            if (((_water_dt.CompareTo(sToday_0) >= 0) && (_water_dt.CompareTo(sToday_1) <= 0)))
                            {
                                // For example, with today's entries of type 0 money 50 and type 1
                                // money 20, todayin is 50, todayout is 20 and the balance label
                                // shows 30.
                                if (0 == _type)
                                {
                                    it.todayin += _money;
                                }
                                if (1 == _type)
                                {
                                    it.todayout += _money;
                                }
                                if (_project.CompareTo("_payment_") == 0)
                                {
                                    it.payment += _money;
                                }
                                else if (_project.CompareTo("_payquit_") == 0)
                                {
                                    it.payquit += _money;
                                }
                            }

                            // The day, month and year checks are independent, so one entry can be
                            // added to all three sets of totals.
                            if (((_water_dt.CompareTo(sSame_0) >= 0) && (_water_dt.CompareTo(sSame_1) <= 0)))
                            {
                                if (0 == _type)
                                {
                                    it.monthin += _money;
                                }
                                if (1 == _type)
                                {
                                    it.monthout += _money;
                                }
                            }

                            if (((_water_dt.CompareTo(sYearsStart) >= 0) && (_water_dt.CompareTo(sYearsEnd) <= 0)))
                            {
                                if (0 == _type)
                                {
                                    it.yearin += _money;
                                }
                                if (1 == _type)
                                {
                                    it.yearout += _money;
                                }
                            }
                        }
                    }
                    this.label_today_in.Text ="当日收入："+ it.todayin.ToString();
                    this.label_today_out.Text = "当日支出："+it.todayout.ToString();
                    // Balances are not stored in the report item; each one is worked out here as
                    // in minus out.
                    this.label_today_jiyu.Text = "当日结余："+(it.todayin - it.todayout).ToString();
                    this.label_todaypaymentmoney.Text = "当日销售收入：" + it.payment.ToString();
                    this.label_todaypayquitmoney.Text = "当日退单支出：" + it.payquit.ToString();

                    this.label_month_in.Text = "本月收入："+it.monthin.ToString();
                    this.label_month_out.Text = "本月支出："+it.monthout.ToString();
                    this.label_month_jiyu.Text = "本月结余："+(it.monthin - it.monthout).ToString();

                    this.label_year_in.Text = "本年收入："+it.yearin.ToString();
                    this.label_year_out.Text = "本年支出："+it.yearout.ToString();
                    this.label_year_jiyu.Text = "本年结余："+(it.yearin - it.yearout).ToString();

                    return;
                }
                if (codeString.CompareTo("error") == 0)
                {
                    MessageBox.Show(jsonObj["error-string"].ToString());
                    return;
                }
                //提示警告
                MessageBox.Show("数据无效?","错误");
            }

        }

        /// <summary>
        /// Returns before the reply arrives; the response is handed to slotwebrequeststring, which
        /// updates the labels.
        /// </summary>
        private void getTongjiDatas()
        {
            string postStr = "code=query-notepad-waters&phone=" + GlobalVar._current_phone;
            string posturl = GlobalVar.weburl_notepadpage;
            web.WebAsyncTask task = new web.WebAsyncTask();
            task.Do(posturl,postStr,this,this.slotwebrequeststring);
        }

        /// <summary>
        /// Unlike getTongjiDatas, this waits on getResult and treats the whole reply as one word;
        /// only the exact text "success" goes on to the query.
        /// </summary>
        private void BuildNotepadSystemTask()
        {
            string postStr = "code=build-notepad-system&phone=" + GlobalVar._current_phone;
            string posturl = GlobalVar.weburl_notepadpage;
            web.WebAsyncTaskDlg task = new web.WebAsyncTaskDlg("正在准备数据，请稍候...");
            task.Do(posturl, postStr);
            // 等待结果
            string result = task.getResult();
            if (result != null && result.CompareTo("success") == 0)
            {
                this.getTongjiDatas();
            }
            else
            {
                MessageBox.Show("请求数据失败?","错误");
                // Any other reply, including null, closes the ledger, so the form is never left
                // open without data.
                this.Close();
            }
        }
		/// <summary>
		/// Runs after the form first becomes visible, so the wait dialog appears over an already
		/// shown window.
		/// </summary>
		private void NotepadForm_Shown(object sender, EventArgs e)
		{
            this.BuildNotepadSystemTask();

		}

		private void button_in_Click(object sender, EventArgs e)
		{
            // The entry dialog gets the picked date with its time of day; totals refresh only when
            // it returns OK.
            NotepadInActivity frm = new NotepadInActivity(this.dateTimePicker1.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            if (DialogResult.OK == frm.ShowDialog())
            {
                this.getTongjiDatas();
            }
		}

		private void button_out_Click(object sender, EventArgs e)
		{
            NotepadOutActivity frm = new NotepadOutActivity(this.dateTimePicker1.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            if (DialogResult.OK == frm.ShowDialog())
            {
                this.getTongjiDatas();
            }
		}

		/// <summary>
		/// The report opens modally, and the ledger labels are not refreshed after it closes.
		/// </summary>
		private void button_report_Click(object sender, EventArgs e)
		{
            NotepadTongjiWaterReports frm = new NotepadTongjiWaterReports();
            frm.ShowDialog();
		}

        private void button_clearnotepad_Click(object sender, EventArgs e)
        {
            MessageBoxButtons messButton = MessageBoxButtons.OKCancel;
            if (MessageBox.Show("是否清空帐本流水记录，清空后无法恢复?", "清除", messButton) == DialogResult.OK)
            {
                // A second gate after the confirmation; cancelling the password dialog sends
                // nothing.
                dialog.PassForm frm = new dialog.PassForm("请输入帐号登录密码", "警告：此功能只能管理员操作！");
                if (DialogResult.OK == frm.ShowDialog())
                {
                    string pass = frm.getPassword();
                    // The password is escaped so characters such as & or = cannot split the
                    // form-encoded body.
                    string postStr = "code=clear-notepad-waters&phone=" + GlobalVar._current_phone+"&password="+Uri.EscapeDataString(pass);
                    string posturl = GlobalVar.weburl_notepadpage;
                    web.WebAsyncTaskDlg task = new web.WebAsyncTaskDlg("正在清除帐本，请稍候...");
                    task.Do(posturl, postStr);
                    // 等待结果
                    string result = task.getResult();
                    if (result != null && result.CompareTo("success") == 0)
                    {
                        this.getTongjiDatas();
                        new toast.Notification("清除成功!", 1700);
                    }
                    else
                    {
                        // The server's reply is appended to the message; a null result adds empty
                        // text.
                        MessageBox.Show("清除失败?-"+result, "错误");
                    }

                }
            }
        }

		/// <summary>
		/// Closing the calendar dropdown reruns the query, so the day totals follow the newly
		/// picked date.
		/// </summary>
		private void dateTimePicker1_CloseUp(object sender, EventArgs e)
		{
            this.getTongjiDatas();
		}

    }
}
