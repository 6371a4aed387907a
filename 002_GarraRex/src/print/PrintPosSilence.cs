/*
 * Lays out receipts for ESC/POS printers and drives them through abstract steps that subclasses
 * map to a concrete printer. StartPrint opens the printer, then either prints the bill once per
 * configured copy or prints a text or bitmap job, and finally closes it. The bill layout uses a
 * dash line whose length follows paperwidth, fixed column widths and GB2312 byte counts for
 * centering. Registry settings supply the copy count, the cash drawer switch and whether to print
 * the opening time.
 */
using System.Drawing;
using System.Text;
using GarraRex.util;
using GarraRex.util.Structs;
using static GarraRex.GlobalVar;

namespace GarraRex.print
{
    /// <summary>
    /// 网络打印机和驱动打印机的小票: 与 PrintCloudSilence 同样的版面, 用 ESC/POS 打印;
    /// printtype 0 结账单, 1 文本, 3 位图. 子类把打印动作交给各自的打印机.
    /// </summary>
    abstract class PrintPosSilence : PrintFunction
    {
        /// <summary>
        /// 0 is bill, 1 is text and 3 is bitmap, set by whichever constructor is used.
        /// </summary>
        int printtype = 0;
        BillItem billitem;
        int type;
        bool opencashbox;
        Bitmap qrcodeBitmap;
        int printpapers = 1;
        bool isprintopentimes;
        string printreportString = "";
        /// <summary>
        /// Subclasses set this; 80 selects the wide layout and any other value the narrow one.
        /// </summary>
        protected int paperwidth = 58;

        protected PrintPosSilence(BillItem billitem, int type, bool opencashbox)
        {
            this.billitem = billitem;
            this.type = type;
            if (type == 0 || type == 1)
            {
                // The copy count is read only for type 0 or 1; other bill types print one copy.
                printpapers = RegistryWork.getint("bill_print_fenshu", 1);
            }
            // The drawer opens only when the caller asks and the billopencashbox setting is on.
            this.opencashbox = opencashbox && RegistryWork.getbool("billopencashbox", false);
            isprintopentimes = RegistryWork.getbool("isbillprintopentimes", false);
        }

        protected PrintPosSilence(string printString)
        {
            printtype = 1;
            printreportString = printString;
        }

        protected PrintPosSilence(Bitmap bitmap)
        {
            printtype = 3;
            qrcodeBitmap = bitmap;
        }

        protected abstract bool open();
        protected abstract void close();
        protected abstract void begin();
        protected abstract void end();
        protected abstract void text(string s);
        protected abstract void big(bool enable);
        protected abstract void high(bool enable);
        protected abstract void cut();
        protected abstract void drawer();
        protected abstract void bitmap(Bitmap bitmap);

        public override bool StartPrint()
        {
            // If the printer can't be opened, nothing is printed and false is returned.
            if (!open()) return false;
            // 48 dashes on 80 mm paper, otherwise 32, plus a newline; on 58 mm paper this gives a
            // 33-character string.
            string line = new string('-', 80 == paperwidth ? 48 : 32) + "\n";
            if (printtype == 0)
            {
                for (int i = 0; i < printpapers; i++)
                {
                    PrintBill(i, line);
                }
            }
            else
            {
                begin();
                if (printtype == 1)
                {
                    // Text jobs end with a rule and the shop name, or a default name when the shop
                    // name is empty.
                    text(printreportString + line + (_innItem.innname.Length > 0 ? _innItem.innname : "云食点餐收银系统"));
                }
                else
                {
                    bitmap(qrcodeBitmap);
                }
                // Blank lines feed the paper past the cutter before cutting.
                text("\n\n\n");
                cut();
                end();
            }
            close();
            return true;
        }

        //居中: 前面补空格
        private string center(string s, int width)
        {
            // The GB2312 byte count is used as the printed width, since a Chinese character takes
            // two bytes and two columns. For example, width 32 and "牌号：12" (8 bytes) give a pad of
            // 12. Text wider than width gets no padding.
            int pad = (width - Encoding.GetEncoding("GB2312").GetByteCount(s)) / 2;
            return (pad > 0 ? new string(' ', pad) : "") + s + "\n";
        }

        private string col(string s, int width)
        {
            return 80 == paperwidth ? PrintUtil.getEndSpaceString80(s, width) : PrintUtil.getEndSpaceString(s, width);
        }

