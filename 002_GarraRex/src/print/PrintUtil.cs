/*
 * Layout helpers and an image encoder for receipt printers: strings are padded to a width counted
 * in printer columns, and bitmaps are turned into ESC/POS raster bytes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using GarraRex.util.Structs;

namespace GarraRex.print
{
    //小票排版: 按打印宽度补空格(汉字占两格)
    static class PrintUtil
    {
        //在尾部补空格到 width 格; iscut 为 true 时过长的内容截到 width 格
        public static string getEndSpaceString(string s, int width, bool iscut)
        {
            int w = 0;
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                // Any char above 0xFF counts as two columns and others as one. Example: "鸡蛋" at
                // width 6 measures 4 and gets 2 spaces; with iscut at width 3, "汉字X" keeps "汉"
                // (2), stops before "字" (which would make 4) and pads 1 space.
                int cw = c > 0xFF ? 2 : 1;
                if (iscut && w + cw > width) break;
                sb.Append(c);
                w += cw;
            }
            // Without iscut, a longer string comes back unchanged and unpadded.
            if (w < width) sb.Append(' ', width - w);
            return sb.ToString();
        }

        public static string getEndSpaceString(string s, int width)
        {
            return getEndSpaceString(s, width, false);
        }

        //80mm纸的列
        public static string getEndSpaceString80(string s, int width, bool iscut)
        {
            return getEndSpaceString(s, width, iscut);
        }

        public static string getEndSpaceString80(string s, int width)
        {
            return getEndSpaceString(s, width, false);
        }

        //套餐内容: 每样一行, 数量按套餐份数
        public static string getTaochanPrintString(GlobalVar.ChooseItem item, bool is80)
        {
            StringBuilder sb = new StringBuilder();
            foreach (FoodTaochan t in GlobalFunc.DecodeTaochanList(item.foodItem.taochanlist))
            {
                // The name column is 36 wide on 80mm paper and 20 on 58mm. The quantity is the
                // per-set count times the number of sets ordered, so 2 per set × 3 sets prints 6.
                sb.Append("  - " + getEndSpaceString(t.name, is80 ? 36 : 20) + (t.count * item.counts).ToString() + t.unit + "\n");
            }
            return sb.ToString();
        }

        //ESC/POS 光栅位图 GS v 0: 宽按8点取整, 深色为1
        public static byte[] getBitmapBytes(Bitmap bitmap)
        {
            // Bytes per row, rounded up: width 100 gives 13 bytes (104 dots), and the last 4 bits
            // stay 0.
            int wb = (bitmap.Width + 7) / 8;
            // Header is GS v 0 with mode 0, then width in bytes and height in dots, each low byte
            // first; height 300 gives 44, 1.
            List<byte> data = new List<byte> { 0x1D, 0x76, 0x30, 0x00, (byte)(wb % 256), (byte)(wb / 256), (byte)(bitmap.Height % 256), (byte)(bitmap.Height / 256) };
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < wb * 8; x += 8)
                {
                    byte b = 0;
                    for (int k = 0; k < 8 && x + k < bitmap.Width; k++)
                    {
                        // A pixel below half brightness sets its bit, with the leftmost pixel in
                        // the high bit.
                        if (bitmap.GetPixel(x + k, y).GetBrightness() < 0.5f) b |= (byte)(0x80 >> k);
                    }
                    data.Add(b);
                }
            }
            return data.ToArray();
        }
    }
}
