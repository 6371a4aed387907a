/*
 * Lists the current account's staff, fetched from the web page, in a grid and lets the user add,
 * edit or delete them. The rows and _staffs are filled together in one loop, so a row index picks
 * the matching JSON object. Add and edit open AUWorkerActivity and reload the list when it returns
 * OK. Delete asks for confirmation, posts del-staff and reloads on success. The powers button only
 * opens PowersForm.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using GarraRex.web;

namespace GarraRex.manage
{
    //员工管理: 员工号(手机号)、姓名、密码、类型(收银员/服务员), 员工用员工号登录
    public partial class WorkersForm : Form
    {
        //与表格各行同序
        private JArray _staffs = new JArray();

        public WorkersForm()
        {
            InitializeComponent();
            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);
            loadStaffs();
        }

        private void loadStaffs()
        {
            // Rows are cleared before the request, so a failed or non-success reply leaves the
            // grid empty.
            dataGridView1.Rows.Clear();
            string param = "code=get-staffs&phone=" + GlobalVar._current_phone;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在获取数据，请稍候...");
            dlg.Do(GlobalVar.weburl_dynamicpage, param);
            string result = dlg.getResult();
            if (result == null || result.Length == 0)
            {
                MessageBox.Show("获取数据失败?", "错误");
                return;
            }
            JObject jo = JObject.Parse(result);
            // Only a code of exactly "success" fills the grid; any other code shows nothing and
            // gives no message.
            if (jo["code"].ToString().CompareTo("success") == 0)
            {
                // The array is replaced right before the rows are added, so row i and _staffs[i]
                // always refer to the same staff.
                _staffs = (JArray)jo["contents"];
                foreach (JObject staff in _staffs)
                {
                    // opertype arrives as text and is parsed to an int to pick the displayed type
                    // name.
                    dataGridView1.Rows.Add(staff["phone"].ToString(), staff["name"].ToString(), getStaffTypeName(int.Parse(staff["opertype"].ToString())));
                }
            }
        }

        private static string getStaffTypeName(int opertype)
        {
            if (opertype == StaffMode.ShouYin)
            {
                return "收银员";
            }
            if (opertype == StaffMode.FuWuYuan)
            {
                return "服务员";
            }
            // Any opertype other than the two staff modes shows as non-operator.
            return "非操作员";
        }

        private JObject getSelectedStaff()
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                return null;
            }
            // Indexes _staffs by the selected row, relying on the row order set in loadStaffs.
            return (JObject)_staffs[dataGridView1.SelectedRows[0].Index];
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            AUWorkerActivity f = new AUWorkerActivity(true);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Reload from the server so the grid shows what was saved.
                loadStaffs();
            }
        }

        private void button_update_Click(object sender, EventArgs e)
        {
            JObject staff = getSelectedStaff();
            if (staff == null)
            {
                return;
            }
            AUWorkerActivity f = new AUWorkerActivity(false);
            f.setUpdateData(staff);
            if (f.ShowDialog() == DialogResult.OK)
            {
                loadStaffs();
            }
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            JObject staff = getSelectedStaff();
            if (staff == null)
            {
                return;
            }
            if (MessageBox.Show("你是否确定删除 [" + staff["name"] + "] 此员工?", "员工", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                string param = "code=del-staff&phone=" + GlobalVar._current_phone + "&staffphone=" + staff["phone"];
                WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在删除数据，请稍候...");
                dlg.Do(GlobalVar.weburl_dynamicpage, param);
                string result = dlg.getResult();
                // The delete reply must be exactly "success"; anything else, including null,
                // reports failure.
                if (result != null && result.CompareTo("success") == 0)
                {
                    loadStaffs();
                }
                else
                {
                    MessageBox.Show("数据删除失败?", "错误");
                }
            }
        }

        private void button_power_Click(object sender, EventArgs e)
        {
            PowersForm f = new PowersForm();
            f.ShowDialog();
        }
    }
}
