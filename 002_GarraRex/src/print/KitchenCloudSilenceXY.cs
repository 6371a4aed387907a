/*
 * Builds the text for kitchen slips in the cloud printer's tag markup and sends it to the printer
 * named by the serial number held in `yitem`. The first constructor prepares an order, return,
 * dish-passing or dish-crossing slip from a list of chosen items. The second constructor prepares
 * a table-change slip and fixes `type` at 6. `StartPrint` then picks one of five builders by two
 * settings: the paper width taken from the serial number, and the one-item-per-slip flag. It
 * passes the built string to `FeiECloudPrinter.gotoPrintContent` and returns that call's result.
 * Each builder only reads the fields set in the constructor, so one instance can be printed more
 * than once.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GarraRex.util;

namespace GarraRex.print
{
    /// <summary>
    /// Print job for a single cloud kitchen printer; all state is fixed at construction and read by
    /// the builder methods.
    /// </summary>
    class KitchenCloudSilenceXY : PrintFunction
    {
        /// <summary>
        /// Printer entry; only its `sn` is used, both to pick the paper width and as the
        /// destination passed to the cloud print call.
        /// </summary>
        private GlobalVar.YPrinterItem yitem;

        /// <summary>
        /// Kept as a separate list so that adding or removing entries in the caller's list after
        /// construction does not change what is printed; empty for table-change slips.
        /// </summary>
        private List<GlobalVar.ChooseItem> wantprintList = new List<GlobalVar.ChooseItem>();
        
        private string seatname = ""; //外卖交易 时 桌台为:#111
        /// <summary>
        /// Slip kind: 3 prints a return slip, 4 a dish-passing slip, 5 a dish-crossing slip, 6 a
        /// table-change slip; any other value prints a normal order slip.
        /// </summary>
        private int type;//桌台类
        private string wmusername = "";
        private string wmphone = "";
        private string wmaddress = "";
        private string wmtime = "";
        private string paihao = "";
        private string operatorname = "";
        private string kitchentime = "";
        /// <summary>
        /// When true, every item gets its own slip (the Byone builders); read from settings in the
        /// first constructor and left false by the second, so table-change slips always take the
        /// combined path.
        /// </summary>
        private bool kitchenprintbyone;

        /// <summary>
        /// Number of copies of the whole set of slips; only copies after the first get the "(复件)"
        /// heading.
        /// </summary>
        private int printpapers = 1;

        /// <summary>
        /// Either 58 or 80; the constructors set 80 only when the serial-number test passes, and
        /// `StartPrint` treats every value other than 80 as 58 mm.
        /// </summary>
        private int paperwidth = 58;

        /// <summary>
        /// 换台用
        /// </summary>
        private string exchangeseatname = "";

        /// <summary>
        /// Printed as a 备注 line under the item list only when non-empty; an empty string leaves out
        /// both the line and the rule under it.
        /// </summary>
        private string remarksString = "";

        /// <summary>
        /// Strings and the list must not be null: the list is enumerated here, and every string's
        /// Length is read by the builders, so a null would throw a NullReferenceException.
        /// </summary>
        public KitchenCloudSilenceXY(GlobalVar.YPrinterItem yitem, List<GlobalVar.ChooseItem> wantprintList, string seatname,
            int type, string wmusername, string wmphone, string wmaddress, string wmtime,
            string paihao, string operatorname, string kitchentime, string remarks)
        {
            this.yitem = yitem;
            // Paper is 80 mm only when the serial number has more than four characters and its
            // fourth character (index 3) is "8". For example "1238xxxx" gives 80, while a
            // four-character "1238" stays 58 because Length > 4 fails.
            if (yitem.sn.Length > 4 && yitem.sn.Substring(3, 1).CompareTo("8") == 0)
            {
                this.paperwidth = 80;
            }

            // Only the list is new; each entry is added as it is, and any later change made
            // through the caller's own reference to an item still shows up here.
            foreach (GlobalVar.ChooseItem citem in wantprintList)
            {
                this.wantprintList.Add(citem);
            }
            this.seatname = seatname;
            this.type = type;
            this.wmusername = wmusername;
            this.wmphone = wmphone;
            this.wmaddress = wmaddress;
            this.wmtime = wmtime;
            this.paihao = paihao;
            this.operatorname = operatorname;
            this.kitchentime = kitchentime;
            this.remarksString = remarks;
            // Copy count and one-per-item flag come from stored settings, with 1 and false as the
            // given defaults; the type checks below then override them.
            printpapers = RegistryWork.getint("kitchen_print_fenshu", 1);
            kitchenprintbyone = RegistryWork.getbool("openkichenonefoodonepaper", false);
            // Return slips print one copy, but they may still be split one item per slip.
            if (3 == type)
            {
                printpapers = 1;
            }
            // Dish-passing and dish-crossing slips (types 4 and 5) always print one copy on a
            // single combined slip, whatever the stored settings say.
            if (4 == type) 
            {
                printpapers = 1;
                kitchenprintbyone = false;
            }
            if (5 == type) 
            {
                printpapers = 1;
                kitchenprintbyone = false;
            }
        }

        /// <summary>
        /// Table-change job: no items, takeout fields or remarks, so those fields keep their empty
        /// defaults, `printpapers` stays 1 and `kitchenprintbyone` stays false.
        /// </summary>
        public KitchenCloudSilenceXY(GlobalVar.YPrinterItem yitem, string seatname, string exchangeseatname,
            string operatorname, string kitchentime)
        {
            this.yitem = yitem;
            if (yitem.sn.Length > 4 && yitem.sn.Substring(3, 1).CompareTo("8") == 0)
            {
                this.paperwidth = 80;
            }

            this.seatname = seatname;
            this.exchangeseatname = exchangeseatname;
            this.operatorname = operatorname;
            this.kitchentime = kitchentime;

            // This fixed value is what sends `StartPrint` to `PrintExchangeSeat`.
            type = 6; //固定为6， 换台的后厨单
        }

        /// <summary>
        /// Chooses the builder from two flags and sends its output. With one-per-item on, the 80 or
        /// 58 mm Byone builder is used whatever `type` is; otherwise type 6 goes to the
        /// table-change builder and all other types to the combined builder for the paper width.
        /// </summary>
        public override bool StartPrint()
        {
            string content = "";
            if (kitchenprintbyone)
            {
                if (80 == paperwidth)
                {
                    content = PrintKitchen_Byone_80();
                }
                else
                {
                    content = PrintKitchen_Byone();
                }
            }
            else
            {
                if (80 == paperwidth)
                {
                    if (6 == type)
                    {
                        content = PrintExchangeSeat(true);
                    }
                    else
                    {
                       content = PrintKitchen_80(); 
                    }
                }
                else
                {
                    if (6 == type)
                    {
                        content = PrintExchangeSeat(false);
                    }
                    else
                    {
                        content = PrintKitchen();
                    }
                }
            }
            // Hands the whole multi-slip string to the cloud printer in one call, so all copies
            // and per-item slips succeed or fail together as far as this bool shows.
            return FeiECloudPrinter.gotoPrintContent(yitem.sn, content);
        }

        /// <summary>
        /// Builds a single table-change slip, old seat "=&gt;" new seat, and makes no copies.
        /// `is80` only changes the seat-line tag (`&lt;B&gt;` on 80 mm, `&lt;L&gt;` on 58 mm) and
        /// the length of the rule below it.
        /// </summary>
        private string PrintExchangeSeat(bool is80)
        {
            StringBuilder content = new StringBuilder();

            string printString1 = "==========换台单<BR>";
            content.Append(printString1);
            if (is80)
            {
                content.Append("<B>" + seatname + " => " + exchangeseatname + "</B><BR>");
            }
            else
            {
                content.Append("<L>" + seatname + " => " + exchangeseatname + "</L><BR>");
            }
            if (is80)
            {
                content.Append("------------------------------------------------<BR>");
            }
            else
            {
                content.Append("--------------------------------<BR>");
            }

            // The operator line is left out when the name is empty, but the time line is always
            // written and ends without `<BR>`.
            StringBuilder thirdBlock = new StringBuilder();
            if (operatorname.Length > 0)
            {
                thirdBlock.Append("操作员:" + operatorname + "<BR>");
            }
            thirdBlock.Append("换台时间:" + kitchentime);
            content.Append(thirdBlock.ToString());

            return content.ToString();
        }

        /// <summary>
        /// 58毫米， 非一菜一单
        /// </summary>
        /// <returns></returns>
        private string PrintKitchen()
        {
            // Single builder shared by every copy; each copy holds all items on one slip.
            StringBuilder content = new StringBuilder();

            // Copies loop: with `printpapers` = 2 the slip body is built twice, and the second
            // time it carries the copy heading instead of the type heading.
            for (int fenshu = 0; fenshu < printpapers; fenshu++)
            {
                string printString1 = "后厨点菜单<BR>";
                if (3 == type)
                {
                    printString1 = "xxxxxxxxxx后厨退品单<BR>";
                }
                else if (4 == type)
                {
                    printString1 = "----------传菜单<BR>";
                }
                else if (5 == type)
                {
                    printString1 = "++++++++++划菜单<BR>";
                }
                // The copy heading replaces the type heading too, although types 3–5 are forced to
                // one copy, so in practice only ordinary order slips show it.
                if (fenshu > 0)
                {
                    printString1 = "后厨点菜单(复件)<BR>";
                }


                // Nothing is added before the first slip because the builder is still empty; every
                // later slip starts with the break-and-cut pair.
                if (content.Length > 0) content.Append("<BR><CUT>");//每张单子之后换行切纸, 再打下一张
                content.Append(printString1);
                if (5 == type)
                {
                    content.Append("<L>" + seatname + "</L><BR>");
                }
                else
                {
                    content.Append("<B>" + seatname + "</B><BR>");
                }

                content.Append("<BR>");

                // Column heading: "出品名称" is passed with width 26 and the count heading is appended
                // right after the returned text.
                content.Append(PrintUtil.getEndSpaceString("出品名称", 26, false) + "数量<BR>");
                content.Append("--------------------------------<BR>");

                // An empty list still prints the heading, the rules and the footer, with no item
                // rows.
                foreach (GlobalVar.ChooseItem item in wantprintList)
                {
                    // Item label is name, then "/size", then "/taste", then "[practice]", each
                    // added only when non-empty. A returned item (state -1) is also prefixed with
                    // "(退)". Example: name "Rice", size "Large", taste "Spicy", practice
                    // "Steamed", state -1 gives "(退)Rice/Large/Spicy[Steamed]".
                    string outname = item.foodItem.name; ;
                    if (item.sizemodels.Length > 0)
                    {
                        outname = outname + "/" + item.sizemodels;
                    }
                    if (item.tastes.Length > 0)
                    {
                        outname = outname + "/" + item.tastes;
                    }
                    if (item.practice.Length > 0)
                    {
                        outname = outname + "[" + item.practice + "]";
                    }
                    if (-1 == item.state)
                    {
                        outname = "(退)" + outname;
                    }

                    // The count is printed with float.ToString, so 2 shows as "2" and 1.5 as
                    // "1.5", right after the padded label.
                    float count = item.counts;

                    // Dish-crossing rows use the `<L>` tag and the same 26 width as the column
                    // heading; all other rows use `<B>` with width 13 and the flag set to true.
                    if (5 == type)
                    {
                        content.Append("<L>" + PrintUtil.getEndSpaceString(outname, 26, false) + count.ToString() + "</L><BR>");
                    }
                    else
                    {
                        content.Append("<B>" + PrintUtil.getEndSpaceString(outname, 13, true) + count.ToString() + "</B><BR>");
                    }
                    

                    //套餐套内类
                    if (GlobalVar.TAOCHAN_FTYPE_ID == item.foodItem.ftypeid)
                    {
                        // Set-meal items add the lines returned for their contents right under the
                        // item row; false selects the 58 mm form.
                        string taochanString = PrintUtil.getTaochanPrintString(item, false);
                        content.Append(taochanString);
                    }

                }
                // Closes the item list; the remarks block, when present, has its own closing rule.
                content.Append("--------------------------------<BR>");
                if (remarksString.Length > 0)
                {
                    content.Append("<L>备注:" + remarksString + "</L><BR>");
                    content.Append("--------------------------------<BR>");
                }

                // Tracks whether any takeout field or the plate number was printed, so the rule
                // after them appears only when something stood above it.
                bool hasOtherContent = false;
                StringBuilder thirdElem = new StringBuilder();
                if (wmusername.Length > 0)
                {
                    thirdElem.Append("<B>顾客:" + wmusername + "</B><BR>");
                }
                if (wmphone.Length > 0)
                {
                    thirdElem.Append("<B>电话:" + wmphone + "</B><BR>");
                }
                if (wmaddress.Length > 0)
                {
                    thirdElem.Append("<B>地址:" + wmaddress + "</B><BR>");
                }
                if (wmtime.Length > 0)
                {
                    thirdElem.Append("<B>时间:" + wmtime + "</B><BR>");
                }
                // Takeout lines are collected apart first, so the flag is set once when at least
                // one of the four fields is non-empty.
                if (thirdElem.Length > 0)
                {
                    content.Append(thirdElem.ToString());
                    hasOtherContent = true;
                }

                // A plate number alone is enough to make the rule below appear.
                if (paihao.Length > 0)
                {
                    string printString4 = "<B>牌号：" + paihao + "</B><BR>";
                    content.Append(printString4);
                    hasOtherContent = true;
                }

                // With no takeout fields and no plate number, the operator block follows straight
                // after the item or remarks rule.
                if (hasOtherContent)
                {
                    content.Append("--------------------------------<BR>");
                }

                StringBuilder fourthBlock = new StringBuilder();
                if (operatorname.Length > 0)
                {
                    fourthBlock.Append("操作员:" + operatorname + "<BR>");
                }
                // Return slips label the time as 退品时间 (return time); every other type uses 下单时间
                // (order time), with the same `kitchentime` value.
                if (3 == type)
                {
                    fourthBlock.Append("退品时间:" + kitchentime);
                }
                else
                {
                    fourthBlock.Append("下单时间:" + kitchentime);
                }
                // The time line has no trailing `<BR>`; the next slip's break-and-cut pair
                // supplies the break, and the last slip ends without one.
                content.Append(fourthBlock.ToString());

            }

            // The copies are joined by a line break and a cut, so each copy comes out as its own
            // slip.
            return content.ToString();
        }

        /// <summary>
        /// 58毫米， 一菜一单
        /// </summary>
        /// <returns></returns>
        private string PrintKitchen_Byone()
        {
            // One slip per item for 58 mm paper; each slip repeats the full heading, seat and
            // footer for its single item.
            StringBuilder content = new StringBuilder();


            // Copies are the outer loop and items the inner loop. So 2 copies of 3 items print
            // items 1, 2, 3 and then 1, 2, 3 again, six slips in all, and slips 4–6 carry the copy
            // heading.
            for (int fenshu = 0; fenshu < printpapers; fenshu++)
            {
                // With an empty list no slip is made at all, and the returned string is empty.
                for (int listindex = 0; listindex < wantprintList.Count; listindex++)
                {
                    GlobalVar.ChooseItem item = wantprintList[listindex];

                    string printString1 = "后厨点菜单<BR>";
                    if (3 == type)
                    {
                        printString1 = "xxxxxxxxxx后厨退品单<BR>";
                    }
                    else if (4 == type)
                    {
                        printString1 = "----------传菜单<BR>";
                    }
                    else if (5 == type)
                    {
                        printString1 = "++++++++++划菜单<BR>";
                    }
                    if (fenshu > 0)
                    {
                        printString1 = "后厨点菜单(复件)<BR>";
                    }


                    // The same builder is shared across items and copies, so only the very first
                    // item slip of the first copy has no leading break-and-cut.
                    if (content.Length > 0) content.Append("<BR><CUT>");//每张单子之后换行切纸, 再打下一张
                    content.Append(printString1);
                    if (5 == type)
                    {
                        content.Append("<L>" + seatname + "</L><BR>");
                    }
                    else
                    {
                        content.Append("<B>" + seatname + "</B><BR>");
                    }

                    content.Append("<BR>");
                    content.Append(PrintUtil.getEndSpaceString("出品名称", 26, false) + "数量<BR>");
                    content.Append("--------------------------------<BR>");

                    // Same label rules as the combined 58 mm builder, applied here to this slip's
                    // one item.
                    string outname = item.foodItem.name; ;
                    if (item.sizemodels.Length > 0)
                    {
                        outname = outname + "/" + item.sizemodels;
                    }
                    if (item.tastes.Length > 0)
                    {
                        outname = outname + "/" + item.tastes;
                    }
                    if (item.practice.Length > 0)
                    {
                        outname = outname + "[" + item.practice + "]";
                    }
                    if (-1 == item.state)
                    {
                        outname = "(退)" + outname;
                    }

                    float count = item.counts;
                    if (5 == type)
                    {
                        content.Append("<L>" + PrintUtil.getEndSpaceString(outname, 26, false) + count.ToString() + "</L><BR>");
                    }
                    else
                    {
                        content.Append("<B>" + PrintUtil.getEndSpaceString(outname, 13, true) + count.ToString() + "</B><BR>");
                    }

                    //套餐套内类
                    if (GlobalVar.TAOCHAN_FTYPE_ID == item.foodItem.ftypeid)
                    {
                        string taochanString = PrintUtil.getTaochanPrintString(item, false);
                        content.Append(taochanString);
                    }

                    // Remarks are the order's remarks, not the item's, so the same text is
                    // repeated on every item slip.
                    content.Append("--------------------------------<BR>");
                    if (remarksString.Length > 0)
                    {
                        content.Append("<L>备注:" + remarksString + "</L><BR>");
                        content.Append("--------------------------------<BR>");
                    }

                    // Takeout fields and plate number are also repeated on each item slip, with
                    // the same conditional rule.
                    bool hasOtherContent = false;
                    StringBuilder thirdElem = new StringBuilder();
                    if (wmusername.Length > 0)
                    {
                        thirdElem.Append("<B>顾客:" + wmusername + "</B><BR>");
                    }
                    if (wmphone.Length > 0)
                    {
                        thirdElem.Append("<B>电话:" + wmphone + "</B><BR>");
                    }
                    if (wmaddress.Length > 0)
                    {
                        thirdElem.Append("<B>地址:" + wmaddress + "</B><BR>");
                    }
                    if (wmtime.Length > 0)
                    {
                        thirdElem.Append("<B>时间:" + wmtime + "</B><BR>");
                    }
                    if (thirdElem.Length > 0)
                    {
                        content.Append(thirdElem.ToString());
                        hasOtherContent = true;
                    }
                    if (paihao.Length > 0)
                    {
                        string printString4 = "<B>牌号：" + paihao + "</B><BR>";
                        content.Append(printString4);
                        hasOtherContent = true;
                    }

                    if (hasOtherContent)
                    {
                        content.Append("--------------------------------<BR>");
                    }

                    // Operator and time footer as in the combined builder, written once per item
                    // slip.
                    StringBuilder fourthBlock = new StringBuilder();
                    if (operatorname.Length > 0)
                    {
                        fourthBlock.Append("操作员:" + operatorname + "<BR>");
                    }
                    if (3 == type)
                    {
                        fourthBlock.Append("退品时间:" + kitchentime);
                    }
                    else
                    {
                        fourthBlock.Append("下单时间:" + kitchentime);
                    }
                    content.Append(fourthBlock.ToString());

                }
            }

            // For an empty list, or if `printpapers` were 0 or less, this is an empty string,
            // which is still passed on to the cloud print call.
            return content.ToString();
        }

        /// <summary>
        /// 80毫米， 非一菜一单
        /// </summary>
        /// <returns></returns>
        private string PrintKitchen_80()
        {
            // 80 mm version of the combined slip: wider rules, the 80 mm padding helper and widths
            // 40/20 instead of 26/13.
            StringBuilder content = new StringBuilder();

            // Same copy logic and headings as the 58 mm builder: copies after the first get the
            // copy heading.
            for(int fenshu=0; fenshu<printpapers; fenshu++){
                string printString1 = "后厨点菜单<BR>";
                if (3 == type)
                {
                    printString1 = "xxxxxxxxxx后厨退品单<BR>";
                }
                else if (4 == type)
                {
                    printString1 = "----------传菜单<BR>";
                }
                else if (5 == type)
                {
                    printString1 = "++++++++++划菜单<BR>";
                }
                if (fenshu > 0)
                {
                    printString1 = "后厨点菜单(复件)<BR>";
                }


                // Same separator rule: the first slip has nothing before it, and each later copy
                // begins with break-and-cut.
                if (content.Length > 0) content.Append("<BR><CUT>");//每张单子之后换行切纸, 再打下一张
                content.Append(printString1);
                content.Append("<B>" + seatname + "</B><BR>");

                content.Append("<BR>");

                // Heading padded to width 40 with the 80 mm helper; item rows below use 40 for
                // type 5 and 20 otherwise.
                content.Append(PrintUtil.getEndSpaceString80("出品名称", 40, false) + "数量<BR>");
                content.Append("------------------------------------------------<BR>");
                
                foreach (GlobalVar.ChooseItem item in wantprintList)
                {
                    string outname = item.foodItem.name; ;
                    if (item.sizemodels.Length > 0)
                    {
                        outname = outname + "/" + item.sizemodels;
                    }
                    if (item.tastes.Length > 0)
                    {
                        outname = outname + "/" + item.tastes;
                    }
                    if (item.practice.Length > 0)
                    {
                        outname = outname + "[" + item.practice + "]";
                    }
                    if (-1 == item.state)
                    {
                        outname = "(退)" + outname;
                    }

                    float count = item.counts;

                    if (5 == type)
                    {
                        content.Append("<L>" + PrintUtil.getEndSpaceString80(outname, 40, false) + count.ToString() + "</L><BR>");
                    }
                    else
                    {
                        // Non-crossing rows use width 20 with the flag set; here the seat line
                        // above uses `<B>` for every type, including type 5.
                        content.Append("<B>" + PrintUtil.getEndSpaceString80(outname, 20, true) + count.ToString() + "</B><BR>");
                    }
                    

                    //套餐套内类
                    if (GlobalVar.TAOCHAN_FTYPE_ID == item.foodItem.ftypeid)
                    {
                        // true asks for the 80 mm form of the set-meal contents.
                        string taochanString = PrintUtil.getTaochanPrintString(item, true);
                        content.Append(taochanString);
                    }

                }
                // From here the footer matches the 58 mm builder except for the longer rules.
                content.Append("------------------------------------------------<BR>");
                if (remarksString.Length > 0)
                {
                    content.Append("<L>备注:" + remarksString + "</L><BR>");
                    content.Append("------------------------------------------------<BR>");
                }

                bool hasOtherContent = false;
                StringBuilder thirdElem = new StringBuilder();
                if (wmusername.Length > 0)
                {
                    thirdElem.Append("<B>顾客:" + wmusername + "</B><BR>");
                }
                if (wmphone.Length > 0)
                {
                    thirdElem.Append("<B>电话:" + wmphone + "</B><BR>");
                }
                if (wmaddress.Length > 0)
                {
                    thirdElem.Append("<B>地址:" + wmaddress + "</B><BR>");
                }
                if (wmtime.Length > 0)
                {
                    thirdElem.Append("<B>时间:" + wmtime + "</B><BR>");
                }
                if (thirdElem.Length > 0)
                {
                    content.Append(thirdElem.ToString());
                    hasOtherContent = true;
                }

                if (paihao.Length > 0)
                {
                    string printString4 = "<B>牌号：" + paihao + "</B><BR>";
                    content.Append(printString4);
                    hasOtherContent = true;
                }

                // The long rule follows the takeout and plate block only when that block printed
                // something.
                if (hasOtherContent)
                {
                    content.Append("------------------------------------------------<BR>");
                }

                StringBuilder fourthBlock = new StringBuilder();
                if (operatorname.Length > 0)
                {
                    fourthBlock.Append("操作员:" + operatorname + "<BR>");
                }
                if (3 == type)
                {
                    fourthBlock.Append("退品时间:" + kitchentime);
                }
                else
                {
                    fourthBlock.Append("下单时间:" + kitchentime);
                }
                content.Append(fourthBlock.ToString());

            }
            return content.ToString();
        }

        /// <summary>
        /// 80毫米， 一菜一单
        /// </summary>
        /// <returns></returns>
        private string PrintKitchen_Byone_80()
        {
            // One slip per item for 80 mm paper; same loop order and separators as the 58 mm
            // one-per-item builder.
            StringBuilder content = new StringBuilder();

            for (int fenshu = 0; fenshu < printpapers; fenshu++)
            {
                // Outer copies and inner items, as in the 58 mm version: copies × items slips in
                // total.
                for (int listindex = 0; listindex < wantprintList.Count; listindex++)
                {
                    GlobalVar.ChooseItem item = wantprintList[listindex];

                    string printString1 = "后厨点菜单<BR>";
                    if (3 == type)
                    {
                        printString1 = "xxxxxxxxxx后厨退品单<BR>";
                    }
                    else if (4 == type)
                    {
                        printString1 = "----------传菜单<BR>";
                    }
                    else if (5 == type)
                    {
                        printString1 = "++++++++++划菜单<BR>";
                    }
                    if (fenshu > 0)
                    {
                        printString1 = "后厨点菜单(复件)<BR>";
                    }


                    // The first slip of the whole job has no leading break-and-cut; every
                    // following item or copy slip does.
                    if (content.Length > 0) content.Append("<BR><CUT>");//每张单子之后换行切纸, 再打下一张
                    content.Append(printString1);
                    content.Append("<B>" + seatname + "</B><BR>");

                    content.Append("<BR>");
                    content.Append(PrintUtil.getEndSpaceString80("出品名称", 40, false) + "数量<BR>");
                    content.Append("------------------------------------------------<BR>");

                    string outname = item.foodItem.name; ;
                    if (item.sizemodels.Length > 0)
                    {
                        outname = outname + "/" + item.sizemodels;
                    }
                    if (item.tastes.Length > 0)
                    {
                        outname = outname + "/" + item.tastes;
                    }
                    if (item.practice.Length > 0)
                    {
                        outname = outname + "[" + item.practice + "]";
                    }
                    if (-1 == item.state)
                    {
                        outname = "(退)" + outname;
                    }

                    float count = item.counts;
                    if (5 == type)
                    {
                        content.Append("<L>" + PrintUtil.getEndSpaceString80(outname, 40, false) + count.ToString() + "</L><BR>");
                    }
                    else
                    {
                        // Width 20 with the flag for non-crossing types, 40 without it for type 5,
                        // the same as the combined 80 mm builder.
                        content.Append("<B>" + PrintUtil.getEndSpaceString80(outname, 20, true) + count.ToString() + "</B><BR>");
                    }


                    //套餐套内类
                    if (GlobalVar.TAOCHAN_FTYPE_ID == item.foodItem.ftypeid)
                    {
                        string taochanString = PrintUtil.getTaochanPrintString(item, true);
                        content.Append(taochanString);
                    }

                    // The remarks, takeout and plate blocks that follow repeat the order-level
                    // fields on each item's slip.
                    content.Append("------------------------------------------------<BR>");
                    if (remarksString.Length > 0)
                    {
                        content.Append("<L>备注:" + remarksString + "</L><BR>");
                        content.Append("------------------------------------------------<BR>");
                    }

                    bool hasOtherContent = false;
                    StringBuilder thirdElem = new StringBuilder();
                    if (wmusername.Length > 0)
                    {
                        thirdElem.Append("<B>顾客:" + wmusername + "</B><BR>");
                    }
                    if (wmphone.Length > 0)
                    {
                        thirdElem.Append("<B>电话:" + wmphone + "</B><BR>");
                    }
                    if (wmaddress.Length > 0)
                    {
                        thirdElem.Append("<B>地址:" + wmaddress + "</B><BR>");
                    }
                    if (wmtime.Length > 0)
                    {
                        thirdElem.Append("<B>时间:" + wmtime + "</B><BR>");
                    }
                    if (thirdElem.Length > 0)
                    {
                        content.Append(thirdElem.ToString());
                        hasOtherContent = true;
                    }
                    if (paihao.Length > 0)
                    {
                        string printString4 = "<B>牌号：" + paihao + "</B><BR>";
                        content.Append(printString4);
                        hasOtherContent = true;
                    }

                    if (hasOtherContent)
                    {
                        content.Append("------------------------------------------------<BR>");
                    }

                    StringBuilder fourthBlock = new StringBuilder();
                    if (operatorname.Length > 0)
                    {
                        fourthBlock.Append("操作员:" + operatorname + "<BR>");
                    }
                    if (3 == type)
                    {
                        fourthBlock.Append("退品时间:" + kitchentime);
                    }
                    else
                    {
                        fourthBlock.Append("下单时间:" + kitchentime);
                    }
                    // Footer ends without `<BR>`, like every other slip builder here.
                    content.Append(fourthBlock.ToString());

                }
            }

            // Empty when there are no items; otherwise one slip per item per copy, joined by
            // break-and-cut.
            return content.ToString();
        }
    }
}
