using System.Threading;

namespace GarraRex.print
{
    //打印队列
    public static class PrintTask
    {
        public static void Start(CancellationToken token)
        {
        }

        public static void gotoBillPrintTask(string text)
        {
        }

        public static void addBillPrintTask_ToUSB(string text)
        {
        }
    }
}
