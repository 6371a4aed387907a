/*
 * Adds or edits a member in a modal dialog and saves it to the server. The constructor fills the
 * category list from GlobalVar._hytypeItems in list order, so a combo index maps straight back to
 * a category id. For an edit, setUpdateData must be called before the dialog is shown, because the
 * update request reads _item.id. On a success reply, _item is replaced by the member decoded from
 * the server's JSON, and the dialog closes with OK.
 */
using Newtonsoft.Json.Linq;
using GarraRex.util.Structs;
using GarraRex.web;
using System;
using System.Windows.Forms;

namespace GarraRex.hy
{
    //添加/修改会员: 保存到服务器, 返回 OK 后 getHuiyuanItem() 是服务器回复的会员
    public partial class AUHuiyuanForm : Form
    {
        private bool _isAdd;
        /// <summary>
        /// Holds the record being edited, then the server's copy after a successful save; it stays
        /// null in add mode until the save succeeds.
        /// </summary>
        private HuiyuanItem _item;

        public AUHuiyuanForm(bool isAdd)
        {
            InitializeComponent();
            _isAdd = isAdd;
            Text = isAdd ? "添加会员" : "修改会员";
            foreach (var t in GlobalVar._hytypeItems)
            {
                comboBox_hytype.Items.Add(t.name);
            }
            comboBox_sex.SelectedIndex = 0;
            // An empty category list leaves no selection, so saving is refused until categories
            // exist.
            comboBox_hytype.SelectedIndex = comboBox_hytype.Items.Count > 0 ? 0 : -1;
        }

        public void setUpdateData(HuiyuanItem item)
        {
            _item = item;
            textBox_name.Text = item.name;
            textBox_phone.Text = item.phone;
            textBox_card.Text = item.cardnumber;
            textBox_birthday.Text = item.birthday;
            // Sex is stored as a combo index: 1 selects the second entry, and any other value
            // falls back to the first.
            comboBox_sex.SelectedIndex = item.sex == 1 ? 1 : 0;
            // FindIndex returns -1 when the member's category id is not in the list, which clears
            // the selection and forces the user to pick one.
            comboBox_hytype.SelectedIndex = GlobalVar._hytypeItems.FindIndex(t => t.id == item.hytypeid);
        }

        public HuiyuanItem getHuiyuanItem()
        {
            return _item;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            if (textBox_name.Text.Trim().Length == 0 || textBox_phone.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入会员名称和手机号!", "错误");
                return;
            }
            if (comboBox_hytype.SelectedIndex < 0)
            {
                MessageBox.Show("请选择会员分类!", "错误");
                return;
            }
            // In update mode the member id is added to the code parameter, for example
            // "code=update-huiyuan&huiyuanid=7&phone=…". The sex value is the combo index, and the
            // category is sent as the id at the same index in GlobalVar._hytypeItems.
            string para = "code=" + (_isAdd ? "insert-huiyuan" : "update-huiyuan&huiyuanid=" + _item.id)
                + "&phone=" + GlobalVar._current_phone + "&name=" + textBox_name.Text.Trim() + "&hyphone=" + textBox_phone.Text.Trim()
                + "&cardnumber=" + textBox_card.Text.Trim() + "&sex=" + comboBox_sex.SelectedIndex
                + "&birthday=" + textBox_birthday.Text.Trim() + "&hytypeid=" + GlobalVar._hytypeItems[comboBox_hytype.SelectedIndex].id;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            dlg.Do(GlobalVar.weburl_huiyuanpage, para);
            // An empty or null reply counts as a failed save.
            string result = dlg.getResult();
            if (result != null && result.Length > 0)
            {
                JObject json = JObject.Parse(result);
                string code = json["code"].ToString();
                if (code.CompareTo("success") == 0)
                {
                    _item = HuiyuanUtil.decodeOneHyJson(json["huiyuan"].ToString());
                    // Setting DialogResult closes the modal form, so the caller can read the new
                    // record from getHuiyuanItem.
                    DialogResult = DialogResult.OK;
                }
                else if (code.CompareTo("error") == 0)
                {
                    // Any other code leaves the dialog open without a message.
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
