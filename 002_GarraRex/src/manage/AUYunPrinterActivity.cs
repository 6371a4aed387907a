/*
 * Shows a dialog for one cloud printer's name, SN, key, width and note, and saves it in the order
 * the class summary gives. In edit mode setUpdateData fills yitem, and button_save_Click reads the
 * old SN and id from it, then overwrites it in place with the server's JSON reply. In add mode a
 * new item is appended to the shared list instead. If the reply cannot be parsed, a
 * just-registered SN is removed from the cloud again, so the cloud and the server stay in step.
 */
using System;
using System.Windows.Forms;
using GarraRex.print;
using GarraRex.web;
using Newtonsoft.Json.Linq;

namespace GarraRex.manage
{
    /// <summary>
    /// 添加/修改云打印机: 编号(SN)先添加到云打印服务器, 再保存到服务器(insert-yprinter / update-yprinter,
    /// 回复打印机JSON), 并更新 GlobalVar._yprinterItems. 修改了编号时旧编号从云打印服务器删除.
    /// </summary>
    public partial class AUYunPrinterActivity : Form
    {
        /// <summary>
        /// Set once in the constructor; it picks the insert or update request code and decides
        /// whether the reply creates a new item.
        /// </summary>
        private bool isAdd;
        /// <summary>
        /// Set only by setUpdateData, which edit mode needs before saving, because
        /// button_save_Click reads yitem.sn and yitem.id whenever isAdd is false.
        /// </summary>
        private GlobalVar.YPrinterItem yitem;

        public AUYunPrinterActivity(bool isAdd)
        {
            InitializeComponent();
            this.isAdd = isAdd;
            this.Text = isAdd ? "添加云打印机" : "修改云打印机";
            this.comboBox_width.SelectedIndex = 0;
        }

        public void setUpdateData(GlobalVar.YPrinterItem yitem)
        {
            this.yitem = yitem;
            this.textBox_name.Text = yitem.name;
            this.textBox_sn.Text = yitem.sn;
            this.textBox_key.Text = yitem.key;
            // Width 80 maps to index 1 ("80mm"); any other value, such as 58, falls to index 0
            // ("58mm").
            this.comboBox_width.SelectedIndex = 80 == yitem.width ? 1 : 0;
            this.textBox_info.Text = yitem.info;
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            string name = this.textBox_name.Text.Trim();
            string sn = this.textBox_sn.Text.Trim();
            string key = this.textBox_key.Text.Trim();
            if (name.Length == 0 || sn.Length == 0 || key.Length == 0)
            {
                MessageBox.Show("请输入打印机名称、编号和密钥?", "错误");
                return;
            }
            // Add mode always counts as a changed SN; an edit that changes only the name or key
            // leaves snchanged false, so cloud registration is skipped.
            bool snchanged = isAdd || sn != yitem.sn;
            if (snchanged && !FeiECloudPrinter.addPrinterToFeiECloudServer(sn, key, name))
            {
                MessageBox.Show("添加到云服务器失败?请检查打印机编号和密钥", "错误");
                return;
            }
            string param = "code=" + (isAdd ? "insert-yprinter" : "update-yprinter&yprinterid=" + yitem.id) + "&phone=" + GlobalVar._current_phone
                + "&name=" + name + "&sn=" + sn + "&key=" + key + "&width=" + (1 == this.comboBox_width.SelectedIndex ? "80" : "58")
                + "&info=" + this.textBox_info.Text.Trim();
            WebAsyncTaskDlg taskdlg = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            taskdlg.Do(GlobalVar.weburl_innpage, param);
            JObject obj;
            try
            {
                obj = JObject.Parse(taskdlg.getResult());
            }
            catch (Exception)
            {
                // Undo the cloud registration above only if it happened, so an unchanged SN stays
                // registered.
                if (snchanged) FeiECloudPrinter.delPrinterFromFeiECloudServer(sn);
                MessageBox.Show("数据保存失败?", "错误");
                return;
            }
            // The old SN is deleted only after the reply parsed, so a failed edit keeps the
            // original printer registered.
            if (!isAdd && snchanged)
            {
                FeiECloudPrinter.delPrinterFromFeiECloudServer(yitem.sn);
            }
            GlobalVar.YPrinterItem item = isAdd ? new GlobalVar.YPrinterItem() : yitem;
            item.id = int.Parse(obj["id"].ToString());
            item.name = obj["name"].ToString();
            item.sn = obj["sn"].ToString();
            item.key = obj["key"].ToString();
            item.width = int.Parse(obj["width"].ToString());
            item.info = obj["info"].ToString();
            // online is reset to -10 on every successful save.
            item.online = -10;
            if (isAdd)
            {
                GlobalVar._yprinterItems.Add(item);
            }
            // Setting DialogResult on a modal form closes it and tells the caller the item was
            // saved.
            this.DialogResult = DialogResult.OK;
        }
    }
}