        private void PrintBill(int printtime, string line)
        {
            bool is80 = 80 == paperwidth;
            // Column widths for name, price and count, with the subtotal taking the rest: 12+6+6
            // leaves 8 of 32 columns, and 22+8+8 leaves 10 of 48.
            int[] cols = is80 ? new int[] { 22, 8, 8 } : new int[] { 12, 6, 6 };
            PaymentItem pay = billitem.paymentItem;
            begin();
            if (pay.paihao.Length > 0)
            {
                big(true);
                // Double size halves the characters per line, so the width is half the line
                // length: 33 / 2 = 16 on narrow paper.
                text(center("牌号：" + pay.paihao, line.Length / 2));
                big(false);
                text(line);
            }
            high(true);
            // line.Length - 1 drops the newline, giving 32 or 48 columns.
            text(center(_innItem.innname.Length > 0 ? _innItem.innname : "云食点餐", line.Length - 1));
            high(false);

            StringBuilder sb = new StringBuilder();
            if (3 == type)
            {
                sb.Append("[补打-" + GlobalFunc.getBillState(billitem.state) + "]\n");
            }
            // Copies after the first are marked as duplicates.
            sb.Append("帐单号：" + pay.billid + (printtime > 0 ? "(复件)" : "") + "\n");
            sb.Append("台位：" + billitem.seatname + "\n");
            if (isprintopentimes && !billitem.seatopentime.Equals(""))
            {
                sb.Append("时长：" + billitem.seatopentime + "\n");
            }
            sb.Append("日期：" + pay.paydt + "\n\n");
            sb.Append(col("出品名称", cols[0]) + col("单价", cols[1]) + col("数量", cols[2]) + "小计\n");
            sb.Append(line);
            float realtotalprice = 0;
            float totalcounts = 0;
            foreach (PrintItem tmpItem in GlobalFunc.DecodeFoodListFromPaymentBill(pay.foodlist))
            {
                // State -1 items are left off the receipt, and state 2 items print at price 0 with
                // a gift mark. Only state 1 items add to the total, while every printed item adds
                // to the count. For example, A at 10 × 2 (state 1) and B at 5 × 1 (state 2) print
                // subtotals 20 and 0, a count of 3 and a total of 20.
                if (tmpItem.state == -1) continue;
                float price = tmpItem.state == 2 ? 0 : tmpItem.price;
                string nametmp = tmpItem.name + (tmpItem.sizemodels.Length > 0 ? "/" + tmpItem.sizemodels : "") + (tmpItem.state == 2 ? "(赠)" : "");
                float itemprice = price * tmpItem.counts;
                sb.Append(col(nametmp, cols[0]) + col(GlobalFunc.getSmartF2(price), cols[1]) + col(tmpItem.counts.ToString(), cols[2]) + GlobalFunc.getSmartF2(itemprice) + "\n");
                if (tmpItem.state == 1) realtotalprice += itemprice;
                totalcounts += tmpItem.counts;
            }
            sb.Append(line);
            // The total label spans the name and price columns so the count lines up under the
            // count column.
            sb.Append(col("出品合计：", cols[0] + cols[1]) + col(totalcounts.ToString(), cols[2]) + GlobalFunc.getSmartF2(realtotalprice) + "\n");
            if (pay.wmpackagefee > 0) sb.Append("打包费：" + GlobalFunc.getSmartF2(pay.wmpackagefee) + "\n");
            if (pay.wmpeisongfee > 0) sb.Append("配送费：" + GlobalFunc.getSmartF2(pay.wmpeisongfee) + "\n");
            if (pay.servicemoney > 0) sb.Append("服务费：" + GlobalFunc.getSmartF2(pay.servicemoney) + "\n");
            // A discount rate below 100 is printed as a percentage.
            if (pay.zhekoulv < 100) sb.Append("折扣率：" + pay.zhekoulv.ToString() + "%\n");
            if (pay.kouchumoney > 0) sb.Append("优惠金额：" + GlobalFunc.getSmartF2(pay.kouchumoney) + "\n");
            if (pay.clearmoney > 0) sb.Append("抹零金额：" + GlobalFunc.getSmartF2(pay.clearmoney) + "\n");
            // Payment details and amounts are printed only for bills with state 0 or higher.
            if (billitem.state >= 0)
            {
                string paytypename = GlobalFunc.getPayName(pay.paytype);
                if (100 == pay.paytype)
                {
                    // Pay type 100 appends the breakdown from paylist.
                    paytypename = paytypename + "(" + GlobalFunc.getPayList(pay.paylist) + ")";
                }
                sb.Append("支付方式：" + paytypename + "\n");
            }
            if (pay.usedhuiyuan)
            {
                sb.Append("[会员：" + pay.huiyuanname + ";本次积分：" + pay.huiyuanjifen);
                // The running score and balance appear only for types 0 and 1.
                if (type == 0 || 1 == type)
                {
                    sb.Append(";累计积分：" + pay.huiyuanscores + ";余额：" + pay.huiyuanmoneys);
                }
                sb.Append("]\n");
            }
            if (billitem.state >= 0)
            {
                // Type 2 shows the amount due. Other types show the amount paid and, when paid
                // exceeds due, the change: paid 100 and due 86.5 give 13.5.
                if (type == 2)
                {
                    sb.Append("应付： " + GlobalFunc.getSmartF2(pay.paymoney) + "\n");
                }
                else
                {
                    sb.Append("实付： " + GlobalFunc.getSmartF2(pay.realpaymoney) + "\n");
                    float zhaoling = pay.realpaymoney - pay.paymoney;
                    if (zhaoling > 0) sb.Append("找零： " + GlobalFunc.getSmartF2(zhaoling) + "\n");
                }
            }
            sb.Append(line);
            text(sb.ToString());

            StringBuilder wm = new StringBuilder();
            if (pay.wmusername.Length > 0) wm.Append("顾客:" + pay.wmusername + "\n");
            if (pay.wmphone.Length > 0) wm.Append("电话:" + pay.wmphone + "\n");
            if (pay.wmaddress.Length > 0) wm.Append("地址:" + pay.wmaddress + "\n");
            if (pay.wmtime.Length > 0) wm.Append("时间:" + pay.wmtime + "\n");
            // The delivery block is printed in tall text only when at least one delivery field is
            // set.
            if (wm.Length > 0)
            {
                high(true);
                text(wm.ToString());
                high(false);
                text(line);
            }

            StringBuilder tail = new StringBuilder();
            if (billitem.staffname.Length > 0) tail.Append("操作员:" + billitem.staffname + "\n");
            if (_innItem.inntel.Length > 0) tail.Append(_innItem.inntel + "\n");
            if (_innItem.innaddress.Length > 0) tail.Append(_innItem.innaddress + "\n");
            tail.Append("谢谢惠顾!欢迎下次光临!\n\n\n");
            text(tail.ToString());
            cut();
            // The drawer pulse follows the cut and is sent for every copy.
            if (opencashbox)
            {
                drawer();
            }
            end();
        }
    }
}
