/*
 * Builds the printer choice list once, at construction, from the loaded network and cloud printers
 * and the locally installed driver printers. It also converts between a list position and the
 * stored (type, id-or-name) setting. The list position is the dropdown index, so the lookups
 * depend on the fixed order and on entry 0 being "无".
 */
using System.Collections.Generic;
using GarraRex.util.Structs;

namespace GarraRex.print
{
    /// <summary>
    /// 打印机选项(下拉框): 0 "无", 然后网络打印机(类型1), 云打印机(类型4), 本机驱动打印机(类型3, 按名称), 顺序固定.
    /// </summary>
    public class PrinterStruct
    {
        private List<PrinterItem> items = new List<PrinterItem>();

        public PrinterStruct()
        {
            items.Add(new PrinterItem { id = -1, name = "无", type = 0 });
            foreach (GlobalVar.KPrinterItem kitem in GlobalVar._kprinterItems)
            {
                items.Add(new PrinterItem { id = kitem.id, name = "[网络] " + kitem.name, type = 1 });
            }
            foreach (GlobalVar.YPrinterItem yitem in GlobalVar._yprinterItems)
            {
                items.Add(new PrinterItem { id = yitem.id, name = "[云] " + yitem.name, type = 4 });
            }
            foreach (string name in ReceiptPrinter_USB.getPrinterNames())
            {
                items.Add(new PrinterItem { id = -1, name = name, type = 3 });
            }
        }

        public List<PrinterItem> getPrinterItems()
        {
            return items;
        }

        //网络/云打印机编号 → 下拉框位置; 没有(已删除)为 0 "无"
        public int getPrinterItemIdByPrinterId(int printerId)
        {
            // Starts at 1 to skip "无", and skips driver entries since all of them have id -1. If a
            // network and a cloud printer share an id, the network one, listed first, is returned.
            for (int i = 1; i < items.Count; i++)
            {
                if (items[i].type != 3 && items[i].id == printerId) return i;
            }
            return 0;
        }

        //打印机设置(类型, 编号或名称) → 下拉框位置
        public int getIndexByPrinter(int ptype, string pid)
        {
            for (int i = 1; i < items.Count; i++)
            {
                // Driver printers match by name, network and cloud printers by id text, and the
                // type must match as well; no match gives 0.
                if (items[i].type == ptype && (ptype == 3 ? items[i].name : items[i].id.ToString()) == pid) return i;
            }
            return 0;
        }

        //下拉框位置 → 打印机设置: 类型 3 存名称, 1/4 存编号, "无" 为 (0, "-1")
        public void getPrinterByIndex(int index, out int ptype, out string pid)
        {
            // Index 0 and any index out of range resolve to "无" (0, "-1"), the same pair
            // getKitchenPrinter uses as its default.
            PrinterItem item = index > 0 && index < items.Count ? items[index] : items[0];
            ptype = item.type;
            pid = item.type == 3 ? item.name : item.id.ToString();
        }
    }
}
