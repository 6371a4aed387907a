/*
 * Adds or edits a member category: a name, a discount rate in percent, and the amount spent per
 * point earned. In edit mode, setUpdateData must run first so that the update request can include
 * _upitem.id. Saving posts the values to the same server page the member dialog uses. A success
 * reply closes the dialog with OK, and the reply body is not otherwise read.
 */
using Newtonsoft.Json.Linq;
using GarraRex.util.Structs;
using GarraRex.web;
using System;
using System.Windows.Forms;

namespace GarraRex.hy
{
    //添加/修改会员分类: 名称, 折扣率, 消费多少元积一分; 保存到服务器后返回 OK
    public partial class AUHyTypeForm : Form
    {
        private bool _isAdd;
        private HytypeItem _upitem;

        public AUHyTypeForm(bool isAdd)
        {
            InitializeComponent();
            _isAdd = isAdd;
            Text = isAdd ? "添加会员分类" : "修改会员分类";
        }

        public void setUpdateData(HytypeItem item)
        {
            _upitem = item;
            textBox_name.Text = item.name;
            // Clamps stored values into each control's range so that assigning Value cannot throw.
            // The rebate runs from 1 to the default maximum of 100, so 0 becomes 1 and 150 becomes
            // 100. The score runs from 1 to 100000.
            numericUpDown_rebate.Value = Math.Max(numericUpDown_rebate.Minimum, Math.Min(numericUpDown_rebate.Maximum, item.rebate));
            numericUpDown_score.Value = Math.Max(numericUpDown_score.Minimum, Math.Min(numericUpDown_score.Maximum, item.score));
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            string name = textBox_name.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show("请输入分类名称!", "错误");
                return;
            }
            // The decimal values are concatenated as text, so a rebate of 85 is sent as
            // "rebate=85". The info field is always sent empty.
            string para = "code=" + (_isAdd ? "insert-hytype" : "update-hytype&hytypeid=" + _upitem.id)
                + "&phone=" + GlobalVar._current_phone + "&name=" + name
                + "&rebate=" + numericUpDown_rebate.Value + "&score=" + numericUpDown_score.Value + "&info=";
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            dlg.Do(GlobalVar.weburl_huiyuanpage, para);
            string result = dlg.getResult();
            if (result != null && result.Length > 0)
            {
                JObject json = JObject.Parse(result);
                string code = json["code"].ToString();
                if (code.CompareTo("success") == 0)
                {
                    // Unlike the member dialog, no record is decoded from the reply, so the caller
                    // has to reload the categories itself.
                    DialogResult = DialogResult.OK;
                }
                else if (code.CompareTo("error") == 0)
                {
                    // Codes other than success and error leave the dialog open silently.
                    MessageBox.Show(json["error-string"].ToString(), "错误");
                }
            }
            else
            {
                MessageBox.Show("数据保存失败?", "错误");
            }
        }
    }
}
