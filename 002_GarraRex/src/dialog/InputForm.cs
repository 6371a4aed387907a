/*
 * Shows a modal one-line text prompt whose OK and Cancel buttons close it with the matching
 * DialogResult; the entered text is read afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.dialog
{
    //输入一行文字
    public class InputForm : Form
    {
        /// <summary>
        /// Protected so that InputNumber can fill it and filter its keys.
        /// </summary>
        protected TextBox textBox1 = new TextBox();

        public InputForm(string prompt)
        {
            Text = "输入";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 110);
            Controls.Add(new Label { Text = prompt, Location = new Point(12, 10), AutoSize = true });
            textBox1.SetBounds(12, 35, 296, 24);
            Controls.Add(textBox1);
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            ok.SetBounds(152, 72, 75, 28);
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(233, 72, 75, 28);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public void setConent(string text)
        {
            textBox1.Text = text;
        }

        public string getContent()
        {
            // Leading and trailing spaces are removed from the returned text.
            return textBox1.Text.Trim();
        }
    }
}
