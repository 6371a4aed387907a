/*
 * Builds the content string for one cloud-printer job and sends it with
 * FeiECloudPrinter.gotoPrintContent. Each constructor picks a job kind through printtype: a
 * settlement receipt from a BillItem, a plain report string, a bare command such as
 * CMD_OPENCASHBOX, or a bitmap. StartPrint looks up the cloud printer for
 * GlobalVar._billhuacaiPItem and picks the 58 or 80 mm layout from the printer's serial. It then
 * dispatches on printtype to one builder. The receipt builders read the fields copied in the
 * constructor and the shop details in GlobalVar._innItem, and return tag-marked text in which
 * getSmartF2 formats the money values.
 */
using GarraRex.util;
using GarraRex.util.Structs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using static GarraRex.GlobalVar;

namespace GarraRex.print
{
    class PrintCloudSilence : PrintFunction
    {
        /// <summary>
        /// Job kind read by StartPrint. 0 is a receipt and is the default left by the BillItem
        /// constructor. 1 is a report string and 3 is a bitmap. Any other value is whatever the int
        /// constructor stores, such as CMD_OPENCASHBOX; a value matched by no branch sends an empty
        /// string.
        /// </summary>
        int printtype = 0;
        BillItem billitem;//账单信息
        /// <summary>
        /// Receipt variant. Types 0 and 1 print printpapers copies with the full member details.
        /// Type 2 prints the amount due instead of the amount paid and change. Type 3 adds a
        /// reprint header carrying the bill state. Every type except 0 and 1 prints one copy.
        /// </summary>
        int type;
        /// <summary>
        /// True only when the caller asked for it and the billopencashbox registry setting is also
        /// on; in that case each receipt copy ends with the &lt;PLUGIN&gt; tag.
        /// </summary>
        bool opencashbox;
        Bitmap qrcodeBitmap;
        //打印小票信息
        string wmusername = "";
        /// <summary>
        /// These fields and wmusername above are copied from paymentItem. Empty ones are left out
        /// of the receipt, and the divider after that block prints only if at least one of them is
        /// set.
        /// </summary>
        string wmphone = "";
        string wmaddress = "";
        string wmtime = "";
        /// <summary>
        /// When non-empty, it is wrapped in &lt;C&gt;&lt;B&gt; tags at the very top of the receipt,
        /// above the shop title.
        /// </summary>
        string paihao = "";
        string operatorname = "";
        /// <summary>
        /// Copy count. It stays 1 unless type is 0 or 1, where the registry value bill_print_fenshu
        /// sets it. Copies after the first get (复件) after the bill number.
        /// </summary>
        int printpapers = 1;
        /// <summary>
        /// Read from isbillprintopentimes; when true, the 时长 line is added if the seat open time is
        /// non-empty.
        /// </summary>
        bool isprintopentimes;
        string printreportString = "";

        /// <summary>
        /// Copies the customer, plate number and operator fields up front, so billitem and
        /// billitem.paymentItem must be non-null here. printtype stays 0, which selects the receipt
        /// path.
        /// </summary>
        public PrintCloudSilence(BillItem billitem, int type, bool opencashbox)
        {
            this.billitem = billitem;
            this.type = type;
            wmusername = billitem.paymentItem.wmusername;
            wmphone = billitem.paymentItem.wmphone;
            wmaddress = billitem.paymentItem.wmaddress;
            wmtime = billitem.paymentItem.wmtime;
            paihao = billitem.paymentItem.paihao;
            this.opencashbox = opencashbox;
            operatorname = billitem.staffname;

            if (type == 0 || type == 1)
            {
                printpapers = RegistryWork.getint("bill_print_fenshu", 1);
            }
            if (this.opencashbox)
            {
                this.opencashbox = RegistryWork.getbool("billopencashbox", false);
            }
            isprintopentimes = RegistryWork.getbool("isbillprintopentimes", false);

        }
        /// <summary>
        /// Report job: the string is sent as given, followed by a divider and the shop name.
        /// billitem stays null and type stays 0.
        /// </summary>
        public PrintCloudSilence(string printString)
        {
            printtype = 1;
            printreportString = printString;
        }
        /// <summary>
        /// Stores the value straight into printtype, so passing CMD_OPENCASHBOX makes StartPrint
        /// send only the cash-box tag.
        /// </summary>
        public PrintCloudSilence(int command)
        {
            printtype = command;
        }
        /// <summary>
        /// Bitmap job; StartPrint sends whatever PrintBitmap returns.
        /// </summary>
        public PrintCloudSilence(Bitmap bitmap)
        {
            printtype = 3;
            qrcodeBitmap = bitmap;
        }

