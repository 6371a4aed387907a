/*
 * Adds or edits a staff member through a dialog whose controls are all built in code. Each label
 * and input are placed in one row, four rows in all. In edit mode, setUpdateData fills the fields
 * from a JSON object and locks the phone field. The save handler checks the input and posts it to
 * GlobalVar.weburl_dynamicpage. That endpoint answers with plain text rather than JSON: "success"
 * closes the dialog with OK, and "error//exist" reports a duplicate staff number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using GarraRex.toast;
using GarraRex.web;

namespace GarraRex.manage
{
    //添加/修改员工, 保存到云端后返回OK
    public class AUWorkerActivity : Form
    {
        private bool _isadd;
        private TextBox textBox_phone = new TextBox(), textBox_name = new TextBox(), textBox_pass = new TextBox();
        private ComboBox comboBox_type = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public AUWorkerActivity(bool isadd)
        {
            _isadd = isadd;
            Text = isadd ? "添加员工" : "修改员工";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(340, 200);
            string[] labels = { "员工号(手机)：", "员工姓名：", "登录密码：", "员工类型：" };
            // The order here matches labels, so row i pairs labels[i] with inputs[i].
            Control[] inputs = { textBox_phone, textBox_name, textBox_pass, comboBox_type };
            for (int i = 0; i < labels.Length; i++)
            {
                // Rows are 36px apart. Labels sit 4px below their inputs to line up the text: row
                // 3 puts its label at y=127 and its input at y=123.
                Controls.Add(new Label { Text = labels[i], Location = new Point(15, 19 + i * 36), AutoSize = true });
                inputs[i].SetBounds(120, 15 + i * 36, 200, 24);
                Controls.Add(inputs[i]);
            }
            // Index 0 is cashier (ShouYin) and index 1 is waiter (FuWuYuan); setUpdateData and the
            // save handler both rely on this order.
            comboBox_type.Items.AddRange(new object[] { "收银员", "服务员" });
            comboBox_type.SelectedIndex = 0;
            Button ok = new Button { Text = "确定" };
            ok.SetBounds(164, 160, 75, 28);
            ok.Click += button_okay_Click;
            // The Cancel button closes the form by its DialogResult alone, and CancelButton lets
            // Esc do the same.
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(245, 160, 75, 28);
            Controls.Add(ok);
            Controls.Add(cancel);
            // Enter triggers ok, which has no DialogResult, so the form stays open until the
            // handler sets OK.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public void setUpdateData(JObject staff)
        {
            textBox_phone.Text = staff["phone"].ToString();
            // The phone number is read-only when editing, so the same staff number is sent back.
            textBox_phone.ReadOnly = true;
            textBox_name.Text = staff["name"].ToString();
            textBox_pass.Text = staff["password"].ToString();
            // Any opertype other than FuWuYuan is shown as cashier.
            comboBox_type.SelectedIndex = int.Parse(staff["opertype"].ToString()) == StaffMode.FuWuYuan ? 1 : 0;
        }

        private void button_okay_Click(object sender, EventArgs e)
        {
            string phone = textBox_phone.Text.Trim();
            // The length check below runs on the cleaned name, so a name that clearSpecialSymbols
            // reduces to nothing is rejected.
            string name = GlobalFunc.clearSpecialSymbols(textBox_name.Text.Trim());
            string pass = textBox_pass.Text.Trim();
            // Only the length is checked, so exactly 11 characters of any kind pass.
            if (phone.Length != 11)
            {
                MessageBox.Show("员工号必须是11位手机号!", "错误");
                return;
            }
            if (name.Length == 0)
            {
                MessageBox.Show("员工姓名不能为空!", "错误");
                return;
            }
            if (pass.Length < 6)
            {
                MessageBox.Show("密码至少6位数!", "错误");
                return;
            }
            int opertype = comboBox_type.SelectedIndex == 1 ? StaffMode.FuWuYuan : StaffMode.ShouYin;
            // The password is escaped so that characters such as & or = cannot split the query
            // string; for example "ab&c=1" is sent as "ab%26c%3D1".
            string param = "code=" + (_isadd ? "insert-staff" : "update-staff") + "&phone=" + GlobalVar._current_phone + "&staffphone=" + phone
                + "&name=" + name + "&password=" + Uri.EscapeDataString(pass) + "&opertype=" + opertype;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            dlg.Do(GlobalVar.weburl_dynamicpage, param);
            string result = dlg.getResult();
            // The reply must match "success" exactly. A null reply or any other text falls through
            // to the checks below, and in those cases the dialog stays open for correction.
            if (result != null && result.CompareTo("success") == 0)
            {
                new Notification("保存成功!", 1700);
                DialogResult = DialogResult.OK;
            }
            else if (result != null && result.CompareTo("error//exist") == 0)
            {
                MessageBox.Show("此员工号已存在?", "错误");
            }
            else
            {
                MessageBox.Show("保存数据失败?", "错误");
            }
        }
    }
}
