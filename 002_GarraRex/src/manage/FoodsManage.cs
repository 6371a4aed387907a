/*
 * Edits food categories and the foods in them. Categories with a positive id from
 * GlobalVar._ftypeItems fill the left grid, and the foods of the selected category from
 * GlobalVar._foodItems fill the right grid. thisFtypes and thisFoods hold the shown items in row
 * order, so a grid row index maps straight to its item. Adding, renaming and deleting go to the
 * server through a blocking wait dialog. Only after the server reports success are the global
 * lists changed and the grids rebuilt through loadFtypes or loadFoods, which reselect the affected
 * row. Foods are added and edited in an AUFoodActivity dialog, and the grids are rebuilt when it
 * returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using GarraRex.dialog;
using GarraRex.web;

namespace GarraRex.manage
{
    //出品管理: 左边出品分类, 右边该分类的出品; 保存到服务器并更新 GlobalVar 的列表
    public partial class FoodsManage : Form
    {
        //两个表格的行与这两个列表一一对应
        List<GlobalVar.FtypeItem> thisFtypes = new List<GlobalVar.FtypeItem>();
        /// <summary>
        /// Foods of the selected category, in the same order as the food grid rows.
        /// </summary>
        List<GlobalVar.FoodItem> thisFoods = new List<GlobalVar.FoodItem>();
        /// <summary>
        /// Id of the category whose foods are listed, or -1 when none. loadFoods sets it, and it is
        /// used as the category for a new food and for reloading after a food is deleted.
        /// </summary>
        int selectftypeid = -1;

        public FoodsManage()
        {
            InitializeComponent();

            GlobalStyle.datagridview_simple(dataGridView_ftype);
            GlobalStyle.DoubleBuffered(dataGridView_ftype, true);
            GlobalStyle.datagridview_simple(dataGridView_food);
            GlobalStyle.DoubleBuffered(dataGridView_food, true);

            loadFtypes(-1, null);
        }

        //列出分类(套餐另在套餐管理), 选中 ftypeid 的分类(没有则第一个)并列出其出品
        private void loadFtypes(int ftypeid, GlobalVar.FoodItem selectfood)
        {
            // The list and the rows are cleared together so that row index and list index keep
            // matching.
            thisFtypes.Clear();
            dataGridView_ftype.Rows.Clear();
            foreach (GlobalVar.FtypeItem fi in GlobalVar._ftypeItems)
            {
                // Items with an id of 0 or below are not listed here.
                if (fi.id > 0)
                {
                    thisFtypes.Add(fi);
                    dataGridView_ftype.Rows.Add(new object[] { fi.name });
                }
            }
            // FindIndex gives -1 for an unknown id, such as the -1 passed at startup, and Max
            // turns that into row 0, the first category. If there are no categories, row 0 is not
            // below Count 0 and the else branch runs.
            int row = Math.Max(0, thisFtypes.FindIndex(f => f.id == ftypeid));
            if (row < thisFtypes.Count)
            {
                dataGridView_ftype.CurrentCell = dataGridView_ftype.Rows[row].Cells[0];
                loadFoods(thisFtypes[row].id, selectfood);
            }
            else
            {
                // No category is shown, so only foods whose ftypeid is -1 are listed and -1 is
                // stored as the selection.
                loadFoods(-1, null);
            }
        }

        /// <summary>
        /// Rebuilds the food grid from the global food list filtered by category, then selects
        /// selectfood's row or the first row.
        /// </summary>
        private void loadFoods(int ftypeid, GlobalVar.FoodItem selectfood)
        {
            selectftypeid = ftypeid;
            thisFoods.Clear();
            dataGridView_food.Rows.Clear();
            foreach (GlobalVar.FoodItem fi in GlobalVar._foodItems)
            {
                if (fi.ftypeid == ftypeid)
                {
                    thisFoods.Add(fi);
                    dataGridView_food.Rows.Add(new object[] { fi.name, fi.codeid, GlobalFunc.getSmartF2(fi.price), fi.unit,
                        fi.sizemodels, fi.tastes, fi.helpcode });
                }
            }
            label_foods.Text = "出品列表：共 " + thisFoods.Count + " 个出品";
            // Matching is by id, not by reference, so selectfood may be a different object. A null
            // or missing food gives row 0, and an empty list selects nothing because 0 < 0 is
            // false.
            int row = Math.Max(0, selectfood == null ? -1 : thisFoods.FindIndex(f => f.id == selectfood.id));
            if (row < thisFoods.Count)
            {
                dataGridView_food.CurrentCell = dataGridView_food.Rows[row].Cells[0];
            }
        }

        /// <summary>
        /// Row index -1 (the header) and rows past the list are ignored.
        /// </summary>
        private void dataGridView_ftype_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < thisFtypes.Count)
            {
                loadFoods(thisFtypes[e.RowIndex].id, null);
            }
        }

        private GlobalVar.FtypeItem getSelectedFtype()
        {
            // Takes the first selected row and returns null when no row is selected or the index
            // is past the list.
            int row = (dataGridView_ftype.SelectedRows.Count > 0) ? dataGridView_ftype.SelectedRows[0].Index : -1;
            return (row >= 0 && row < thisFtypes.Count) ? thisFtypes[row] : null;
        }

        private GlobalVar.FoodItem getSelectedFood()
        {
            int row = (dataGridView_food.SelectedRows.Count > 0) ? dataGridView_food.SelectedRows[0].Index : -1;
            return (row >= 0 && row < thisFoods.Count) ? thisFoods[row] : null;
        }

        private void button_add_ftype_Click(object sender, EventArgs e)
        {
            InputForm frm = new InputForm("输入分类名称：");
            if (DialogResult.OK == frm.ShowDialog())
            {
                // A name that is empty after special symbols are cleared is not sent. The cleaned
                // name is added to the query string as it is.
                string name = GlobalFunc.clearSpecialSymbols(frm.getContent());
                if (name.Length > 0)
                {
                    // The server returns the created category. Only then is it inserted into the
                    // global list and selected.
                    GlobalVar.FtypeItem newitem = AUFtypeToServerTask("code=insert-ftype&phone=" + GlobalVar._current_phone
                        + "&name=" + name + "&info=");
                    if (newitem != null)
                    {
                        GlobalFunc.insertFtypeLock(newitem);
                        loadFtypes(newitem.id, null);
                    }
                }
            }
        }

        private void button_update_ftype_Click(object sender, EventArgs e)
        {
            GlobalVar.FtypeItem item = getSelectedFtype();
            if (item == null) return;
            InputForm frm = new InputForm("输入分类名称：");
            frm.setConent(item.name);
            if (DialogResult.OK == frm.ShowDialog())
            {
                string name = GlobalFunc.clearSpecialSymbols(frm.getContent());
                if (name.Length > 0)
                {
                    // Only the name is edited, and the existing info is sent back unchanged.
                    GlobalVar.FtypeItem newitem = AUFtypeToServerTask("code=update-ftype&phone=" + GlobalVar._current_phone
                        + "&ftypeid=" + item.id + "&name=" + name + "&info=" + item.info);
                    if (newitem != null)
                    {
                        // The existing object is updated in place. thisFtypes holds the same
                        // references as GlobalVar._ftypeItems, so both see the new values.
                        item.name = newitem.name;
                        item.info = newitem.info;
                        loadFtypes(item.id, null);
                    }
                }
            }
        }

        //insert-ftype / update-ftype 返回 get-ftype 格式的分类
        private GlobalVar.FtypeItem AUFtypeToServerTask(string webparamstring)
        {
            // Sends the request and waits on the dialog. A non-empty reply is parsed as JSON into
            // an FtypeItem, and a null or empty reply shows an error and returns null.
            WebAsyncTaskDlg d = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            d.Do(GlobalVar.weburl_innpage, webparamstring);
            string ress = d.getResult();
            if (ress != null && ress.Length > 0)
            {
                JObject jo = JObject.Parse(ress);
                GlobalVar.FtypeItem item = jo.ToObject<GlobalVar.FtypeItem>();
                // The printer type comes from the "printertype" key and is set by hand, because
                // that key does not match the property name.
                item.printtype = int.Parse(jo["printertype"].ToString());
                return item;
            }
            MessageBox.Show("数据保存失败?", "错误");
            return null;
        }

        private void button_delete_ftype_Click(object sender, EventArgs e)
        {
            GlobalVar.FtypeItem item = getSelectedFtype();
            if (item == null) return;
            if (MessageBox.Show("你是否确定删除 [" + item.name + "] 此分类?", "分类", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Checks the whole global food list, not only thisFoods, and refuses the delete
                // before contacting the server.
                if (GlobalVar._foodItems.Exists(f => f.ftypeid == item.id))
                {
                    MessageBox.Show("此分类中还有出品，请先将分类中出品全部删除!", "错误");
                    return;
                }
                if (deleteToServer("code=del-ftype&phone=" + GlobalVar._current_phone + "&ftypeid=" + item.id))
                {
                    // The row is taken before removal so the category now at that position, or the
                    // last one, is selected next. For example, deleting row 2 of 3 leaves 2 items,
                    // and Min(2,1) = 1 selects the last.
                    int row = thisFtypes.IndexOf(item);
                    GlobalVar._ftypeItems.Remove(item);
                    thisFtypes.Remove(item);
                    loadFtypes(thisFtypes.Count > 0 ? thisFtypes[Math.Min(row, thisFtypes.Count - 1)].id : -1, null);
                }
            }
        }

        /// <summary>
        /// Shared delete call. It counts as success when the reply contains "success" anywhere;
        /// otherwise it shows an error and returns false.
        /// </summary>
        internal static bool deleteToServer(string webparamstring)
        {
            WebAsyncTaskDlg d = new WebAsyncTaskDlg("正在删除数据，请稍候...");
            d.Do(GlobalVar.weburl_innpage, webparamstring);
            string ress = d.getResult();
            if (ress != null && ress.Contains("success"))
            {
                return true;
            }
            MessageBox.Show("数据删除失败?", "错误");
            return false;
        }

        private void button_add_food_Click(object sender, EventArgs e)
        {
            // A new food needs a category, because it starts in selectftypeid.
            if (thisFtypes.Count == 0)
            {
                MessageBox.Show("请先添加出品分类!", "错误");
                return;
            }
            AUFoodActivity frm = new AUFoodActivity(true, selectftypeid);
            if (DialogResult.OK == frm.ShowDialog())
            {
                GlobalVar.FoodItem fi = frm.getFoodItem();
                // Reloads with the new food's category so the view switches to it and the food is
                // selected by id.
                loadFtypes(fi.ftypeid, fi);
            }
        }

        private void button_update_food_Click(object sender, EventArgs e)
        {
            GlobalVar.FoodItem fi = getSelectedFood();
            if (fi == null) return;
            AUFoodActivity frm = new AUFoodActivity(false, fi.ftypeid);
            frm.setUpdateData(fi);
            if (DialogResult.OK == frm.ShowDialog())
            {
                // Rebuilds both grids and reselects the edited food by its id.
                loadFtypes(fi.ftypeid, fi);
            }
        }

        private void button_delete_food_Click(object sender, EventArgs e)
        {
            GlobalVar.FoodItem fi = getSelectedFood();
            if (fi == null) return;
            if (MessageBox.Show("你是否确定删除 [" + fi.name + "] 此出品?", "出品", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if (deleteToServer("code=del-food&phone=" + GlobalVar._current_phone + "&foodid=" + fi.id))
                {
                    // Same selection rule as for categories. Deleting the only food leaves an
                    // empty list, null is passed, and no row is selected.
                    int row = thisFoods.IndexOf(fi);
                    GlobalVar._foodItems.Remove(fi);
                    thisFoods.Remove(fi);
                    loadFoods(selectftypeid, thisFoods.Count > 0 ? thisFoods[Math.Min(row, thisFoods.Count - 1)] : null);
                }
            }
        }
    }
}
