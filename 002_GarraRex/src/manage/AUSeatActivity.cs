/*
 * Adds or edits a seat through a dialog whose floor list is filled from GlobalVar._floorItems in
 * list order. Because of that order, a combo index maps straight back to a floor id on save. In
 * edit mode, setUpdateData must run before saving, because the update request reads _seatItem.id.
 * The save handler checks the input, posts it to GlobalVar.weburl_innpage and copies the JSON
 * reply into the seat. New seats are also marked free and handed to GlobalFunc.insertSeatLock. On
 * success the dialog closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using GarraRex.web;

namespace GarraRex.manage
{
    /// <summary>
    /// 添加/修改台位: 保存到服务器, 并更新 GlobalVar._seatItems
    /// </summary>
    public partial class AUSeatActivity : Form
    {
        private bool _isAdd;
        /// <summary>
        /// Null in add mode; in edit mode it holds the seat whose id is sent and whose fields are
        /// overwritten from the reply.
        /// </summary>
        private GlobalVar.SeatItem _seatItem = null;

        public AUSeatActivity(int floorid, bool isAdd)
        {
            InitializeComponent();
            _isAdd = isAdd;
            this.Text = isAdd ? "添加台位" : "修改台位";
            // Items are added in the same order as _floorItems, so SelectedIndex can index that
            // list directly on save.
            foreach (var item in GlobalVar._floorItems)
            {
                comboBox_floor.Items.Add(item.name);
            }
            selectFloor(floorid);
        }

        //没有此厅楼时(如搜索状态下) 不选, 由用户选择
        private void selectFloor(int floorid)
        {
            // FindIndex returns -1 when no floor matches, for example floorid 0, and index -1
            // leaves the combo empty, so the save check then asks the user to pick one.
            comboBox_floor.SelectedIndex = GlobalVar._floorItems.FindIndex(f => f.id == floorid);
        }

        public void setUpdateData(GlobalVar.SeatItem item)
        {
            _seatItem = item;
            textBox_name.Text = item.name;
            textBox_code.Text = item.codeid;
            // sites must lie in 0–999 and servicemoney in 0–99999, because NumericUpDown.Value
            // refuses values outside Minimum..Maximum.
            numericUpDown_sites.Value = item.sites;
            numericUpDown_money.Value = (decimal)item.servicemoney;
            textBox_info.Text = item.info;
            selectFloor(item.floorid);
        }

        private void button_okay_Click(object sender, EventArgs e)
        {
            string name = textBox_name.Text.Trim();
            string codeid = textBox_code.Text.Trim();
            if (name.Length == 0 || codeid.Length == 0)
            {
                MessageBox.Show("请输入台位名称和编码!", "错误");
                return;
            }
            if (comboBox_floor.SelectedIndex < 0)
            {
                MessageBox.Show("请选择所在厅楼!", "错误");
                return;
            }
            int floorid = GlobalVar._floorItems[comboBox_floor.SelectedIndex].id;

            // The service money is sent as a float, so 12.50 in the control is sent as "12.5".
            string param = "code=" + (_isAdd ? "insert-seat" : "update-seat") + "&phone=" + GlobalVar._current_phone
                + (_isAdd ? "" : "&seatid=" + _seatItem.id) + "&seatcodeid=" + codeid + "&name=" + name
                + "&floorid=" + floorid + "&sites=" + numericUpDown_sites.Value + "&servicemoney=" + (float)numericUpDown_money.Value
                + "&info=" + textBox_info.Text.Trim();

            WebAsyncTaskDlg d = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            d.Do(GlobalVar.weburl_innpage, param);
            JObject obj = null;
            try
            {
                obj = JObject.Parse(d.getResult());
            }
            catch (Exception)
            {
            }
            // Parse errors are swallowed above; a null obj is what signals failure, and the dialog
            // stays open.
            if (obj == null)
            {
                MessageBox.Show("数据保存失败?", "错误");
                return;
            }

            GlobalVar.SeatItem item = _isAdd ? new GlobalVar.SeatItem() : _seatItem;
            item.id = int.Parse(obj["id"].ToString());
            // The reply names the seat code "code", and it is stored as codeid.
            item.codeid = obj["code"].ToString();
            item.name = obj["name"].ToString();
            item.floorid = int.Parse(obj["floorid"].ToString());
            item.sites = int.Parse(obj["sites"].ToString());
            item.servicemoney = float.Parse(obj["servicemoney"].ToString());
            item.info = obj["info"].ToString();
            // Only new seats are given the free state and passed to insertSeatLock; an edited seat
            // is already referenced by the caller and is changed in place.
            if (_isAdd)
            {
                item.state = GlobalVar.SS_FREE;
                GlobalFunc.insertSeatLock(item);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
