/*
 * Sends ESC/POS commands to a Windows printer by name through the spooler API in winspool.drv, and
 * lists the installed printers. The command methods only append bytes to an in-memory document;
 * nothing reaches the device until EndPrint submits the whole buffer as one RAW job. Callers must
 * Open before EndPrint, call StartPrint before each document's commands, and Close afterwards to
 * release the handle. Text is encoded as GB2312, so characters outside that set are not printed as
 * written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace GarraRex.print
{
    public enum eTextAlignMode
    {
        Left = 0,
        Center = 1,
        Right = 2
    }

    //驱动打印机(按名称): ESC/POS 原始数据经 Windows 打印池 winspool.drv 发送
    class ReceiptPrinter_USB
    {
        /// <summary>
        /// Declared as a class so it is marshalled as the pointer StartDocPrinter expects;
        /// pOutputFile stays null, so the job goes to the printer rather than a file.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)] public string pDataType;
        }

        /// <summary>
        /// ANSI entry points named exactly, matching the ANSI string marshalling.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int StartDocPrinter(IntPtr hPrinter, int level, [In] DOCINFOA di);

        [DllImport("winspool.drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);

        [DllImport("winspool.drv", EntryPoint = "EnumPrintersA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool EnumPrinters(int flags, string name, int level, IntPtr pPrinterEnum, int cbBuf, out int pcbNeeded, out int pcReturned);

        /// <summary>
        /// Level 4 holds only the name, server and attributes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct PRINTER_INFO_4
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pPrinterName;
            [MarshalAs(UnmanagedType.LPStr)] public string pServerName;
            public int Attributes;
        }

        private static readonly Encoding gb2312 = Encoding.GetEncoding("GB2312");
        /// <summary>
        /// Zero means no open printer; Open sets the handle and Close resets it.
        /// </summary>
        private IntPtr hPrinter = IntPtr.Zero;
        /// <summary>
        /// Holds the current document's bytes from StartPrint until EndPrint.
        /// </summary>
        private MemoryStream document = new MemoryStream();

        //本机安装的打印机名称(打印池 EnumPrinters, 本地和连接的)
        public static List<string> getPrinterNames()
        {
            List<string> names = new List<string>();
            try
            {
                int needed, returned;
                // The first call, with no buffer, only reports the size needed. Flags 6 combine
                // local (2) and connected (4) printers.
                EnumPrinters(6, null, 4, IntPtr.Zero, 0, out needed, out returned);
                IntPtr buffer = Marshal.AllocHGlobal(needed + 1);
                if (EnumPrinters(6, null, 4, buffer, needed + 1, out needed, out returned))
                {
                    for (int i = 0; i < returned; i++)
                    {
                        // The records lie back to back at the start of the buffer, and their
                        // strings are stored later in the same buffer, so reading must finish
                        // before it is freed.
                        PRINTER_INFO_4 info = (PRINTER_INFO_4)Marshal.PtrToStructure(buffer + i * Marshal.SizeOf(typeof(PRINTER_INFO_4)), typeof(PRINTER_INFO_4));
                        names.Add(info.pPrinterName);
                    }
                }
                Marshal.FreeHGlobal(buffer);
            }
            catch (Exception)
            {
                //没有打印池(winspool.drv)
            }
            return names;
        }

        public bool Open(string printerName)
        {
            try
            {
                // Returns false for an unknown name; hPrinter is usable only after true.
                return OpenPrinter(printerName, out hPrinter, IntPtr.Zero);
            }
            catch (Exception)
            {
                //没有打印池(winspool.drv)
                return false;
            }
        }

        public void Close()
        {
            // A second call does nothing, because the handle is reset to zero.
            if (hPrinter != IntPtr.Zero) ClosePrinter(hPrinter);
            hPrinter = IntPtr.Zero;
        }

        private void write(params byte[] data)
        {
            document.Write(data, 0, data.Length);
        }

        //开始一份文档: 初始化 ESC @
        public void StartPrint()
        {
            // Clears bytes left from an earlier document, then ESC @ resets the printer modes.
            document.SetLength(0);
            write(0x1B, 0x40);
        }

        //把这份文档作为一个 RAW 打印作业交给打印池
        public void EndPrint()
        {
            byte[] data = document.ToArray();
            int written;
            // RAW tells the spooler to pass the bytes to the device unchanged. StartDocPrinter
            // returns a job id above zero on success; otherwise the bytes are dropped and no error
            // is reported.
            if (StartDocPrinter(hPrinter, 1, new DOCINFOA { pDocName = "GarraRex", pDataType = "RAW" }) > 0)
            {
                StartPagePrinter(hPrinter);
                WritePrinter(hPrinter, data, data.Length, out written);
                EndPagePrinter(hPrinter);
                EndDocPrinter(hPrinter);
            }
        }

        public void SetAlignMode(eTextAlignMode mode)
        {
            // ESC a n: 0 left, 1 center, 2 right, matching the eTextAlignMode values.
            write(0x1B, 0x61, (byte)mode);
        }

        public void PrintText(string text)
        {
            write(gb2312.GetBytes(text));
        }

        //1 正常(同时取消倍高), 2 倍宽倍高
        public void SetFontSize(int size)
        {
            // GS ! 0x11 sets double width and height, and 0x00 resets both.
            write(0x1D, 0x21, (byte)(size >= 2 ? 0x11 : 0x00));
        }

        public void SetFontHeihtler(bool enable)
        {
            // Same GS ! register: 0x01 is double height only, and 0x00 also cancels double width
            // set by SetFontSize.
            write(0x1D, 0x21, (byte)(enable ? 0x01 : 0x00));
        }

        public void Cut()
        {
            // GS V 66 n feeds the paper and then makes a partial cut, here with n = 0 extra feed.
            write(0x1D, 0x56, 0x42, 0x00);
        }

        public void Beep()
        {
            write(0x1B, 0x42, 0x03, 0x02);
        }

        public void OpenCashBox()
        {
            // ESC p pulses drawer pin 0: on for 0x19 × 2 ms = 50 ms, off for 0xFA × 2 ms = 500 ms.
            write(0x1B, 0x70, 0x00, 0x19, 0xFA);
        }

        public void PrintBitmap(Bitmap bitmap)
        {
            // The raster bytes from PrintUtil already include their GS v 0 header.
            write(PrintUtil.getBitmapBytes(bitmap));
        }
    }
}
