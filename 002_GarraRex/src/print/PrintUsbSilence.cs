/*
 * Prints bill, text and bitmap jobs on a driver printer chosen by name: each base-class hook maps
 * to one ReceiptPrinter_USB call, which buffers ESC/POS bytes until end() passes them to the
 * Windows spooler as one RAW job.
 */
using System.Drawing;
using static GarraRex.GlobalVar;

namespace GarraRex.print
{
    //驱动打印机(按名称)的结账单/文本/位图
    class PrintUsbSilence : PrintPosSilence
    {
        private string usbprintername;
        /// <summary>
        /// One printer object per job, so each job has its own handle and byte buffer.
        /// </summary>
        private ReceiptPrinter_USB m_printer = new ReceiptPrinter_USB();

        public PrintUsbSilence(string usbprintername, BillItem billitem, int type, bool opencashbox) : base(billitem, type, opencashbox)
        {
            setPrinter(usbprintername);
        }

        public PrintUsbSilence(string usbprintername, string printString) : base(printString)
        {
            setPrinter(usbprintername);
        }

        public PrintUsbSilence(string usbprintername, Bitmap bitmap) : base(bitmap)
        {
            setPrinter(usbprintername);
        }

        //纸宽按打印机名称: 含"80"为80mm
        private void setPrinter(string usbprintername)
        {
            this.usbprintername = usbprintername;
            // Example: a name containing "80" gives 80 and any other name gives 58; only the name
            // is tested, not the device.
            paperwidth = usbprintername.Contains("80") ? 80 : 58;
        }

        protected override bool open() { return m_printer.Open(usbprintername); }
        protected override void close() { m_printer.Close(); }
        /// <summary>
        /// StartPrint clears the buffer and sends ESC @ first, so the alignment is set after the
        /// reset.
        /// </summary>
        protected override void begin() { m_printer.StartPrint(); m_printer.SetAlignMode(eTextAlignMode.Left); }
        protected override void end() { m_printer.EndPrint(); }
        protected override void text(string s) { m_printer.PrintText(s); }
        /// <summary>
        /// big and high write the same GS ! register, so the later call wins: big(false) also
        /// clears double height, and high(false) also clears double width.
        /// </summary>
        protected override void big(bool enable) { m_printer.SetFontSize(enable ? 2 : 1); }
        protected override void high(bool enable) { m_printer.SetFontHeihtler(enable); }
        protected override void cut() { m_printer.Cut(); }
        protected override void drawer() { m_printer.OpenCashBox(); }
        protected override void bitmap(Bitmap bitmap) { m_printer.PrintBitmap(bitmap); }
    }
}
