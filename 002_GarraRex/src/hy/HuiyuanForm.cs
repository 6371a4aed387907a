/*
 * Loads members and their categories from the server into the shared GlobalVar lists, shows them
 * in a searchable grid and runs the add, edit, delete, top-up and score actions on them. On Shown,
 * categories are fetched first and then members. Both lists are rebuilt under locks. showHuiyuans
 * filters the shared member list into selectHuiyuans in the same order as the grid rows, so
 * getSelectedItem can map a selected row index back to its item. Each action changes the shared
 * list or the item in place, then redraws with the affected item reselected. In choose mode, the
 * choose button or a double-click stores the selected item and closes with OK.
 */
using Newtonsoft.Json.Linq;
using GarraRex.dialog;
using GarraRex.toast;
using GarraRex.util;
using GarraRex.util.Structs;
using GarraRex.web;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarraRex.hy
{
    /// <summary>
    /// 会员管理。choose 为 true 时用于结账选会员: 选中后返回 OK,
    /// getHuiyuanItem() 是选中的会员, getHytypeItem() 是它的会员分类。
    /// 会员和会员分类从服务器读取, 并保持 GlobalVar._huiyuanItems / _hytypeItems 同步。
    /// </summary>
    public partial class HuiyuanForm : Form
    {
        /// <summary>
        /// Only controls whether a double-click chooses; the choose button's visibility is set once
        /// in the constructor.
        /// </summary>
        private bool _choose;
        /// <summary>
        /// Stays null until a row is chosen, so both getters return null when the dialog closes any
        /// other way.
        /// </summary>
        private HuiyuanItem _chooseItem;

        //表格中显示的会员, 与表格行同序
        private List<HuiyuanItem> selectHuiyuans = new List<HuiyuanItem>();

        /// <summary>
        /// Composited painting draws the window and its children double-buffered, which reduces
        /// flicker while the grid is rebuilt on each keystroke.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        public HuiyuanForm(bool choose)
        {
            InitializeComponent();
            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);
            _choose = choose;
            button_choose.Visible = choose;
            if (choose)
            {
                Text = "选择会员";
            }
            Win32Utility.SetCueText(textBox1, "输入手机号、卡号或会员名称");
        }

        public HuiyuanItem getHuiyuanItem()
        {
            return _chooseItem;
        }

        public HytypeItem getHytypeItem()
        {
            // May still return null when the member's category id is missing from the category
            // list.
            return _chooseItem == null ? null : getHytypeItemById(_chooseItem.hytypeid);
        }

        private HytypeItem getHytypeItemById(int hytypeid)
        {
            // List.Find returns the first category with that id, or null when none matches.
            return GlobalVar._hytypeItems.Find(t => t.id == hytypeid);
        }

        /// <summary>
        /// Categories load before members so the grid can resolve category names. The member query
        /// runs only if the category query succeeded, and either failure closes the form before
        /// anything is shown.
        /// </summary>
        private void HuiyuanForm_Shown(object sender, EventArgs e)
        {
            JObject json = queryTask("code=query-hytype&phone=" + GlobalVar._current_phone);
            if (json != null)
            {
                lock (GlobalVar._hytypeItems)
                {
                    // The list is cleared and fully rebuilt, so categories removed on the server
                    // disappear here; int.Parse throws if a numeric field is not an integer.
                    GlobalVar._hytypeItems.Clear();
                    foreach (JObject content in (JArray)json["hytypes"])
                    {
                        GlobalVar._hytypeItems.Add(new HytypeItem
                        {
                            id = int.Parse(content["id"].ToString()),
                            name = content["name"].ToString(),
                            rebate = int.Parse(content["rebate"].ToString()),
                            score = int.Parse(content["score"].ToString()),
                            info = content["info"].ToString()
                        });
                    }
                }
                // json is reused, so the check below covers both the failed category query and the
                // failed member query.
                json = queryTask("code=query-huiyuan&phone=" + GlobalVar._current_phone);
            }
            if (json == null)
            {
                Close();
                return;
            }
            lock (GlobalVar._huiyuanItems)
            {
                GlobalVar._huiyuanItems.Clear();
                foreach (JObject content in (JArray)json["huiyuans"])
                {
                    GlobalVar._huiyuanItems.Add(HuiyuanUtil.decodeOneHyJson(content.ToString()));
                }
            }
            showHuiyuans(null);
        }

        /// <summary>
        /// 请求会员页; 回复 success 时返回 JSON, 否则提示错误并返回 null。
        /// </summary>
        private JObject queryTask(string para)
        {
            // Returns the parsed reply only when its code is "success". An "error" code shows the
            // server's error-string. Any other code returns null without a message, and an empty
            // or null reply shows a generic load failure.
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在加载数据，请稍候...");
            dlg.Do(GlobalVar.weburl_huiyuanpage, para);
            string result = dlg.getResult();
            if (result != null && result.Length > 0)
            {
                // JObject.Parse throws on a reply that is not JSON, so such a reply is not turned
                // into null.
                JObject json = JObject.Parse(result);
                string code = json["code"].ToString();
                if (code.CompareTo("success") == 0)
                {
                    return json;
                }
                else if (code.CompareTo("error") == 0)
                {
                    MessageBox.Show(json["error-string"].ToString(), "错误");
                }
            }
            else
            {
                MessageBox.Show("加载失败?", "错误");
            }
            return null;
        }

        /// <summary>
        /// 按查询框(手机号、卡号或名称)显示会员, 并选中 selitem 所在行。
        /// </summary>
        private void showHuiyuans(HuiyuanItem selitem)
        {
            // An empty key (after trimming) makes the filter below pass every member.
            string key = textBox1.Text.Trim();
            selectHuiyuans.Clear();
            dataGridView1.Rows.Clear();
            foreach (var item in GlobalVar._huiyuanItems)
            {
                // This is an ordinal, case-sensitive substring match on any of three fields. For
                // example, the key "1380" matches phone "13800001111".
                if (key.Length == 0 || item.phone.Contains(key) || item.cardnumber.Contains(key) || item.name.Contains(key))
                {
                    selectHuiyuans.Add(item);
                    var t = getHytypeItemById(item.hytypeid);
                    dataGridView1.Rows.Add(new object[] { item.name, item.phone, item.cardnumber, t == null ? "" : t.name,
                        item.scores, GlobalFunc.getSmartF2(item.moneys), item.birthday, item.registerdt });
                }
            }
            label_count.Text = "共 " + selectHuiyuans.Count + " 个会员";
            // IndexOf gives -1 when selitem is null or was filtered out, and the grid's current
            // cell is then left as the rebuild set it.
            int row = selectHuiyuans.IndexOf(selitem);
            if (row >= 0)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[row].Cells[0];
            }
        }

        private HuiyuanItem getSelectedItem()
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                return null;
            }
            int index = dataGridView1.SelectedRows[0].Index;
            // The bounds check protects against a selected row with no matching item; rows and
            // list are filled together in showHuiyuans.
            return index >= 0 && index < selectHuiyuans.Count ? selectHuiyuans[index] : null;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            showHuiyuans(null);
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            // A new member needs a category to choose from, so adding is blocked while the
            // category list is empty.
            if (GlobalVar._hytypeItems.Count == 0)
            {
                MessageBox.Show("请先添加会员分类!", "错误");
                return;
            }
            var frm = new AUHuiyuanForm(true);
            if (DialogResult.OK == frm.ShowDialog())
            {
                lock (GlobalVar._huiyuanItems)
                {
                    // Appended under the same lock the load uses, then reselected by the redraw.
                    GlobalVar._huiyuanItems.Add(frm.getHuiyuanItem());
                }
                showHuiyuans(frm.getHuiyuanItem());
            }
        }

        private void button_update_Click(object sender, EventArgs e)
        {
            var item = getSelectedItem();
            if (item == null)
            {
                return;
            }
            var frm = new AUHuiyuanForm(false);
            frm.setUpdateData(item);
            if (DialogResult.OK == frm.ShowDialog())
            {
                // 原对象就地更新, 其它地方持有的引用也看到新值
                var newitem = frm.getHuiyuanItem();
                // Only the editable profile fields are copied, so id, scores and moneys keep their
                // current values.
                item.name = newitem.name;
                item.phone = newitem.phone;
                item.cardnumber = newitem.cardnumber;
                item.sex = newitem.sex;
                item.birthday = newitem.birthday;
                item.hytypeid = newitem.hytypeid;
                showHuiyuans(item);
            }
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            var item = getSelectedItem();
            if (item == null)
            {
                return;
            }
            if (DialogResult.OK == MessageBox.Show("你是否确定删除 [" + item.name + "] 此会员?", "会员", MessageBoxButtons.OKCancel))
            {
                // The server delete runs first, and the item leaves the local list only after a
                // successful reply.
                JObject json = queryTask("code=del-huiyuan&phone=" + GlobalVar._current_phone + "&huiyuanid=" + item.id);
                if (json != null)
                {
                    lock (GlobalVar._huiyuanItems)
                    {
                        GlobalVar._huiyuanItems.Remove(item);
                    }
                    showHuiyuans(null);
                    new Notification("删除成功", 1700);
                }
            }
        }

        /// <summary>
        /// 会员流水: 0 充值, 1 加积分, 2 减积分; 回复会员新的积分和余额。
        /// </summary>
        private void addHuiyuanWater(int magic, string prompt, string done)
        {
            // Reads a positive number for the selected member, posts it with the magic code and
            // replaces the member's score and balance with the values the server returns.
            var item = getSelectedItem();
            if (item == null)
            {
                return;
            }
            var frm = new InputNumber("[" + item.name + "] " + prompt, "");
            // Only the two score modes call setOnlyDigit; the top-up mode keeps the unrestricted
            // input.
            if (magic != 0)
            {
                frm.setOnlyDigit(8);
            }
            float data;
            // Cancelling, unparsable text or a value of zero or less ends silently; for example,
            // "0" or "-5" posts nothing.
            if (DialogResult.OK != frm.ShowDialog() || !float.TryParse(frm.getContent(), out data) || data <= 0)
            {
                return;
            }
            JObject json = queryTask("code=insert-huiyuan-water&phone=" + GlobalVar._current_phone + "&huiyuanid=" + item.id
                + "&magic=" + magic + "&data=" + data + "&info=");
            if (json != null)
            {
                // The local values come from the reply rather than being computed here, so they
                // match the server's totals.
                item.scores = int.Parse(json["scores"].ToString());
                item.moneys = float.Parse(json["moneys"].ToString());
                showHuiyuans(item);
                new Notification(done, 1700);
            }
        }

        private void button_chongzhi_Click(object sender, EventArgs e)
        {
            addHuiyuanWater(0, "充值金额：", "充值成功");
        }

        private void button_addscore_Click(object sender, EventArgs e)
        {
            addHuiyuanWater(1, "增加积分：", "积分已增加");
        }

        private void button_subscore_Click(object sender, EventArgs e)
        {
            addHuiyuanWater(2, "扣减积分：", "积分已扣减");
        }

        private void button_hytype_Click(object sender, EventArgs e)
        {
            // The category dialog gets the shared list itself, and the redraw refreshes category
            // names while keeping the current selection.
            new HuiyuanTypeActivity(GlobalVar._hytypeItems).ShowDialog();
            showHuiyuans(getSelectedItem());
        }

        private void button_report_Click(object sender, EventArgs e)
        {
            new HuiyuanReportsForm().ShowDialog();
        }

        private void button_choose_Click(object sender, EventArgs e)
        {
            // With no row selected, _chooseItem stays null and the dialog stays open.
            _chooseItem = getSelectedItem();
            if (_chooseItem != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (_choose)
            {
                button_choose_Click(sender, e);
            }
        }
    }
}
