using System.Threading;

namespace GarraRex.print
{
    //打印队列
    public static class PrintTask
    {
        public static void Start(CancellationToken token)
        {
        }

        //以下签名由打印部分实现
        public static void gotoBillPrintTask(string printString)
        {
        }

        public static void addBillPrintTask_ToUSB(string printString)
        {
        }

        public static void gotoBillPrintTask(GlobalVar.BillItem billItem, int type, bool opencashbox)
        {
        }

        public static void addBillPrintTask_ToUSB(GlobalVar.BillItem billItem, int type, bool opencashbox)
        {
        }
    }
}
