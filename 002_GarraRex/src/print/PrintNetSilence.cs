/*
 * Binds the ESC/POS receipt layout to a network printer. Each constructor picks the bill, text or
 * bitmap mode in the base class and takes the printer's address and paper width from kitem. The
 * drawing steps forward straight to NetPOSPrinter, and begin and end do nothing because each job
 * is one TCP connection.
 */
using System.Drawing;
using static GarraRex.GlobalVar;

namespace GarraRex.print
{
    //网络打印机的结账单/文本/位图
    class PrintNetSilence : PrintPosSilence
    {
        private KPrinterItem kitem;
        private NetPOSPrinter m_printer;

        public PrintNetSilence(KPrinterItem kitem, BillItem billitem, int type, bool opencashbox) : base(billitem, type, opencashbox)
        {
            setPrinter(kitem);
        }

        public PrintNetSilence(KPrinterItem kitem, string printString) : base(printString)
        {
            setPrinter(kitem);
        }

        public PrintNetSilence(KPrinterItem kitem, Bitmap bitmap) : base(bitmap)
        {
            setPrinter(kitem);
        }

        private void setPrinter(KPrinterItem kitem)
        {
            this.kitem = kitem;
            // Paper width decides whether the base layout uses a 32- or 48-character line.
            paperwidth = kitem.width;
        }

        protected override bool open()
        {
            // A new printer object and connection is made for every job.
            m_printer = new NetPOSPrinter(kitem.netip, kitem.netport);
            return m_printer.OpenPrinter();
        }

        protected override void close() { m_printer.ClosePrinter(); }
        protected override void begin() { }
        protected override void end() { }
        protected override void text(string s) { m_printer.PrintText(s); }
        protected override void big(bool enable) { m_printer.SetDoubleSize(enable); }
        protected override void high(bool enable) { m_printer.SetHighler(enable); }
        protected override void cut() { m_printer.CutPaper(); }
        protected override void drawer() { m_printer.OpenCashBox(); }
        protected override void bitmap(Bitmap bitmap) { m_printer.PrintBitmap(bitmap); }
    }
}
