/*
 * Prints kitchen tickets and table-change slips on a networked receipt printer. A constructor
 * records the ticket's data; StartPrint then opens the connection and picks one of five layout
 * methods. The choice depends on paper width (80 or any other value), on whether each dish gets
 * its own slip, and on type 6 for table changes. The four kitchen layouts build the same header,
 * dish lines, remarks, customer block and footer, differing only in column widths, rule length and
 * how often the paper is cut. Printer font state (double size, highlight) is switched on and off
 * around each block, so the order of those calls sets how each line looks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GarraRex.print
{
    /// <summary>
    /// Holds every value a ticket needs as fields. One instance prints one job through StartPrint,
    /// and the layout methods read only these fields.
    /// </summary>
    class KitchenNetSilenceXY : PrintFunction
    {
        /// <summary>
        /// Printer settings: netip and netport give the connection and width picks the layout. Both
        /// constructors read kitem.width right away, so a null kitem throws before anything prints.
        /// </summary>
        private GlobalVar.KPrinterItem kitem = null;
        /// <summary>
        /// Private list of the dishes to print. It is filled from the caller's list in the first
        /// constructor and left empty by the table-change constructor.
        /// </summary>
        private List<GlobalVar.ChooseItem> wantprintList = new List<GlobalVar.ChooseItem>();
        private string seatname = "";
        /// <summary>
        /// Slip kind. 3 prints a return slip, 4 and 5 print two other headed slips, 6 is a table
        /// change set only by the second constructor, and anything else prints as a normal order
        /// slip.
        /// </summary>
        private int type = 1;
        /// <summary>
        /// The wm fields feed the customer block. Each one left empty is skipped, and the block's
        /// rule prints only when at least one of them, or paihao, has text.
        /// </summary>
        private string wmusername = "";
        private string wmphone = "";
        private string wmaddress = "";
        private string wmtime = "";
        /// <summary>
        /// Printed in double size under the customer block when not empty.
        /// </summary>
        private string paihao = "";
        private string operatorname = "";
        private string kitchentime = "";
        /// <summary>
        /// Copies per job. The loops in the kitchen layouts run this many times, so 0 or a negative
        /// value from the registry prints nothing while StartPrint still returns true.
        /// </summary>
        private int printpapers = 1;
        /// <summary>
        /// When true, StartPrint takes the one-slip-per-dish layouts instead of the single combined
        /// ticket.
        /// </summary>
        private bool kitchenprintbyone = false;
        /// <summary>
        /// Replaced in both constructors by kitem.width. Only the value 80 selects the wide
        /// layouts; every other width uses the narrow ones.
        /// </summary>
        private int paperwidth = 58;
        /// <summary>
        /// Destination table name, used only by PrintExchangeSeat.
        /// </summary>
        private string exchangeseatname = "";
        private string remarksString = "";

        /// <summary>
        /// Sets up a kitchen ticket of any type except 6. Copy count and one-dish-per-slip mode
        /// come from the registry and are then overridden for some types.
        /// </summary>
        public KitchenNetSilenceXY(GlobalVar.KPrinterItem kitem, List<GlobalVar.ChooseItem> wantprintList, string seatname,
            int type, string wmusername, string wmphone, string wmaddress, string wmtime, string paihao,
            string operatorname, string kitchentime,string remarks)
        {
            this.kitem = kitem;
            paperwidth = kitem.width;
            // Copies the references one by one, so adding or removing entries in the caller's list
            // afterwards does not change what prints. The ChooseItem objects themselves are still
            // shared.
            foreach (GlobalVar.ChooseItem c in wantprintList)
            {
                this.wantprintList.Add(c);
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
            // Registry values with defaults of 1 copy and combined tickets. The type checks below
            // must come after these reads so they can override them.
            printpapers = util.RegistryWork.getint("kitchen_print_fenshu", 1);
            kitchenprintbyone = util.RegistryWork.getbool("openkichenonefoodonepaper", false);
            // Return slips always print a single copy but keep the per-dish setting read from the
            // registry.
            if (3 == type)
            {
                printpapers = 1;
            }
            // Types 4 and 5 force one copy and one combined ticket, whatever the registry says.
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
        /// 换台单打印
        /// </summary>
        /// <param name="kitem"></param>
        /// <param name="seatname"></param>
        /// <param name="exchangeseatname"></param>
        /// <param name="operatorname"></param>
        /// <param name="kitchentime"></param>
        public KitchenNetSilenceXY(GlobalVar.KPrinterItem kitem, string seatname, string exchangeseatname,
            string operatorname, string kitchentime)
        {
            // Table-change constructor. It leaves printpapers at 1, kitchenprintbyone at false,
            // the dish list empty and all customer and remark strings empty. Because of this,
            // StartPrint always reaches the PrintExchangeSeat branch for these objects.
            this.kitem = kitem;
            paperwidth = kitem.width;
            this.seatname = seatname;
            this.exchangeseatname = exchangeseatname;
            this.operatorname = operatorname;
            this.kitchentime = kitchentime;
            // Type 6 routes StartPrint to PrintExchangeSeat instead of a kitchen layout.
            type = 6;
        }
        //打印菜品单
        public override bool StartPrint()
        {
            // Opens the network printer. If OpenPrinter is not true, nothing is printed and false
            // comes back. Otherwise one layout runs and the connection is closed.
            NetPOSPrinter m_printer = new NetPOSPrinter(kitem.netip,kitem.netport);
            //open下
            if (true == m_printer.OpenPrinter())
            {
                // The per-dish mode is checked before type 6, so it wins. Table-change objects
                // never get here with it set, because their constructor leaves it false.
                if (kitchenprintbyone == true)
                {
                    // Only width 80 chooses the wide variant. For example, a width of 58 or 76
                    // falls through to the narrow layout.
                    if (80 == paperwidth)
                    {
                        PrintKitchen_Byone_80(m_printer);
                    }
                    else
                    {
                        PrintKitchen_Byone(m_printer);
                    }
                }
                else
                {
                    if (80 == paperwidth)
                    {
                        if (6 == type)
                        {//换台单打印
                            PrintExchangeSeat(m_printer, true);
                        }
                        else
                        {//后厨单
                            PrintKitchen_80(m_printer);
                        }
                    }
                    else
                    {
                        if (6 == type)
                        {//换台单打印
                            PrintExchangeSeat(m_printer, false);
                        }
                        else
                        {
                            PrintKitchen(m_printer);
                        }
                    }
                }
                // True means only that the connection opened. The PrintText, CutPaper and Beep
                // calls in the layouts return nothing that is checked here.
                m_printer.ClosePrinter();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 打印换台单
        /// </summary>
        /// <param name="m_printer"></param>
        /// <param name="is80"></param>
        private void PrintExchangeSeat(NetPOSPrinter m_printer,bool is80)
        {
            // Prints a slip showing the move from seatname to exchangeseatname, then operator and
            // time. is80 picks the enlargement style and the rule length.
            string tmpString = "==========换台单\n";
            m_printer.PrintText(tmpString);
            // The wide paper gets double size for the "old => new" line, the narrow paper only
            // highlight, which keeps the line within the narrower width.
            if (is80)
            {
                m_printer.SetDoubleSize(true);
            }
            else
            {
                m_printer.SetHighler(true);
            }
            m_printer.PrintText(this.seatname + " => "+ this.exchangeseatname + "\n");
            // Turns double size off before the rule and footer, so they print in the normal font.
            m_printer.SetDoubleSize(false);
            if (is80)
            {
                m_printer.PrintText("------------------------------------------------\n");
            }
            else
            {
                m_printer.PrintText("--------------------------------\n");
            }


            StringBuilder printStringBuilder = new StringBuilder();
            // The operator line is left out when no name was given, while the time line is always
            // printed.
            if (operatorname.Length > 0)
            {
                printStringBuilder.Append("操作员:" + this.operatorname + "\n");
            }
            
            printStringBuilder.Append("换台时间:" + this.kitchentime + "\n");
            m_printer.PrintText(printStringBuilder.ToString());
            // Extra blank lines feed the text past the cutter before CutPaper, so the last lines
            // are not cut off.
            m_printer.PrintText("\n\n\n");
            m_printer.CutPaper();
            m_printer.Beep();
        }

        private void PrintKitchen(NetPOSPrinter m_printer)
        {
            // Narrow combined ticket. Each pass prints every dish on one ticket, then cuts and
            // beeps once. With printpapers 2 that makes two tickets and two beeps.
            for (int i = 0; i < printpapers; i++)
            {
                // The title follows the type. It is printed before any font change, so it stays in
                // the normal font.
                string tmpString = "后厨点菜单\n";
                if (3 == type)
                {
                    tmpString = "xxxxxxxxxx后厨退品单\n";
                }
                else if (4 == type)
                {
                    tmpString = "----------传菜单\n";
                }
                else if (5 == type)
                {
                    tmpString = "++++++++++划菜单\n";
                }
                // Any pass after the first is marked as a copy with the order-slip title, whatever
                // the type. Types 3, 4 and 5 force one copy, so in practice only the other types
                // reach this.
                if (i > 0)
                {
                    tmpString = "后厨点菜单(复件)\n";
                }
                m_printer.PrintText(tmpString);
                // Type 5 enlarges the seat name by highlight only; all other types print it in
                // double size.
                if (5 == type)
                {
                    m_printer.SetHighler(true);
                }
                else
                {
                    m_printer.SetDoubleSize(true);
                }
                m_printer.PrintText(this.seatname + "\n");
                // Turns double size off so the column heading prints in the normal font.
                m_printer.SetDoubleSize(false);

                StringBuilder printStringBuilder = new StringBuilder();
                printStringBuilder.Append("\n");
                // The heading pads its label to 26 and then adds the quantity label, setting the
                // columns used by the dish lines below.
                printStringBuilder.Append(PrintUtil.getEndSpaceString("出品名称", 26,false) + "数量\n");
                printStringBuilder.Append("--------------------------------\n");
                m_printer.PrintText(printStringBuilder.ToString());
                // Builds one line per dish in list order. An empty list leaves just the heading
                // and rules.
                foreach (GlobalVar.ChooseItem c in this.wantprintList)
                {
                    // Name, then "/size", "/taste" and "[practice]", each only if not empty. For
                    // example, name A with size L, no taste and practice P gives "A/L[P]".
                    string foodnameString = c.foodItem.name;
                    if (c.sizemodels.Length > 0)
                    {
                        foodnameString = foodnameString + "/" + c.sizemodels;
                    }
                    if (c.tastes.Length > 0)
                    {
                        foodnameString = foodnameString + "/" + c.tastes;
                    }
                    if (c.practice.Length > 0)
                    {
                        foodnameString = foodnameString + "[" + c.practice + "]";
                    }
                    // A state of -1 adds the returned mark in front, so "A/L[P]" becomes
                    // "(退)A/L[P]". This can happen on any slip type, not just type 3.
                    if (-1 == c.state)
                    {
                        foodnameString = "(退)" + foodnameString;
                    }
                    // The count prints through float.ToString. A count of 2 prints "2" and 1.5
                    // prints "1.5", using the current culture's decimal sign.
                    float tmpfloat = c.counts;

                    StringBuilder printStringBuilder2 = new StringBuilder();
                    // Type 5 pads to 26 like the heading because its lines are only highlighted.
                    // Other types pad to 13, half of that, since their lines print in double size,
                    // which takes twice the width per character.
                    if (5 == type)
                    {
                        printStringBuilder2.Append(PrintUtil.getEndSpaceString(foodnameString, 26, false) + tmpfloat.ToString() + "\n");
                    }
                    else
                    {
                        printStringBuilder2.Append(PrintUtil.getEndSpaceString(foodnameString, 13, true) + tmpfloat.ToString() + "\n");
                    }
                    
                    
                    // The font must match the padding chosen above, or the quantity column drifts
                    // out of line with the heading.
                    if (5 == type)
                    {
                        m_printer.SetHighler(true);
                    }
                    else
                    {
                        m_printer.SetDoubleSize(true);
                    }
                    m_printer.PrintText(printStringBuilder2.ToString());
                    //打印在外面 等打印快  后面套餐的单独小写字体打印
                    if (GlobalVar.TAOCHAN_FTYPE_ID == c.foodItem.ftypeid)
                    {
                        string taochanString = PrintUtil.getTaochanPrintString(c, false);
                        m_printer.SetDoubleSize(false);
                        m_printer.PrintText(taochanString);
                    }
                }
                // After the last dish, turns double size off so the rule and remarks print at
                // normal size.
                m_printer.SetDoubleSize(false);
                m_printer.PrintText("--------------------------------\n");
                //备注
                if (this.remarksString.Length > 0)
                {
                    // The remarks line is highlighted and gets its own closing rule, and it is
                    // skipped entirely when no remarks were given.
                    m_printer.SetHighler(true);
                    m_printer.PrintText("备注:" + this.remarksString + "\n");
                    m_printer.SetHighler(false);
                    m_printer.PrintText("--------------------------------\n");
                }
                // Tracks whether anything was printed in the customer and paihao block, so its
                // closing rule appears only when the block is not empty.
                bool isn = false;
                // The customer block and paihao both print in double size, which is turned off
                // again below.
                m_printer.SetDoubleSize(true);
                StringBuilder printStringBuilder3 = new StringBuilder();
                if (this.wmusername.Length > 0)
                {
                    printStringBuilder3.Append("顾客:" + this.wmusername + "\n");
                }
                if (this.wmphone.Length > 0)
                {
                    printStringBuilder3.Append("电话:" + this.wmphone + "\n");
                }
                if (this.wmaddress.Length > 0)
                {
                    printStringBuilder3.Append("地址:" + this.wmaddress + "\n");
                }
                if (this.wmtime.Length > 0)
                {
                    printStringBuilder3.Append("时间:" + this.wmtime + "\n");
                }
                // The four fields are gathered into one builder and sent in one call only if at
                // least one of them was filled.
                if (printStringBuilder3.Length > 0)
                {
                    m_printer.PrintText(printStringBuilder3.ToString());
                    isn = true;
                }
                // paihao is compared with "" rather than by length, but the effect is the same: it
                // is skipped when empty.
                if (false == this.paihao.Equals(""))
                {
                    string msgString = "牌号：" + this.paihao + "\n";
                    m_printer.PrintText(msgString);
                    isn = true;
                }
                m_printer.SetDoubleSize(false);
                // With no customer data and no paihao, the rule is left out, so two rules never
                // print back to back.
                if (true == isn)
                {
                    m_printer.PrintText("--------------------------------\n");
                }
                StringBuilder printStringBuilder4 = new StringBuilder();
                if (operatorname.Length > 0)
                {
                    printStringBuilder4.Append("操作员:" + this.operatorname + "\n");
                }
                // Return slips label the time as return time; every other type labels it as order
                // time.
                if (3 == type)
                {
                    printStringBuilder4.Append("退品时间:" + this.kitchentime + "\n");
                }
                else
                {
                    printStringBuilder4.Append("下单时间:" + this.kitchentime + "\n");
                }
                m_printer.PrintText(printStringBuilder4.ToString());
                // Feeds two blank lines, then cuts and beeps once for each copy of the combined
                // ticket.
                m_printer.PrintText("\n\n");
                m_printer.CutPaper();
                m_printer.Beep();
            }
        }

        /// <summary>
        /// 每样菜一份
        /// </summary>
        /// <param name="m_printer"></param>
        private void PrintKitchen_Byone(NetPOSPrinter m_printer)
        {
            // Narrow per-dish layout. The outer loop is the copy number and the inner loop prints
            // a complete slip for each dish. For example, 3 dishes and 2 copies give 6 cut slips
            // and 2 beeps.
            for (int i = 0; i < printpapers; i++)
            {
                // Every slip repeats the title, seat, heading, remarks, customer block and footer,
                // so each can be handed out alone.
                for (int m = 0; m < this.wantprintList.Count; m++)
                {
                    GlobalVar.ChooseItem ci = this.wantprintList[m];
                    string tmpString = "后厨点菜单\n";
                    if (3 == type)
                    {
                        tmpString = "xxxxxxxxxx后厨退品单\n";
                    }
                    else if (4 == type)
                    {
                        tmpString = "----------传菜单\n";
                    }
                    else if (5 == type)
                    {
                        tmpString = "++++++++++划菜单\n";
                    }
                    // The copy title applies to every dish slip in passes after the first.
                    if (i > 0)
                    {
                        tmpString = "后厨点菜单(复件)\n";
                    }
                    m_printer.PrintText(tmpString);
                    if (5 == type)
                    {
                        m_printer.SetHighler(true);
                    }
                    else
                    {
                        m_printer.SetDoubleSize(true);
                    }
                    m_printer.PrintText(this.seatname + "\n");
                    m_printer.SetDoubleSize(false);

                    StringBuilder printStringBuilder4 = new StringBuilder();
                    printStringBuilder4.Append("\n");
                    printStringBuilder4.Append(PrintUtil.getEndSpaceString("出品名称", 26, false) + "数量\n");
                    printStringBuilder4.Append("--------------------------------\n");
                    m_printer.PrintText(printStringBuilder4.ToString());
                    string foodnameString = ci.foodItem.name;
                    if (ci.sizemodels.Length > 0)
                    {
                        foodnameString = foodnameString + "/" + ci.sizemodels;
                    }
                    if (ci.tastes.Length > 0)
                    {
                        foodnameString = foodnameString + "/" + ci.tastes;
                    }
                    if (ci.practice.Length > 0)
                    {
                        foodnameString = foodnameString + "[" + ci.practice + "]";
                    }
                    // Same name building and returned mark as on the combined ticket, applied to
                    // this slip's single dish.
                    if(-1==ci.state){
                        foodnameString = "(退)" + foodnameString;
                    }
                    float tmpfloat = ci.counts;
                    StringBuilder printStringBuilder5 = new StringBuilder();
                    if (5 == type)
                    {
                        printStringBuilder5.Append(PrintUtil.getEndSpaceString(foodnameString, 26, false) + tmpfloat.ToString() + "\n");
                    }
                    else
                    {
                        // Uses the same 26 and 13 padding rule as PrintKitchen, tied to the font
                        // picked just below.
                        printStringBuilder5.Append(PrintUtil.getEndSpaceString(foodnameString, 13, true) + tmpfloat.ToString() + "\n");
                    }
                    
                    if (5 == type)
                    {
                        m_printer.SetHighler(true);
                    }
                    else
                    {
                        m_printer.SetDoubleSize(true);
                    }
                    // A set meal's contents, when present, follow on this same slip in the normal
                    // font.
                    m_printer.PrintText(printStringBuilder5.ToString());
                    //打印在外面 等打印快  后面套餐的单独小写字体打印
                    if (GlobalVar.TAOCHAN_FTYPE_ID == ci.foodItem.ftypeid)
                    {
                        string taochanString = PrintUtil.getTaochanPrintString(ci, false);
                        m_printer.SetDoubleSize(false);
                        m_printer.PrintText(taochanString);
                    }
                    // Turns double size off before the rule. When the dish was not a set meal,
                    // this is the first reset after the dish line.
                    m_printer.SetDoubleSize(false);
                    m_printer.PrintText("--------------------------------\n");
                    //备注
                    if (this.remarksString.Length > 0)
                    {
                        m_printer.SetHighler(true);
                        m_printer.PrintText("备注:" + this.remarksString + "\n");
                        m_printer.SetHighler(false);
                        m_printer.PrintText("--------------------------------\n");
                    }
                    bool isn = false;
                    m_printer.SetDoubleSize(true);
                    StringBuilder printStringBuilder = new StringBuilder();
                    if (this.wmusername.Length > 0)
                    {
                        printStringBuilder.Append("顾客:" + this.wmusername + "\n");
                    }
                    if (this.wmphone.Length > 0)
                    {
                        printStringBuilder.Append("电话:" + this.wmphone + "\n");
                    }
                    if (this.wmaddress.Length > 0)
                    {
                        printStringBuilder.Append("地址:" + this.wmaddress + "\n");
                    }
                    if (this.wmtime.Length > 0)
                    {
                        printStringBuilder.Append("时间:" + this.wmtime + "\n");
                    }
                    if (printStringBuilder.Length > 0)
                    {
                        m_printer.PrintText(printStringBuilder.ToString());
                        isn = true;
                    }
                    if (false == this.paihao.Equals(""))
                    {
                        string msgString = "牌号：" + this.paihao + "\n";
                        m_printer.PrintText(msgString);
                        isn = true;
                    }
                    m_printer.SetDoubleSize(false);
                    if (true == isn)
                    {
                        m_printer.PrintText("--------------------------------\n");
                    }
                    StringBuilder printStringBuilder2 = new StringBuilder();
                    if (operatorname.Length > 0)
                    {
                        printStringBuilder2.Append("操作员:" + this.operatorname + "\n");
                    }
                    if (3 == type)
                    {
                        printStringBuilder2.Append("退品时间:" + this.kitchentime + "\n");
                    }
                    else
                    {
                        printStringBuilder2.Append("下单时间:" + this.kitchentime + "\n");
                    }
                    m_printer.PrintText(printStringBuilder2.ToString());
                    m_printer.PrintText("\n\n");
                    // Cuts after each dish so every one comes out as its own slip.
                    m_printer.CutPaper();
                }
                // Beeps once per copy pass, after all of that pass's dish slips, not once per
                // slip.
                m_printer.Beep();
            }
        }

        private void PrintKitchen_80(NetPOSPrinter m_printer)
        {
            // Wide combined ticket. It follows PrintKitchen step for step with wider columns and
            // longer rules. Unlike the narrow version, it always prints the seat name in double
            // size, even for type 5.
            for (int i = 0; i < printpapers; i++)
            {
                string tmpString = "后厨点菜单\n";
                if (3 == type)
                {
                    tmpString = "xxxxxxxxxx后厨退品单\n";
                }
                else if (4 == type)
                {
                    tmpString = "----------传菜单\n";
                }
                else if (5 == type)
                {
                    tmpString = "++++++++++划菜单\n";
                }
                if (i > 0)
                {
                    tmpString = "后厨点菜单(复件)\n";
                }
                m_printer.PrintText(tmpString);
                // No type 5 case here, so the seat name is always double size on wide paper.
                m_printer.SetDoubleSize(true);
                m_printer.PrintText(this.seatname + "\n");
                m_printer.SetDoubleSize(false);

                StringBuilder printStringBuilder = new StringBuilder();
                printStringBuilder.Append("\n");
                // The wide heading pads to 40 through getEndSpaceString80 instead of 26.
                printStringBuilder.Append(PrintUtil.getEndSpaceString80("出品名称", 40,false) + "数量\n");
                printStringBuilder.Append("------------------------------------------------\n");
                m_printer.PrintText(printStringBuilder.ToString());
                foreach (GlobalVar.ChooseItem c in this.wantprintList)
                {
                    string foodnameString = c.foodItem.name;
                    if (c.sizemodels.Length > 0)
                    {
                        foodnameString = foodnameString + "/" + c.sizemodels;
                    }
                    if (c.tastes.Length > 0)
                    {
                        foodnameString = foodnameString + "/" + c.tastes;
                    }
                    if (c.practice.Length > 0)
                    {
                        foodnameString = foodnameString + "[" + c.practice + "]";
                    }
                    if (-1 == c.state)
                    {
                        foodnameString = "(退)" + foodnameString;
                    }
                    float tmpfloat = c.counts;

                    StringBuilder printStringBuilder2 = new StringBuilder();
                    if (5 == type)
                    {
                        // Type 5 lines pad to 40 like the heading, because they are only
                        // highlighted.
                        printStringBuilder2.Append(PrintUtil.getEndSpaceString80(foodnameString, 40, false) + tmpfloat.ToString() + "\n");
                    }
                    else
                    {
                        // Other types pad to 20, half of 40, because they print in double size.
                        printStringBuilder2.Append(PrintUtil.getEndSpaceString80(foodnameString, 20, true) + tmpfloat.ToString() + "\n");
                    }
                    
                    
                    if (5 == type)
                    {
                        m_printer.SetHighler(true);
                    }
                    else
                    {
                        m_printer.SetDoubleSize(true);
                    }
                    m_printer.PrintText(printStringBuilder2.ToString());
                    if (GlobalVar.TAOCHAN_FTYPE_ID == c.foodItem.ftypeid)
                    {
                        // Passes true where the narrow layouts pass false, so the set-meal text is
                        // built for the wide paper.
                        string taochanString = PrintUtil.getTaochanPrintString(c, true);
                        m_printer.SetDoubleSize(false);
                        m_printer.PrintText(taochanString);
                    }
                }
                // Turns double size off before the wide rule that closes the dish list.
                m_printer.SetDoubleSize(false);
                m_printer.PrintText("------------------------------------------------\n");
                //备注
                if (this.remarksString.Length > 0)
                {
                    m_printer.SetHighler(true);
                    m_printer.PrintText("备注:" + this.remarksString + "\n");
                    m_printer.SetHighler(false);
                    m_printer.PrintText("------------------------------------------------\n");
                }
                bool isn = false;
                m_printer.SetDoubleSize(true);
                StringBuilder printStringBuilder3 = new StringBuilder();
                if (this.wmusername.Length > 0)
                {
                    printStringBuilder3.Append("顾客:" + this.wmusername + "\n");
                }
                if (this.wmphone.Length > 0)
                {
                    printStringBuilder3.Append("电话:" + this.wmphone + "\n");
                }
                if (this.wmaddress.Length > 0)
                {
                    printStringBuilder3.Append("地址:" + this.wmaddress + "\n");
                }
                if (this.wmtime.Length > 0)
                {
                    printStringBuilder3.Append("时间:" + this.wmtime + "\n");
                }
                if (printStringBuilder3.Length > 0)
                {
                    m_printer.PrintText(printStringBuilder3.ToString());
                    isn = true;
                }
                if (false == this.paihao.Equals(""))
                {
                    string msgString = "牌号：" + this.paihao + "\n";
                    m_printer.PrintText(msgString);
                    isn = true;
                }
                m_printer.SetDoubleSize(false);
                if (true == isn)
                {
                    // Same rule as the narrow layout: the closing rule appears only when customer
                    // data or paihao was printed.
                    m_printer.PrintText("------------------------------------------------\n");
                }
                StringBuilder printStringBuilder4 = new StringBuilder();
                if (operatorname.Length > 0)
                {
                    printStringBuilder4.Append("操作员:" + this.operatorname + "\n");
                }
                if (3 == type)
                {
                    printStringBuilder4.Append("退品时间:" + this.kitchentime + "\n");
                }
                else
                {
                    printStringBuilder4.Append("下单时间:" + this.kitchentime + "\n");
                }
                m_printer.PrintText(printStringBuilder4.ToString());
                m_printer.PrintText("\n\n");
                m_printer.CutPaper();
                // Cuts and beeps once per copy, the same as the narrow combined ticket.
                m_printer.Beep();
            }
        }

        /// <summary>
        /// 每样菜一份
        /// </summary>
        /// <param name="m_printer"></param>
        private void PrintKitchen_Byone_80(NetPOSPrinter m_printer)
        {
            // Wide per-dish layout. It combines PrintKitchen_Byone's one-slip-per-dish loop with
            // PrintKitchen_80's widths and always-double-size seat name.
            for (int i = 0; i < printpapers; i++)
            {
                for (int m = 0; m < this.wantprintList.Count; m++)
                {
                    GlobalVar.ChooseItem ci = this.wantprintList[m];
                    string tmpString = "后厨点菜单\n";
                    if (3 == type)
                    {
                        tmpString = "xxxxxxxxxx后厨退品单\n";
                    }
                    else if (4 == type)
                    {
                        tmpString = "----------传菜单\n";
                    }
                    else if (5 == type)
                    {
                        tmpString = "++++++++++划菜单\n";
                    }
                    if (i > 0)
                    {
                        tmpString = "后厨点菜单(复件)\n";
                    }
                    m_printer.PrintText(tmpString);
                    // Double size regardless of type, matching PrintKitchen_80 rather than the
                    // narrow per-dish layout.
                    m_printer.SetDoubleSize(true);
                    m_printer.PrintText(this.seatname + "\n");
                    m_printer.SetDoubleSize(false);

                    StringBuilder printStringBuilder4 = new StringBuilder();
                    printStringBuilder4.Append("\n");
                    printStringBuilder4.Append(PrintUtil.getEndSpaceString80("出品名称", 40, false) + "数量\n");
                    printStringBuilder4.Append("------------------------------------------------\n");
                    m_printer.PrintText(printStringBuilder4.ToString());
                    string foodnameString = ci.foodItem.name;
                    if (ci.sizemodels.Length > 0)
                    {
                        foodnameString = foodnameString + "/" + ci.sizemodels;
                    }
                    if (ci.tastes.Length > 0)
                    {
                        foodnameString = foodnameString + "/" + ci.tastes;
                    }
                    if (ci.practice.Length > 0)
                    {
                        foodnameString = foodnameString + "[" + ci.practice + "]";
                    }
                    if (-1 == ci.state)
                    {
                        foodnameString = "(退)" + foodnameString;
                    }
                    float tmpfloat = ci.counts;
                    StringBuilder printStringBuilder5 = new StringBuilder();
                    if (5 == type)
                    {
                        // Uses the wide padding: 40 for highlighted type 5 lines and 20 for
                        // double-size lines.
                        printStringBuilder5.Append(PrintUtil.getEndSpaceString80(foodnameString, 40,false) + tmpfloat.ToString() + "\n");
                    }
                    else
                    {
                        printStringBuilder5.Append(PrintUtil.getEndSpaceString80(foodnameString, 20,true) + tmpfloat.ToString() + "\n");
                    }
                    
                    if (5 == type)
                    {
                        m_printer.SetHighler(true);
                    }
                    else
                    {
                        m_printer.SetDoubleSize(true);
                    }
                    m_printer.PrintText(printStringBuilder5.ToString());
                    //打印在外面 等打印快  后面套餐的单独小写字体打印
                    if (GlobalVar.TAOCHAN_FTYPE_ID == ci.foodItem.ftypeid)
                    {
                        // Uses the wide form of the set-meal text, as in PrintKitchen_80.
                        string taochanString = PrintUtil.getTaochanPrintString(ci, true);
                        m_printer.SetDoubleSize(false);
                        m_printer.PrintText(taochanString);
                    }
                    m_printer.SetDoubleSize(false);
                    m_printer.PrintText("------------------------------------------------\n");
                    //备注
                    if (this.remarksString.Length > 0)
                    {
                        m_printer.SetHighler(true);
                        m_printer.PrintText("备注:" + this.remarksString + "\n");
                        m_printer.SetHighler(false);
                        m_printer.PrintText("------------------------------------------------\n");
                    }
                    bool isn = false;
                    m_printer.SetDoubleSize(true);
                    StringBuilder printStringBuilder = new StringBuilder();
                    if (this.wmusername.Length > 0)
                    {
                        printStringBuilder.Append("顾客:" + this.wmusername + "\n");
                    }
                    if (this.wmphone.Length > 0)
                    {
                        printStringBuilder.Append("电话:" + this.wmphone + "\n");
                    }
                    if (this.wmaddress.Length > 0)
                    {
                        printStringBuilder.Append("地址:" + this.wmaddress + "\n");
                    }
                    if (this.wmtime.Length > 0)
                    {
                        printStringBuilder.Append("时间:" + this.wmtime + "\n");
                    }
                    if (printStringBuilder.Length > 0)
                    {
                        m_printer.PrintText(printStringBuilder.ToString());
                        isn = true;
                    }
                    if (false == this.paihao.Equals(""))
                    {
                        string msgString = "牌号：" + this.paihao + "\n";
                        m_printer.PrintText(msgString);
                        isn = true;
                    }
                    m_printer.SetDoubleSize(false);
                    if (true == isn)
                    {
                        m_printer.PrintText("------------------------------------------------\n");
                    }
                    StringBuilder printStringBuilder2 = new StringBuilder();
                    if (operatorname.Length > 0)
                    {
                        printStringBuilder2.Append("操作员:" + this.operatorname + "\n");
                    }
                    if (3 == type)
                    {
                        printStringBuilder2.Append("退品时间:" + this.kitchentime + "\n");
                    }
                    else
                    {
                        printStringBuilder2.Append("下单时间:" + this.kitchentime + "\n");
                    }
                    m_printer.PrintText(printStringBuilder2.ToString());
                    m_printer.PrintText("\n\n");
                    // Cuts after each dish's slip, while the beep below sounds once per copy pass.
                    m_printer.CutPaper();
                }
                m_printer.Beep();
            }
        }
    }
}
