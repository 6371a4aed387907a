/*
 * Queues print jobs from kitchen, seat-change and bill requests and runs them one at a time on a
 * background thread that Start creates. Each goto method works out which printer a slip goes to
 * from the printer settings (type 1 network by id, 3 driver by name, 4 cloud by id, anything else
 * skipped). It then builds a PrintFunction job for that kind of printer and adds it to the shared
 * blocking queue. The consumer thread calls StartPrint on each job in arrival order. A false
 * result or an exception is written to the console and the loop moves on, and cancelling the token
 * given to Start ends the thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using GarraRex.util;
using static GarraRex.GlobalVar;

namespace GarraRex.print
{
    /// <summary>
    /// 打印队列: 登录后 Start 起一个后台线程逐个打印. 打印机类型 1 网络(KPrinterItem id), 3 驱动打印机(名称),
    /// 4 云打印机(YPrinterItem id), 0 不打印. 一个作业失败(打印机不在线)只丢弃这个作业.
    /// </summary>
    public static class PrintTask
    {
        /// <summary>
        /// Shared by every producer method and the consumer thread; BlockingCollection makes Add
        /// and Take thread-safe, and Take blocks while the queue is empty.
        /// </summary>
        private static BlockingCollection<PrintFunction> queue = new BlockingCollection<PrintFunction>();

        public static void Start(CancellationToken token)
        {
            Thread thread = new Thread(() =>
            {
                while (!token.IsCancellationRequested)
                {
                    PrintFunction job;
                    try
                    {
                        // Blocks until a job arrives; if the token is cancelled while waiting,
                        // Take throws OperationCanceledException and the thread returns, so
                        // cancellation ends the loop even when the queue is empty.
                        job = queue.Take(token);
                    }
                    catch (OperationCanceledException)
                    {
                        return;
                    }
                    // Errors are caught per job, so a failing printer loses only its own job and
                    // the thread keeps serving the queue.
                    try
                    {
                        if (!job.StartPrint())
                        {
                            Console.WriteLine("打印失败: " + job.GetType().Name);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("打印失败: " + job.GetType().Name + " " + ex.Message);
                    }
                }
            });
            // A background thread does not keep the process alive, so jobs still queued at exit
            // are not printed.
            thread.IsBackground = true;
            thread.Start();
        }

        private static void addTask(PrintFunction job)
        {
            // A null job is dropped instead of queued.
            if (job != null) queue.Add(job);
        }

        #region 后厨单

        //出品所用打印机: 划菜单(5)用划菜打印机; 传菜单(4)用分类的传菜打印机; 其它用分类的厨房打印机; 套餐按套餐设置
        private static void getKitchenPrinter(int ftypeid, int type, out int ptype, out string pid)
        {
            // These defaults mean no printer: an unknown category leaves ptype 0, which
            // groupByPrinter skips.
            ptype = 0;
            pid = "-1";
            // Type 5 is checked first, so set-meal and category settings never apply to it.
            // Example: a set meal with type 4 reads _taochanpItem.chuancaiptype/chuancaipid, while
            // type 1 or 3 reads printtype/printerid.
            if (5 == type)
            {
                ptype = _billhuacaiPItem.huacaiptype;
                pid = _billhuacaiPItem.huacaipid;
            }
            else if (TAOCHAN_FTYPE_ID == ftypeid)
            {
                ptype = 4 == type ? _taochanpItem.chuancaiptype : _taochanpItem.printtype;
                pid = 4 == type ? _taochanpItem.chuancaipid : _taochanpItem.printerid;
            }
            else
            {
                FtypeItem ftype = GlobalFunc.getFtypeItemByFtypeId(ftypeid);
                if (ftype != null)
                {
                    ptype = 4 == type ? ftype.chuancaiptype : ftype.printtype;
                    pid = 4 == type ? ftype.chuancaipid : ftype.printerid;
                }
            }
        }

        //按打印机把出品分组, 保持下单顺序; 键为 "类型/编号"
        private static Dictionary<string, List<ChooseItem>> groupByPrinter(string billstring, int type, List<string> keys)
        {
            // Decoding fills list in bill order, and each group keeps that order.
            List<ChooseItem> list = new List<ChooseItem>();
            GlobalFunc.DecodeBillFromXml(billstring, list);
            Dictionary<string, List<ChooseItem>> groups = new Dictionary<string, List<ChooseItem>>();
            foreach (ChooseItem c in list)
            {
                int ptype;
                string pid;
                getKitchenPrinter(c.foodItem.ftypeid, type, out ptype, out pid);
                // Only types 1, 3 and 4 produce a slip; the item is dropped for any other type,
                // including 0.
                if (ptype != 1 && ptype != 3 && ptype != 4) continue;
                // Example: network printer 12 gives "1/12", and a driver printer named K1 gives
                // "3/K1".
                string key = ptype + "/" + pid;
                if (!groups.ContainsKey(key))
                {
                    groups[key] = new List<ChooseItem>();
                    // keys gets each key once, when it first appears, so callers walk the printers
                    // in the order of their first ordered item.
                    keys.Add(key);
                }
                groups[key].Add(c);
            }
            return groups;
        }

        private static string getSeatName(string seatcodeid)
        {
            SeatItem seat = GlobalFunc.getSeatItemByCodeId(seatcodeid);
            // Falls back to the raw code id when the seat is not found, so the slip still shows a
            // seat.
            return seat != null ? seat.name : seatcodeid;
        }

        /// <summary>
        /// 下单(1)/退品(3)/传菜(4)/划菜(5): billstring 为 DecodeBillFromXml 的格式, 每个打印机一张单.
        /// </summary>
        public static void gotoKitchenPrintTask(string billstring, string seatcodeid, int type, string wmusername, string wmphone,
            string wmaddress, string wmtime, string paihao, string staffname, string remarks)
        {
            // Computed once, so every slip from this call shows the same seat name and time.
            string seatname = getSeatName(seatcodeid);
            string kitchentime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            List<string> keys = new List<string>();
            Dictionary<string, List<ChooseItem>> groups = groupByPrinter(billstring, type, keys);
            foreach (string key in keys)
            {
                // A key is one type digit, a slash, then the id or name; Substring(2) keeps all
                // the rest, so a name containing slashes stays whole. Example: "3/K1" gives ptype
                // 3 and pid "K1".
                int ptype = int.Parse(key.Substring(0, 1));
                string pid = key.Substring(2);
                List<ChooseItem> items = groups[key];
                if (1 == ptype)
                {
                    // The id is looked up again here; a printer no longer in the list returns null
                    // and its items are not printed.
                    KPrinterItem kitem = GlobalFunc.getKitchenItemByPrinterId(int.Parse(pid));
                    if (kitem != null)
                    {
                        addTask(new KitchenNetSilenceXY(kitem, items, seatname, type, wmusername, wmphone, wmaddress, wmtime, paihao, staffname, kitchentime, remarks));
                    }
                }
                else if (3 == ptype)
                {
                    // A driver printer needs no lookup: its name goes straight to the job.
                    addTask(new KitchenUsbSilenceXY(pid, items, seatname, type, wmusername, wmphone, wmaddress, wmtime, paihao, staffname, kitchentime, remarks));
                }
                else
                {
                    YPrinterItem yitem = GlobalFunc.getCloudItemByPrinterId(int.Parse(pid));
                    if (yitem != null)
                    {
                        addTask(new KitchenCloudSilenceXY(yitem, items, seatname, type, wmusername, wmphone, wmaddress, wmtime, paihao, staffname, kitchentime, remarks));
                    }
                }
            }
        }

        /// <summary>
        /// 换台单(6): 发给这张帐单的出品所在的每个厨房打印机.
        /// </summary>
        public static void gotoExchangeSeatPrintTask(string billstring, string seatcodeid, string exchangeseatcodeid, string staffname)
        {
            string seatname = getSeatName(seatcodeid);
            string exchangeseatname = getSeatName(exchangeseatcodeid);
            string kitchentime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Passing type 1 makes groupByPrinter use each category's printtype/printerid setting.
            // Only the distinct keys are used, so each printer gets one seat-change slip with no
            // item list.
            foreach (string key in groupByPrinter(billstring, 1, new List<string>()).Keys)
            {
                int ptype = int.Parse(key.Substring(0, 1));
                string pid = key.Substring(2);
                if (1 == ptype)
                {
                    KPrinterItem kitem = GlobalFunc.getKitchenItemByPrinterId(int.Parse(pid));
                    if (kitem != null) addTask(new KitchenNetSilenceXY(kitem, seatname, exchangeseatname, staffname, kitchentime));
                }
                else if (3 == ptype)
                {
                    addTask(new KitchenUsbSilenceXY(pid, seatname, exchangeseatname, staffname, kitchentime));
                }
                else
                {
                    YPrinterItem yitem = GlobalFunc.getCloudItemByPrinterId(int.Parse(pid));
                    if (yitem != null) addTask(new KitchenCloudSilenceXY(yitem, seatname, exchangeseatname, staffname, kitchentime));
                }
            }
        }

        #endregion

        #region 帐单打印机: 结账单, 文本, 位图

        /// <summary>
        /// Each bill-style request passes three job factories, and only the one matching
        /// _billhuacaiPItem.printtype is invoked, so no job is built for the other printer kinds.
        /// Any type other than 1, 3 and 4 queues nothing.
        /// </summary>
        private static void addBillTask(Func<KPrinterItem, PrintFunction> net, Func<string, PrintFunction> usb, Func<PrintFunction> cloud)
        {
            int ptype = _billhuacaiPItem.printtype;
            string pid = _billhuacaiPItem.printerid;
            if (1 == ptype)
            {
                // An unresolved network id queues nothing.
                KPrinterItem kitem = GlobalFunc.getKitchenItemByPrinterId(int.Parse(pid));
                if (kitem != null) addTask(net(kitem));
            }
            else if (3 == ptype)
            {
                addTask(usb(pid));
            }
            else if (4 == ptype)
            {
                // Unlike the other two factories, the cloud factory takes no printer argument.
                addTask(cloud());
            }
        }

        //type: 0/1 结账单(按份数), 2 预结单, 3 补打
        public static void gotoBillPrintTask(BillItem billItem, int type, bool opencashbox)
        {
            addBillTask(k => new PrintNetSilence(k, billItem, type, opencashbox), n => new PrintUsbSilence(n, billItem, type, opencashbox),
                () => new PrintCloudSilence(billItem, type, opencashbox));
        }

        /// <summary>
        /// The text and bitmap overloads use the same routing; the job prints the given string or
        /// image.
        /// </summary>
        public static void gotoBillPrintTask(string printString)
        {
            addBillTask(k => new PrintNetSilence(k, printString), n => new PrintUsbSilence(n, printString), () => new PrintCloudSilence(printString));
        }

        public static void gotoBillPrintTask(Bitmap bitmap)
        {
            addBillTask(k => new PrintNetSilence(k, bitmap), n => new PrintUsbSilence(n, bitmap), () => new PrintCloudSilence(bitmap));
        }

        #endregion

        #region 非主机: 本机打印机(LocalPrintForm 设置的驱动打印机)

        public static void addBillPrintTask_ToUSB(string printString)
        {
            // Reads the local driver printer name from the registry on each call; an empty name
            // queues nothing. This path ignores the bill printer setting that addBillTask uses.
            string name = RegistryWork.getdata("localprintername", "").ToString();
            if (name.Length > 0) addTask(new PrintUsbSilence(name, printString));
        }

        public static void addBillPrintTask_ToUSB(BillItem billItem, int type, bool opencashbox)
        {
            string name = RegistryWork.getdata("localprintername", "").ToString();
            if (name.Length > 0) addTask(new PrintUsbSilence(name, billItem, type, opencashbox));
        }

        #endregion
    }
}
