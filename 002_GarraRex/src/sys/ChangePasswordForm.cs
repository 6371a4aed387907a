/*
 * Dialog that changes the login password of the account in GlobalVar._current_phone. The button
 * handler requires two identical new entries of at least 6 characters, then posts the old and new
 * password to the password page through WebAsyncTaskDlg. A reply of "success" shows a toast and
 * closes the form, "errorpassword" reports a wrong old password, and any other reply shows a
 * general failure message.
 */
using System;
using System.Windows.Forms;
using GarraRex.toast;
using GarraRex.web;

namespace GarraRex.sys
{
    //修改管理员登录密码: 需要原密码
    public partial class ChangePasswordForm : Form
    {
        public ChangePasswordForm()
        {
            InitializeComponent();
        }

        private void button_okay_Click(object sender, EventArgs e)
        {
            string old = textBox_old.Text;
            string a = textBox_new1.Text;
            string b = textBox_new2.Text;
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
            // Both passwords go through Uri.EscapeDataString so characters such as & or = cannot
            // split the form fields; "a&b=c" is sent as "a%26b%3Dc".
            string param = "code=changepassword&phone=" + GlobalVar._current_phone + "&oldpassword=" + Uri.EscapeDataString(old) + "&newpassword=" + Uri.EscapeDataString(a);
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在更改密码，请稍候...");
            dlg.Do(GlobalVar.weburl_passwordpage, param);
            string result = dlg.getResult();
            if (result != null && result.CompareTo("success") == 0)
            {
                new Notification("密码修改成功!", 1700);
                this.Close();
            }
            else if (result != null && result.CompareTo("errorpassword") == 0)
            {
                MessageBox.Show("原密码不正确?", "错误");
            }
            else
            {
                MessageBox.Show("密码修改失败?", "错误");
            }
        }
    }
}
