// Stand-in for a network receipt printer (ESC/POS over TCP, GB2312 text): listens on 127.0.0.1 at
// a port (the shop data's kprinters netport), keeps each connection's data as readable text
// (EscPos.Decode) and answers the status query DLE EOT n with "online, no error" (0x12).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PrinterStandIn
{
    public class NetPrinter
    {
        public int Port;
        public List<string> Jobs = new List<string>();
        private TcpListener listener;

        public NetPrinter(int port = 0)
        {
            Port = port;
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); } catch { break; }
                    ThreadPool.QueueUserWorkItem(_ => serve(client));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void serve(TcpClient client)
        {
            MemoryStream received = new MemoryStream();
            using (client)
            {
                NetworkStream stream = client.GetStream();
                byte[] buf = new byte[4096];
                int n, prev = -1;
                try
                {
                    while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                    {
                        for (int i = 0; i < n; i++)
                        {
                            //DLE EOT n: 实时状态
                            if (prev == 0x10 && buf[i] == 0x04) stream.WriteByte(0x12);
                            prev = buf[i];
                        }
                        received.Write(buf, 0, n);
                    }
                }
                catch (Exception)
                {
                    //连接断开或替身已停止
                }
            }
            string text = EscPos.Decode(received.ToArray());
            if (text.Replace("[DLE 4 1]", "").Length == 0) return;
            lock (Jobs)
            {
                Jobs.Add(text);
            }
            Console.WriteLine("== 网络打印机 127.0.0.1:" + Port + " 作业 " + Jobs.Count + " ==\n" + text);
        }
    }
}
