/*
 * Adds or edits a network printer through a dialog whose mode is fixed in the constructor. In edit
 * mode, setUpdateData must run before saving, because the update request reads the id of the
 * stored item. The save handler checks the name, IP and port, builds a query string and sends it
 * with WebAsyncTaskDlg to GlobalVar.weburl_innpage. It then copies every field from the JSON reply
 * into the item and appends new items to GlobalVar._kprinterItems. On success the dialog closes
 * with DialogResult.OK.
 */
using System;
using System.Net;
using System.Windows.Forms;
using GarraRex.web;
using Newtonsoft.Json.Linq;

namespace GarraRex.manage
{
    /// <summary>
    /// 添加/修改网络打印机: 保存到服务器(insert-kprinter / update-kprinter, 回复打印机JSON), 并更新 GlobalVar._kprinterItems.
    /// </summary>
    public partial class AUNetPrinterActivity : Form
    {
        private bool isAdd;
        /// <summary>
        /// Null until setUpdateData runs. On save in edit mode this same object is overwritten in
        /// place, so the caller's list entry changes without being re-added.
        /// </summary>
        private GlobalVar.KPrinterItem kitem;

        public AUNetPrinterActivity(bool isAdd)
        {
            InitializeComponent();
            this.isAdd = isAdd;
            this.Text = isAdd ? "添加网络打印机" : "修改网络打印机";
            // New printers start at port 9100 with the first width entry, which is 58mm.
            this.textBox_port.Text = "9100";
            this.comboBox_width.SelectedIndex = 0;
        }

        public void setUpdateData(GlobalVar.KPrinterItem kitem)
        {
            this.kitem = kitem;
            this.textBox_name.Text = kitem.name;
            this.textBox_ip.Text = kitem.netip;
            this.textBox_port.Text = kitem.netport.ToString();
            // Only a width of exactly 80 selects the 80mm entry; any other stored value, such as
            // 76, shows as 58mm.
            this.comboBox_width.SelectedIndex = 80 == kitem.width ? 1 : 0;
            this.textBox_info.Text = kitem.info;
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            string name = this.textBox_name.Text.Trim();
            string netip = this.textBox_ip.Text.Trim();
            IPAddress ip;
            int port;
            if (name.Length == 0)
            {
                MessageBox.Show("请输入打印机名称?", "错误");
                return;
            }
            if (!IPAddress.TryParse(netip, out ip))
            {
                MessageBox.Show("打印机IP地址不正确?", "错误");
                return;
            }
            // The port must parse and lie in 1–65535, so "0", "70000" and "abc" are all rejected
            // here.
            if (!int.TryParse(this.textBox_port.Text.Trim(), out port) || port <= 0 || port > 65535)
            {
                MessageBox.Show("打印机端口不正确?", "错误");
                return;
            }
            string width = 1 == this.comboBox_width.SelectedIndex ? "80" : "58";
            // In update mode the code value also carries the id, giving for example
            // "code=update-kprinter&kprinterid=5&phone=...".
            string param = "code=" + (isAdd ? "insert-kprinter" : "update-kprinter&kprinterid=" + kitem.id) + "&phone=" + GlobalVar._current_phone
                + "&name=" + name + "&netip=" + netip + "&netport=" + port + "&width=" + width + "&info=" + this.textBox_info.Text.Trim();
            WebAsyncTaskDlg taskdlg = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            taskdlg.Do(GlobalVar.weburl_innpage, param);
            JObject obj;
            try
            {
                // A reply that is not JSON ends the save with an error message, and the dialog
                // stays open for another try.
                obj = JObject.Parse(taskdlg.getResult());
            }
            catch (Exception)
            {
                MessageBox.Show("数据保存失败?", "错误");
                return;
            }
            // Every stored field is taken from the server reply, not from the text boxes.
            GlobalVar.KPrinterItem item = isAdd ? new GlobalVar.KPrinterItem() : kitem;
            item.id = int.Parse(obj["id"].ToString());
            item.name = obj["name"].ToString();
            item.netip = obj["netip"].ToString();
            item.netport = int.Parse(obj["netport"].ToString());
            item.width = int.Parse(obj["width"].ToString());
            item.info = obj["info"].ToString();
            // online is set to -10 for both new and edited printers.
            item.online = -10;
            if (isAdd)
            {
                GlobalVar._kprinterItems.Add(item);
            }
            // Setting DialogResult closes the modal dialog and tells the caller that the item or
            // list has changed.
            this.DialogResult = DialogResult.OK;
        }
    }
}
