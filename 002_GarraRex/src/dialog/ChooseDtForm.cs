/*
 * Shows a small modal dialog with two date pickers and OK/Cancel buttons. The caller reads the
 * chosen range as formatted strings that cover whole days.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarraRex.dialog
{
    //选择时间段
    public class ChooseDtForm : Form
    {
        /// <summary>
        /// The pickers are public, so callers can set their starting dates before ShowDialog.
        /// </summary>
        public DateTimePicker dtStart = new DateTimePicker(), dtStop = new DateTimePicker();

        public ChooseDtForm()
        {
            Text = "选择时间段";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 120);
            Controls.Add(new Label { Text = "开始日期：", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "结束日期：", Location = new Point(12, 48), AutoSize = true });
            dtStart.SetBounds(90, 12, 210, 24);
            dtStop.SetBounds(90, 45, 210, 24);
            Controls.Add(dtStart);
            Controls.Add(dtStop);
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            ok.SetBounds(144, 82, 75, 28);
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(225, 82, 75, 28);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string getStartDt()
        {
            // The time of day is dropped: the start is pinned to midnight and the stop to
            // 23:59:59, so picking one day for both covers that whole day.
            return dtStart.Value.ToString("yyyy-MM-dd 00:00:00");
        }

        public string getStopDt()
        {
            return dtStop.Value.ToString("yyyy-MM-dd 23:59:59");
        }
    }
}