        /// <summary>
        /// Returns the result of gotoPrintContent, or false when no cloud printer matches the id.
        /// int.Parse throws if _billhuacaiPItem.printerid is not an integer.
        /// </summary>
        public override bool StartPrint()
        {
            YPrinterItem yit = GlobalFunc.getCloudItemByPrinterId(int.Parse(GlobalVar._billhuacaiPItem.printerid));
            if (yit != null)
            {
                int papaerwidth = 58;
                // A serial longer than four characters whose fourth character is '8' selects the
                // 80 mm layout. Every other serial, including short ones, uses 58 mm.
                if (yit.sn.Length > 4 && yit.sn.Substring(3, 1).CompareTo("8") == 0)
                {
                    papaerwidth = 80;
                }
                string printData = "";
                if (printtype == 0)
                {
                    if (type == 0 || 1 == type)
                    {
                        // All copies are appended into one content string and sent in a single
                        // call. Copy index 0 is the original, and indexes 1 and up are marked as
                        // copies.
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < printpapers; i++)
                        {
                            if (80 == papaerwidth)
                            {
                                sb.Append(PrintBill_80(i));
                            }
                            else
                            {
                                sb.Append(PrintBill(i));
                            }
                        }
                        printData = sb.ToString();
                    }
                    else
                    {
                        // Types 2 and 3 build one unmarked copy.
                        if (80 == papaerwidth)
                        {
                            printData = PrintBill_80(0);
                        }
                        else
                        {
                            printData = PrintBill(0);
                        }
                    }
                }
                else if (printtype == 1)
                {
                    printData = PrintSampleString(papaerwidth);
                }
                else if (printtype == CMD_OPENCASHBOX)
                {
                    printData = OpenCashBox();
                }
                else if (printtype == 3)
                {
                    printData = PrintBitmap(papaerwidth);
                }
                // If no branch above matched, printData is still empty and is sent as is.
                return FeiECloudPrinter.gotoPrintContent(yit.sn, printData);
            }
            return false;
        }

