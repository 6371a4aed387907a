/*
 * Edits the shop's name card held in GlobalVar._innItem. The constructor fills the three boxes
 * from it; saving trims each value, cleans it with GlobalFunc.clearSpecialSymbols and posts all
 * three to the inn page. The values are copied back into GlobalVar._innItem only when the reply is
 * "success".
 */
using System;
using System.Windows.Forms;
using GarraRex.toast;
using GarraRex.web;

namespace GarraRex.sys
{
    //店铺名片: 小票上打印的店名、电话、地址
    public partial class NameCardForm : Form
    {
        public NameCardForm()
        {
            InitializeComponent();
            textBox_name.Text = GlobalVar._innItem.innname;
            textBox_tel.Text = GlobalVar._innItem.inntel;
            textBox_address.Text = GlobalVar._innItem.innaddress;
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            string name = GlobalFunc.clearSpecialSymbols(textBox_name.Text.Trim());
            string tel = GlobalFunc.clearSpecialSymbols(textBox_tel.Text.Trim());
            string address = GlobalFunc.clearSpecialSymbols(textBox_address.Text.Trim());
            // The name is checked after trimming and cleaning, so input made only of spaces or
            // removed symbols is rejected; tel and address may be empty.
            if (name.Length == 0)
            {
                MessageBox.Show("店铺名称不能为空!", "错误");
                return;
            }
            string param = "code=update-inn&phone=" + GlobalVar._current_phone + "&name=" + name + "&tel=" + tel + "&address=" + address;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            dlg.Do(GlobalVar.weburl_innpage, param);
            string result = dlg.getResult();
            if (result != null && result.CompareTo("success") == 0)
            {
                // Updating the shared item only after success leaves it unchanged on failure, so
                // opening the form again shows the last saved values.
                GlobalVar._innItem.innname = name;
                GlobalVar._innItem.inntel = tel;
                GlobalVar._innItem.innaddress = address;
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
