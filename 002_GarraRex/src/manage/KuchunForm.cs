/*
 * Shows stock per menu item and lets the user change it, keeping a local copy in sync with a web
 * stock service. When the form is shown it downloads all stock records into stocklist, then fills
 * the category grid and the food grid for the first category. The food grid is filled either by
 * category (loadStockFoodsByFtype) or by a text search (textBox1_TextChanged), and both keep
 * stockFoods in the same order as the grid rows. Edits, additions and removals are each sent to
 * the server first; only after a "success" reply are stocklist, the grid cells and the two total
 * labels updated or reloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarraRex.util;
using GarraRex.manage;
using GarraRex.web;
using GarraRex.util.Structs;
using GarraRex.toast;
using GarraRex.dialog;

namespace GarraRex.manage
{
    public partial class KuchunForm : Form
    {
        /// <summary>
        /// All stock records received from the server, one per food id; passed by reference to the
        /// stock-in and food-selection dialogs, and searched linearly by getStockByFoodId.
        /// </summary>
        public List<StockItem> stocklist = new List<StockItem>();
        /// <summary>
        /// Categories shown in dataGridView_ftype, in row order, so a grid row index is also an
        /// index into this list.
        /// </summary>
        List<GlobalVar.FtypeItem> thisFtypes = new List<GlobalVar.FtypeItem>();
        /// <summary>
        /// Category whose foods are listed, or -1 when the grid holds search results instead of a
        /// category.
        /// </summary>
        int selectftypeid = -1;
        /// <summary>
        /// Foods listed in dataGridView_food, added in the same order as the rows, so a row index
        /// maps straight to this list.
        /// </summary>
        List<GlobalVar.FoodItem> stockFoods = new List<GlobalVar.FoodItem>();

        public KuchunForm()
        {
            // The grids need their columns from InitializeComponent before the shared styling is
            // applied to them.
            InitializeComponent();

            GlobalStyle.datagridview_simple(dataGridView_ftype);
            GlobalStyle.DoubleBuffered(dataGridView_ftype, true);

            GlobalStyle.datagridview_simple(dataGridView_food);
            GlobalStyle.DoubleBuffered(dataGridView_food, true);

            // Sets placeholder text in the search box, shown while it is empty.
            Win32Utility.SetCueText(textBox1, "输入出品名称或首拼音");
        }

        /// <summary>
        /// Adds one extra extended-style bit to the base window creation parameters, keeping every
        /// flag the base class already set.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x2000000;
                return cp;
            }
        }

        /// <summary>
        /// Stock must be loaded before the categories, because loading a category reads stocklist
        /// to fill the stock, purchase price and amount columns.
        /// </summary>
        private void KuchunForm_Shown(object sender, EventArgs e)
        {
            GetHadStorages();

            loadFoodTypesDatas();
        }

        /// <summary>
        /// Rebuilds stocklist from the server reply and refreshes the overall total; the food grid
        /// is not touched here, so callers reload it afterwards.
        /// </summary>
        private void GetHadStorages()
        {
            stocklist.Clear();

            //出品id/库存/单价//出品id2/库存2/单价2
            string formurlencode = "code=get-storages&phone=" + GlobalVar._current_phone;
            // The reply is read with getResult straight after Do, so the code below treats the
            // call as finished with a complete reply.
            WebAsyncTaskDlg web = new WebAsyncTaskDlg("正在获得数据，请稍候...");
            web.Do(GlobalVar.weburl_stockpage, formurlencode);
            string result = web.getResult();
            if (result != "")
            {
                // Records are separated by "//" and fields by "/"; for example "12/5/3.5//20/0/0"
                // yields food 12 with stock 5 and price 3.5, and food 20 with stock 0 and price 0.
                string[] resultstr_array = result.Split(new string[] { "//" }, StringSplitOptions.None);
                if (resultstr_array.Length > 0)
                {
                    for (int i = 0; i < resultstr_array.Length; i++)
                    {
                        string[] resultstr_array_sub = resultstr_array[i].Split(new char[] { '/' });
                        // Records with fewer than three fields, such as an empty piece after a
                        // trailing "//", are skipped; a non-numeric field makes Parse throw out of
                        // this method.
                        if (resultstr_array_sub.Length >= 3)
                        {
                            int foodid = int.Parse(resultstr_array_sub[0]);
                            float kuchun = float.Parse(resultstr_array_sub[1]);
                            float price = float.Parse(resultstr_array_sub[2]);

                            StockItem si = new StockItem();
                            si.foodid = foodid;
                            si.kuchun = kuchun;
                            si.price = price;

                            stocklist.Add(si);
                        }
                    }
                }
            }

            // Runs even when the reply is empty, so the total label then shows 0.
            refreshAllStockTitle();
        }

        /// <summary>
        /// Adds up the stock of each known food that has a stock record; records for food ids not
        /// in GlobalVar._foodItems are left out of the total.
        /// </summary>
        private void refreshAllStockTitle()
        {
            //counts stock
            float totalkuchun = 0;
            foreach (GlobalVar.FoodItem fi in GlobalVar._foodItems)
            {
                StockItem item_currentfood = getStockByFoodId(fi.id);
                if (item_currentfood != null)
                {
                    totalkuchun += item_currentfood.kuchun;
                }
            }
            label1.Text = "总库存：" + totalkuchun.ToString();
        }

        /// <summary>
        /// Disables the check box until the asynchronous reply arrives in slotwebrequeststring, so
        /// it cannot be toggled while its server value is unknown.
        /// </summary>
        private void GetGuqingType()
        {
            checkBox1.Enabled = false;
            string formurlencode = "code=get-guqing-type&phone=" + GlobalVar._current_phone;
            WebAsyncTask web = new WebAsyncTask();
            web.Do(GlobalVar.weburl_stockpage, formurlencode, this, slotwebrequeststring);
        }

        /// <summary>
        /// Callback for GetGuqingType; a reply that is not "True" or "False" (any case) makes
        /// bool.Parse throw, which is swallowed and leaves the box as it was.
        /// </summary>
        private void slotwebrequeststring(string result)
        {
            if (result != null && result.Length > 0)
            {
                try
                {
                    bool isOn = bool.Parse(result);
                    checkBox1.Checked = isOn;
                }
                catch
                {
                }
            }
            checkBox1.Enabled = true;
            // The change handler is attached only after Checked is set from the server value, so
            // loading the value does not send a set request back.
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
        }

        /// <summary>
        /// Returns the first record whose food id matches, or null when the food has no stock
        /// record yet.
        /// </summary>
        public StockItem getStockByFoodId(int foodid)
        {
            foreach (StockItem item in stocklist)
            {
                if (foodid == item.foodid)
                {
                    return item;
                }
            }
            return null;
        }


        /// <summary>
        /// Rebuilds the category list and grid from the global categories, skipping those whose id
        /// is zero or negative, then shows the first category's foods.
        /// </summary>
        private void loadFoodTypesDatas()
        {
            thisFtypes.Clear();
            dataGridView_ftype.Rows.Clear();

            foreach (GlobalVar.FtypeItem fi in GlobalVar._ftypeItems)
            {
                if (fi.id > 0)
                {
                    thisFtypes.Add(fi);
                    dataGridView_ftype.Rows.Add(new object[] { fi.name});
                }
            }
            if (thisFtypes.Count > 0)
            {
                loadStockFoodsByFtype(thisFtypes[0].id);
            }
            else
            {
                // With no categories, -1 selects foods whose category id is -1, which normally
                // leaves the grid empty.
                loadStockFoodsByFtype(-1);
            }
        }


        /// <summary>
        /// Lists every food of the given category with its stock values, remembering the category
        /// in selectftypeid for the subtotal and for later reloads.
        /// </summary>
        private void loadStockFoodsByFtype(int ftypeid)
        {
            selectftypeid = ftypeid;

            stockFoods.Clear();
            dataGridView_food.Rows.Clear();

            foreach (GlobalVar.FoodItem fi in GlobalVar._foodItems)
            {
                if (ftypeid == fi.ftypeid)
                {
                    int id = fi.id;
                    string name = fi.name;
                    string codeid = fi.codeid;
                    float ecprice = fi.price;
                    string unit = fi.unit;
                    float kuchun = 0;
                    float buyprice = 0;

                    StockItem item_currentfood = getStockByFoodId(id);
                    //find food
                    if (item_currentfood != null)
                    {
                        kuchun = item_currentfood.kuchun;
                        buyprice = item_currentfood.price;
                    }

                    stockFoods.Add(fi);
                    // Values follow the column order name, code, price, unit, stock, purchase
                    // price, amount; a food without a stock record shows 0 stock, 0 price and
                    // amount 0.
                    int row = dataGridView_food.Rows.Add(new object[]{name, codeid, ecprice, unit, kuchun,
                        buyprice, GlobalFunc.getSmartF2(kuchun * buyprice)});
                    // The row's Tag holds the food so later handlers can read the food from the
                    // selected row rather than from stockFoods.
                    dataGridView_food.Rows[row].Tag = fi;
                }
            }
            refreshThisTypeStocks();
        }

        /// <summary>
        /// Sums stock of records whose food belongs to selectftypeid; in search mode, where
        /// selectftypeid is -1, only foods with category id -1 count, not the listed search
        /// results.
        /// </summary>
        private void refreshThisTypeStocks()
        {
            //counts stock
            float subtotalstock = 0;
            foreach (StockItem item in stocklist)
            {
                GlobalVar.FoodItem fi = GlobalFunc.getFoodItemByFoodId(item.foodid);
                if (fi != null)
                {
                    if (selectftypeid == fi.ftypeid)
                    {
                        float kuchun = item.kuchun;
                        subtotalstock += kuchun;
                    }
                }
            }
            label2.Text = "本分类库存合计：" + subtotalstock.ToString();
        }

        /// <summary>
        /// CurrentRow is used instead of the clicked row index; the range check keeps the list
        /// index valid.
        /// </summary>
        private void dataGridView_ftype_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int rowidx = dataGridView_ftype.CurrentRow.Index;
            if (rowidx >= 0 && rowidx < thisFtypes.Count)
            {
                loadStockFoodsByFtype(thisFtypes[rowidx].id);
            }
        }

        /// <summary>
        /// Opens the stock-in dialog on the shared stocklist; after OK, everything is reloaded from
        /// the server and the previously selected row position is selected again.
        /// </summary>
        private void button_ruku_Click(object sender, EventArgs e)
        {
            InStockForm stockform = new InStockForm(stocklist);
            if (DialogResult.OK == stockform.ShowDialog())
            {
                // The row index is saved first because reloading the grid clears all rows and the
                // selection with them.
                int selectrow = (dataGridView_food.CurrentRow != null) ? dataGridView_food.CurrentRow.Index : -1;
                GetHadStorages();
                //find food
                if (selectftypeid >= 0)
                {
                    loadStockFoodsByFtype(selectftypeid);
                }
                else
                {
                    // In search mode the search is re-run so the same filtered list is rebuilt
                    // with fresh stock values.
                    textBox1_TextChanged(sender, e);
                }

                if (selectrow >= 0)
                {
                    dataGridView_food.Rows[selectrow].Selected = true;
                }

            }
        }



        /// <summary>
        /// Escape closes the form from anywhere in it, before the focused control handles the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sends the new check state as "True" or "False"; any reply other than "success" only
        /// shows a message.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            string formurlencode = "code=set-guqing-type&phone=" + GlobalVar._current_phone
               + "&guqingtype=" + checkBox1.Checked.ToString();

            WebAsyncTaskDlg web = new WebAsyncTaskDlg("正在设置，请稍候...");
            web.Do(GlobalVar.weburl_stockpage, formurlencode);
            string result = web.getResult();
            if (result != "success")
            {
                MessageBox.Show("设置自动沽清失败?");
            }
        }

        private void tsm_changecurrentkuchun_Click(object sender, EventArgs e)
        {
            changeCurrentStock();
        }

        /// <summary>
        /// Column index 4 is the stock link column, so clicking a stock value opens the same editor
        /// as the context menu item.
        /// </summary>
        private void dataGridView_food_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (4 == e.ColumnIndex)
            {
                changeCurrentStock();
            }
        }

        /// <summary>
        /// Lets an administrator type a new stock value for the selected food; others get a toast.
        /// </summary>
        private void changeCurrentStock()
        {
            int selectrow = getselectindex();
            if (selectrow >= 0 && selectrow < stockFoods.Count)
            {
                if (GlobalVar._is_administrator)
                {
                    GlobalVar.FoodItem fi = (GlobalVar.FoodItem)dataGridView_food.Rows[selectrow].Tag;
                    //设置库存
                    float oldkuchun = 0;
                    StockItem item_currentfood = getStockByFoodId(fi.id);
                    //find food
                    if (item_currentfood != null)
                    {
                        oldkuchun = item_currentfood.kuchun;
                    }
                    InputNumber ipn = new InputNumber("输入新库存：" + fi.name, string.Format("{0}", oldkuchun));
                    if (DialogResult.OK == ipn.ShowDialog())
                    {
                        float newkuchun = 0;
                        // An unparsable entry leaves newkuchun at 0, so it acts as a request to
                        // set stock to zero unless the old value is already zero.
                        float.TryParse(ipn.getContent(), out newkuchun);

                        // Accepts values from 0 up to but not including 1,000,000, and skips the
                        // request when nothing changed; for example old 5 and new 5 sends nothing.
                        if (newkuchun >= 0 && newkuchun < 1000000f && newkuchun != oldkuchun)
                        {
                            string formurlencode = "code=change-one-storage&phone=" + GlobalVar._current_phone
                               + "&foodid=" + fi.id.ToString() + "&kuchun=" + newkuchun.ToString();

                            WebAsyncTaskDlg web = new WebAsyncTaskDlg("正在设置，请稍候...");
                            web.Do(GlobalVar.weburl_stockpage, formurlencode);
                            string result = web.getResult();
                            if (result != "success")
                            {
                                MessageBox.Show("设置库存失败?");
                                // On failure nothing local is changed, so the grid still matches
                                // the server.
                                return;
                            }

                            //更新内存数据
                            if (item_currentfood != null)
                            {
                                item_currentfood.kuchun = newkuchun;
                            }
                            else//很正常，全新的菜一般走这里
                            {
                                // A new record gets purchase price 0 locally, matching what the
                                // grid already shows for a food without a record.
                                StockItem newstock = new StockItem();
                                newstock.foodid = fi.id;
                                newstock.kuchun = newkuchun;
                                newstock.price = 0;
                                stocklist.Add(newstock);
                            }

                            refreshAllStockTitle();
                            refreshThisTypeStocks();
                            dataGridView_food.Rows[selectrow].Cells[4].Value = newkuchun;//当前单元格
                            if (item_currentfood != null)
                            {
                                // Only an existing record needs the amount cell recomputed; for a
                                // new record the price is 0, so the shown amount of 0 is still
                                // correct.
                                dataGridView_food.Rows[selectrow].Cells[6].Value = GlobalFunc.getSmartF2(item_currentfood.kuchun * item_currentfood.price);
                            }
                        }
                    }
                }
                else
                {
                    //弹出没有权限 
                    new miniToast().popUp("", 1700);
                }
            }
        }

        /// <summary>
        /// Picks a food not yet under stock management, registers it on the server, then reloads
        /// and selects it.
        /// </summary>
        private void button_addfood_Click(object sender, EventArgs e)
        {

            SelectFoodForm sff = new SelectFoodForm(selectftypeid, false);

            sff.setStockFoods(stocklist, false);

            if (DialogResult.OK == sff.ShowDialog())
            {
                //加入库存管理处理
                GlobalVar.FoodItem fi = sff.getSelectedFoodItem();
                string formurlencode = "code=set-stock-foods&phone=" + GlobalVar._current_phone
                    + "&foods=" + fi.id.ToString();//id为出品id
                WebAsyncTaskDlg web = new WebAsyncTaskDlg("正在添加，请稍候...");
                web.Do(GlobalVar.weburl_stockpage, formurlencode);
                string result = web.getResult();
                if (result == "success")
                {
                    //refreshing
                    GetHadStorages();
                    if (selectftypeid >= 0)
                    {
                        loadStockFoodsByFtype(selectftypeid);
                    }
                    else
                    {
                        textBox1_TextChanged(sender, e);
                    }
                    //select rows

                    int cc = stockFoods.IndexOf(fi);
                    if (cc >= 0)
                    {
                        dataGridView_food.Rows[cc].Selected = true;//选中加入的出品
                    }
                }
                else
                {
                    MessageBox.Show("添加出品失败?");
                }
            }
        }

        /// <summary>
        /// Removes the selected food from stock management on the server, then from stocklist,
        /// stockFoods and the grid, keeping the three in step.
        /// </summary>
        private void tsm_removefromstocks_Click(object sender, EventArgs e)
        {
            int selectrow = getselectindex();
            if (selectrow >= 0 && selectrow < stockFoods.Count)
            {
                if (GlobalVar._is_administrator)
                {
                    GlobalVar.FoodItem fi = (GlobalVar.FoodItem)dataGridView_food.Rows[selectrow].Tag;
                    string formurlencode = "code=del-stock-foods&phone=" + GlobalVar._current_phone
                        + "&foods=" + fi.id.ToString();//id为出品id

                    WebAsyncTaskDlg web = new WebAsyncTaskDlg("正在移除，请稍候...");
                    web.Do(GlobalVar.weburl_stockpage, formurlencode);
                    string result = web.getResult();
                    if (result == "success")
                    {
                        //remove from memory
                        StockItem item_currentfood = getStockByFoodId(fi.id);
                        if (item_currentfood != null)
                        {
                            stocklist.Remove(item_currentfood);
                        }
                        stockFoods.Remove(fi);
                        dataGridView_food.Rows.RemoveAt(selectrow);

                        refreshAllStockTitle();
                        refreshThisTypeStocks();

                        //select next row
                        int nextselectindex = selectrow;
                        if (nextselectindex >= stockFoods.Count)
                        {
                            nextselectindex = nextselectindex - 1;
                        }
                        if (nextselectindex >= 0)
                        {
                            dataGridView_food.Rows[nextselectindex].Selected = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("移除出品失败?");
                    }
                }
                else
                {
                    //弹出没有权限 
                    new miniToast().popUp("", 1700);
                }
            }
        }

        /// <summary>
        /// MultiSelect is off for the food grid, so at most one row is selected; -1 means none.
        /// </summary>
        private int getselectindex()
        {
            if (dataGridView_food.SelectedRows.Count > 0)
            {
                return dataGridView_food.SelectedRows[0].Index;
            }
            return -1;
        }

        /// <summary>
        /// An empty box returns to the first category; otherwise every food whose name, code or
        /// help code contains the text (case-sensitive) is listed, regardless of category.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            //取消菜系选择
            string inputhelpcode = textBox1.Text.Trim();
            if (inputhelpcode == "")
            {
                if (thisFtypes.Count > 0)
                {
                    dataGridView_ftype.Rows[0].Selected = true;
                    loadStockFoodsByFtype(thisFtypes[0].id);
                }
                else
                {
                    loadStockFoodsByFtype(-1);
                }
                return;
            }

            // The selected row index is kept so that, if the new result has enough rows, the same
            // position stays selected; otherwise row 0 is selected.
            int oldselectindex = (dataGridView_food.SelectedRows.Count == 0) ? -1 : dataGridView_food.SelectedRows[0].Index;

            // Marking no category makes reloads after edits re-run the search instead of loading a
            // category.
            selectftypeid = -1;//標識：没选择
            dataGridView_ftype.ClearSelection();
            stockFoods.Clear();
            dataGridView_food.Rows.Clear();

            foreach (GlobalVar.FoodItem fi in GlobalVar._foodItems)
            {
                //----------如果有搜索文本，則会按文本搜索 begin
                string find_name = fi.name;
                string find_codeid = fi.codeid;
                string find_helpcode = fi.helpcode;
                if (find_name.Contains(inputhelpcode)
                    || find_codeid.Contains(inputhelpcode)
                    || find_helpcode.Contains(inputhelpcode))
                {
                    int id = fi.id;
                    string name = fi.name;
                    string codeid = fi.codeid;
                    float ecprice = fi.price;
                    string unit = fi.unit;
                    float kuchun = 0;
                    float buyprice = 0;

                    StockItem item_currentfood = getStockByFoodId(id);
                    //find food
                    if (item_currentfood != null)
                    {
                        kuchun = item_currentfood.kuchun;
                        buyprice = item_currentfood.price;
                    }
                    stockFoods.Add(fi);
                    int row = dataGridView_food.Rows.Add(new object[]{name, codeid, ecprice, unit, kuchun,
                        buyprice, GlobalFunc.getSmartF2(kuchun * buyprice)});
                    dataGridView_food.Rows[row].Tag = fi;
                }
            }

            if (stockFoods.Count > 0)
            {
                int select_newrow = 0;
                if (oldselectindex >= 0 && oldselectindex < stockFoods.Count)
                {
                    select_newrow = oldselectindex;
                }
                dataGridView_food.Rows[select_newrow].Selected = true;
            }

            refreshThisTypeStocks();
        }

        /// <summary>
        /// Clicking a category replaces the search results but leaves the text, so focusing the box
        /// again with text in it re-runs the search to show matches.
        /// </summary>
        private void textBox1_Enter(object sender, EventArgs e)
        {
            if (textBox1.Text.Trim() != "")
            {
                textBox1_TextChanged(sender, e);
            }
        }
    }
}
