/*
 * A password-recovery dialog that confirms a phone number with a four-digit code and then submits
 * a new password. Sending posts the phone and a freshly generated code to the SMS page. On
 * "success" it disables the send button and starts a one-second timer that counts down from 60 on
 * the button. OK checks the typed code, checks that the phone matches the one the code went to,
 * and checks that both new passwords have at least six characters and match. It then posts the new
 * password to the password page and maps the reply to a message. The password boxes accept only
 * digits and backspace.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using GarraRex.toast;
using GarraRex.util;
using GarraRex.web;
using System.Timers;

namespace GarraRex.sys
{
    public partial class FoundPasswordForm : Form
    {

        /// <summary>
        /// The code the user must type. It is set in the constructor and replaced on every send.
        /// </summary>
        string hadsendyanzhengmaString = "";
        /// <summary>
        /// Set only after a send succeeds, so OK can tie the typed phone to the number that
        /// received the code.
        /// </summary>
        string wantregisterphoneString = "";

        System.Timers.Timer timer;
        int waitseconds = 60;
        int wrongtimes = 0; //验证码输错次数, 三次后须重新发送

        public FoundPasswordForm()
        {
            InitializeComponent();
            Win32Utility.SetCueText(this.textBox_yzm, "输入验证码");

            Random ram = new Random(GetRandomSeed());
            // Next(1000, 10000) returns 1000 to 9999, so the code always has four digits.
            hadsendyanzhengmaString = ram.Next(1000, 10000).ToString();
        }

        void startTimer()
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread.
            timer = new System.Timers.Timer();
            timer.Enabled = true;
            timer.Interval = 1000;
            timer.Start();
            timer.Elapsed += new ElapsedEventHandler(flow);   
        }
        private void flow(object source, ElapsedEventArgs e)
        {
            try
            {
                waitseconds--;
                stuFlowDelegate fd = new stuFlowDelegate(flowSecond);
                // Invoke moves the button update onto the UI thread. The catch covers a tick that
                // arrives after the form has been disposed.
                this.Invoke(fd);
            }
            catch(ObjectDisposedException)
            {
            }
        }
        public delegate void stuFlowDelegate();
        void flowSecond()
        {
            if (waitseconds > 0)
            {
                this.button_senddx.Text = waitseconds.ToString() + "秒";
            }
            else
            {
                // Reached after 60 ticks from waitseconds = 60, at which point the timer is
                // stopped and the send button becomes usable again.
                timer.Close();
                timer.Dispose();
                timer = null;

                this.button_senddx.Text = "发送验证码";
                this.button_senddx.Enabled = true;
            }
        }
        private void button_senddx_Click(object sender, EventArgs e)
        {
            String wantregisterphone = this.textBox_phone.Text;
            // Only the length is checked here: the number must be exactly 11 characters.
            if (wantregisterphone.Length != 11)
            {
                MessageBox.Show("电话号码无效!","错误");
                return;
            }

            //每次发送一个新的验证码
            hadsendyanzhengmaString = new Random(GetRandomSeed()).Next(1000, 10000).ToString();
            // A new code starts a fresh count of wrong attempts.
            wrongtimes = 0;
            // The phone is URL-escaped. The code is all digits and is sent as it is.
            String param = "code=verifcode&phone=" + Uri.EscapeDataString(wantregisterphone) + "&content=" + hadsendyanzhengmaString;
            String url = GlobalVar.weburl_senddxpage;

            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在发送，请稍候...");
            dlg.Do(url, param);
            String result = dlg.getResult();
            // A null reply, or any reply other than "success", falls through to the failure
            // message.
            if (result != null)
            {
                if (result.Equals("success"))
                {
                    new Notification("发送成功!",1700);

                    this.button_senddx.Enabled = false;
                    waitseconds = 60;
                    startTimer();

                    wantregisterphoneString = wantregisterphone;

                    return;
                }
            }
            MessageBox.Show("发送失败?", "错误");
        }

        int GetRandomSeed()
        {
            byte[] bytes = new byte[4];
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetBytes(bytes);
            // Turns four random bytes into a seed for Random, which accepts any int, negative
            // values included.
            return BitConverter.ToInt32(bytes, 0);
        }

        private void button_okay_Click(object sender, EventArgs e)
        {
            String yzmstr = this.textBox_yzm.Text;
            // After three wrong tries, even a correct code is rejected until a new one is sent.
            // For example, after three misses wrongtimes is 3 and the fourth attempt fails
            // whatever is typed.
            if (wrongtimes >= 3 || this.hadsendyanzhengmaString.CompareTo(yzmstr) != 0)
            {
                wrongtimes++;
                MessageBox.Show("验证码错误?");
                return;
            }
            String phoneStr = this.textBox_phone.Text;
            if (this.wantregisterphoneString.CompareTo(phoneStr) != 0)
            {
                MessageBox.Show("电话号码与接收验证码的不一样!");
                return;
            }

            String a = textBox_new1.Text;
            String b = textBox_new2.Text;
            if (a.Length < 6 || b.Length < 6)
            {
                MessageBox.Show("密码至少6位数!");
                return;
            }
            if (a.CompareTo(b) != 0)
            {
                MessageBox.Show("两次输入的密码不一致!");
                return;
            }

            String param = "code=updatepassword&phone=" + Uri.EscapeDataString(phoneStr) + "&newpassword=" + Uri.EscapeDataString(a);
            String url = GlobalVar.weburl_passwordpage;

            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在更改密码，请稍候...");
            dlg.Do(url, param);
            String result = dlg.getResult();
            // Besides "success", two error replies map to readable text. Any other reply is shown
            // as it is.
            if (result != null && result.Length > 0)
            {
                if (result.CompareTo("success") == 0)
                {
                    new Notification("密码修改成功!", 1700);
                    this.Close();
                }
                else
                {
                    String exprInfo = result;
                    if (result.CompareTo("error//phone") == 0)
                    {
                        exprInfo = "此用户不存在";
                    }
                    else if (result.CompareTo("error//updatepassword") == 0)
                    {
                        exprInfo = "数据库读写失败";
                    }
                    MessageBox.Show("请求失败? - " + exprInfo, "错误");
                }
            }
            else
            {
                MessageBox.Show("请求失败?", "错误");
            }
        }

         

        /// <summary>
        /// Closing the timer stops further ticks from reaching a closed form.
        /// </summary>
        private void FoundPasswordForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(timer!=null)
                timer.Close();
        }

        private void tb_password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\b' lets backspace through. Every other non-digit key is blocked with a message.
            if (e.KeyChar == '\b' || Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else
            {
                e.Handled = true;
                MessageBox.Show("只能输入数字");
            }
        }
    }
}
