/*
 * A small modal dialog that records one ledger entry of a given type on the date passed in,
 * building its three labelled text boxes and its buttons in code. Saving checks the amount, posts
 * the entry to the notepad web page and closes with OK only when the server answers exactly
 * "success". Subclasses reuse the layout by passing a different type and title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarraRex.web;

namespace GarraRex.np
{
    //记帐本: 收入一笔(type 0), 在选定的日期; 保存成功返回OK
    public class NotepadInActivity : Form
    {
        private string _waterdt;
        private int _type;
        private TextBox textBox_project = new TextBox(), textBox_money = new TextBox(), textBox_info = new TextBox();

        public NotepadInActivity(string dt) : this(dt, 0, "收入一笔")
        {
        }

        protected NotepadInActivity(string dt, int type, string title)
        {
            _waterdt = dt;
            _type = type;
            // Only the first ten characters of dt are shown in the title, so dt must be at least
            // that long.
            Text = title + "（" + dt.Substring(0, 10) + "）";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 160);
            string[] names = { "项目：", "金额：", "备注：" };
            TextBox[] boxes = { textBox_project, textBox_money, textBox_info };
            // Each label and box pair sits 33 pixels below the previous one.
            for (int i = 0; i < 3; i++)
            {
                Controls.Add(new Label { Text = names[i], Location = new Point(12, 15 + i * 33), AutoSize = true });
                boxes[i].SetBounds(70, 12 + i * 33, 238, 24);
                Controls.Add(boxes[i]);
            }
            Button ok = new Button { Text = "保存" };
            ok.SetBounds(152, 122, 75, 28);
            ok.Click += button_save_Click;
            // Cancel closes with DialogResult.Cancel without posting anything; AcceptButton makes
            // Enter trigger save.
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(233, 122, 75, 28);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            float money;
            // The amount must parse as a number greater than zero, so for example "0" or "abc" is
            // rejected before any request.
            if (!float.TryParse(textBox_money.Text.Trim(), out money) || money <= 0)
            {
                MessageBox.Show("请输入正确的金额?", "错误");
                return;
            }
            string postStr = "code=insert-notepad-water&phone=" + GlobalVar._current_phone + "&type=" + _type + "&money=" + money
                + "&project=" + textBox_project.Text.Trim() + "&info=" + textBox_info.Text.Trim() + "&waterdt=" + _waterdt;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            dlg.Do(GlobalVar.weburl_notepadpage, postStr);
            string result = dlg.getResult();
            if (result != null && result.CompareTo("success") == 0)
            {
                // Setting DialogResult closes the modal dialog and tells the caller the entry was
                // saved.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // The server reply is appended to the error so its text is visible.
                MessageBox.Show("保存失败?" + result, "错误");
            }
        }
    }
}
