/*
 * Lets the user switch the set-meal category on or off and choose its kitchen printer and runner
 * printer. The constructor fills both combo boxes from the same printer list and selects entries
 * from GlobalVar._taochanpItem. Saving turns the combo indexes back into printer type and id and
 * sends them to the server. Only after a "success" reply does it copy them into the global item
 * and into the set-meal food type.
 */
using System;
using System.Windows.Forms;
using GarraRex.print;
using GarraRex.toast;
using GarraRex.web;
using Structs = GarraRex.util.Structs;

namespace GarraRex.manage
{
    /// <summary>
    /// 套餐开启/关闭和套餐的厨单、传菜单打印机(GlobalVar._taochanpItem); 保存 put-taochan-printer.
    /// 开启时点菜有"套餐"类别(与加载店铺数据时一样).
    /// </summary>
    public partial class TaoChanSetDlg : Form
    {
        /// <summary>
        /// Maps combo-box indexes to printer type/id pairs and back. Both combos are filled from
        /// its list in the same order, so an index means the same printer in either box.
        /// </summary>
        private PrinterStruct psp = new PrinterStruct();

        public TaoChanSetDlg()
        {
            InitializeComponent();
            foreach (Structs.PrinterItem pItem in psp.getPrinterItems())
            {
                this.comboBox_printer.Items.Add(pItem.name);
                this.comboBox_chuancai.Items.Add(pItem.name);
            }
            GlobalVar.TaochanPItem t = GlobalVar._taochanpItem;
            this.checkBox_state.Checked = 1 == t.state;
            this.comboBox_printer.SelectedIndex = psp.getIndexByPrinter(t.printtype, t.printerid);
            this.comboBox_chuancai.SelectedIndex = psp.getIndexByPrinter(t.chuancaiptype, t.chuancaipid);
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            int state = this.checkBox_state.Checked ? 1 : 0;
            int ptype, cptype;
            string pid, cpid;
            psp.getPrinterByIndex(this.comboBox_printer.SelectedIndex, out ptype, out pid);
            psp.getPrinterByIndex(this.comboBox_chuancai.SelectedIndex, out cptype, out cpid);
            string param = "code=put-taochan-printer&phone=" + GlobalVar._current_phone + "&state=" + state
                + "&printertype=" + ptype + "&printerid=" + pid + "&chuancaiptype=" + cptype + "&chuancaipid=" + cpid;
            WebAsyncTaskDlg taskdlg = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            taskdlg.Do(GlobalVar.weburl_innpage, param);
            string result = taskdlg.getResult();
            // A null or non-"success" reply leaves all local values unchanged and the dialog open.
            if (result == null || 0 != result.CompareTo("success"))
            {
                MessageBox.Show("保存数据失败?", "错误");
                return;
            }
            GlobalVar.TaochanPItem t = GlobalVar._taochanpItem;
            t.state = state;
            t.printtype = ptype;
            t.printerid = pid;
            t.chuancaiptype = cptype;
            t.chuancaipid = cpid;
            GlobalVar.FtypeItem taochanFtype = GlobalFunc.getFtypeItemByFtypeId(GlobalVar.TAOCHAN_FTYPE_ID);
            // Turning the switch on adds a "套餐" category if none exists; turning it off removes an
            // existing one.
            if (1 == state && taochanFtype == null)
            {
                taochanFtype = new GlobalVar.FtypeItem { id = GlobalVar.TAOCHAN_FTYPE_ID, name = "套餐", recommend = GlobalVar.TAOCHAN_FTYPE_ID };
                GlobalVar._ftypeItems.Add(taochanFtype);
            }
            else if (0 == state && taochanFtype != null)
            {
                GlobalVar._ftypeItems.Remove(taochanFtype);
            }
            // A category just removed is still referenced here, so it also receives the new
            // printers.
            if (taochanFtype != null)
            {
                taochanFtype.printtype = ptype;
                taochanFtype.printerid = pid;
                taochanFtype.chuancaiptype = cptype;
                taochanFtype.chuancaipid = cpid;
            }
            new Notification("保存成功!", 1700);
            this.DialogResult = DialogResult.OK;
        }
    }
}
