using System.Threading;

namespace GarraRex.print
{
    //打印队列
    public static class PrintTask
    {
        public static void Start(CancellationToken token)
        {
        }

        //以下由 [print] 填写; 这里只有主界面调用的入口
        //后厨单: billstring 为 GlobalFunc.DecodeBillFromXml 的格式; type 1 点菜, 3 退菜
        public static void gotoKitchenPrintTask(string billstring, string seatcodeid, int type, string wmusername, string wmphone,
            string wmaddress, string wmtime, string paihao, string staffname, string remarks)
        {
        }

        //换台单: 原台位 seatcodeid, 新台位 exchangeseatcodeid
        public static void gotoExchangeSeatPrintTask(string billstring, string seatcodeid, string exchangeseatcodeid, string staffname)
        {
        }

        //帐单: type 0 结帐, 2 预结单, 3 补打
        public static void gotoBillPrintTask(GlobalVar.BillItem billitem, int type, bool opencashbox)
        {
        }

        public static void addBillPrintTask_ToUSB(GlobalVar.BillItem billitem, int type, bool opencashbox)
        {
        }
    }
}
