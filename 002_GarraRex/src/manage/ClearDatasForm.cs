/*
 * Runs a dialog that deletes business data on the server, either a date range or everything, once
 * the user passes two checks. A four-digit code is sent by text message to the current phone
 * through the web dialog, and a one-second timer counts down until another code may be requested.
 * Each clear action first compares the typed code with the stored one and counts wrong tries. It
 * then asks for the account password and posts a delete request, so the send step must come first.
 * Closing the form stops the timer if one was started.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarraRex.util;
using System.Drawing.Printing;
using GarraRex.web;
using Newtonsoft.Json;
using GarraRex.toast;
using System.Security.Cryptography;
using GarraRex.dialog;

namespace GarraRex.manage
{
    public partial class ClearDatasForm : Form
    {
        /// <summary>
        /// Created only after a code is sent successfully, so it stays null until then.
        /// </summary>
        private System.Timers.Timer timer;
        /// <summary>
        /// Always holds a four-digit code: one is made in the constructor and a new one on each
        /// send.
        /// </summary>
        private string hadsendyanzhengmaString = "";
        private int waitseconds = 60;
        /// <summary>
        /// Once this reaches three, every check fails even with the right code until a new send
        /// resets it to zero.
        /// </summary>
        private int wrongtimes = 0; //验证码输错次数, 三次后须重新发送
        public ClearDatasForm()
        {
            InitializeComponent();
            Win32Utility.SetCueText(this.textBox1, "输入验证码");
            // These four buttons are also disabled in the designer, so only today and clear-all
            // can be used.
            button_thisweek.Visible = false;
            button_thismonth.Visible = false;
            button_thisjidu.Visible = false;
            button_thisyear.Visible = false;

            //---------准备验证码-----------
            Random random = new Random(GetRandomSeed());
            // Next's upper bound is exclusive, so the result is between 1000 and 9999.
            hadsendyanzhengmaString = random.Next(1000, 10000).ToString();
        }
        private void startTimer()
        {
            timer = new System.Timers.Timer();
            timer.Enabled = true;
            timer.Interval = 1000; //设置间隔时间为1秒（1000毫秒），此语句必须
            timer.Start();
            // Elapsed runs on a thread-pool thread, not the UI thread, which is why flow marshals
            // to the form with Invoke.
            timer.Elapsed += new System.Timers.ElapsedEventHandler(flow);  //到达时间的时候执行事件；
        }
        public delegate void stuFlowDelegate();
        private void flow(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Counts down from 60, which is set before each start. The empty catch drops
                // errors such as Invoke failing after the form's handle is gone.
                waitseconds--;
                this.Invoke(new stuFlowDelegate(flowSecond));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs on the UI thread. When the count reaches zero, it closes the timer and lets the
        /// user request a new code.
        /// </summary>
        private void flowSecond()
        {
            if (waitseconds > 0)
            {
                this.button_senddx.Text = waitseconds.ToString() + "秒";
            }
            else
            {
                timer.Close();
                this.button_senddx.Text = "发送验证码";
                this.button_senddx.Enabled = true;
            }
        }
        /// <summary>
        /// 点击验证码按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_senddx_Click(object sender, EventArgs e)
        {
            //每次发送一个新的验证码
            hadsendyanzhengmaString = new Random(GetRandomSeed()).Next(1000, 10000).ToString();
            // A fresh code gets a fresh allowance of three wrong tries.
            wrongtimes = 0;
            string param = "code=verifcode" + "&phone=" + GlobalVar._current_phone + "&content=" + 
                this.hadsendyanzhengmaString;
            string url = GlobalVar.weburl_senddxpage;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在发送，请稍候...");
            dlg.Do(url, param);
            string resultStr = dlg.getResult();
            // Only an exact "success" counts here, while the clear calls accept any reply that
            // contains it.
            if (resultStr != null && resultStr.Equals("success"))
            {
                new Notification("发送成功!", 1700);
                // The button stays disabled until flowSecond reaches zero, so a second countdown
                // cannot start while one runs.
                this.button_senddx.Enabled = false;
                this.waitseconds = 60;
                startTimer();
            }
            else
            {
                MessageBox.Show("发送失败?","错误");
            }
        }
        /// <summary>
        /// 返回随机数
        /// </summary>
        /// <returns></returns>
        private int GetRandomSeed()
        {
            // Four bytes from the cryptographic generator become an Int32 seed, so each Random
            // instance starts from an unpredictable point.
            byte[] bytes = new byte[4];
            System.Security.Cryptography.RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetBytes(bytes);
            return BitConverter.ToInt32(bytes, 0);
        }
        private void clearDatasByDt(string startdt, string stopdt)
        {
            string yanzhengmaString = this.textBox1.Text;
            // CompareTo returns zero only on an exact match, so blank input or extra spaces fail.
            // The counter is checked first, so a locked-out user is rejected even with the right
            // code, and every failure adds one to it.
            if (wrongtimes >= 3 || this.hadsendyanzhengmaString.CompareTo(yanzhengmaString) != 0)
            {
                wrongtimes++;
                MessageBox.Show("验证码错误?");
                return;
            }


            // The code check is followed by the password prompt. Cancelling it ends the method
            // without a request.
            PassForm passform = new PassForm("请输入帐号登录密码", "警告：此功能只能管理员操作！");
            if (DialogResult.OK == passform.ShowDialog())
            {
                string password = passform.getPassword();
                // Only the password is escaped. Phone and dates go into the query as built, with a
                // space between date and time.
                string param = "code=delete-my-payments-bydt" + "&phone=" + GlobalVar._current_phone + "&password=" + Uri.EscapeDataString(password) +
                    "&startdt=" + startdt + "&stopdt=" + stopdt;
                string url = GlobalVar.weburl_querypage;
                WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在清除营业数据，请稍候...");
                dlg.Do(url, param);
                string resultStr = dlg.getResult();
                if (resultStr != null && resultStr.Contains("success"))
                {
                    new Notification("清除成功!", 1700);
                }
                else
                {
                    MessageBox.Show("清除失败?"+resultStr, "错误");
                }
            }
        }
        private void button_today_Click(object sender, EventArgs e)
        {
            // The start is today's date followed by a midnight time, and the stop is the last
            // second of the day.
            string start = System.DateTime.Now.ToString("yyyy-MM-dd 0:0:0");
            string stop = System.DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
            clearDatasByDt(start, stop);
        }

        private void button_thisweek_Click(object sender, EventArgs e)
        {
            ///---------求本周第一天起始时间-----------
            DateTime mydt = System.DateTime.Now;
            // Monday is treated as the first day. Sunday (0) maps to 6 and other days drop by one,
            // so Wednesday (3) goes back 2 days.
            int dayofweek = (int)mydt.DayOfWeek;
            if (dayofweek == 0) { dayofweek = 6; } else { dayofweek -= 1; }//0-6对应周日到周六
            mydt = mydt.AddDays((-1) * dayofweek);
            string start = mydt.ToString("yyyy-MM-dd 0:0:0");
            string stop = System.DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
            clearDatasByDt(start, stop);
        }

        private void button_thismonth_Click(object sender, EventArgs e)
        {
            ///----------本月第一天起始时间--------
            string start = System.DateTime.Now.ToString("yyyy-MM-01 0:0:0");
            string stop = System.DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
            clearDatasByDt(start, stop);
        }

        private void button_thisjidu_Click(object sender, EventArgs e)
        {
            ///--------本季度第一天起始时间----------
            DateTime mydt = System.DateTime.Now;
            int year = mydt.Year;//年
            int month = mydt.Month;//月 1 2 3 4 5 6 7 8 9 10 11 12
            int theMonth = 0;
            // Picks the first month of the quarter. For example, month 5 gives 4 and month 11
            // gives 10.
            if (month >= 1 && month <= 3)
            {
                theMonth = 1;
            }
            else if (month >= 4 && month <= 6)
            {
                theMonth = 4;
            }
            else if (month >= 7 && month <= 9)
            {
                theMonth = 7;
            }
            else if (month >= 10 && month <= 12)
            {
                theMonth = 10;
            }
            int theday = 1;
            // Built by concatenation, so month and day are not zero-padded: a second-quarter start
            // reads Y-4-1 0:0:0.
            string start = year.ToString() + "-" + theMonth.ToString() + "-" + theday.ToString() + " 0:0:0";
            string stop = System.DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
            clearDatasByDt(start, stop);
        }

        private void button_thisyear_Click(object sender, EventArgs e)
        {
            ///------本年第一天起始时间-----------
            string start = System.DateTime.Now.ToString("yyyy-01-01 0:0:0");
            string stop = System.DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
            clearDatasByDt(start, stop);
        }

        private void button_clearall_Click(object sender, EventArgs e)
        {
            string yanzhengmaString = this.textBox1.Text;
            if (wrongtimes >= 3 || this.hadsendyanzhengmaString.CompareTo(yanzhengmaString) != 0)
            {
                wrongtimes++;
                MessageBox.Show("验证码错误?");
                return;
            }
            PassForm passform = new PassForm("请输入帐号登录密码", "警告：此功能只能管理员操作！");
            if (DialogResult.OK == passform.ShowDialog())
            {
                string password = passform.getPassword();
                // Same checks as clearDatasByDt, but with a different code and no date range, so
                // the request names no period.
                string param = "code=delete-my-payments" + "&phone=" + GlobalVar._current_phone + "&password=" + Uri.EscapeDataString(password);
                string url = GlobalVar.weburl_querypage;
                WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在清除营业数据，请稍候...");
                dlg.Do(url, param);
                string resultStr = dlg.getResult();
                if (resultStr != null && resultStr.Contains("success"))
                {
                    new Notification("清除成功!", 1700);
                }
                else
                {
                    MessageBox.Show("清除失败?" + resultStr, "错误");
                }
            }
        }

        private void ClearDatasForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (timer != null)
            {
                // Detaching flow before Close keeps any further tick from calling Invoke on the
                // closing form.
                timer.Elapsed -= new System.Timers.ElapsedEventHandler(flow);
                timer.Close();
            }
        }
    }
}
