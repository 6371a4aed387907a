/*
 * Entry point that allows a single instance. Only the process that newly creates the named mutex
 * loads the saved theme and runs the login form. A second copy shows a notice and exits.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using GarraRex.util;

namespace GarraRex
{
    static class Program
    {
        /// <summary>
        /// 打开控制台
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern bool AllocConsole();

        /// <summary>
        /// 释放控制台
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern bool FreeConsole();

        public static string GetPath()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().Location;
        }

        [STAThread]
        static void Main()
        {
             bool newmutex;
             // The mutex is named after the product, so every copy of the product checks the same
             // system-wide mutex and newmutex is true only for the first.
             System.Threading.Mutex mutex = new System.Threading.Mutex(true, Application.ProductName, out newmutex);
             if (newmutex)
             {
                 GlobalVar.systemtheme = RegistryWork.getint("systemtheme", 0);

                 Application.EnableVisualStyles();
                 Application.SetCompatibleTextRenderingDefault(false);
                 Application.Run(new LoginForm());

                 mutex.ReleaseMutex();
             }
             else
             {
                 MessageBox.Show("程序已经在运行了");
                 Application.Exit();
             }
        }
    }
}
