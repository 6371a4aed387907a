// Stand-in for the NPinyin library (not served on NuGet): only the two members GarraRex calls.
// Initials come from the GB2312 code: level-1 hanzi (0xB0A1-0xD7F9) are ordered by pinyin,
// so each initial letter owns one range of codes. Level-2 hanzi (ordered by radical) are skipped.
using System.Text;

namespace NPinyin
{
    public static class Pinyin
    {
        private static readonly int[] starts = {
            0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7,
            0xBFA6, 0xC0AC, 0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB,
            0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA };
        private const string letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        //text 中汉字取首字母(大写), 字母数字原样保留
        public static string GetInitials(string text, Encoding encoding)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c < 0x80)
                {
                    if (char.IsLetterOrDigit(c)) sb.Append(char.ToUpper(c));
                    continue;
                }
                byte[] b = encoding.GetBytes(c.ToString());
                if (b.Length != 2) continue;
                int code = (b[0] << 8) | b[1];
                for (int i = 0; i < letters.Length; i++)
                {
                    if (code >= starts[i] && code < starts[i + 1])
                    {
                        sb.Append(letters[i]);
                        break;
                    }
                }
            }
            return sb.ToString();
        }

        //把 text 从 src 编码转到 dst 编码
        public static string ConvertEncoding(string text, Encoding src, Encoding dst)
        {
            return dst.GetString(Encoding.Convert(src, dst, src.GetBytes(text)));
        }
    }
}
