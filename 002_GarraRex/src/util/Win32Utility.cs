using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GarraRex.util
{
    public static class Win32Utility
    {
        private const int EM_SETCUEBANNER = 0x1501;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        //输入框提示文字
        public static void SetCueText(TextBox textBox, string text)
        {
            SendMessage(textBox.Handle, EM_SETCUEBANNER, IntPtr.Zero, text);
        }
    }
}
