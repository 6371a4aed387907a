/*
 * Lets the user pick one of this machine's printers or none, and saves the choice. The list starts
 * with a "无" entry followed by the installed printer names, the saved name is reselected on open,
 * and saving writes either the chosen name or an empty value.
 */
using System;
using System.Windows.Forms;
using GarraRex.print;
using GarraRex.toast;
using GarraRex.util;

namespace GarraRex.manage
{
    /// <summary>
    /// 非主机的本地打印机: 本机的一台驱动打印机, 存于本机设置 localprintername; PrintTask.addBillPrintTask_ToUSB 打印到它.
    /// </summary>
    public partial class LocalPrintForm : Form
    {
        public LocalPrintForm()
        {
            InitializeComponent();
            this.comboBox_printer.Items.Add("无");
            foreach (string name in ReceiptPrinter_USB.getPrinterNames())
            {
                this.comboBox_printer.Items.Add(name);
            }
            int index = this.comboBox_printer.FindStringExact(RegistryWork.getdata("localprintername", "").ToString());
            // FindStringExact returns -1 when the saved name is absent, for example a printer that
            // has been removed. Any result not above 0 falls back to the "无" entry.
            this.comboBox_printer.SelectedIndex = index > 0 ? index : 0;
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            // Index 0 means no printer, so an empty value is saved instead of the literal "无"
            // text.
            RegistryWork.putdata("localprintername", this.comboBox_printer.SelectedIndex > 0 ? this.comboBox_printer.Text : "");
            new Notification("保存成功!", 1700);
            // Setting DialogResult closes a modally shown form and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
