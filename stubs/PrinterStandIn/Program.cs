// The printer stand-ins as one program: the cloud printer service on 127.0.0.1:<cloudport> and a
// network receipt printer on each 127.0.0.1:<netport>. What they receive is written to stdout.
using System;
using System.Threading;

namespace PrinterStandIn
{
    static class Program
    {
        //PrinterStandIn.exe <cloudport> <netport>...
        static void Main(string[] args)
        {
            FeieCloud cloud = new FeieCloud(args.Length > 0 ? int.Parse(args[0]) : 8091);
            cloud.Start();
            Console.WriteLine("cloud printer service on " + cloud.BaseUrl);
            for (int i = 1; i < args.Length; i++)
            {
                new NetPrinter(int.Parse(args[i])).Start();
                Console.WriteLine("network printer on 127.0.0.1:" + args[i]);
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
