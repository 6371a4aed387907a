using System.Text;

namespace GarraRex.print
{
    public static class PrintUtil
    {
        //补空格到指定宽度(小票列宽, 汉字占2位)
        public static string getEndSpaceString(string s, int width, bool flag)
        {
            int len = Encoding.GetEncoding("GB2312").GetByteCount(s);
            return len < width ? s + new string(' ', width - len) : s;
        }
    }
}
