/*
 * Borderless, topmost popup centred on the screen that shows one line of text and disposes itself
 * when its timer fires.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.toast
{
    //短暂提示, 到时自动关闭
    public class miniToast : Form
    {
        public miniToast()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(260, 50);
            BackColor = Color.FromArgb(60, 60, 60);
        }

        public void popUp(string text, int ms)
        {
            Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter });
            // The WinForms Timer rejects an Interval below 1, so ms must be at least 1; the timer
            // ticks on the UI thread.
            Timer timer = new Timer { Interval = ms };
            timer.Tick += (s, e) => { timer.Dispose(); Dispose(); };//模态对话框开着时本窗体被禁用, Mono 不理会它的 Close: 直接释放
            timer.Start();
            Show();
        }
    }
}
