/*
 * Sends ESC/POS byte commands and GB2312 text to a network receipt printer over one TCP
 * connection. OpenPrinter connects and resets the printer. The print, format, cut, beep and
 * cash-drawer methods write to that stream and need a successful OpenPrinter first, and
 * ClosePrinter ends the connection. CheckOnLine opens and closes its own connection, replacing the
 * client and stream fields, so it belongs outside an open print session.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Text;

namespace GarraRex.print
{
    //网络小票打印机: ESC/POS 命令经 TCP 发送, 文字为 GB2312
    class NetPOSPrinter
    {
        private static readonly Encoding gb2312 = Encoding.GetEncoding("GB2312");
        private string ip;
        private int port;
        private TcpClient client;
        private NetworkStream stream;

        public NetPOSPrinter(string ip, int port)
        {
            this.ip = ip;
            this.port = port;
        }

        private bool connect()
        {
            try
            {
                client = new TcpClient();
                // Waits up to three seconds for the connection; a timeout or connection error
                // closes the client and returns false.
                if (client.ConnectAsync(ip, port).Wait(3000))
                {
                    stream = client.GetStream();
                    // Limits the status read in CheckOnLine to three seconds.
                    stream.ReadTimeout = 3000;
                    return true;
                }
            }
            catch (Exception)
            {
            }
            client.Close();
            return false;
        }

        private void write(params byte[] data)
        {
            stream.Write(data, 0, data.Length);
        }

        //连接并初始化 ESC @
        public bool OpenPrinter()
        {
            if (!connect()) return false;
            write(0x1B, 0x40);
            return true;
        }

        public void ClosePrinter()
        {
            client.Close();
        }

        public void PrintText(string text)
        {
            // Text is encoded as GB2312 so Chinese characters reach the printer in that code page.
            write(gb2312.GetBytes(text));
        }

        //倍宽倍高; false 取消所有放大
        public void SetDoubleSize(bool enable)
        {
            write(0x1D, 0x21, (byte)(enable ? 0x11 : 0x00));
        }

        //倍高
        public void SetHighler(bool enable)
        {
            write(0x1D, 0x21, (byte)(enable ? 0x01 : 0x00));
        }

        //走纸半切
        public void CutPaper()
        {
            write(0x1D, 0x56, 0x42, 0x00);
        }

        //蜂鸣
        public void Beep()
        {
            write(0x1B, 0x42, 0x03, 0x02);
        }

        //钱箱脉冲
        public void OpenCashBox()
        {
            write(0x1B, 0x70, 0x00, 0x19, 0xFA);
        }

        public void PrintBitmap(Bitmap bitmap)
        {
            write(PrintUtil.getBitmapBytes(bitmap));
        }

        //状态查询 DLE EOT 1: 有应答且第3位(脱机)为0即在线
        public bool CheckOnLine()
        {
            if (!connect()) return false;
            try
            {
                write(0x10, 0x04, 0x01);
                // ReadByte gives -1 if the printer closes the connection; a read timeout throws
                // and is caught as offline.
                int status = stream.ReadByte();
                return status >= 0 && (status & 0x08) == 0;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // The status connection is closed whatever the result.
                client.Close();
            }
        }
    }
}
