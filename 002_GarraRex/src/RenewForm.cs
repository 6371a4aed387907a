/*
 * Shows the account and the support contacts from GlobalVar for renewal. The two links are shown
 * only when their URL is non-empty, and they open in the system's default handler.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace GarraRex
{
    //帐号续费: 显示帐号和续费方式(来自登录返回)
    public partial class RenewForm : Form
    {
        public RenewForm(string phone)
        {
            InitializeComponent();
            label_phone.Text = "帐号：" + phone;
            label_info.Text = "帐号已到期或即将到期，请联系我们续费：\n\n客服电话：" + GlobalVar.tel
                + "\n客服微信：" + GlobalVar.weixinhao + "\n\n续费后重新登录即可继续使用。";
            linkLabel_page.Visible = GlobalVar.mainpage_url.Length > 0;
            linkLabel_taobao.Visible = GlobalVar.taobao_url.Length > 0;
        }

        private void linkLabel_page_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            openUrl(GlobalVar.mainpage_url);
        }

        private void linkLabel_taobao_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            openUrl(GlobalVar.taobao_url);
        }

        private void openUrl(string url)
        {
            try
            {
                // If the URL cannot be opened, it is shown in a message box so it can be copied by
                // hand.
                Process.Start(url);
            }
            catch
            {
                MessageBox.Show(url, "续费页面");
            }
        }
    }
}
