/*
 * Lets the user set two printers per category: printtype/printerid and chuancaiptype/chuancaipid.
 * psp converts between a combo index and a (type, id) pair. Both combos are filled from the same
 * psp list, so one index means the same printer in either combo and in the grid cells. ftypes
 * follows the grid row for row and skips the category whose id is GlobalVar.TAOCHAN_FTYPE_ID, so a
 * grid row index is also an ftypes index. Saving sends the current row's pairs to the server, and
 * only on a "success" reply writes them into the category object and redraws that row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarraRex.print;
using GarraRex.toast;
using GarraRex.web;
using Structs = GarraRex.util.Structs;

namespace GarraRex.manage
{
    /// <summary>
    /// 每个出品分类的厨单打印机(printtype/printerid)和传菜单打印机(chuancaiptype/chuancaipid); 保存 put-ftype-printer.
    /// 套餐在 TaoChanSetDlg 设置.
    /// </summary>
    public partial class FTypePrinterSet : Form
    {
        /// <summary>
        /// Supplies the printer list and the index-to-printer mapping that both combos and
        /// showPrinters depend on.
        /// </summary>
        private PrinterStruct psp = new PrinterStruct();
        /// <summary>
        /// Each Add here is paired with one Rows.Add, so ftypes[i] describes grid row i.
        /// </summary>
        private List<GlobalVar.FtypeItem> ftypes = new List<GlobalVar.FtypeItem>();

        public FTypePrinterSet()
        {
            InitializeComponent();
            GlobalStyle.datagridview_simple(this.dataGridView_ftype);
            foreach (Structs.PrinterItem pItem in psp.getPrinterItems())
            {
                this.comboBox_printer.Items.Add(pItem.name);
                this.comboBox_chuancai.Items.Add(pItem.name);
            }
            foreach (GlobalVar.FtypeItem ftype in GlobalVar._ftypeItems)
            {
                if (GlobalVar.TAOCHAN_FTYPE_ID == ftype.id) continue;
                ftypes.Add(ftype);
                this.dataGridView_ftype.Rows.Add(ftype.name, "", "");
                // The cells are filled right after the row is added, using ftypes.Count - 1 as its
                // index.
                showPrinters(ftypes.Count - 1);
            }
        }

        private void showPrinters(int row)
        {
            GlobalVar.FtypeItem ftype = ftypes[row];
            // The combo Items also serve as the display names: the index from getIndexByPrinter
            // picks the text shown in the cell.
            this.dataGridView_ftype.Rows[row].Cells[1].Value = this.comboBox_printer.Items[psp.getIndexByPrinter(ftype.printtype, ftype.printerid)];
            this.dataGridView_ftype.Rows[row].Cells[2].Value = this.comboBox_chuancai.Items[psp.getIndexByPrinter(ftype.chuancaiptype, ftype.chuancaipid)];
        }

        private void dataGridView_ftype_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow can be null, for example on an empty grid; -1 then leaves the combos as
            // they are.
            int row = this.dataGridView_ftype.CurrentRow != null ? this.dataGridView_ftype.CurrentRow.Index : -1;
            if (row >= 0 && row < ftypes.Count)
            {
                this.comboBox_printer.SelectedIndex = psp.getIndexByPrinter(ftypes[row].printtype, ftypes[row].printerid);
                this.comboBox_chuancai.SelectedIndex = psp.getIndexByPrinter(ftypes[row].chuancaiptype, ftypes[row].chuancaipid);
            }
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            int row = this.dataGridView_ftype.CurrentRow != null ? this.dataGridView_ftype.CurrentRow.Index : -1;
            if (row < 0 || row >= ftypes.Count) return;
            int ptype, cptype;
            string pid, cpid;
            // Both combos share psp's index order, so the same getPrinterByIndex call turns either
            // selection into a type and id.
            psp.getPrinterByIndex(this.comboBox_printer.SelectedIndex, out ptype, out pid);
            psp.getPrinterByIndex(this.comboBox_chuancai.SelectedIndex, out cptype, out cpid);
            string param = "code=put-ftype-printer&phone=" + GlobalVar._current_phone + "&ftypeid=" + ftypes[row].id
                + "&printertype=" + ptype + "&printerid=" + pid + "&chuancaiptype=" + cptype + "&chuancaipid=" + cpid;
            WebAsyncTaskDlg taskdlg = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            taskdlg.Do(GlobalVar.weburl_innpage, param);
            string result = taskdlg.getResult();
            // Only the exact reply "success" counts; a null or any other text keeps the local
            // values and shows an error.
            if (result != null && 0 == result.CompareTo("success"))
            {
                // FtypeItem is changed through the list indexer, so it must be a reference type,
                // and these writes also change the objects in GlobalVar._ftypeItems.
                ftypes[row].printtype = ptype;
                ftypes[row].printerid = pid;
                ftypes[row].chuancaiptype = cptype;
                ftypes[row].chuancaipid = cpid;
                // Redraw only this row from the updated values so the grid shows what the server
                // accepted.
                showPrinters(row);
                new Notification("保存成功!", 1700);
            }
            else
            {
                MessageBox.Show("保存数据失败?", "错误");
            }
        }
    }
}
