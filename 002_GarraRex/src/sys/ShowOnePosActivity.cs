/*
 * Small dialog built in code that shows GlobalVar.one_machine_url as a link; clicking the link
 * opens that address with Process.Start.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.sys
{
    //一体机收银: 显示其介绍页面的地址(登录时取得), 点击在浏览器中打开
    public class ShowOnePosActivity : Form
    {
        public ShowOnePosActivity()
        {
            Text = "一体机收银";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(400, 110);
            Controls.Add(new Label { Text = "安卓一体机收银，请打开以下页面了解：", Location = new Point(15, 20), AutoSize = true });
            // The link text is read once here, while the click handler reads the global again each
            // time it runs.
            LinkLabel link = new LinkLabel { Text = GlobalVar.one_machine_url, Location = new Point(15, 55), AutoSize = true };
            link.LinkClicked += (s, e) =>
            {
                try
                {
                    Process.Start(GlobalVar.one_machine_url);
                }
                catch
                {
                    // Any exception from Process.Start, such as no handler for the address, falls
                    // back to showing the address in a message box.
                    MessageBox.Show(GlobalVar.one_machine_url, "一体机收银");
                }
            };
            Controls.Add(link);
        }
    }
}
