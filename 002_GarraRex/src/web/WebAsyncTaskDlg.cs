using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace GarraRex.web
{
    //等待对话框: 请求完成前模态显示
    public class WebAsyncTaskDlg : Form
    {
        private string _result = "";
        private string _url, _param;

        public WebAsyncTaskDlg(string text)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(300, 80);
            BackColor = Color.SteelBlue;
            Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter });
            Shown += WebAsyncTaskDlg_Shown;
        }

        public void Do(string url, string param)
        {
            _url = url;
            _param = param;
            ShowDialog();
        }

        private void WebAsyncTaskDlg_Shown(object sender, EventArgs e)
        {
            new Thread(() =>
            {
                _result = WebRequestHelper.PostData(_param, _url);
                BeginInvoke(new Action(() => DialogResult = DialogResult.OK));//Mono 在窗口管理器下, 模态循环有时收不到 Close: 用 DialogResult 结束
            }) { IsBackground = true }.Start();
        }

        public string getResult()
        {
            return _result;
        }
    }
}
