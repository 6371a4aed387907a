/*
 * Starts the kudu window with two command-line arguments, a version and an upgrade file address;
 * with fewer than two, it shows the usage text and exits.
 */
using System;
using System.Windows.Forms;

namespace kudu
{
    static class Program
    {
        //kudu.exe <version> <url>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                MessageBox.Show("用法: kudu.exe <版本> <升级文件地址>", "kudu");
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new KuduForm(args[0], args[1]));
        }
    }
}
