/*
 * Drives the printer-management forms the way a user would: Ui helpers set named controls and call
 * named event handlers, and each change is then checked in three places. Those places are the
 * rig's account JSON, the GlobalVar lists that printing reads, and the grids on screen. Each test
 * gets a fresh PrintRig, which is disposed afterwards. Modal dialogs are answered by callbacks
 * registered with Ui.Watch before the click that opens them. Several tests end by queuing real
 * print jobs to show that a saved setting changes where output lands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarraRex;
using GarraRex.controls;
using GarraRex.manage;
using GarraRex.print;
using GarraRex.util;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class PrintSetTests : IDisposable
    {
        /// <summary>
        /// xUnit builds one PrintSetTests object per test, so every test starts from freshly loaded
        /// shop data and default local settings.
        /// </summary>
        private PrintRig rig = new PrintRig();
        /// <summary>
        /// Forms already passed to an answer action, shared by every watch opened in this test
        /// object, so one dialog is not answered twice.
        /// </summary>
        private HashSet<Form> answered = new HashSet<Form>();

        public void Dispose()
        {
            // The rig's Dispose drains the print queue, resets settings, stops the listeners and
            // closes open forms, so windows left by a test do not reach the next one.
            rig.Dispose();
        }

        //模态对话框 T 出现时应答一次
        private Timer answer<T>(Action<T> act) where T : Form
        {
            // The watch callback can see the same dialog more than once; HashSet.Add returns false
            // after the first time, so act runs once per form instance. The caller disposes the
            // returned Timer with using, which ends the watch once the clicks inside the block are
            // done.
            return Ui.Watch(d => { if (d is T && answered.Add(d)) act((T)d); return true; });
        }

        private static void click(object form, string handler)
        {
            // The named handler gets a null sender and EventArgs.Empty, so a handler that reads
            // its sender sees null.
            Ui.Call(form, handler, null, EventArgs.Empty);
        }

        private static void fill(Form f, params string[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2) Ui.Field<Control>(f, nameValues[i]).Text = nameValues[i + 1];
        }

        //如 ManagerForm: 主机打开 PrintersManage; 状态由"刷新状态"再查
        private PrintersManage openManage()
        {
            PrintersManage pm = new PrintersManage();
            pm.Show();
            // Returns only after both flags, spelled sacning and sacning_cloud in the form, read
            // false, so the opening scans are no longer filling the grids the tests inspect.
            Ui.Pump(() => !Ui.Field<bool>(pm, "sacning") && !Ui.Field<bool>(pm, "sacning_cloud"));
            return pm;
        }

        private static string[] status(PrintersManage pm, string grid, int col)
        {
            // Reads one column of every row in display order, so after a header sort the array
            // follows the sorted order. It serves both for status columns and for the name column.
            return Ui.Field<DataGridView>(pm, grid).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[col].Value).ToArray();
        }

        private static void select(PrintersManage pm, string grid, int row)
        {
            DataGridView g = Ui.Field<DataGridView>(pm, grid);
            // Moving CurrentCell makes that row current; an index past the last row throws
            // ArgumentOutOfRangeException.
            g.CurrentCell = g.Rows[row].Cells[0];
        }

        [Fact]
        public void NetPrinterAddEditDeleteAndStatus()
        {
            // The kitchen listener stops first so the refresh below reports a known mix: first row
            // offline, cashier row online.
            rig.kitchen.Stop();
            PrintersManage pm = openManage();
            click(pm, "button_refresh_Click");
            // Column 4 holds status. Pumping continues until the refresh has written both rows,
            // because it can finish after the click returns.
            Ui.Pump(() => status(pm, "dataGridView_printer", 4).SequenceEqual(new[] { "脱机", "在线" }));

            // The answer fills in the cashier listener's port, so the new entry points at a
            // printer that is running.
            using (answer<AUNetPrinterActivity>(d => { fill(d, "textBox_name", "吧台打印机", "textBox_ip", "127.0.0.1", "textBox_port", rig.cashier.Port.ToString()); click(d, "button_save_Click"); }))
            {
                click(pm, "button_add_printer_Click");
                // The saved printer is appended last to kprinters, and the same save reaches
                // GlobalVar._kprinterItems and the grid's third row; in this data its id comes out
                // as 4.
                JObject added = (JObject)rig.acc["kprinters"].Last;
                Assert.Equal("吧台打印机", (string)added["name"]);
                Assert.Equal(4, (int)added["id"]);
                Assert.Equal(4, GlobalVar._kprinterItems.Last().id);
                Assert.Equal("吧台打印机", status(pm, "dataGridView_printer", 0)[2]);
            }
            // Only the port is changed; name and address keep what the edit dialog loaded for the
            // selected third row.
            using (answer<AUNetPrinterActivity>(d => { fill(d, "textBox_port", "9200"); click(d, "button_save_Click"); }))
            {
                select(pm, "dataGridView_printer", 2);
                click(pm, "button_update_printer_Click");
            }
            // Index 2 is the same third entry in both the account list and
            // GlobalVar._kprinterItems.
            Assert.Equal(9200, (int)rig.acc["kprinters"][2]["netport"]);
            Assert.Equal(9200, GlobalVar._kprinterItems[2].netport);

            click(pm, "button_refresh_Click");
            // With its port moved to 9200, the third printer is expected offline while the first
            // two keep their earlier states.
            Ui.Pump(() => status(pm, "dataGridView_printer", 4).SequenceEqual(new[] { "脱机", "在线", "脱机" }));

            //先点"端口"列头, 再选吧台打印机那一行删除
            using (Ui.Watch())
            {
                // One click on the port header re-sorts the rows, so the row of 吧台打印机 is found by
                // name afterwards instead of assuming index 2.
                Ui.ClickHeader(Ui.Field<DataGridView>(pm, "dataGridView_printer"), 2, 1);
                select(pm, "dataGridView_printer", Array.IndexOf(status(pm, "dataGridView_printer", 0), "吧台打印机"));
                click(pm, "button_delete_printer_Click");
            }
            // The delete must reach the account, GlobalVar and the grid alike, leaving the two
            // printers the data started with.
            Assert.Equal(new[] { "厨房打印机", "收银打印机" }, rig.acc["kprinters"].Select(p => (string)p["name"]));
            Assert.Equal(2, GlobalVar._kprinterItems.Count);
            Assert.Equal(2, Ui.Field<DataGridView>(pm, "dataGridView_printer").Rows.Count);
        }

        [Fact]
        public void CloudPrinterAddEditDeleteWithTheCloudService()
        {
            PrintersManage pm = openManage();
            // Saving goes through the FeieCloud service: the serial and key typed here must end up
            // registered there, not only stored in the account.
            using (answer<AUYunPrinterActivity>(d => { fill(d, "textBox_name", "前台云打印机", "textBox_sn", "918500002", "textBox_key", "abc123"); click(d, "button_save_Click"); }))
            {
                click(pm, "button_add_cloud_Click");
            }
            Assert.NotNull(rig.feie.Printer("918500002"));
            Assert.Equal("918500002", (string)rig.acc["yprinters"][1]["sn"]);
            // The new cloud printer becomes the second yprinters entry, with id 4.
            Assert.Equal(4, GlobalVar._yprinterItems[1].id);

            click(pm, "button_refresh_cloud_Click");
            // Column 3 of the cloud grid holds status; both printers start online as the service
            // reports them.
            Ui.Pump(() => status(pm, "dataGridView_clouds", 3).SequenceEqual(new[] { "在线", "在线" }));
            // Only the service's own online flag changes, so the offline status after the next
            // refresh can only come from querying the service.
            rig.feie.Printer("918500002")["online"] = false;
            click(pm, "button_refresh_cloud_Click");
            Ui.Pump(() => status(pm, "dataGridView_clouds", 3).SequenceEqual(new[] { "在线", "脱机" }));

            // Changing the serial replaces the registration: the old serial is removed from the
            // service and the new one added, while the GlobalVar entry stays at index 1.
            using (answer<AUYunPrinterActivity>(d => { fill(d, "textBox_sn", "918500003"); click(d, "button_save_Click"); }))
            {
                select(pm, "dataGridView_clouds", 1);
                click(pm, "button_update_cloud_Click");
            }
            Assert.Null(rig.feie.Printer("918500002"));
            Assert.NotNull(rig.feie.Printer("918500003"));
            Assert.Equal("918500003", GlobalVar._yprinterItems[1].sn);

            using (Ui.Watch())
            {
                select(pm, "dataGridView_clouds", 1);
                click(pm, "button_delete_cloud_Click");
            }
            // Deleting unregisters the printer from the service and leaves one cloud printer in
            // both lists.
            Assert.Null(rig.feie.Printer("918500003"));
            Assert.Single(rig.acc["yprinters"]);
            Assert.Single(GlobalVar._yprinterItems);
        }

        //帐单和划菜打印机: 无 / 网络 / 驱动 / 云; 保存在替身, 下次登录的数据带着它, 下一次打印用它
        [Theory]
        [InlineData("无", 0, "-1")]
        [InlineData("[网络] 收银打印机", 1, "2")]
        [InlineData("POS-80", 3, "POS-80")]
        [InlineData("[云] 面点云打印机", 4, "3")]
        public void ChooseBillAndTickOffPrinter(string item, int ptype, string pid)
        {
            PrintersManage pm = openManage();
            using (Ui.Watch())
            {
                ComboBox billp = Ui.Field<ComboBox>(pm, "comboBox_billp"), huacaip = Ui.Field<ComboBox>(pm, "comboBox_huacaip");
                // Moving to index 2 first makes the next assignment a real change even when the
                // target item is already shown; ComboBox raises SelectedIndexChanged only when the
                // index changes.
                billp.SelectedIndex = 2;
                billp.SelectedIndex = billp.FindStringExact(item);
                huacaip.SelectedIndex = huacaip.FindStringExact(item);
            }
            // JObject.ToString also compares key order and formatting, so billhuas must hold
            // exactly these four keys in this order. For the network row that is type 1 and id "2"
            // for both the bill pair and the tick-off pair.
            Assert.Equal(new JObject { ["printertype"] = ptype, ["printerid"] = pid, ["huacaiptype"] = ptype, ["huacaipid"] = pid }.ToString(), rig.acc["billhuas"].ToString());
            // Reloading the account as a later login would shows that the choice carries into
            // GlobalVar._billhuacaiPItem.
            rig.LoadShop();
            Assert.Equal(ptype + "/" + pid + "/" + ptype + "/" + pid, GlobalVar._billhuacaiPItem.printtype + "/" + GlobalVar._billhuacaiPItem.printerid + "/" + GlobalVar._billhuacaiPItem.huacaiptype + "/" + GlobalVar._billhuacaiPItem.huacaipid);

            int before = rig.cashier.Jobs.Count;
            // A report goes to the bill printer and a type 5 slip to the tick-off printer, so both
            // halves of the choice are exercised.
            PrintTask.gotoBillPrintTask("日报\n");
            PrintTask.gotoKitchenPrintTask("1/1/ /1", "A1", 5, "", "", "", "", "", "", "");
            // Picks where output should appear: type 1 the cashier listener, 3 the POS-80 spool
            // file, 4 the cloud printer 916500001, 0 nowhere.
            Func<string> read = () => ptype == 1 ? PrintRig.Text(rig.cashier) : ptype == 3 ? rig.Spooled("POS-80") : ptype == 4 ? rig.CloudJobs("916500001") : "";
            // Type 0 prints nothing, so there is no output to wait for.
            if (ptype > 0) PrintRig.Wait(() => read().Contains("日报") && read().Contains("划菜单"));
            rig.Drain();
            // Drain adds one tick-off slip on the cashier. With type 1 the report and this test's
            // slip also land there: 2 + 1 = 3. With any other type only Drain's slip does: 1.
            Assert.Equal(ptype == 1 ? 3 : 1, rig.cashier.Jobs.Count - before);
        }

        //分类的厨单和传菜单打印机, 套餐设置: 下一次厨房打印按它们
        [Fact]
        public void CategoryAndSetMealPrinters()
        {
            PrintersManage pm = openManage();
            using (answer<FTypePrinterSet>(d =>
            {
                DataGridView g = Ui.Field<DataGridView>(d, "dataGridView_ftype");
                // Before any change the dialog lists each category's printer, and the fourth
                // category shows 无.
                Assert.Equal(new[] { "[网络] 厨房打印机", "[网络] 厨房打印机", "[云] 面点云打印机", "无" }, g.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
                g.CurrentCell = g.Rows[0].Cells[0];
                // Index 4 of the printer list is POS-80, as the cell check after saving and the
                // saved type 3 with id POS-80 confirm.
                Ui.Field<ComboBox>(d, "comboBox_printer").SelectedIndex = 4;
                // Index 2 of the chuancai list is the cashier network printer, saved as type 1
                // with id 2.
                Ui.Field<ComboBox>(d, "comboBox_chuancai").SelectedIndex = 2;
                click(d, "button_save_Click");
                Assert.Equal("POS-80", g.Rows[0].Cells[1].Value);
                // The answer closes the dialog itself after saving so that the click which opened
                // it can return.
                d.Close();
            }))
            {
                click(pm, "button_ftypeprinter_Click");
            }
            // Index 3 of the set-meal list is the cloud printer with id 3, saved as 4/3.
            using (answer<TaoChanSetDlg>(d => { Ui.Field<ComboBox>(d, "comboBox_printer").SelectedIndex = 3; click(d, "button_save_Click"); }))
            {
                click(pm, "button_taochanprinter_Click");
            }
            JToken ftype = rig.acc["ftypes"][0];
            Assert.Equal("3/POS-80/1/2", ftype["printertype"] + "/" + ftype["printerid"] + "/" + ftype["chuancaiptype"] + "/" + ftype["chuancaipid"]);
            Assert.Equal("4/3", rig.acc["taochans"]["printertype"] + "/" + rig.acc["taochans"]["printerid"]);

            // Items 1 and 9 in one order: item 1 follows its category to POS-80, and item 9, the
            // set meal, goes to the cloud printer and not to the category printer.
            PrintTask.gotoKitchenPrintTask("1/1/ /1//9/1/ /1", "A1", 1, "", "", "", "", "", "", "");
            // A type 4 slip for item 1 goes to the category's chuancai printer, the cashier, which
            // therefore must end with exactly one job.
            PrintTask.gotoKitchenPrintTask("1/1/ /1", "A1", 4, "", "", "", "", "", "", "");
            PrintRig.Wait(() => rig.Spooled("POS-80").Contains("宫保鸡丁") && rig.CloudJobs("916500001").Contains("双人套餐") && rig.cashier.Jobs.Count == 1);
            Assert.DoesNotContain("双人套餐", rig.Spooled("POS-80"));
            Assert.Contains("传菜单", rig.cashier.Jobs[0]);
            // The kitchen listener was this category's printer before the change; an empty job
            // list shows the new routing replaced it.
            Assert.Empty(rig.kitchen.Jobs);

            //关闭套餐: 点菜不再有套餐类别
            using (answer<TaoChanSetDlg>(d => { Ui.Field<CheckBox>(d, "checkBox_state").Checked = false; click(d, "button_save_Click"); }))
            {
                click(pm, "button_taochanprinter_Click");
            }
            // Turning the set meal off saves state 0 and removes the category with id
            // TAOCHAN_FTYPE_ID from GlobalVar._ftypeItems.
            Assert.Equal(0, (int)rig.acc["taochans"]["state"]);
            Assert.Null(GlobalVar._ftypeItems.FirstOrDefault(f => f.id == GlobalVar.TAOCHAN_FTYPE_ID));
        }

        //非主机: 本地打印机(如 ManagerForm 在非主机上打开 LocalPrintForm), 帐单打到它
        [Fact]
        public void LocalPrinterOnOtherDevice()
        {
            // Marks this machine as not the main device; the next rig's constructor sets it back
            // to true.
            GlobalVar._is_maindevice = false;
            LocalPrintForm f = new LocalPrintForm();
            f.Show();
            ComboBox c = Ui.Field<ComboBox>(f, "comboBox_printer");
            // The list is 无 followed by the driver printers the rig wrote to the spool's printers
            // file, in file order.
            Assert.Equal(new[] { "无", "POS-80", "POS58" }, c.Items.Cast<string>());
            c.SelectedIndex = 2;
            click(f, "button_save_Click");
            // The choice is kept in local registry settings under localprintername, not in the
            // account data.
            Assert.Equal("POS58", RegistryWork.getdata("localprintername", "").ToString());

            // A minimal bill: only seat, bill id and a one-dish food list are filled in.
            GlobalVar.BillItem bill = new GlobalVar.BillItem { seatname = "A2桌" };
            bill.paymentItem.billid = "B0001";
            bill.paymentItem.foodlist = "米饭/2/2/1/ /0";
            PrintTask.addBillPrintTask_ToUSB(bill, 3, false);
            PrintTask.addBillPrintTask_ToUSB("报表\n");
            // Waiting for the report, which was queued second, is enough before checking the bill,
            // because the queue handles jobs in order.
            PrintRig.Wait(() => rig.Spooled("POS58").Contains("报表"));
            Assert.Contains("帐单号：B0001", rig.Spooled("POS58"));
            Assert.Empty(rig.cashier.Jobs);
        }

        //系统设置: 份数, 一菜一单, 钱箱; 点菜的分页和每行菜品数
        [Fact]
        public void SettingsChangePrintingAndFoodGrid()
        {
            SettingForm f = new SettingForm();
            f.Show();
            // Two kitchen copies, one dish per slip, cash drawer on, paged food grid with three
            // columns; nothing takes effect until the save handler runs.
            Ui.Field<NumericUpDown>(f, "numericUpDown_kitchen").Value = 2;
            Ui.Field<CheckBox>(f, "checkBox_onefood").Checked = true;
            Ui.Field<CheckBox>(f, "checkBox_cashbox").Checked = true;
            Ui.Field<CheckBox>(f, "checkBox_foodpage").Checked = true;
            Ui.Field<NumericUpDown>(f, "numericUpDown_columns").Value = 3;
            click(f, "button_save_Click");

            PrintTask.gotoKitchenPrintTask("1/1/ /1//2/1/ /1", "A1", 1, "", "", "", "", "", "", "");
            PrintTask.gotoBillPrintTask(new GlobalVar.BillItem(), 0, true);
            PrintRig.Wait(() => rig.kitchen.Jobs.Count == 1 && rig.cashier.Jobs.Count == 1);
            // Two dishes times two copies with one dish per slip gives 2 × 2 = 4 cuts in the
            // single kitchen job.
            Assert.Equal(4, PrintRig.Count(rig.kitchen.Jobs[0], "[GS V 66 0]"));
            // The cash drawer option adds the drawer-pulse command to the bill job.
            Assert.Contains("[ESC p 0 25 250]", rig.cashier.Jobs[0]);

            PageFoodPanel panel = new PageFoodPanel { Size = new System.Drawing.Size(600, 400) };
            panel.setChooseHandle((s, left) => { });
            panel.createAllFoodControls();
            panel.RefreshFoodPage(1);
            // The panel built after saving picks up the stored layout: three columns and a visible
            // page strip.
            Assert.Equal(3, Ui.Field<TableLayoutPanel>(panel, "tableLayoutPanel1").ColumnCount);
            Assert.True(Ui.Field<Panel>(panel, "panel_page").Visible);
        }

        [Theory]
        [InlineData("", "127.0.0.1", "9100", "请输入打印机名称?")]
        [InlineData("吧台", "127.0.0.300", "9100", "打印机IP地址不正确?")]
        [InlineData("吧台", "127.0.0.1", "70000", "打印机端口不正确?")]
        public void NetPrinterFieldsAreChecked(string name, string ip, string port, string message)
        {
            // Shown on its own, without PrintersManage, so only its field checks are involved.
            AUNetPrinterActivity d = new AUNetPrinterActivity(true);
            d.Show();
            fill(d, "textBox_name", name, "textBox_ip", ip, "textBox_port", port);
            // Clearing first means only messages raised by this save are counted.
            Ui.Messages.Clear();
            using (Ui.Watch())
            {
                click(d, "button_save_Click");
            }
            Assert.Equal(new[] { message }, Ui.Messages);
            // A rejected save leaves kprinters at the two entries the data started with.
            Assert.Equal(2, rig.acc["kprinters"].Count());
        }
    }
}
