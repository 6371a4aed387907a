/*
 * Loads the store's custom payment types from the web service into a fixed ten-row grid and lets
 * the user edit each name and enabled flag. The constructor calls getPaytypes, which disables
 * saving if the load fails. button_save_Click validates every row, joins the rows in row order,
 * and posts the result back as one escaped string. Only a "success" reply applies the new list
 * locally and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Windows.Forms;
using GarraRex.toast;
using GarraRex.web;

namespace GarraRex.manage
{
    //自定义付款方式: 十个, 名称和是否启用, 以 "名称/状态//..." 保存; 第n个即付款方式n
    public partial class PosPayType : Form
    {
        public PosPayType()
        {
            InitializeComponent();
            GlobalStyle.datagridview_simple(dataGridView1);
            getPaytypes();
        }

        private void getPaytypes()
        {
            string param = "code=get-paytype&phone=" + GlobalVar._current_phone;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在获取数据，请稍候...");
            dlg.Do(GlobalVar.weburl_dynamicpage, param);
            string result = dlg.getResult();
            if (result == null || result.Length == 0)
            {
                //没有读到就不能保存, 以免覆盖
                button_save.Enabled = false;
                MessageBox.Show("获取数据失败?", "错误");
                // Treating the result as empty still fills the grid with ten blank, disabled rows.
                result = "";
            }
            // The reply is URL-decoded, then split on "//". For example, "A/1//B/0" makes row 1 A
            // enabled and row 2 B disabled.
            string[] paytypelist = HttpUtility.UrlDecode(result, Encoding.UTF8).Split(new string[] { "//" }, StringSplitOptions.None);
            for (int i = 0; i < 10; i++)
            {
                string alias = "";
                bool state = false;
                if (i < paytypelist.Length)
                {
                    string[] paytypedata = paytypelist[i].Split('/');
                    // An entry that is missing or does not split into exactly two parts leaves its
                    // row blank and disabled. A short or malformed reply therefore still yields
                    // ten rows.
                    if (paytypedata.Length == 2)
                    {
                        alias = paytypedata[0].Trim();
                        state = paytypedata[1].CompareTo("1") == 0;
                    }
                }
                dataGridView1.Rows.Add((i + 1).ToString(), alias, state);
            }
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited, so its value is read below.
            dataGridView1.EndEdit();
            List<string> paytypes = new List<string>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Convert.ToString turns a null cell into an empty string, so untouched rows give
                // an empty name.
                string alias = GlobalFunc.clearSpecialSymbols(Convert.ToString(row.Cells[1].Value).Trim());
                bool state = Convert.ToBoolean(row.Cells[2].Value);
                // Disabled rows may keep an empty name. They still add an entry, so each position
                // stays aligned with its row number.
                if (state && alias.Length == 0)
                {
                    MessageBox.Show("启用的付款方式必须填写名称!", "错误");
                    return;
                }
                paytypes.Add(alias + "/" + (state ? "1" : "0"));
            }
            string paytypevaluestring = string.Join("//", paytypes);
            // The joined value is escaped so that its slashes and any other reserved characters
            // travel as one query parameter.
            string param = "code=put-paytype&phone=" + GlobalVar._current_phone + "&paytype=" + Uri.EscapeDataString(paytypevaluestring);
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            dlg.Do(GlobalVar.weburl_dynamicpage, param);
            string result = dlg.getResult();
            if (result != null && result.CompareTo("success") == 0)
            {
                //本机收银立即使用新的付款方式
                GlobalFunc.decodePaytypeDatas(paytypevaluestring);
                new Notification("保存成功!", 1700);
                this.Close();
            }
            else
            {
                MessageBox.Show("保存数据失败?", "错误");
            }
        }
    }
}
