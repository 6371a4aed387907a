using System;
using System.Text;

namespace GarraRex.print
{
    //小票排版
    public static class PrintUtil
    {
        private static readonly Encoding gbk = Encoding.GetEncoding("GB2312");

        //末尾补空格到width个字符宽(汉字占两个); cut为true时过长的截去
        public static string getEndSpaceString(string s, int width, bool cut)
        {
            while (cut && s.Length > 0 && gbk.GetByteCount(s) > width)
            {
                s = s.Substring(0, s.Length - 1);
            }
            return s + new string(' ', Math.Max(0, width - gbk.GetByteCount(s)));
        }
    }
}
