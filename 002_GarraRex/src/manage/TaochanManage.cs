/*
 * Manages set meals and the list of dishes inside each; a set meal is any food item whose ftypeid
 * equals GlobalVar.TAOCHAN_FTYPE_ID. thisTaochans and thisContents hold the items behind the rows
 * of the left and right grids, in the same order, so a row index is used directly as a list index.
 * Every change goes to the server first, and local data and grids are rebuilt only after it
 * succeeds. loadTaochans reselects a set meal by id, so the selection survives a reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarraRex.dialog;
using GarraRex.util;
using GarraRex.util.Structs;

namespace GarraRex.manage
{
    //套餐管理: 套餐是分类为 GlobalVar.TAOCHAN_FTYPE_ID 的出品, 内容存在 taochanlist(名称/数量/单位//...)
    public partial class TaochanManage : Form
    {
        /// <summary>
        /// Index-aligned with dataGridView_taochan rows; both are rebuilt together in loadTaochans.
        /// </summary>
        List<GlobalVar.FoodItem> thisTaochans = new List<GlobalVar.FoodItem>();
        /// <summary>
        /// Decoded contents of the set meal on show, index-aligned with dataGridView_content rows.
        /// Edits work on copies, so this list stays valid until a save succeeds.
        /// </summary>
        List<FoodTaochan> thisContents = new List<FoodTaochan>();

        public TaochanManage()
        {
            InitializeComponent();

            GlobalStyle.datagridview_simple(dataGridView_taochan);
            GlobalStyle.DoubleBuffered(dataGridView_taochan, true);
            GlobalStyle.datagridview_simple(dataGridView_content);
            GlobalStyle.DoubleBuffered(dataGridView_content, true);

            loadTaochans(null);
        }

        private void loadTaochans(GlobalVar.FoodItem selecttaochan)
        {
            thisTaochans.Clear();
            dataGridView_taochan.Rows.Clear();
            foreach (GlobalVar.FoodItem fi in GlobalVar._foodItems)
            {
                if (GlobalVar.TAOCHAN_FTYPE_ID == fi.ftypeid)
                {
                    thisTaochans.Add(fi);
                    dataGridView_taochan.Rows.Add(new object[] { fi.name, GlobalFunc.getSmartF2(fi.price), fi.unit });
                }
            }
            // A null argument or an id not found gives -1, which Math.Max raises to 0, selecting
            // the first set meal. With three set meals and the second passed in, row is 1.
            int row = Math.Max(0, selecttaochan == null ? -1 : thisTaochans.FindIndex(f => f.id == selecttaochan.id));
            // With no set meals, row 0 is not below Count 0, so the content grid is cleared
            // instead.
            if (row < thisTaochans.Count)
            {
                dataGridView_taochan.CurrentCell = dataGridView_taochan.Rows[row].Cells[0];
                loadContents(thisTaochans[row]);
            }
            else
            {
                loadContents(null);
            }
        }

        private void loadContents(GlobalVar.FoodItem taochan)
        {
            thisContents = (taochan == null) ? new List<FoodTaochan>() : GlobalFunc.DecodeTaochanList(taochan.taochanlist);
            dataGridView_content.Rows.Clear();
            foreach (FoodTaochan tc in thisContents)
            {
                dataGridView_content.Rows.Add(new object[] { tc.name, GlobalFunc.getSmartF2(tc.count), tc.unit });
            }
        }

        private GlobalVar.FoodItem getSelectedTaochan()
        {
            // Returns null when no row is selected or the index falls outside thisTaochans.
            int row = (dataGridView_taochan.SelectedRows.Count > 0) ? dataGridView_taochan.SelectedRows[0].Index : -1;
            return (row >= 0 && row < thisTaochans.Count) ? thisTaochans[row] : null;
        }

        private void dataGridView_taochan_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored.
            if (e.RowIndex >= 0 && e.RowIndex < thisTaochans.Count)
            {
                loadContents(thisTaochans[e.RowIndex]);
            }
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            AUFoodActivity frm = new AUFoodActivity(true, GlobalVar.TAOCHAN_FTYPE_ID);
            frm.Text = "添加套餐";
            if (DialogResult.OK == frm.ShowDialog())
            {
                loadTaochans(frm.getFoodItem());
            }
        }

        /// <summary>
        /// Also handles double-clicks on a set-meal cell, as wired in the designer.
        /// </summary>
        private void button_update_Click(object sender, EventArgs e)
        {
            GlobalVar.FoodItem fi = getSelectedTaochan();
            if (fi == null) return;
            AUFoodActivity frm = new AUFoodActivity(false, GlobalVar.TAOCHAN_FTYPE_ID);
            frm.Text = "修改套餐";
            frm.setUpdateData(fi);
            if (DialogResult.OK == frm.ShowDialog())
            {
                loadTaochans(fi);
            }
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            GlobalVar.FoodItem fi = getSelectedTaochan();
            if (fi == null) return;
            // The && short-circuits: the server delete runs only after the user confirms, and
            // local removal happens only after the server accepts.
            if (MessageBox.Show("你是否确定删除 [" + fi.name + "] 此套餐?", "套餐", MessageBoxButtons.OKCancel) == DialogResult.OK
                && FoodsManage.deleteToServer("code=del-food&phone=" + GlobalVar._current_phone + "&foodid=" + fi.id))
            {
                // The position is taken before removal so a neighbour can be selected. Deleting
                // row 2 of 3 leaves Count 2 and selects Math.Min(2, 1) = 1, the new last row.
                // Deleting row 0 selects the item that moved up into row 0.
                int row = thisTaochans.IndexOf(fi);
                GlobalVar._foodItems.Remove(fi);
                thisTaochans.Remove(fi);
                loadTaochans(thisTaochans.Count > 0 ? thisTaochans[Math.Min(row, thisTaochans.Count - 1)] : null);
            }
        }

        private void button_addfood_Click(object sender, EventArgs e)
        {
            GlobalVar.FoodItem taochan = getSelectedTaochan();
            if (taochan == null) return;
            SelectFoodForm sff = new SelectFoodForm(0, false);
            if (DialogResult.OK != sff.ShowDialog()) return;
            GlobalVar.FoodItem fi = sff.getSelectedFoodItem();
            InputNumber ipn = new InputNumber("输入数量：" + fi.name, "1");
            if (DialogResult.OK == ipn.ShowDialog())
            {
                float count;
                if (!float.TryParse(ipn.getContent(), out count) || count <= 0)
                {
                    MessageBox.Show("数量不正确?", "错误");
                    return;
                }
                // Works on a copy so thisContents and the grid stay as they were if the save
                // fails.
                List<FoodTaochan> contents = new List<FoodTaochan>(thisContents);
                contents.Add(new FoodTaochan() { name = fi.name, count = count, unit = fi.unit });
                saveContents(taochan, contents);
            }
        }

        private void button_delfood_Click(object sender, EventArgs e)
        {
            GlobalVar.FoodItem taochan = getSelectedTaochan();
            int row = (dataGridView_content.SelectedRows.Count > 0) ? dataGridView_content.SelectedRows[0].Index : -1;
            if (taochan != null && row >= 0 && row < thisContents.Count)
            {
                List<FoodTaochan> contents = new List<FoodTaochan>(thisContents);
                contents.RemoveAt(row);
                saveContents(taochan, contents);
            }
        }

        //名称/数量/单位//... 随套餐保存(update-food)
        private void saveContents(GlobalVar.FoodItem taochan, List<FoodTaochan> contents)
        {
            // Edits a clone so the shared set-meal item changes only after the server accepts the
            // update.
            GlobalVar.FoodItem f = taochan.CloneObject();
            // Joins each entry as name/count/unit and separates entries with "//", so two dishes
            // become "name1/count1/unit1//name2/count2/unit2".
            f.taochanlist = string.Join("//", contents.Select(t => t.name + "/" + GlobalFunc.getSmartF2(t.count) + "/" + t.unit));
            GlobalVar.FoodItem newitem = AUFoodActivity.saveFoodToServer("update-food", f);
            if (newitem != null)
            {
                // Copies the returned item into the same object held in GlobalVar._foodItems and
                // thisTaochans, then redraws the contents from its new taochanlist.
                AUFoodActivity.copyFood(newitem, taochan);
                loadContents(taochan);
            }
        }
    }
}