        //打印结账账单小票
        private string PrintBill(int printtime)
        {
            // Builds one 58 mm receipt copy. The sections come in this order: plate number, title,
            // bill header, item table, item totals, fees and adjustments, payment and member line,
            // paid or due with change, customer block, operator and shop footer, and finally the
            // optional cash-box tag.
            StringBuilder printstr = new StringBuilder();
            //牌号与叫号
            if (paihao.Length > 0)
            {
                string paihaostr = "<C><B>牌号：" + paihao + "</B></C><BR>--------------------------------<BR>";
                printstr.Append(paihaostr);
            }

            //------------------打印标题--------------
            String titlestr = "云食点餐";
            // Falls back to the fixed title when the shop name is empty.
            if (GlobalVar._innItem.innname.Length > 0) titlestr = _innItem.innname;
            printstr.Append("<C><L>" + titlestr + "</L></C><BR>");

            if (billitem != null)
            {
                //------------账单公共部分------------------
                StringBuilder billinfostr = new StringBuilder();

                // Reprints show the bill's state, as text from getBillState, in the header.
                if (3 == type)
                {
                    billinfostr.Append("[补打-" + GlobalFunc.getBillState(billitem.state) + "]<BR>");
                }

                if (printtime > 0)
                {
                    billinfostr.Append("帐单号：" + billitem.paymentItem.billid + "(复件)<BR>");
                }
                else
                {
                    billinfostr.Append("帐单号：" + billitem.paymentItem.billid + "<BR>");
                }

                billinfostr.Append("台位：" + billitem.seatname + "<BR>");
                if (isprintopentimes && !billitem.seatopentime.Equals(""))
                {
                    billinfostr.Append("时长：" + billitem.seatopentime + "<BR>");
                }
                string str = billitem.paymentItem.paydt;
                billinfostr.Append("日期：" + str + "<BR>");
                billinfostr.Append("<BR>");

                // Column widths 12, 6 and 6 are passed for name, price and count. The 小计 text
                // follows with no width, within the 32-dash rule.
                billinfostr.Append(PrintUtil.getEndSpaceString("出品名称", 12) + PrintUtil.getEndSpaceString("单价", 6) + PrintUtil.getEndSpaceString("数量", 6) + "小计" + "<BR>");
                billinfostr.Append("--------------------------------<BR>");
                //解析账单详情出品成单类
                List<PrintItem> list = GlobalFunc.DecodeFoodListFromPaymentBill(billitem.paymentItem.foodlist);

                // realtotalprice sums only state-1 items, while totalcounts counts every item
                // except state -1. Gifted (state 2) items therefore add to the count but not to
                // the total. For example, 2 × 18.5 at state 1 plus one gift gives a count of 3 and
                // a total of 37.
                float realtotalprice = 0;
                float totalcounts = 0;
                foreach (PrintItem tmpItem in list)
                {
                    // Items with state -1 are left out of both the table and the totals.
                    if (tmpItem.state != -1)
                    {
                        float price = tmpItem.price;
                        string nametmp = tmpItem.name;

                        if (tmpItem.sizemodels.Length > 0)
                        {
                            nametmp = nametmp + "/" + tmpItem.sizemodels;
                        }

                        // Gifted items print at price 0 with (赠) appended, so their line subtotal
                        // is 0.
                        if (tmpItem.state == 2)
                        {
                            nametmp += "(赠)";
                            price = 0;
                        }

                        float itemprice = price * tmpItem.counts;

                        billinfostr.Append(PrintUtil.getEndSpaceString(nametmp, 12) + PrintUtil.getEndSpaceString(getSmartF2(price), 6) + PrintUtil.getEndSpaceString(tmpItem.counts.ToString(), 6) + getSmartF2(itemprice) + "<BR>");
                        if (tmpItem.state == 1)
                        {
                            realtotalprice += itemprice;
                        }
                        if (tmpItem.state != -1)
                        {
                            totalcounts += tmpItem.counts;
                        }
                    }
                }
                billinfostr.Append("--------------------------------<BR>");
                // Width 18 spans the name and price columns (12 + 6), so the count and total sit
                // under 数量 and 小计.
                billinfostr.Append(PrintUtil.getEndSpaceString("出品合计：", 18) + PrintUtil.getEndSpaceString(totalcounts.ToString(), 6) + getSmartF2(realtotalprice) + "<BR>");

                // Each fee or adjustment line prints only when its value is above zero; the
                // discount rate prints only when it is below 100.
                if (billitem.paymentItem.wmpackagefee > 0)
                {
                    billinfostr.Append("打包费：" + getSmartF2(billitem.paymentItem.wmpackagefee) + "<BR>");
                }

                if (billitem.paymentItem.wmpeisongfee > 0)
                {
                    billinfostr.Append("配送费：" + getSmartF2(billitem.paymentItem.wmpeisongfee) + "<BR>");
                }

                if (billitem.paymentItem.servicemoney > 0)
                {
                    billinfostr.Append("服务费：" + getSmartF2(billitem.paymentItem.servicemoney) + "<BR>");
                }

                if (billitem.paymentItem.zhekoulv < 100)
                {
                    billinfostr.Append("折扣率：" + billitem.paymentItem.zhekoulv.ToString() + "%<BR>");
                }

                if (billitem.paymentItem.kouchumoney > 0)
                {
                    billinfostr.Append("优惠金额：" + getSmartF2(billitem.paymentItem.kouchumoney) + "<BR>");
                }

                if (billitem.paymentItem.clearmoney > 0)
                {
                    billinfostr.Append("抹零金额：" + getSmartF2(billitem.paymentItem.clearmoney) + "<BR>");
                }

                // The payment method appears only for bills with state 0 or higher. paytype 100
                // adds the breakdown from getPayList in parentheses.
                if (billitem.state >= 0)
                {
                    int paytype = billitem.paymentItem.paytype;
                    string paytypename = GlobalFunc.getPayName(paytype);
                    if (100 == paytype)
                    {
                        paytypename = paytypename + "(" + GlobalFunc.getPayList(billitem.paymentItem.paylist) + ")";
                    }
                    billinfostr.Append("支付方式：" + paytypename + "<BR>");
                }
                if (billitem.paymentItem.usedhuiyuan)
                {

                    // Points earned print for every member bill; total points and balance print
                    // only for types 0 and 1.
                    billinfostr.Append("[会员：" + billitem.paymentItem.huiyuanname + ";本次积分：" + billitem.paymentItem.huiyuanjifen);
                    if (type == 0 || 1 == type)
                    {
                        billinfostr.Append(";累计积分：" + billitem.paymentItem.huiyuanscores + ";余额：" + billitem.paymentItem.huiyuanmoneys);
                    }
                    billinfostr.Append("]<BR>");


                }
                printstr.Append(billinfostr.ToString());
            }
            //--------------账单公共部分---------------
            if (billitem.state >= 0)
            {
                // Type 2 shows the amount due. Other types show the amount paid and, only when
                // paid exceeds due, the change. For example, 100 paid on 86.5 due prints 找零 13.50.
                StringBuilder zhanginfostr = new StringBuilder();
                if (type == 2)
                {
                    zhanginfostr.Append("应付： " + getSmartF2(billitem.paymentItem.paymoney) + "<BR>");
                }
                else
                {
                    zhanginfostr.Append("实付： " + getSmartF2(billitem.paymentItem.realpaymoney) + "<BR>");
                    float zhaoling = billitem.paymentItem.realpaymoney - billitem.paymentItem.paymoney;
                    if (zhaoling > 0)
                    {
                        zhanginfostr.Append("找零： " + getSmartF2(zhaoling) + "<BR>");
                    }
                }
                printstr.Append(zhanginfostr.ToString());
            }

            printstr.Append("--------------------------------<BR>");


            // printtail records that the customer block was written, so its closing divider
            // appears only in that case.
            bool printtail = false;
            StringBuilder tmpstr = new StringBuilder();
            if (wmusername.Length > 0) tmpstr.Append("<L>顾客:" + wmusername + "</L><BR>");
            if (wmphone.Length > 0) tmpstr.Append("<L>电话:" + wmphone + "</L><BR>");
            if (wmaddress.Length > 0) tmpstr.Append("<L>地址:" + wmaddress + "</L><BR>");
            if (wmtime.Length > 0) tmpstr.Append("<L>时间:" + wmtime + "</L><BR>");
            if (tmpstr.Length > 0)
            {
                printstr.Append(tmpstr.ToString());
                printtail = true;
            }
            if (printtail) { printstr.Append("--------------------------------<BR>"); }

            StringBuilder tailstr = new StringBuilder();
            // The operator, shop phone and shop address each print only when non-empty. The
            // thank-you line always prints, with no <BR> after it.
            if (operatorname.Length > 0) { tailstr.Append("操作员:" + operatorname + "<BR>"); }
            if (GlobalVar._innItem.inntel.Length > 0) tailstr.Append(_innItem.inntel + "<BR>");
            if (GlobalVar._innItem.innaddress.Length > 0) tailstr.Append(_innItem.innaddress + "<BR>");
            tailstr.Append("谢谢惠顾!欢迎下次光临!");
            printstr.Append(tailstr.ToString());
            // The cash-box tag is added at the end of each copy built, so with several copies it
            // appears once per copy.
            if (opencashbox)
            {
                printstr.Append("<PLUGIN>");
            }
            return (printstr.ToString());
        }

