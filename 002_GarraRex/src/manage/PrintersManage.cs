/*
 * Runs the printer management dialog: it lists network printers and cloud printers from the shared
 * lists in GlobalVar, shows whether each one is online, and stores which printer does bill
 * printing and which does huacai printing. The constructor fills both grids and the two combo
 * boxes, then hooks the combo events and starts the IP lookup and both status scans on background
 * threads; those threads write back to the grids only through Invoke. Add, edit and delete open
 * other dialogs or post to the web page and then reload the grids and combos from GlobalVar. Each
 * combo change is saved to the server at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GarraRex.print;
using GarraRex.util;
using Structs = GarraRex.util.Structs;
using GarraRex.web;

namespace GarraRex.manage
{
    public partial class PrintersManage : Form
    {
        /// <summary>
        /// True while a network printer scan is running; the refresh button does nothing until
        /// OnAsync clears it, so two scans never write the same rows at once.
        /// </summary>
        bool sacning = false;
        /// <summary>
        /// Same guard as sacning, for the cloud scan, cleared by OnAsyncCloud.
        /// </summary>
        bool sacning_cloud = false;

        #region constructor

        /// <summary>
        /// The order of steps matters: the grids are filled before the scans, because the scans
        /// address rows by list position, and the combos are filled before their events are hooked.
        /// </summary>
        public PrintersManage()
        {
            InitializeComponent();
            GlobalStyle.datagridview_simple(this.dataGridView_printer);
            GlobalStyle.DoubleBuffered(this.dataGridView_printer, true);

            GlobalStyle.datagridview_simple(this.dataGridView_clouds);
            GlobalStyle.DoubleBuffered(this.dataGridView_clouds, true);

            // Row i stands for list entry i (edit, delete, status), so neither grid sorts.
            GlobalStyle.datagridview_nosort(this.dataGridView_printer);
            GlobalStyle.datagridview_nosort(this.dataGridView_clouds);

            // For an OEM build the link to buy printers and supplies is hidden.
            if (GlobalFunc.isOEM()) this.linkLabel_usb.Visible = false;

            loadNetPrintersDatas();
            loadCloudPrintersDatas();
            loadBillprinterAndChuancaiprinter();

            // The handlers are attached only now, so setting SelectedIndex while the combos are
            // first filled does not post a save to the server; later reloads run with the handlers
            // attached and save again whenever the restored index changes.
            this.comboBox_billp.SelectedIndexChanged += comboBox_billp_SelectedIndexChanged;
            this.comboBox_huacaip.SelectedIndexChanged += comboBox_huacaip_SelectedIndexChanged;

            // The handle is made here, so that the IP lookup and the status scans below can Invoke
            // before the form is shown.
            IntPtr handle = this.Handle;

            // The local IP lookup runs on its own thread so the dialog does not wait for it.
            System.Threading.Thread thx = new System.Threading.Thread(getipaddressThread);
            thx.Start();

            checkPrinterOnLine();
            checkCloud_PrinterOnLine();
        }

        private void questCompleted(string ipstring)
        {
            this.label_localip.Text = "本机IP地址：" + ipstring;
        }

        public delegate void ipQuestDelegate(string ipstring);
        /// <summary>
        /// Finds the local IP on the background thread, then marshals the label update to the UI
        /// thread; if the form is closed by then, Invoke throws and the catch drops the result.
        /// </summary>
        private void getipaddressThread()
        {
            string ipstring = IpManager.GetLocalUsedIP();
            try
            {
                this.Invoke(new Action(() =>
                {
                    if (!this.IsDisposed)
                    {
                        this.label_localip.Text = "本机IP地址：" + ipstring;
                    }
                }));
            }
            catch
            {

            }

        }

        /// <summary>
        /// ORs one extended window style bit into the creation parameters of this form's window,
        /// keeping every base setting as it is.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Fills both combos from PrinterStruct.getPrinterItems() so that combo index i is item i
        /// of that list, then selects the entry saved in GlobalVar._billhuacaiPItem. Types 1 and 4
        /// are stored by numeric printer id and mapped to an index by getPrinterItemIdByPrinterId;
        /// type 3 is stored by printer name and found by exact text match; every other type selects
        /// index 0.
        /// </summary>
        private void loadBillprinterAndChuancaiprinter()
        {
            PrinterStruct tpsp = new PrinterStruct();

            this.comboBox_billp.Items.Clear();

            foreach (Structs.PrinterItem pItem in tpsp.getPrinterItems())
            {
                this.comboBox_billp.Items.Add(pItem.name);
            }

            int ptype = GlobalVar._billhuacaiPItem.printtype;
            string pid = GlobalVar._billhuacaiPItem.printerid;
            if (1 == ptype || 4 == ptype)//按系统中的打印机来
            {
                int printerId = int.Parse(pid);
                int itemIndex = tpsp.getPrinterItemIdByPrinterId(printerId);
                this.comboBox_billp.SelectedIndex = itemIndex;
            }
            else if (3 == ptype)//按驱动打印机来判断
            {
                // Example: a saved type 3 printer whose name no longer appears in the list gives
                // FindStringExact -1, so index 0 is selected.
                int index = this.comboBox_billp.FindStringExact(pid);
                if (index >= 0)
                {
                    this.comboBox_billp.SelectedIndex = index;
                }
                else
                {
                    this.comboBox_billp.SelectedIndex = 0;
                }
            }
            else
            {
                this.comboBox_billp.SelectedIndex = 0;
            }

            this.comboBox_huacaip.Items.Clear();

            foreach (Structs.PrinterItem pItem in tpsp.getPrinterItems())
            {
                this.comboBox_huacaip.Items.Add(pItem.name);
            }

            // The huacai combo follows the same rules as the bill combo, using the huacaiptype and
            // huacaipid fields.
            int hptype = GlobalVar._billhuacaiPItem.huacaiptype;
            string hpid = GlobalVar._billhuacaiPItem.huacaipid;
            if (1 == hptype || 4 == hptype)
            {
                int printerId = int.Parse(hpid);
                int itemIndex = tpsp.getPrinterItemIdByPrinterId(printerId);
                this.comboBox_huacaip.SelectedIndex = itemIndex;
            }
            else if (3 == hptype)
            {
                int index = this.comboBox_huacaip.FindStringExact(hpid);
                if (index >= 0)
                {
                    this.comboBox_huacaip.SelectedIndex = index;
                }
                else
                {
                    this.comboBox_huacaip.SelectedIndex = 0;
                }
            }
            else
            {
                this.comboBox_huacaip.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Rebuilds the network grid with row i taken from _kprinterItems[i]; checkPrinterOnLine
        /// relies on this one-to-one order. Column 4 shows the status: an online value of -10 keeps
        /// the placeholder "---", 1 shows online in green, -1 shows fetching in black, and any
        /// other value shows offline in red.
        /// </summary>
        private void loadNetPrintersDatas()
        {
            this.dataGridView_printer.Rows.Clear();
            for (int i = 0; i < GlobalVar._kprinterItems.Count; i++)
            {
                GlobalVar.KPrinterItem kitem = GlobalVar._kprinterItems[i];
                // Width is shown with an "mm" suffix, so a width of 80 reads "80mm".
                this.dataGridView_printer.Rows.Add(kitem.name, kitem.netip, kitem.netport, kitem.width.ToString() + "mm", "---");

                if (-10 != kitem.online)
                {
                    string info = "脱机";
                    Color color = Color.Red;
                    if (1 == kitem.online)
                    {
                        info = "在线";
                        color = Color.DarkGreen;
                    }
                    else if (-1 == kitem.online)
                    {
                        info = "获取中...";
                        color = Color.Black;
                    }

                    this.dataGridView_printer.Rows[i].Cells[4].Value = info;
                    this.dataGridView_printer.Rows[i].Cells[4].Style.ForeColor = color;
                }
            }
        }

        /// <summary>
        /// Marks each printer as -1 and shows fetching in its row before any probe starts, so the
        /// rows read fetching until a result arrives. It needs the grid to have one row per list
        /// entry in the same order, which loadNetPrintersDatas gives.
        /// </summary>
        private void checkPrinterOnLine()
        {
            this.sacning = true;

            for (int i = 0; i < GlobalVar._kprinterItems.Count; i++)
            {
                GlobalVar._kprinterItems[i].online = -1;

                this.dataGridView_printer.Rows[i].Cells[4].Value = "获取中...";
                this.dataGridView_printer.Rows[i].Cells[4].Style.ForeColor = Color.Black;
            }

            // Runs on a thread pool thread and probes a copy of the list one printer at a time, so
            // the grid fills row by row and a printer added or deleted meanwhile does not shift the
            // loop. Each result is pushed with Invoke to the row the printer holds at that moment;
            // a printer deleted meanwhile has no row and is skipped.
            List<GlobalVar.KPrinterItem> kitems = GlobalVar._kprinterItems.ToList();
            Action action = () =>
            {
                for (int i = 0; i < kitems.Count; i++)
                {
                    GlobalVar.KPrinterItem kitem = kitems[i];
                    // Each printer is probed in turn over its own IP and port; a slow printer
                    // delays the rows after it.
                    NetPOSPrinter po = new NetPOSPrinter(kitem.netip, kitem.netport);
                    bool status = po.CheckOnLine();
                    // The result is written into the shared item itself, so a later
                    // loadNetPrintersDatas shows it even after the grid is rebuilt.
                    kitem.online = status ? 1 : 0;
                    try
                    {
                        // Invoke waits until the UI thread has painted this row before the next
                        // printer is probed; if the form is closed, Invoke throws, the catch drops
                        // that result and the loop still goes on to the next printer.
                        this.Invoke(new Action(() =>
                        {
                            int row = GlobalVar._kprinterItems.IndexOf(kitem);
                            if (!this.IsDisposed && row >= 0)
                            {
                                string info = "脱机";
                                Color color = Color.Red;
                                if (1 == kitem.online)
                                {
                                    info = "在线";
                                    color = Color.DarkGreen;
                                }
                                else if (-1 == kitem.online)
                                {
                                    info = "获取中";
                                    color = Color.Black;
                                }

                                this.dataGridView_printer.Rows[row].Cells[4].Value = info;
                                this.dataGridView_printer.Rows[row].Cells[4].Style.ForeColor = color;
                            }
                        }));
                    }
                    catch
                    {

                    }
                }
            };

            // Delegate BeginInvoke runs the loop on a thread pool thread and calls OnAsync once
            // the last printer has been handled.
            action.BeginInvoke(new AsyncCallback(OnAsync), null);
        }

        /// <summary>
        /// Runs on the pool thread after the whole scan has finished and frees the refresh button
        /// for a new scan.
        /// </summary>
        private void OnAsync(IAsyncResult ar)
        {
            this.sacning = false;
            Console.WriteLine("OnAsync");
        }

        /// <summary>
        /// Opens the configured URL with the shell's default handler for it.
        /// </summary>
        private void linkLabel_usb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(GlobalVar.usb_print_url);
        }

        private void linkLabel_net_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(GlobalVar.kitchen_print_url);
        }

        private void linkLabel_paper_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(GlobalVar.parper_print_url);
        }

        private void linkLabel_cloud_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(GlobalVar.cloud_print_url);
        }
        #endregion

        #region 选择打印机设置

        /// <summary>
        /// Index 0 is saved as type 0 with printer id "-1". Any other index picks the item at the
        /// same position in getPrinterItems(): type 3 is saved by its name, the combo text, and
        /// types 1 and 4 by numeric id, which matches what loadBillprinterAndChuancaiprinter reads
        /// back. The -1 check skips the state in which the combo has no selection.
        /// </summary>
        private void comboBox_billp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_billp.SelectedIndex >= 0)
            {
                if (this.comboBox_billp.SelectedIndex == 0)
                {
                    SaveTicketPrinterToServerTask(0, "-1");
                    return;
                }

                PrinterStruct psp = new PrinterStruct();
                Structs.PrinterItem item = psp.getPrinterItems()[this.comboBox_billp.SelectedIndex];
                if (3 == item.type)
                {
                    SaveTicketPrinterToServerTask(3, this.comboBox_billp.Text);
                }
                else if (1 == item.type || 4 == item.type)
                {
                    SaveTicketPrinterToServerTask(item.type, item.id.ToString());
                }
            }
        }

        /// <summary>
        /// Posts the choice to the server through a wait dialog. Example: a type 4 printer with id
        /// 7 sends printertype=4&amp;printerid=7. Only a reply exactly equal to "success" updates
        /// GlobalVar; on any other reply or none, a toast appears and GlobalVar keeps the old
        /// values while the combo still shows the new choice.
        /// </summary>
        private void SaveTicketPrinterToServerTask(int ptype, string pid)
        {
            string data = "code=put-bill-printer&phone=" + GlobalVar._current_phone + "&printertype=" + ptype.ToString() + "&printerid=" + pid;
            WebAsyncTaskDlg taskdlg = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            taskdlg.Do(GlobalVar.weburl_innpage, data);
            string result = taskdlg.getResult();
            if (result != null && 0 == result.CompareTo("success"))
            {
                GlobalVar._billhuacaiPItem.printtype = ptype;
                GlobalVar._billhuacaiPItem.printerid = pid;
            }
            else
            {
                toast.miniToast toasttip = new toast.miniToast();
                toasttip.popUp("数据保存失败?", 1700);
            }
        }

        /// <summary>
        /// Same mapping as the bill combo, saved with SaveHuacaiPrinterToServerTask.
        /// </summary>
        private void comboBox_huacaip_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_huacaip.SelectedIndex >= 0)
            {
                if (this.comboBox_huacaip.SelectedIndex == 0)
                {
                    SaveHuacaiPrinterToServerTask(0, "-1");
                    return;
                }

                PrinterStruct psp = new PrinterStruct();
                Structs.PrinterItem item = psp.getPrinterItems()[this.comboBox_huacaip.SelectedIndex];
                if (3 == item.type)
                {
                    SaveHuacaiPrinterToServerTask(3, this.comboBox_huacaip.Text);
                }
                else if (1 == item.type || 4 == item.type)
                {
                    SaveHuacaiPrinterToServerTask(item.type, item.id.ToString());
                }
            }
        }

        /// <summary>
        /// Same flow as SaveTicketPrinterToServerTask, with the put-huacai-printer code and huacai
        /// field names; on success it updates only the huacai fields of GlobalVar._billhuacaiPItem.
        /// </summary>
        private void SaveHuacaiPrinterToServerTask(int ptype, string pid)
        {
            string data = "code=put-huacai-printer&phone=" + GlobalVar._current_phone + "&huacaiptype=" + ptype.ToString() + "&huacaipid=" + pid;
            WebAsyncTaskDlg taskdlg = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            taskdlg.Do(GlobalVar.weburl_innpage, data);
            string result = taskdlg.getResult();
            if (result != null && 0 == result.CompareTo("success"))
            {
                GlobalVar._billhuacaiPItem.huacaiptype = ptype;
                GlobalVar._billhuacaiPItem.huacaipid = pid;
            }
            else
            {
                toast.miniToast toasttip = new toast.miniToast();
                toasttip.popUp("数据保存失败?", 1700);
            }
        }

        #endregion

        #region 网络打印机
        /// <summary>
        /// The add dialog does the saving itself; on OK both the grid and the combos are reloaded,
        /// since the combos list printers too.
        /// </summary>
        private void button_add_printer_Click(object sender, EventArgs e)
        {
            AUNetPrinterActivity aun = new AUNetPrinterActivity(true);
            if (DialogResult.OK == aun.ShowDialog())
            {
                loadNetPrintersDatas();
                loadBillprinterAndChuancaiprinter();
            }
        }

        private void button_update_printer_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows; the bounds check also keeps the row
            // index inside _kprinterItems.
            int index = this.dataGridView_printer.CurrentRow != null ? this.dataGridView_printer.CurrentRow.Index : -1;
            if (index >= 0 && index < GlobalVar._kprinterItems.Count)
            {
                GlobalVar.KPrinterItem kitem = GlobalVar._kprinterItems[index];
                AUNetPrinterActivity aun = new AUNetPrinterActivity(false);
                // The dialog gets the shared list item itself, so the grid is rebuilt from that
                // list afterwards.
                aun.setUpdateData(kitem);
                if (DialogResult.OK == aun.ShowDialog())
                {
                    loadNetPrintersDatas();
                    loadBillprinterAndChuancaiprinter();
                }
            }
        }

        /// <summary>
        /// After the user confirms, the server record is deleted first; the local list loses the
        /// item only when the reply contains "success", so a failed request leaves both the list
        /// and the grid as they were.
        /// </summary>
        private void button_delete_printer_Click(object sender, EventArgs e)
        {
            int index = this.dataGridView_printer.CurrentRow != null ? this.dataGridView_printer.CurrentRow.Index : -1;
            if (index >= 0 && index < GlobalVar._kprinterItems.Count)
            {
                GlobalVar.KPrinterItem kitem = GlobalVar._kprinterItems[index];

                MessageBoxButtons messButton = MessageBoxButtons.OKCancel;
                DialogResult result = MessageBox.Show("你是否确定删除 [" + kitem.name + "] 此打印机?", "网络打印机", messButton);
                //如果点击“确定”按钮  
                if (result == DialogResult.OK)
                {
                    string data = "code=del-kprinter&phone=" + GlobalVar._current_phone + "&kprinterid=" + kitem.id.ToString();
                    string weburl = GlobalVar.weburl_innpage;
                    web.WebAsyncTaskDlg taskdlg = new web.WebAsyncTaskDlg("正在删除数据，请稍候...");
                    taskdlg.Do(weburl, data);
                    string webresult = taskdlg.getResult();
                    if (webresult != null && webresult.Contains("success"))
                    {
                        GlobalVar._kprinterItems.Remove(kitem);
                        loadNetPrintersDatas();
                        loadBillprinterAndChuancaiprinter();
                    }
                    else
                    {
                        MessageBox.Show("数据删除失败?", "错误");
                    }
                }
            }
        }

        /// <summary>
        /// A click during a running scan is ignored, not queued.
        /// </summary>
        private void button_refresh_Click(object sender, EventArgs e)
        {
            if (!sacning)
            {
                checkPrinterOnLine();
            }
        }

        #endregion

        /// <summary>
        /// Escape closes the dialog from any control, and returning true stops the key from being
        /// handled any further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Same flow as adding a network printer, reloading the cloud grid instead.
        /// </summary>
        private void button_add_cloud_Click(object sender, EventArgs e)
        {
            AUYunPrinterActivity aus = new AUYunPrinterActivity(true);
            if (DialogResult.OK == aus.ShowDialog())
            {
                loadCloudPrintersDatas();
                loadBillprinterAndChuancaiprinter();
            }
        }

        /// <summary>
        /// Row index maps straight to _yprinterItems, because loadCloudPrintersDatas builds the
        /// rows in list order and the grid does not sort.
        /// </summary>
        private void button_update_cloud_Click(object sender, EventArgs e)
        {
            int index = this.dataGridView_clouds.CurrentRow != null ? this.dataGridView_clouds.CurrentRow.Index : -1;
            if (index >= 0 && index < GlobalVar._yprinterItems.Count)
            {
                GlobalVar.YPrinterItem yitem = GlobalVar._yprinterItems[index];
                AUYunPrinterActivity aus = new AUYunPrinterActivity(false);
                aus.setUpdateData(yitem);
                if (DialogResult.OK == aus.ShowDialog())
                {
                    loadCloudPrintersDatas();
                    loadBillprinterAndChuancaiprinter();
                }
            }
        }

        /// <summary>
        /// As with network printers, the local item is removed only after the server confirms the
        /// delete; after that it is also removed from the cloud service.
        /// </summary>
        private void button_delete_cloud_Click(object sender, EventArgs e)
        {
            int index = this.dataGridView_clouds.CurrentRow != null ? this.dataGridView_clouds.CurrentRow.Index : -1;
            if (index >= 0 && index < GlobalVar._yprinterItems.Count)
            {
                GlobalVar.YPrinterItem yitem = GlobalVar._yprinterItems[index];

                MessageBoxButtons messButton = MessageBoxButtons.OKCancel;
                DialogResult result = MessageBox.Show("你是否确定删除 [" + yitem.name + "] 此打印机?", "云打印机", messButton);
                //如果点击“确定”按钮  
                if (result == DialogResult.OK)
                {
                    string data = "code=del-yprinter&phone=" + GlobalVar._current_phone + "&yprinterid=" + yitem.id.ToString();
                    string weburl = GlobalVar.weburl_innpage;
                    web.WebAsyncTaskDlg taskdlg = new web.WebAsyncTaskDlg("正在删除数据，请稍候...");
                    taskdlg.Do(weburl, data);
                    string webresult = taskdlg.getResult();
                    if (webresult != null && webresult.Contains("success"))
                    {
                        //feieyun set---
                        if (!FeiECloudPrinter.delPrinterFromFeiECloudServer(yitem.sn))
                        {
                            MessageBox.Show("从云服务器上删除失败？如果使用有问题请联系我们", "错误");
                        }
                        GlobalVar._yprinterItems.Remove(yitem);
                        loadCloudPrintersDatas();
                        loadBillprinterAndChuancaiprinter();
                    }
                    else
                    {
                        MessageBox.Show("数据删除失败?", "错误");
                    }
                }
            }
        }

        private void button_refresh_cloud_Click(object sender, EventArgs e)
        {
            if (!sacning_cloud)
            {
                checkCloud_PrinterOnLine();
            }
        }

        /// <summary>
        /// Cloud counterpart of loadNetPrintersDatas: status lives in column 3 and uses the same
        /// online codes and colours.
        /// </summary>
        private void loadCloudPrintersDatas()
        {
            this.dataGridView_clouds.Rows.Clear();
            for (int i = 0; i < GlobalVar._yprinterItems.Count; i++)
            {
                GlobalVar.YPrinterItem yitem = GlobalVar._yprinterItems[i];
                this.dataGridView_clouds.Rows.Add(yitem.name, yitem.sn, yitem.key, "---");
                if (-10 != yitem.online)
                {
                    string info = "脱机";
                    Color color = Color.Red;
                    if (1 == yitem.online)
                    {
                        info = "在线";
                        color = Color.DarkGreen;
                    }
                    else if (-1 == yitem.online)
                    {
                        info = "获取中...";
                        color = Color.Black;
                    }

                    this.dataGridView_clouds.Rows[i].Cells[3].Value = info;
                    this.dataGridView_clouds.Rows[i].Cells[3].Style.ForeColor = color;
                }
            }
        }

        /// <summary>
        /// Same procedure as checkPrinterOnLine, with the rows in column 3 and the state for each
        /// printer asked from the cloud service by serial number.
        /// </summary>
        private void checkCloud_PrinterOnLine()
        {
            this.sacning_cloud = true;

            for (int i = 0; i < GlobalVar._yprinterItems.Count; i++)
            {
                GlobalVar._yprinterItems[i].online = -1;

                this.dataGridView_clouds.Rows[i].Cells[3].Value = "获取中...";
                this.dataGridView_clouds.Rows[i].Cells[3].Style.ForeColor = Color.Black;
            }

            // As in the network scan, a copy of the list is queried and each result goes to the row
            // the printer holds when it arrives.
            List<GlobalVar.YPrinterItem> yitems = GlobalVar._yprinterItems.ToList();
            Action action = () =>
            {
                for (int i = 0; i < yitems.Count; i++)
                {
                    GlobalVar.YPrinterItem yitem = yitems[i];
                    // One query per printer, one after another on the pool thread; the UI thread
                    // is not blocked while it waits.
                    bool status = FeiECloudPrinter.queryPrinterFeiECloudState(yitem.sn);
                    yitem.online = status ? 1 : 0;
                    try
                    {
                        this.Invoke(new Action(() =>
                        {
                            int row = GlobalVar._yprinterItems.IndexOf(yitem);
                            if (!this.IsDisposed && row >= 0)
                            {
                                string info = "脱机";
                                Color color = Color.Red;
                                if (1 == yitem.online)
                                {
                                    info = "在线";
                                    color = Color.DarkGreen;
                                }
                                else if (-1 == yitem.online)
                                {
                                    info = "获取中";
                                    color = Color.Black;
                                }

                                this.dataGridView_clouds.Rows[row].Cells[3].Value = info;
                                this.dataGridView_clouds.Rows[row].Cells[3].Style.ForeColor = color;
                            }
                        }));
                    }
                    catch
                    {

                    }
                }
            };

            // OnAsyncCloud runs on the pool thread when the loop ends and frees the cloud refresh
            // button.
            action.BeginInvoke(new AsyncCallback(OnAsyncCloud), null);
        }

        private void OnAsyncCloud(IAsyncResult ar)
        {
            this.sacning_cloud = false;
            Console.WriteLine("OnAsyncCloud");
        }

        #region 出品分类的厨单和传菜单打印机设置

        /// <summary>
        /// Opens the per-category printer settings as a modal dialog; nothing on this form is
        /// reloaded afterwards.
        /// </summary>
        private void button_ftypeprinter_Click(object sender, EventArgs e)
        {
            FTypePrinterSet fss = new FTypePrinterSet();
            fss.ShowDialog();
        }

        /// <summary>
        /// Opens the set-meal printer settings as a modal dialog, again without reloading this
        /// form.
        /// </summary>
        private void button_taochanprinter_Click(object sender, EventArgs e)
        {
            TaoChanSetDlg taochanss = new TaoChanSetDlg();
            taochanss.ShowDialog();
        }

        #endregion

        #region 标签划线
        /// <summary>
        /// Both labels hand their painting to GlobalStyle.repaintLabelLineDis, which gets the
        /// sender and paint arguments unchanged.
        /// </summary>
        private void label3_Paint(object sender, PaintEventArgs e)
        {
            GlobalStyle.repaintLabelLineDis(sender, e);
        }

        private void label6_Paint(object sender, PaintEventArgs e)
        {
            GlobalStyle.repaintLabelLineDis(sender, e);
        }
        #endregion
    }
}
