/*
 * Base print job whose StartPrint returns false unless overridden; also holds a static command
 * code.
 */
using System.Windows.Forms;

namespace GarraRex.print
{
    public class PrintFunction
    {
        public virtual bool StartPrint()
        {
            return false;
        }

        //============命令===============
        public static int CMD_OPENCASHBOX = 2;//开钱箱
    }
}
