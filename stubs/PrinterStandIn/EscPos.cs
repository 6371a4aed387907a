// Part of the printer stand-ins: turns the raw ESC/POS bytes a receipt printer receives into
// readable text: GB2312 text as it is, each command shown in brackets, e.g. [GS ! 17], [GS V 66 0].
using System.Collections.Generic;
using System.Text;

namespace PrinterStandIn
{
    public static class EscPos
    {
        private static readonly Encoding gb2312 = Encoding.GetEncoding("GB2312");

        //命令长度(含命令字节); 光栅位图另算
        private static int length(byte[] d, int i)
        {
            byte c = i + 1 < d.Length ? d[i + 1] : (byte)0;
            // Every ESC command other than @, B and p is taken as three bytes. In ESC/POS, ESC 2
            // has no parameter and ESC * carries bit-image data, so such commands are shown
            // wrongly here.
            if (d[i] == 0x1B) return c == '@' ? 2 : c == 'B' ? 4 : c == 'p' ? 5 : 3;
            if (d[i] == 0x1D && c == 'V') return i + 2 < d.Length && d[i + 2] >= 65 ? 4 : 3;
            return 3;
        }

        public static string Decode(byte[] d)
        {
            StringBuilder sb = new StringBuilder();
            List<byte> text = new List<byte>();
            int i = 0;
            while (i < d.Length)
            {
                byte b = d[i];
                if (b != 0x1B && b != 0x1D && b != 0x10)
                {
                    text.Add(b);
                    i++;
                    continue;
                }
                sb.Append(gb2312.GetString(text.ToArray()));
                text.Clear();
                string name = b == 0x1B ? "ESC" : b == 0x1D ? "GS" : "DLE";
                if (b == 0x1D && i + 7 < d.Length && d[i + 1] == 'v' && d[i + 2] == '0')
                {
                    int w = d[i + 4] + d[i + 5] * 256, h = d[i + 6] + d[i + 7] * 256;
                    sb.Append("[GS v 0 " + w * 8 + "x" + h + "]");
                    i += 8 + w * h;
                    continue;
                }
                int n = length(d, i);
                sb.Append("[" + name);
                for (int k = 1; k < n && i + k < d.Length; k++)
                {
                    byte a = d[i + k];
                    sb.Append(" " + (k == 1 && a > 32 && a < 127 ? ((char)a).ToString() : a.ToString()));
                }
                sb.Append("]");
                i += n;
            }
            sb.Append(gb2312.GetString(text.ToArray()));
            return sb.ToString();
        }
    }
}
