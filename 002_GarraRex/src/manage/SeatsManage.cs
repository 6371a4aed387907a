/*
 * A form that edits floors and seats held in the shared lists GlobalVar._floorItems and
 * GlobalVar._seatItems, showing floors in the left grid and seats in the right grid. The seat grid
 * shows either the seats of the selected floor or, while the search box has text, every seat whose
 * name or code contains that text; the presence of a selected floor row is how the other handlers
 * tell these two modes apart. Floor insert, update and delete, and seat delete, post query strings
 * through WebAsyncTaskDlg and change the shared lists only after the reply looks successful. Seat
 * add and edit are handed to AUSeatActivity, after which the seat grid is rebuilt from the shared
 * list.
 */
using Newtonsoft.Json.Linq;
using GarraRex.dialog;
using GarraRex.util;
using GarraRex.web;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarraRex.manage
{
    public partial class SeatsManage : Form
    {
        /// <summary>
        /// Row index in the floor grid equals the index in GlobalVar._floorItems. That holds
        /// because the grid is filled straight from that list and is not reordered afterwards.
        /// </summary>
        public SeatsManage()
        {
            // Controls must exist before the style helpers below can touch the two grids.
            InitializeComponent();

            GlobalStyle.datagridview_simple(dataGridView_floor);
            GlobalStyle.DoubleBuffered(dataGridView_floor, true);

            GlobalStyle.datagridview_simple(dataGridView_seat);
            GlobalStyle.DoubleBuffered(dataGridView_seat, true);
            // Seat row i stands for selectSeats[i], so the seat grid does not sort.
            GlobalStyle.datagridview_nosort(dataGridView_seat);

            /// init use.
            loadFloorTypesDatas(0);
            Win32Utility.SetCueText(this.textBox1, "输入台位名称或编码");
        }

        #region 解决DataGridView窗体闪烁问题
        /// <summary>
        /// 为窗体启用 WS_EX_COMPOSITED 扩展样式，
        /// 减少窗体中控件重绘时的闪烁。
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The OR keeps every extended style the base class set and adds the one bit.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #endregion

        /// <summary>
        /// Seat rows backing list. It is cleared together with the seat grid rows in
        /// loadSeatsByFloor and textBox1_TextChanged and refilled in the same loop, so the two
        /// never differ in length or order.
        /// </summary>
        private List<GlobalVar.SeatItem> selectSeats = new List<GlobalVar.SeatItem>();

        /// <summary>
        /// 初始化厅楼列表
        /// </summary>
        /// <param name="selectrow">选择的行</param>
        private void loadFloorTypesDatas(int selectrow)
        {
            dataGridView_floor.Rows.Clear();

            for (int i = 0; i < GlobalVar._floorItems.Count; i++)
            {
                string name = GlobalVar._floorItems[i].name;
                dataGridView_floor.Rows.Add(new object[] { name });
            }
            // An out-of-range selectrow, such as -1 or any value when the list is empty, skips
            // selection and clears the seat view instead.
            if (selectrow >= 0 && selectrow < GlobalVar._floorItems.Count)
            {
                dataGridView_floor.Rows[selectrow].Selected = true;
                // The click handler reads only the grid selection, never sender or e, so null
                // arguments are enough to reload the seats for this row.
                dataGridView_floor_CellMouseClick(null, null);
            }
            else
            {
                // Floor id -1 matches only seats whose floorid is -1, so in practice this usually
                // gives an empty seat grid and a count of 0.
                loadSeatsByFloor(-1, -1);
            }
        }

        private void dataGridView_floor_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView_floor.SelectedRows.Count > 0)
            {
                int currRow = dataGridView_floor.SelectedRows[0].Index;
                // Seats of the chosen floor are shown with their first row selected.
                if (currRow >= 0 && currRow < GlobalVar._floorItems.Count)
                {
                    var item = GlobalVar._floorItems[currRow];

                    loadSeatsByFloor(item.id, 0);
                }
            }
        }

        /// <summary>
        /// Seats are picked from the shared list in their stored order by exact floorid. A
        /// selectrow outside 0..count-1 leaves the selection to the grid's own default.
        /// </summary>
        private void loadSeatsByFloor(int floorid, int selectrow)
        {
            selectSeats.Clear();
            dataGridView_seat.Rows.Clear();
            foreach (var item in GlobalVar._seatItems)
            {
                if (floorid == item.floorid)
                {
                    selectSeats.Add(item);
                    dataGridView_seat.Rows.Add(new object[] { item.name, item.codeid, item.sites, item.servicemoney, item.info });
                }
            }

            label2.Text = "台位列表：共 " + selectSeats.Count.ToString() + " 个台位";

            if (selectrow >= 0 && selectrow < selectSeats.Count)
            {
                dataGridView_seat.Rows[selectrow].Selected = true;
            }
        }


        private void button_add_floor_Click(object sender, EventArgs e)
        {
            // Cancel or an empty name does nothing; only a non-empty name is sent.
            var frm = new InputForm("输入厅楼名称：");
            if (DialogResult.OK == frm.ShowDialog())
            {
                string name = frm.getContent();
                if (name.Length > 0)
                {
                    // The name is percent-escaped so that characters such as & or = cannot break
                    // the query string.
                    string param = "code=insert-floor&phone=" + GlobalVar._current_phone
                        + "&name=" + Uri.EscapeDataString(name) + "&info=";

                    var newitem = AUFloorToServerTask(param);
                    if (newitem != null)
                    {
                        GlobalFunc.insertFloorLock(newitem);
                        dataGridView_floor.Rows.Add(new object[] { newitem.name });
                        // Row _floorItems.Count - 1 is the row just added only if the call above
                        // grew the list by this one item. Otherwise grid rows and list indices
                        // drift apart.
                        dataGridView_floor.Rows[GlobalVar._floorItems.Count - 1].Selected = true;
                        dataGridView_floor_CellMouseClick(null, null);
                    }
                }
            }
        }

        private void button_update_floor_Click(object sender, EventArgs e)
        {
            if (dataGridView_floor.SelectedRows.Count == 0)
            {
                return;
            }
            int currRow = dataGridView_floor.SelectedRows[0].Index;
            if (currRow >= 0 && currRow < GlobalVar._floorItems.Count)
            {
                var floor = GlobalVar._floorItems[currRow];

                var frm = new InputForm("输入厅楼名称：");
                // The dialog opens prefilled with the current name.
                frm.setConent(floor.name);
                if (DialogResult.OK == frm.ShowDialog())
                {
                    string name = frm.getContent();
                    if (name.Length > 0)
                    {
                        string param = "code=update-floor&phone=" + GlobalVar._current_phone +
                            "&floorid=" + floor.id + "&name=" + Uri.EscapeDataString(name) + "&info=";

                        var newitem = AUFloorToServerTask(param);
                        if (newitem != null)
                        {
                            // Only the name is copied back onto the existing list item; its id and
                            // info stay as they were.
                            floor.name = newitem.name;
                            dataGridView_floor.Rows[currRow].Cells[0].Value = newitem.name;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by floor insert and update. It sends the request, reads the reply, and builds a
        /// FloorItem from its id, name and info fields. For example, a reply of
        /// {"id":5,"name":"Hall A","info":""} gives id 5. Any failure shows an error box and
        /// returns null, so callers simply skip their update.
        /// </summary>
        private GlobalVar.FloorItem AUFloorToServerTask(string webparamstring)
        {
            string weburl = GlobalVar.weburl_innpage;
            WebAsyncTaskDlg d = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            d.Do(weburl, webparamstring);

            // getResult is read only after Do, so the reply belongs to this request.
            string ress = d.getResult();
            if (ress != null && ress.Length > 0)
            {
                // A reply that is not JSON, or one without id, name and info, fails like an
                // empty one.
                try
                {
                    JObject obj = JObject.Parse(ress);
                    int updateid = int.Parse(obj["id"].ToString());
                    string updatename = obj["name"].ToString();
                    string updateinfo = obj["info"].ToString();

                    return new GlobalVar.FloorItem()
                    {
                        id = updateid,
                        name = updatename,
                        info = updateinfo
                    };
                }
                catch
                {
                    MessageBox.Show("数据保存失败?", "错误");
                    return null;
                }
            }
            else
            {
                MessageBox.Show("数据保存失败?", "错误");
                return null;
            }
        }

        private void button_delete_floor_Click(object sender, EventArgs e)
        {
            if (dataGridView_floor.SelectedRows.Count == 0)
            {
                return;
            }
            int currRow = dataGridView_floor.SelectedRows[0].Index;
            if (currRow >= 0 && currRow < GlobalVar._floorItems.Count)
            {
                var floor = GlobalVar._floorItems[currRow];

                var buttons = MessageBoxButtons.OKCancel;
                // The two checks below run only after the user confirms. Neither of them sends
                // anything to the server.
                if (MessageBox.Show("你是否确定删除 [" + floor.name + "] 此厅楼?", "厅楼", buttons) == DialogResult.OK)
                {
                    /// 如果厅楼中有正在使用的台位或者空台位
                    if (GlobalVar._seatItems.Exists(s => s.floorid == floor.id))
                    {
                        MessageBox.Show("此厅楼中还有台位，请先将厅楼中台位全部删除!", "错误");
                        return;
                    }
                    if (GlobalVar._floorItems.Count <= 1)
                    {
                        MessageBox.Show("厅楼不能全部删除，至少保留一个，可以修改厅楼!", "错误");
                        return;
                    }

                    string param = "code=del-floor&phone=" + GlobalVar._current_phone
                        + "&floorid=" + floor.id;

                    string weburl = GlobalVar.weburl_innpage;
                    WebAsyncTaskDlg d = new WebAsyncTaskDlg("正在删除数据，请稍候...");
                    d.Do(weburl, param);

                    string ress = d.getResult();
                    // Success means the reply contains "success" anywhere. A null reply or any
                    // other text counts as failure and leaves the list untouched.
                    if (ress != null && ress.Contains("success"))
                    {
                        GlobalVar._floorItems.Remove(floor);
                        // This keeps the selection near the deleted row. With 3 floors and row 2
                        // deleted, Count becomes 2, so 2 >= 2 and row 1 is selected. With row 0
                        // deleted, row 0 stays selected.
                        int seldel = currRow;
                        if (seldel >= GlobalVar._floorItems.Count)
                        {
                            seldel -= 1;
                        }
                        loadFloorTypesDatas(seldel);
                    }
                    else
                    {
                        MessageBox.Show("数据删除失败?", "错误");
                    }
                }
            }
        }

        private void button_add_seat_Click(object sender, EventArgs e)
        {
            if (GlobalVar._floorItems.Count == 0)
            {
                MessageBox.Show("请添加一个厅楼!");
                return;
            }

            // In search mode no floor row is selected, so floorid stays 0 when it is passed to the
            // dialog.
            int floorid = 0;
            if (dataGridView_floor.SelectedRows.Count > 0)
            {
                int currRow = dataGridView_floor.SelectedRows[0].Index;
                if (currRow >= 0 && currRow < GlobalVar._floorItems.Count)
                {
                    floorid = GlobalVar._floorItems[currRow].id;
                }
            }
            var frm = new AUSeatActivity(floorid, true);
            if (DialogResult.OK == frm.ShowDialog())
            {
                /// 添加面板已经确认，则表示这是需要刷新数据的;
                if (dataGridView_floor.SelectedRows.Count > 0)
                {
                    // The old count is used as the row to select. With 4 seats shown, row 4 is
                    // selected, which is the new seat only if it was stored last with this
                    // floorid.
                    loadSeatsByFloor(floorid, selectSeats.Count);
                }
                else
                {
                    // In search mode the filter is run again, so the list reflects the shared
                    // data.
                    textBox1_TextChanged(sender, e);
                }
            }
        }

        private void button_update_seat_Click(object sender, EventArgs e)
        {
            if (dataGridView_seat.SelectedRows.Count == 0)
            {
                return;
            }
            int currRow = dataGridView_seat.SelectedRows[0].Index;
            if (currRow >= 0 && currRow < selectSeats.Count)
            {
                var seat = selectSeats[currRow];
                int floorid = seat.floorid;

                var frm = new AUSeatActivity(floorid, false);
                frm.setUpdateData(seat);
                if (DialogResult.OK == frm.ShowDialog())
                {
                    /// 添加面板已经确认，则表示这是需要刷新数据的;
                    if (dataGridView_floor.SelectedRows.Count > 0)
                    {
                        // The same row index is reselected after the reload. If the edit moved the
                        // seat to another floor, that index may now point to a different seat or
                        // to none.
                        loadSeatsByFloor(floorid, currRow);
                    }
                    else
                    {
                        textBox1_TextChanged(sender, e);
                    }
                }
            }

        }

        /// <summary>
        /// The reply is never read, so a failure here goes unreported. It runs only after the seat
        /// delete has succeeded.
        /// </summary>
        private void deleteTheBillInServerWhereThisSeat(GlobalVar.SeatItem sitem)
        {
            // 移除此台位台款配置和菜肴配置
            string param = "code=close-bill&phone=" + GlobalVar._current_phone
                + "&seatid=" + sitem.id + "&seatcodeid=" + sitem.codeid;

            string weburl = GlobalVar.weburl_dynamicpage;
            WebAsyncTaskDlg d = new WebAsyncTaskDlg("正在删除配置，请稍候...");
            d.Do(weburl, param);
        }

        private void button_delete_seat_Click(object sender, EventArgs e)
        {
            if (dataGridView_seat.SelectedRows.Count == 0)
            {
                return;
            }
            int currRow = dataGridView_seat.SelectedRows[0].Index;
            if (currRow >= 0 && currRow < selectSeats.Count)
            {
                var seat = selectSeats[currRow];

                var buttons = MessageBoxButtons.OKCancel;
                if (MessageBox.Show("你是否确定删除 [" + seat.name + "] 此台位?", "台位", buttons) == DialogResult.OK)
                {
                    string param = "code=del-seat&phone=" + GlobalVar._current_phone
                        + "&seatid=" + seat.id;

                    string weburl = GlobalVar.weburl_innpage;
                    WebAsyncTaskDlg d = new WebAsyncTaskDlg("正在删除数据，请稍候...");
                    d.Do(weburl, param);

                    string ress = d.getResult();
                    if (ress != null && ress.Contains("success"))
                    {
                        // Removing from the shared list first means the reload below no longer
                        // finds the seat.
                        GlobalVar._seatItems.Remove(seat);

                        deleteTheBillInServerWhereThisSeat(seat);

                        // selectSeats still holds the pre-delete list here, so Count includes the
                        // deleted seat. With 3 seats, deleting row 2 gives 2 >= 2 and selects row
                        // 1, while deleting row 1 keeps 1, now the following seat. Deleting the
                        // only seat gives -1, which selects nothing.
                        int seldel = currRow;
                        if (seldel >= selectSeats.Count - 1)
                        {
                            seldel -= 1;
                        }

                        if (dataGridView_floor.SelectedRows.Count > 0)
                        {
                            loadSeatsByFloor(seat.floorid, seldel);
                        }
                        else
                        {
                            textBox1_TextChanged(sender, e);
                        }
                    }
                    else
                    {
                        string mess = "数据删除失败?";
                        // A reply of exactly "quote" is the one failure given its own message;
                        // every other failure gets the generic one.
                        if ("quote".Equals(ress))
                        {
                            mess = "此台位已开台，无法删除！";
                        }
                        MessageBox.Show(mess, "错误");
                    }
                }
            }
        }

        private void button_qrcode_Click(object sender, EventArgs e)
        {
            if (dataGridView_seat.SelectedRows.Count == 0)
            {
                return;
            }
            int currRow = dataGridView_seat.SelectedRows[0].Index;
            if (currRow >= 0 && currRow < selectSeats.Count)
            {
                var seat = selectSeats[currRow];

                // The QR dialog receives only the seat id.
                var frm = new PrintQrcodeActivity(seat.id);
                frm.ShowDialog();
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            var filtercontent = this.textBox1.Text.Trim();
            // Clearing the search returns to floor mode with the first floor selected, or to an
            // empty seat view when there are no floors.
            if (filtercontent == "")
            {
                if (dataGridView_floor.RowCount > 0)
                {
                    dataGridView_floor.Rows[0].Selected = true;
                    dataGridView_floor_CellMouseClick(null, null);
                }
                else
                {
                    loadSeatsByFloor(-1, -1);
                }
                return;
            }

            // The previous seat row is remembered so the selection can stay put if it still fits.
            int currRow = dataGridView_seat.SelectedRows.Count == 0 ? -1 : dataGridView_seat.SelectedRows[0].Index;

            #region 过滤出台位列表
            // Clearing the floor selection switches the other handlers into search mode, where
            // they refresh by calling this method.
            dataGridView_floor.ClearSelection();
            selectSeats.Clear();
            dataGridView_seat.Rows.Clear();
            foreach (var seat in GlobalVar._seatItems)
            {
                // Matching is an ordinal, case-sensitive substring test on name or code across all
                // floors.
                if (seat.name.Contains(filtercontent)
                    || seat.codeid.Contains(filtercontent))
                {
                    selectSeats.Add(seat);
                    dataGridView_seat.Rows.Add(new object[] { seat.name, seat.codeid, seat.sites, seat.servicemoney, seat.info });
                }
            }

            label2.Text = "台位列表：共 " + selectSeats.Count.ToString() + " 个台位";

            if (selectSeats.Count > 0)
            {
                /// 选择最近的一条，如果 > 条目总数
                int f = 0;
                // A remembered row past the end falls back to row 0. For example, row 5 with 3
                // matches selects row 0.
                if (currRow >= 0 && currRow < selectSeats.Count)
                {
                    f = currRow;
                }
                dataGridView_seat.Rows[f].Selected = true;
            }
            #endregion
        }

        private void textBox1_Enter(object sender, EventArgs e)
        {
            // Refocusing a non-empty search box rebuilds the results from the current shared seat
            // list.
            if (this.textBox1.Text.Trim() != "")
            {
                textBox1_TextChanged(sender, e);
            }
        }
    }
}
