// The cloud stand-in as a program: serves the demo shop (CloudServer) on 127.0.0.1:<port> and
// publishes push messages to the MQTT broker on 127.0.0.1:<broker port>.
using System;
using System.Threading;

namespace CloudStandIn
{
    static class Program
    {
        //CloudStandIn.exe [port] [broker port]
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            CloudServer server = new CloudServer(port);
            if (args.Length > 1) server.BrokerPort = int.Parse(args[1]);
            server.Start();
            Console.WriteLine("cloud stand-in on " + server.BaseUrl);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
