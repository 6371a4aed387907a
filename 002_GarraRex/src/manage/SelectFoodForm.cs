/*
 * Shows food types in the left grid and foods in the right grid. thisFtypes and thisFoods stay
 * index-aligned with their grid rows, so a clicked or selected row maps straight to its item. The
 * Shown event picks the starting type, and loadFoods rebuilds the food list on each type click or
 * non-empty search. setStockFoods, if used, must be called before the form is shown so that the
 * first load already carries stock counts. After DialogResult.OK the caller reads
 * getSelectedFoodItem; otherwise it returns null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarraRex.util;
using GarraRex.util.Structs;

namespace GarraRex.manage
{
    //选择一个出品: 左边分类, 右边出品, 可按名称、编码或首拼音查找
    public partial class SelectFoodForm : Form
    {
        List<GlobalVar.FtypeItem> thisFtypes = new List<GlobalVar.FtypeItem>();
        List<GlobalVar.FoodItem> thisFoods = new List<GlobalVar.FoodItem>();
        /// <summary>
        /// Null means no stock data: the stock column stays 0 and nothing is filtered.
        /// </summary>
        List<StockItem> stocklist = null;
        bool onlystock = false;
        int firstftypeid;
        GlobalVar.FoodItem selectedFood = null;

        //ftypeid: 先显示的分类; withtaochan: 是否也列出套餐
        public SelectFoodForm(int ftypeid, bool withtaochan)
        {
            InitializeComponent();

            GlobalStyle.datagridview_simple(dataGridView_ftype);
            GlobalStyle.DoubleBuffered(dataGridView_ftype, true);
            GlobalStyle.datagridview_simple(dataGridView_food);
            GlobalStyle.DoubleBuffered(dataGridView_food, true);
            Win32Utility.SetCueText(textBox1, "输入出品名称或首拼音");

            firstftypeid = ftypeid;
            foreach (GlobalVar.FtypeItem fi in GlobalVar._ftypeItems)
            {
                // Types with id above 0 are listed, plus the set-meal type only when withtaochan
                // is true.
                if (fi.id > 0 || (withtaochan && fi.id == GlobalVar.TAOCHAN_FTYPE_ID))
                {
                    thisFtypes.Add(fi);
                    dataGridView_ftype.Rows.Add(new object[] { fi.name });
                }
            }
        }

        //列出各出品的库存; onlystock: 只列出已在库存中的出品
        public void setStockFoods(List<StockItem> stocklist, bool onlystock)
        {
            this.stocklist = stocklist;
            this.onlystock = onlystock;
            Column_kuchun.Visible = true;
        }

        public GlobalVar.FoodItem getSelectedFoodItem()
        {
            return selectedFood;
        }

        private void SelectFoodForm_Shown(object sender, EventArgs e)
        {
            // FindIndex gives -1 when firstftypeid is absent, and Math.Max turns that into row 0,
            // the first type. With no types at all, row 0 fails row < Count, so nothing loads.
            int row = Math.Max(0, thisFtypes.FindIndex(f => f.id == firstftypeid));
            if (row < thisFtypes.Count)
            {
                dataGridView_ftype.CurrentCell = dataGridView_ftype.Rows[row].Cells[0];
                loadFoods(thisFtypes[row].id, "");
            }
        }

        //search 为空时列出分类 ftypeid 的出品, 否则在所有列出的分类中查找
        private void loadFoods(int ftypeid, string search)
        {
            thisFoods.Clear();
            dataGridView_food.Rows.Clear();
            foreach (GlobalVar.FoodItem fi in GlobalVar._foodItems)
            {
                // A search only matches foods whose type is in thisFtypes, so foods of unlisted
                // types stay hidden. It checks name, code and help code as substrings.
                bool match = (search == "") ? fi.ftypeid == ftypeid
                    : thisFtypes.Exists(f => f.id == fi.ftypeid)
                    && (fi.name.Contains(search) || fi.codeid.Contains(search) || fi.helpcode.Contains(search));
                // A linear Find runs for each food. Foods missing from stocklist get si == null.
                StockItem si = (stocklist == null) ? null : stocklist.Find(s => s.foodid == fi.id);
                // With onlystock, a food without a stock entry is dropped even when it matches.
                if (match && !(onlystock && si == null))
                {
                    thisFoods.Add(fi);
                    dataGridView_food.Rows.Add(new object[] { fi.name, fi.codeid, fi.price, fi.unit, si == null ? 0 : si.kuchun });
                }
            }
        }

        private void dataGridView_ftype_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < thisFtypes.Count)
            {
                // Clearing the text raises TextChanged, but an empty search is ignored there, so
                // the type load below stands.
                textBox1.Text = "";
                loadFoods(thisFtypes[e.RowIndex].id, "");
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            string search = textBox1.Text.Trim();
            // Emptying the box does not reload; the last search results stay until a type is
            // clicked.
            if (search != "")
            {
                dataGridView_ftype.ClearSelection();
                // The type id 0 is not used, because a non-empty search ignores it.
                loadFoods(0, search);
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            if (dataGridView_food.SelectedRows.Count == 0)
            {
                return;
            }
            int row = dataGridView_food.SelectedRows[0].Index;
            // The selected grid row's index picks the matching entry in thisFoods.
            if (row >= 0 && row < thisFoods.Count)
            {
                selectedFood = thisFoods[row];
                DialogResult = DialogResult.OK;
            }
        }

        private void dataGridView_food_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click takes the same path as the OK button.
            button_ok_Click(sender, e);
        }
    }
}
