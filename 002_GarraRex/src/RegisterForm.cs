/*
 * Collects the details of a new shop account and checks them locally. It sends a register request
 * to the permission URL through a wait dialog and closes with OK only when the server answers
 * success.
 */
using System;
using System.Windows.Forms;

using GarraRex.toast;
using GarraRex.web;

namespace GarraRex
{
    //店铺注册: 在云端创建店铺帐号
    public partial class RegisterForm : Form
    {
        public RegisterForm()
        {
            InitializeComponent();
        }

        private void button_okay_Click(object sender, EventArgs e)
        {
            string phone = textBox_phone.Text.Trim();
            string pass = textBox_pass1.Text.Trim();
            // The phone must be exactly 11 characters after trimming; its characters are not
            // checked to be digits.
            if (phone.Length != 11)
            {
                MessageBox.Show("电话号码无效!", "错误");
                return;
            }
            if (pass.Length < 6)
            {
                MessageBox.Show("密码至少6位数!", "错误");
                return;
            }
            // Both password boxes are trimmed before they are compared, so surrounding spaces do
            // not count.
            if (pass.CompareTo(textBox_pass2.Text.Trim()) != 0)
            {
                MessageBox.Show("两次输入的密码不一致!", "错误");
                return;
            }
            if (textBox_name.Text.Trim().Length == 0)
            {
                MessageBox.Show("店铺名称不能为空!", "错误");
                return;
            }

            // The password is URL-escaped, while name, tel and address pass through
            // clearSpecialSymbols.
            string param = "code=register&phone=" + phone + "&password=" + Uri.EscapeDataString(pass) + "&name=" + GlobalFunc.clearSpecialSymbols(textBox_name.Text.Trim())
                + "&tel=" + GlobalFunc.clearSpecialSymbols(textBox_tel.Text.Trim()) + "&address=" + GlobalFunc.clearSpecialSymbols(textBox_address.Text.Trim());
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在注册，请稍候...");
            dlg.Do(GlobalVar.weburl_connectpermission, param);
            string result = dlg.getResult();
            // The reply is matched exactly; any other text, empty included, counts as failure.
            if (result.CompareTo("success") == 0)
            {
                new Notification("注册成功!", 1700);
                // Setting DialogResult closes the modal form and reports OK to the caller.
                DialogResult = DialogResult.OK;
            }
            else if (result.CompareTo("error//exist") == 0)
            {
                MessageBox.Show("此帐号已注册?", "错误");
            }
            else
            {
                MessageBox.Show("注册失败?", "错误");
            }
        }
    }
}
