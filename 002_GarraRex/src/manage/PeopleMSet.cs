/*
 * Builds a small modal dialog in code, without a designer file. It shows one item name and asks
 * whether that item is counted once per table or once per guest. The caller reads the choice
 * through getjjtype after ShowDialog returns OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.manage
{
    //开台必点出品的计数方式: 1 一桌一份, 2 按人数
    public class PeopleMSet : Form
    {
        /// <summary>
        /// Table mode starts checked, so a choice exists even if the user changes nothing. Both
        /// radio buttons sit in the same container, which makes them mutually exclusive.
        /// </summary>
        private RadioButton radioButton_table = new RadioButton { Text = "一桌一份", Checked = true, AutoSize = true };
        private RadioButton radioButton_people = new RadioButton { Text = "按人数（每位客人一份）", AutoSize = true };

        public PeopleMSet(string foodname)
        {
            Text = "必点出品计数方式";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 140);
            Controls.Add(new Label { Text = "出品：" + foodname, Location = new Point(12, 12), AutoSize = true });
            radioButton_table.Location = new Point(24, 40);
            radioButton_people.Location = new Point(24, 66);
            Controls.Add(radioButton_table);
            Controls.Add(radioButton_people);
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            ok.SetBounds(132, 102, 75, 28);
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(213, 102, 75, 28);
            Controls.Add(ok);
            Controls.Add(cancel);
            // These map Enter and Esc to the two buttons, and each button's DialogResult value
            // closes the dialog.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public int getjjtype()
        {
            // Whenever the table button is unchecked, the result is 2.
            return radioButton_table.Checked ? 1 : 2;
        }
    }
}
