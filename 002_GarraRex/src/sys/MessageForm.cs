/*
 * Feedback dialog: the trimmed text from the box is URI-escaped, tagged with
 * GlobalVar._current_phone and posted to the dynamic page through WebAsyncTaskDlg. Only the reply
 * "success" shows a thank-you toast and closes the form; any other reply, null included, keeps it
 * open with its text.
 */
using System;
using System.Windows.Forms;
using GarraRex.toast;
using GarraRex.web;

namespace GarraRex.sys
{
    //意见反馈: 发送到云端
    public partial class MessageForm : Form
    {
        public MessageForm()
        {
            InitializeComponent();
        }

        private void button_send_Click(object sender, EventArgs e)
        {
            string content = textBox_content.Text.Trim();
            // Trimming first makes whitespace-only input count as empty.
            if (content.Length == 0)
            {
                MessageBox.Show("请输入反馈内容!", "错误");
                return;
            }
            string param = "code=put-feedback&phone=" + GlobalVar._current_phone + "&content=" + Uri.EscapeDataString(content);
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在提交，请稍候...");
            dlg.Do(GlobalVar.weburl_dynamicpage, param);
            string result = dlg.getResult();
            if (result != null && result.CompareTo("success") == 0)
            {
                new Notification("提交成功，谢谢你的反馈!", 1700);
                this.Close();
            }
            else
            {
                MessageBox.Show("提交失败?", "错误");
            }
        }
    }
}
