using System.Windows.Forms;

namespace GarraRex
{
    //主界面
    public partial class MainForm : Form
    {
        public MainForm()
        {
            Text = "云食点餐 - " + GlobalVar._innItem.innname;
            WindowState = FormWindowState.Maximized;
        }
    }
}