        //打印结账账单小票
        private string PrintBill_80(int printtime)
        {
            // Builds the same receipt as PrintBill for 80 mm paper, using 48-dash rules,
            // getEndSpaceString80 and column widths 22, 8 and 8. The two methods hold the same
            // logic separately, so a change to one does not reach the other.
            StringBuilder printstr = new StringBuilder();
            //牌号与叫号
            if (paihao.Length > 0)
            {
                string paihaostr = "<C><B>牌号：" + paihao + "</B></C><BR>------------------------------------------------<BR>";
                printstr.Append(paihaostr);
            }

            //------------------打印标题--------------
            String titlestr = "云食点餐";
            if (GlobalVar._innItem.innname.Length > 0) titlestr = _innItem.innname;
            printstr.Append("<C><L>" + titlestr + "</L></C><BR>");

            if (billitem != null)
            {
                //------------账单公共部分------------------
                StringBuilder billinfostr = new StringBuilder();

                if (3 == type)
                {
                    billinfostr.Append("[补打-" + GlobalFunc.getBillState(billitem.state) + "]<BR>");
                }

                if (printtime > 0)
                {
                    billinfostr.Append("帐单号：" + billitem.paymentItem.billid + "(复件)<BR>");
                }
                else
                {
                    billinfostr.Append("帐单号：" + billitem.paymentItem.billid + "<BR>");
                }

                billinfostr.Append("台位：" + billitem.seatname + "<BR>");
                if (isprintopentimes && !billitem.seatopentime.Equals(""))
                {
                    billinfostr.Append("时长：" + billitem.seatopentime + "<BR>");
                }
                string str = billitem.paymentItem.paydt;
                billinfostr.Append("日期：" + str + "<BR>");
                billinfostr.Append("<BR>");

                // The widths 22, 8 and 8 sum to 38, and 小计 follows within the 48-dash rule.
                billinfostr.Append(PrintUtil.getEndSpaceString80("出品名称", 22) + PrintUtil.getEndSpaceString80("单价", 8) + PrintUtil.getEndSpaceString80("数量", 8) + "小计" + "<BR>");
                billinfostr.Append("------------------------------------------------<BR>");
                //解析账单详情出品成单类
                List<PrintItem> list = GlobalFunc.DecodeFoodListFromPaymentBill(billitem.paymentItem.foodlist);

                float realtotalprice = 0;
                float totalcounts = 0;
                foreach (PrintItem tmpItem in list)
                {
                    if (tmpItem.state != -1)
                    {
                        float price = tmpItem.price;
                        string nametmp = tmpItem.name;

                        if (tmpItem.sizemodels.Length > 0)
                        {
                            nametmp = nametmp + "/" + tmpItem.sizemodels;
                        }

                        if (tmpItem.state == 2)
                        {
                            nametmp += "(赠)";
                            price = 0;
                        }

                        float itemprice = price * tmpItem.counts;

                        billinfostr.Append(PrintUtil.getEndSpaceString80(nametmp, 22) + PrintUtil.getEndSpaceString80(getSmartF2(price), 8) + PrintUtil.getEndSpaceString80(tmpItem.counts.ToString(), 8) + getSmartF2(itemprice) + "<BR>");
                        if (tmpItem.state == 1)
                        {
                            realtotalprice += itemprice;
                        }
                        if (tmpItem.state != -1)
                        {
                            totalcounts += tmpItem.counts;
                        }
                    }
                }
                billinfostr.Append("------------------------------------------------<BR>");
                // Width 30 equals the name and price widths (22 + 8), so the count sits under 数量.
                billinfostr.Append(PrintUtil.getEndSpaceString80("出品合计：", 30) + PrintUtil.getEndSpaceString80(totalcounts.ToString(), 8) + getSmartF2(realtotalprice) + "<BR>");

                if (billitem.paymentItem.wmpackagefee > 0)
                {
                    billinfostr.Append("打包费：" + getSmartF2(billitem.paymentItem.wmpackagefee) + "<BR>");
                }

                if (billitem.paymentItem.wmpeisongfee > 0)
                {
                    billinfostr.Append("配送费：" + getSmartF2(billitem.paymentItem.wmpeisongfee) + "<BR>");
                }

                if (billitem.paymentItem.servicemoney > 0)
                {
                    billinfostr.Append("服务费：" + getSmartF2(billitem.paymentItem.servicemoney) + "<BR>");
                }

                if (billitem.paymentItem.zhekoulv < 100)
                {
                    billinfostr.Append("折扣率：" + billitem.paymentItem.zhekoulv.ToString() + "%<BR>");
                }

                if (billitem.paymentItem.kouchumoney > 0)
                {
                    billinfostr.Append("优惠金额：" + getSmartF2(billitem.paymentItem.kouchumoney) + "<BR>");
                }

                if (billitem.paymentItem.clearmoney > 0)
                {
                    billinfostr.Append("抹零金额：" + getSmartF2(billitem.paymentItem.clearmoney) + "<BR>");
                }

                if (billitem.state >= 0)
                {
                    int paytype = billitem.paymentItem.paytype;
                    string paytypename = GlobalFunc.getPayName(paytype);
                    if (100 == paytype)
                    {
                        paytypename = paytypename + "(" + GlobalFunc.getPayList(billitem.paymentItem.paylist) + ")";
                    }
                    billinfostr.Append("支付方式：" + paytypename + "<BR>");
                }
                if (billitem.paymentItem.usedhuiyuan)
                {

                    billinfostr.Append("[会员：" + billitem.paymentItem.huiyuanname + ";本次积分：" + billitem.paymentItem.huiyuanjifen);
                    if (type == 0 || 1 == type)
                    {
                        billinfostr.Append(";累计积分：" + billitem.paymentItem.huiyuanscores + ";余额：" + billitem.paymentItem.huiyuanmoneys);
                    }
                    billinfostr.Append("]<BR>");
                }
                printstr.Append(billinfostr.ToString());
            }
            //--------------账单公共部分---------------
            if (billitem.state >= 0)
            {
                StringBuilder zhanginfostr = new StringBuilder();
                if (type == 2)
                {
                    zhanginfostr.Append("应付： " + getSmartF2(billitem.paymentItem.paymoney) + "<BR>");
                }
                else
                {
                    zhanginfostr.Append("实付： " + getSmartF2(billitem.paymentItem.realpaymoney) + "<BR>");
                    float zhaoling = billitem.paymentItem.realpaymoney - billitem.paymentItem.paymoney;
                    if (zhaoling > 0)
                    {
                        zhanginfostr.Append("找零： " + getSmartF2(zhaoling) + "<BR>");
                    }
                }
                printstr.Append(zhanginfostr.ToString());
            }

            printstr.Append("------------------------------------------------<BR>");

            bool printtail = false;
            StringBuilder tmpstr = new StringBuilder();
            if (wmusername.Length > 0) tmpstr.Append("<L>顾客:" + wmusername + "</L><BR>");
            if (wmphone.Length > 0) tmpstr.Append("<L>电话:" + wmphone + "</L><BR>");
            if (wmaddress.Length > 0) tmpstr.Append("<L>地址:" + wmaddress + "</L><BR>");
            if (wmtime.Length > 0) tmpstr.Append("<L>时间:" + wmtime + "</L><BR>");
            if (tmpstr.Length > 0)
            {
                printstr.Append(tmpstr.ToString());
                printtail = true;
            }
            if (printtail) { printstr.Append("------------------------------------------------<BR>"); }

            StringBuilder tailstr = new StringBuilder();
            if (operatorname.Length > 0) { tailstr.Append("操作员:" + operatorname + "<BR>"); }
            if (GlobalVar._innItem.inntel.Length > 0) tailstr.Append(_innItem.inntel + "<BR>");
            if (GlobalVar._innItem.innaddress.Length > 0) tailstr.Append(_innItem.innaddress + "<BR>");
            tailstr.Append("谢谢惠顾!欢迎下次光临!");
            printstr.Append(tailstr.ToString());
            if (opencashbox)
            {
                printstr.Append("<PLUGIN>");
            }
            return (printstr.ToString());
        }
        /// <summary>
        /// Report layout: the caller's string, then a divider sized to the paper width, then the
        /// shop name or a fixed fallback. No &lt;BR&gt; follows the name.
        /// </summary>
        private string PrintSampleString(int paperwidth = 58)
        {
            StringBuilder printstr = new StringBuilder();
            printstr.Append(printreportString);
            if (80 == paperwidth)
            {
                printstr.Append("------------------------------------------------<BR>");
            }
            else
            {
                printstr.Append("--------------------------------<BR>");
            }
            string shopname = "云食点餐收银系统";
            if (GlobalVar._innItem.innname.Length > 0) shopname = GlobalVar._innItem.innname;
            printstr.Append(shopname);
            return printstr.ToString();
        }
        /// <summary>
        /// Sends only the cash-box tag, with no printed text.
        /// </summary>
        private string OpenCashBox()
        {
            return "<PLUGIN>";
        }
        /// <summary>
        /// Returns an empty string for either paper width.
        /// </summary>
        private string PrintBitmap(int paperwidth = 58)
        {
            return "";
        }
        /// <summary>
        /// Formats a money value. If ToString contains a point, the value is shown with two
        /// decimals; otherwise it is returned as is. For example, 12.5 gives 12.50, while 12 gives
        /// 12 and 0 gives 0.
        /// </summary>
        private string getSmartF2(Single data)
        {
            String dataStr = data.ToString();
            //小数点"."处理
            if (dataStr.IndexOf(".") >= 0)
            {
                return String.Format("{0:f2}", data);
            }
            else
            {
                return dataStr;
            }
        }
    }

}
