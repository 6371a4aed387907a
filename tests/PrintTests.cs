/*
 * Builds the printing environment the tests share and checks what each kind of print job produces.
 * PrintRig starts the cloud account server, two NetPrinter listeners, a FeieCloud service on a
 * free port and a temporary spool directory. It points FeiECloudPrinter's static url and
 * credentials and the account's printer ports at them, then loads the shop into GlobalVar.
 * PrintTask's queue is started once per process and reused by every rig. PrintTests queues
 * kitchen, bill, report and QR jobs and reads the results back as text from the listeners, spool
 * files or cloud job list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex;
using GarraRex.print;
using GarraRex.util;
using Newtonsoft.Json.Linq;
using PrinterStandIn;
using Xunit;

namespace Tests
{
    //打印机替身: 两台网络打印机(厨房 kprinter 1, 收银 kprinter 2), 云打印机服务, 打印池目录; 店铺数据指向它们
    public class PrintRig : IDisposable
    {
        /// <summary>
        /// Serves the account JSON that LoadShop reads and the tests edit through acc.
        /// </summary>
        public CloudServer cloud = Cloud.Start();
        public NetPrinter kitchen = new NetPrinter(), cashier = new NetPrinter();
        public FeieCloud feie;
        /// <summary>
        /// A Guid in the directory name keeps each rig's spool files apart from other rigs and
        /// runs.
        /// </summary>
        public string spool = Path.Combine(Path.GetTempPath(), "garrarex-spool-" + Guid.NewGuid().ToString("N"));
        public JObject acc;
        /// <summary>
        /// Static, so the queue outlives a single rig and is shared by every test in the process.
        /// </summary>
        private static CancellationTokenSource queue;

        public PrintRig()
        {
            kitchen.Start();
            cashier.Start();
            // The cloud printing service gets a port chosen by FreePort rather than a fixed one.
            feie = new FeieCloud(FreePort());
            feie.Start();
            // FeiECloudPrinter keeps url and credentials in statics, so every rig must point them
            // at its own service before any job is queued.
            FeiECloudPrinter.url = feie.BaseUrl;
            FeiECloudPrinter.user = feie.User;
            FeiECloudPrinter.ukey = feie.Ukey;
            Directory.CreateDirectory(spool);
            // One driver printer name per line; LocalPrintForm lists them in this order.
            File.WriteAllText(Path.Combine(spool, "printers"), "POS-80\nPOS58\n");
            Environment.SetEnvironmentVariable("GARRAREX_SPOOL", spool);
            acc = cloud.Account(Cloud.Phone);
            // The first two kprinters entries are rewritten to the ports the listeners received,
            // before LoadShop copies them into GlobalVar.
            acc["kprinters"][0]["netport"] = kitchen.Port;
            acc["kprinters"][1]["netport"] = cashier.Port;
            resetSettings();
            GlobalVar._current_phone = Cloud.Phone;
            GlobalVar._is_maindevice = true;
            LoadShop();
            // Only the first rig starts the queue; later rigs reuse the running one, which is why
            // Dispose drains it before the next rig is built.
            if (queue == null)
            {
                queue = new CancellationTokenSource();
                PrintTask.Start(queue.Token);
            }
        }

        //本机设置回到默认
        private static void resetSettings()
        {
            // Copies are reset to 1 and every on/off print option to False, so a setting written
            // by one test does not change output in the next.
            foreach (string key in new[] { "kitchen_print_fenshu", "bill_print_fenshu" }) RegistryWork.putdata(key, "1");
            foreach (string key in new[] { "openkichenonefoodonepaper", "billopencashbox", "isbillprintopentimes", "foodshowaspage" }) RegistryWork.putdata(key, "False");
            RegistryWork.putdata("choose_food_grid_columns", "5");
            RegistryWork.putdata("localprintername", "");
        }

        public void Dispose()
        {
            // Draining comes first so jobs queued by the test finish while their printers and
            // settings still exist; only then are settings reset and servers stopped.
            Drain();
            resetSettings();
            cloud.Stop();
            kitchen.Stop();
            cashier.Stop();
            feie.Stop();
            Ui.CloseAll();
        }

        public static int FreePort()
        {
            // Binding to port 0 lets the system pick a free port, which is read back and released
            // for the caller to use.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        //如登录后加载店铺数据: GlobalFunc.LoadAllInnDatas 读替身上的帐号数据
        public void LoadShop()
        {
            // Empties every public static GlobalVar field whose name ends in Items, each cast to
            // IList, so a second LoadShop starts from the same state as the first; a matching
            // field that is not an IList would throw InvalidCastException.
            foreach (FieldInfo f in typeof(GlobalVar).GetFields(BindingFlags.Static | BindingFlags.Public).Where(f => f.Name.EndsWith("Items")))
                ((System.Collections.IList)f.GetValue(null)).Clear();
            // Works on a clone so that adding the inns key does not change acc, which tests keep
            // editing.
            JObject data = (JObject)acc.DeepClone();
            data["inns"] = data["inn"];
            // GlobalFunc is looked up by name in GlobalVar's assembly and LoadAllInnDatas is
            // called with the account as a JSON string.
            typeof(GlobalVar).Assembly.GetType("GarraRex.GlobalFunc").GetMethod("LoadAllInnDatas").Invoke(null, new object[] { data.ToString() });
        }

        //打印池里某台驱动打印机收到的文字
        public string Spooled(string printer)
        {
            string file = Path.Combine(spool, printer + ".prn");
            // Returns the decoded ESC/POS text of the printer's .prn file, or an empty string when
            // nothing was spooled to that name.
            return File.Exists(file) ? EscPos.Decode(File.ReadAllBytes(file)) : "";
        }

        public string CloudJobs(string sn)
        {
            // Joins, in list order, the content of every job sent to that serial, read under the
            // lock on feie.Printers.
            lock (feie.Printers) return string.Concat(feie.Jobs.Where(j => j.Sn == sn).Select(j => j.Content));
        }

        public static string Text(NetPrinter p)
        {
            // Reads the listener's jobs under a lock on the list itself, so a job arriving
            // meanwhile is not read half added.
            lock (p.Jobs) return string.Concat(p.Jobs);
        }

        public static void Wait(Func<bool> until)
        {
            // Same as Ui.Pump with 10000 as its second argument, for waits on print output.
            Ui.Pump(until, 10000);
        }

        //队列按顺序打印: 收银打印机收到这一张划菜单后, 之前的作业都已处理
        public void Drain()
        {
            int n = cashier.Jobs.Count;
            // Overwrites the tick-off printer in GlobalVar with the cashier listener, so a test
            // that relies on another tick-off printer after Drain must reload the shop.
            GlobalVar._billhuacaiPItem.huacaiptype = 1;
            GlobalVar._billhuacaiPItem.huacaipid = "2";
            PrintTask.gotoKitchenPrintTask("4/1/ /1", "A1", 5, "", "", "", "", "", "", "");
            // The count taken before queuing means any new cashier job, including this slip, ends
            // the wait.
            Wait(() => cashier.Jobs.Count > n);
        }

        public static int Count(string text, string part)
        {
            // Regex.Escape makes brackets such as "[GS V" match literally; matches do not overlap,
            // so "aa" in "aaa" counts once.
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }
    }

    public class PrintTests : IDisposable
    {
        private PrintRig rig = new PrintRig();

        public PrintTests()
        {
            //划菜打印机: 收银打印机; 凉菜的厨房打印机: 驱动打印机 POS-80
            rig.acc["billhuas"]["huacaiptype"] = 1;
            rig.acc["billhuas"]["huacaipid"] = "2";
            rig.acc["ftypes"][1]["printertype"] = 3;
            rig.acc["ftypes"][1]["printerid"] = "POS-80";
            rig.LoadShop();
        }

        public void Dispose()
        {
            rig.Dispose();
        }

        /// <summary>
        /// Entries are separated by "//" and fields by "/"; the second entry carries extra fields,
        /// which print as 红烧肉/大份.
        /// </summary>
        private const string Order = "1/1/少油/1//2/2/ /1/0/大份/ //4/1/ /1//6/3/ /1//8/2/ /1//9/1/ /1";

        [Fact]
        public void OrderPrintsKitchenSlipsOnEachCategoryPrinter()
        {
            // Two kitchen copies: the network slip repeats with a (复件) title, and POS-80 gets two
            // cuts.
            RegistryWork.putdata("kitchen_print_fenshu", "2");
            PrintTask.gotoKitchenPrintTask(Order, "A1", 1, "", "", "", "", "", "小王", "少辣");
            // Waits on all three outputs at once, because the categories print to different
            // printers and can finish in any order.
            PrintRig.Wait(() => rig.kitchen.Jobs.Count == 1 && rig.CloudJobs("916500001").Length > 0 && PrintRig.Count(rig.Spooled("POS-80"), "[GS V") == 2);

            string net = PrintRig.Text(rig.kitchen);
            Assert.Contains("后厨点菜单\n", net);
            Assert.Contains("后厨点菜单(复件)", net);
            Assert.Contains("[GS ! 17]A1桌\n", net);
            Assert.Contains("宫保鸡丁[少油]", net);
            Assert.Contains("红烧肉/大份", net);
            Assert.Contains("双人套餐", net);
            // 米饭 must appear after the set-meal line, listed as part of it.
            Assert.Contains("米饭", net.Split(new[] { "双人套餐" }, StringSplitOptions.None)[1]);
            Assert.Contains("备注:少辣", net);
            Assert.Contains("操作员:小王", net);
            Assert.Equal(2, PrintRig.Count(net, "[GS V 66 0]"));
            Assert.DoesNotContain("拍黄瓜", net);
            // Every 可乐 across all three outputs is one of the "- 可乐" lines on the network slip, so
            // it is printed only inside the set meal.
            Assert.Equal(PrintRig.Count(net, "- 可乐"), PrintRig.Count(net + rig.CloudJobs("916500001") + rig.Spooled("POS-80"), "可乐"));

            Assert.Contains("拍黄瓜", rig.Spooled("POS-80"));
            Assert.Contains("<B>米饭", rig.CloudJobs("916500001"));
            // On the cloud printer the copy starts after a <BR><CUT> break, in the service's
            // markup rather than ESC/POS.
            Assert.Contains("<BR><CUT>后厨点菜单(复件)<BR>", rig.CloudJobs("916500001"));
            Assert.DoesNotContain("宫保鸡丁", rig.CloudJobs("916500001"));
        }

        //一菜一单: 网络打印机每道菜切纸; 云打印机 (编号第4位 5: 58毫米, 8: 80毫米) 每张单子之后换行切纸
        [Theory]
        [InlineData("916500001")]
        [InlineData("916800001")]
        public void OneDishPerSlipCutsEachDish(string sn)
        {
            // The 80 mm serial is not registered in the service at first, so it is added with the
            // online flag before the account points at it.
            if (rig.feie.Printer(sn) == null) rig.feie.Printers.Add(new JObject { ["sn"] = sn, ["key"] = "k8s7d6f8", ["online"] = true });
            rig.acc["yprinters"][0]["sn"] = sn;
            rig.LoadShop();
            RegistryWork.putdata("openkichenonefoodonepaper", "True");
            // One more entry, item 7, is appended to the standard order for this case.
            PrintTask.gotoKitchenPrintTask(Order + "//7/1/ /1", "A1", 1, "", "", "", "", "", "", "");
            PrintRig.Wait(() => rig.kitchen.Jobs.Count == 1 && rig.CloudJobs(sn).Length > 0);
            Assert.Equal(3, PrintRig.Count(PrintRig.Text(rig.kitchen), "[GS V 66 0]"));
            string[] slips = rig.CloudJobs(sn).Split(new[] { "<BR><CUT>" }, StringSplitOptions.None);
            // Splitting on the cut marker yields exactly two slips, each running from the title to
            // the order time with nothing after it.
            Assert.Equal(2, slips.Length);
            Assert.All(slips, slip => Assert.Matches("^后厨点菜单<BR>.*下单时间:[^<]+$", slip));
        }

        //退品(3) 厨房打印机; 传菜(4) 分类的传菜打印机; 划菜(5) 划菜打印机; 换台(6) 出品所在的厨房打印机
        [Theory]
        [InlineData(3, "xxxxxxxxxx后厨退品单", "kitchen")]
        [InlineData(4, "----------传菜单", "cashier")]
        [InlineData(5, "++++++++++划菜单", "cashier")]
        [InlineData(6, "==========换台单", "kitchen")]
        public void SlipTypesPrintOnTheirPrinters(int type, string title, string printer)
        {
            // The first category's chuancai printer is set to the cashier so that type 4 slips
            // have a destination.
            rig.acc["ftypes"][0]["chuancaiptype"] = 1;
            rig.acc["ftypes"][0]["chuancaipid"] = "2";
            rig.LoadShop();
            // Type 6 has its own entry point, taking the old and new seat, rather than a type
            // number.
            if (type == 6) PrintTask.gotoExchangeSeatPrintTask("1/1/ /1", "A1", "B1", "小王");
            else PrintTask.gotoKitchenPrintTask("1/1/ /-1", "A1", type, "", "", "", "", "", "小王", "");
            NetPrinter p = printer == "kitchen" ? rig.kitchen : rig.cashier;
            PrintRig.Wait(() => p.Jobs.Count == 1);
            string text = PrintRig.Text(p);
            // Every job starts with the printer init command followed by the slip title line.
            Assert.StartsWith("[ESC @]" + title + "\n", text);
            Assert.Contains(type == 6 ? "A1桌 => 牡丹厅" : "(退)宫保鸡丁", text);
        }

        private static GlobalVar.BillItem paidBill()
        {
            GlobalVar.BillItem bill = new GlobalVar.BillItem { seatname = "A1桌", seatopentime = "1小时20分", staffname = "小王", state = 0 };
            // The amount due is 124 and 150 is paid, so the change printed is 150 − 124 = 26.
            bill.paymentItem = new GlobalVar.PaymentItem
            {
                billid = "20261201120000", paydt = "2026-12-01 12:00:00", foodlist = "宫保鸡丁/1/28/1/ /0//红烧肉/2/48/1/大份/0//可乐/1/5/2/ /0//米饭/1/2/-1/ /0",
                paymoney = 124, realpaymoney = 150, paytype = 0,
            };
            return bill;
        }

        //帐单打印机: 1 网络(收银打印机), 3 驱动, 4 云; 份数, 钱箱, 开台时长
        [Theory]
        [InlineData(1, "2")]
        [InlineData(3, "POS58")]
        [InlineData(4, "3")]
        public void PaidBillPrintsReceiptOnBillPrinter(int ptype, string pid)
        {
            GlobalVar._billhuacaiPItem.printtype = ptype;
            GlobalVar._billhuacaiPItem.printerid = pid;
            RegistryWork.putdata("bill_print_fenshu", "2");
            RegistryWork.putdata("billopencashbox", "True");
            RegistryWork.putdata("isbillprintopentimes", "True");
            PrintTask.gotoBillPrintTask(paidBill(), 0, true);
            Func<string> read = () => ptype == 1 ? PrintRig.Text(rig.cashier) : ptype == 3 ? rig.Spooled("POS58") : rig.CloudJobs("916500001");
            // The wait ends on the second copy's header, by which point the whole job text is in
            // place.
            PrintRig.Wait(() => read().Contains("帐单号：20261201120000(复件)"));
            string text = read();
            Assert.Contains("时长：1小时20分", text);
            Assert.Contains("可乐(赠)", text);
            // 米饭 is absent from the receipt, and 可乐 is printed as (赠).
            Assert.DoesNotContain("米饭", text);
            Assert.Contains("实付： 150", text);
            Assert.Contains("找零： 26", text);
            Assert.Matches("出品合计：\\s+4\\s+124", text);
            Assert.Equal(2, PrintRig.Count(text, "谢谢惠顾"));
            // Cloud printers get <PLUGIN> in their markup where ESC/POS printers get the
            // drawer-pulse command.
            Assert.True(PrintRig.Count(text, ptype == 4 ? "<PLUGIN>" : "[ESC p 0 25 250]") >= 1);
        }

        [Theory]
        [InlineData(2, "应付： 124")]
        [InlineData(3, "[补打-堂食帐单]")]
        public void PreBillAndReprintPrint(int type, string expected)
        {
            RegistryWork.putdata("bill_print_fenshu", "2");
            PrintTask.gotoBillPrintTask(paidBill(), type, true);
            PrintRig.Wait(() => rig.cashier.Jobs.Count == 1);
            string text = PrintRig.Text(rig.cashier);
            Assert.Contains(expected, text);
            // Copies are set to 2, yet types 2 and 3 print once and without the drawer command.
            Assert.Equal(1, PrintRig.Count(text, "谢谢惠顾"));
            Assert.DoesNotContain("[ESC p", text);
        }

        [Fact]
        public void ReportTextAndQrBitmapPrintOnBillPrinter()
        {
            PrintTask.gotoBillPrintTask("销售金额：  128\n");
            GarraRex.manage.PrintQrcodeActivity qr = new GarraRex.manage.PrintQrcodeActivity(2);
            // The QR dialog's handler gets the dialog itself as sender.
            Ui.Call(qr, "button_printqrcode_Click", qr, EventArgs.Empty);
            PrintRig.Wait(() => rig.cashier.Jobs.Count == 2);
            // The report text is followed by a separator line and the shop name in the same job.
            Assert.Contains("销售金额：  128\n--------------------------------\n云食小馆", rig.cashier.Jobs[0]);
            // The QR arrives as a separate raster image job of 400 by 520.
            Assert.Contains("[GS v 0 400x520]", rig.cashier.Jobs[1]);
        }

        //不在线的打印机(无人监听/未安装/未添加到云服务): 作业失败, 队列继续
        [Theory]
        [InlineData(1)]
        [InlineData(3)]
        [InlineData(4)]
        public void PrinterOffFailsJobAndQueueGoesOn(int ptype)
        {
            // For type 1 the bill printer id 1 is the stopped kitchen listener; for type 3 POS-99
            // is not in the spool's printer list; for type 4 the service has no printers.
            rig.kitchen.Stop();
            rig.feie.Printers.Clear();
            GlobalVar._billhuacaiPItem.printtype = ptype;
            GlobalVar._billhuacaiPItem.printerid = ptype == 1 ? "1" : ptype == 3 ? "POS-99" : "3";
            PrintTask.gotoBillPrintTask("报表\n");
            // Drain only returns once a later job reaches the cashier, which shows that the failed
            // job did not stop the queue.
            rig.Drain();
            Assert.Empty(rig.feie.Jobs);
            Assert.False(File.Exists(Path.Combine(rig.spool, "POS-99.prn")));
        }

        //类型 0 不打印: 酒水分类和帐单打印机为"无"
        [Fact]
        public void TypeNonePrintsNothing()
        {
            GlobalVar._billhuacaiPItem.printtype = 0;
            PrintTask.gotoKitchenPrintTask("8/2/ /1", "A1", 1, "", "", "", "", "", "", "");
            PrintTask.gotoBillPrintTask(paidBill(), 0, false);
            rig.Drain();
            Assert.Empty(rig.kitchen.Jobs);
            // The single cashier job is Drain's own slip.
            Assert.Single(rig.cashier.Jobs);
        }
    }
}
