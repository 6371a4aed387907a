/*
 * Lists every seat from GlobalVar._seatItems whose id is above 0 in the grid, with its floor name,
 * name and code. The seats list is filled in the same order as the grid rows, so a clicked row
 * index picks its seat directly. That seat's id is passed to PrintQrcodeActivity, which opens as a
 * modal dialog.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarraRex.manage
{
    /// <summary>
    /// 台位二维码: 列出所有台位, 点击一个打开它的二维码窗口
    /// </summary>
    public partial class SeatsQrcode : Form
    {
        /// <summary>
        /// Index-aligned with dataGridView1 rows: row i shows seats[i].
        /// </summary>
        private List<GlobalVar.SeatItem> seats = new List<GlobalVar.SeatItem>();

        public SeatsQrcode()
        {
            InitializeComponent();
            GlobalStyle.datagridview_simple(dataGridView1);

            // 快餐和外卖两个虚拟台位在扫码点餐介绍中有自己的按钮
            foreach (var item in GlobalVar._seatItems)
            {
                if (item.id > 0)
                {
                    // A seat whose floor id matches no floor still gets a row, with an empty floor
                    // cell.
                    GlobalVar.FloorItem floor = GlobalFunc.getFloorItemByFloorId(item.floorid);
                    seats.Add(item);
                    dataGridView1.Rows.Add(new object[] { floor == null ? "" : floor.name, item.name, item.codeid, "二维码" });
                }
            }
            label1.Text = "共 " + seats.Count + " 个台位，点击台位获取它的二维码";
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives RowIndex -1; the upper bound keeps any extra grid row from
            // indexing past the list.
            if (e.RowIndex >= 0 && e.RowIndex < seats.Count)
            {
                PrintQrcodeActivity f = new PrintQrcodeActivity(seats[e.RowIndex].id);
                f.ShowDialog();
            }
        }
    }
}
