/*
 * Helpers that give DataGridView controls and labels a shared look. Each helper changes only the
 * control it is passed, so a form calls them after its grids exist. datagridview_style_xx builds
 * on datagridview_simple.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace GarraRex
{
    public static class GlobalStyle
    {
        public static void datagridview_simple(DataGridView dgv)
        {
            dgv.BackgroundColor = Color.White;
            dgv.BorderStyle = BorderStyle.None;
            dgv.RowHeadersVisible = false;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.MultiSelect = false;
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = GlobalVar.graywhitecolor;
            dgv.DefaultCellStyle.SelectionBackColor = Color.SteelBlue;
        }

        //不按列头排序: 行号即列表下标的表格
        public static void datagridview_nosort(DataGridView dgv)
        {
            foreach (DataGridViewColumn column in dgv.Columns)
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        public static void datagridview_style_xx(DataGridView dgv)
        {
            // The shared base runs first, so the three lines after it override its white
            // background and keep its other settings.
            datagridview_simple(dgv);
            dgv.BackgroundColor = GlobalVar.lightmojicolor;
            dgv.ColumnHeadersVisible = false;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.None;
        }

        public static void DoubleBuffered(DataGridView dgv, bool setting)
        {
            // DoubleBuffered is a protected property inherited from Control, so it can only be set
            // through reflection with the Instance and NonPublic flags.
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dgv, setting, null);
        }

        //标签下划虚线
        public static void repaintLabelLineDis(object sender, PaintEventArgs e)
        {
            Label label = (Label)sender;
            using (Pen pen = new Pen(Color.Gray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
            {
                // Height - 1 is the last pixel row inside the label; a line at Height would fall
                // outside the area the label paints.
                e.Graphics.DrawLine(pen, 0, label.Height - 1, label.Width, label.Height - 1);
            }
        }
    }
}
