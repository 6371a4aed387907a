/*
 * Records incoming stock. The caller's stocklist supplies current quantities and default purchase
 * prices for lookup. inlist follows the grid rows: a food is picked in SelectFoodForm and a
 * quantity entered in InputNumber, then quantity and price can be edited in the grid. On submit
 * each row's values are reread from the grid and checked, then sent as "foodid/count/price" joined
 * by "//" to add-storages. An exact "success" reply closes the form with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarraRex.dialog;
using GarraRex.util.Structs;
using GarraRex.web;

namespace GarraRex.manage
{
    //入库: 选出品, 填入库数量和进价, 一次提交; 数量加到库存上
    public partial class InStockForm : Form
    {
        /// <summary>
        /// Current stock passed in by the caller. It is only searched here.
        /// </summary>
        List<StockItem> stocklist;
        //本次入库: kuchun 为入库数量, price 为进价
        List<StockItem> inlist = new List<StockItem>();

        public InStockForm(List<StockItem> stocklist)
        {
            InitializeComponent();

            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);

            this.stocklist = stocklist;
        }

        private void button_addfood_Click(object sender, EventArgs e)
        {
            SelectFoodForm sff = new SelectFoodForm(-1, false);
            sff.setStockFoods(stocklist, false);
            if (DialogResult.OK != sff.ShowDialog())
            {
                return;
            }
            GlobalVar.FoodItem fi = sff.getSelectedFoodItem();
            InputNumber ipn = new InputNumber("输入入库数量：" + fi.name, "");
            float counts;
            // If the dialog is cancelled or the number does not parse, nothing is added.
            if (DialogResult.OK == ipn.ShowDialog() && float.TryParse(ipn.getContent(), out counts))
            {
                StockItem si = stocklist.Find(s => s.foodid == fi.id);
                // The purchase price defaults to the stocked item's price, or 0 if the food has no
                // stock entry.
                float price = (si == null) ? 0 : si.price;
                inlist.Add(new StockItem { foodid = fi.id, kuchun = counts, price = price });
                dataGridView1.Rows.Add(new object[] { fi.name, fi.unit, (si == null) ? 0 : si.kuchun, counts, price });
            }
        }

        private void button_delfood_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) return;
            int row = dataGridView1.SelectedRows[0].Index;
            // Removes the item from inlist and the grid at the same index to keep them matched,
            // and ignores rows past inlist.
            if (row >= 0 && row < inlist.Count)
            {
                inlist.RemoveAt(row);
                dataGridView1.Rows.RemoveAt(row);
            }
        }

        private void button_okay_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so its typed value is read below.
            dataGridView1.EndEdit();
            //出品id/入库数量/进价//...
            string xfoods = "";
            for (int i = 0; i < inlist.Count; i++)
            {
                float counts, price;
                // Quantity and price are read from grid cells 3 and 4, since the user may have
                // changed them; inlist supplies only the food id. The quantity must be above 0 and
                // below 1000000 and the price not negative. The first bad row is focused and
                // nothing is sent.
                if (!float.TryParse(Convert.ToString(dataGridView1.Rows[i].Cells[3].Value), out counts)
                    || !float.TryParse(Convert.ToString(dataGridView1.Rows[i].Cells[4].Value), out price)
                    || counts <= 0 || counts >= 1000000f || price < 0)
                {
                    dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells[0];
                    MessageBox.Show("入库数量或进价不正确?", "错误");
                    return;
                }
                // For example, food 12 with quantity 5 at price 3.5 and food 7 with quantity 2 at
                // price 0 give "12/5/3.5//7/2/0".
                xfoods += (xfoods == "" ? "" : "//") + inlist[i].foodid + "/" + counts + "/" + price;
            }
            // With no rows, nothing is sent and the form stays open.
            if (xfoods == "")
            {
                return;
            }

            string formurlencode = "code=add-storages&phone=" + GlobalVar._current_phone + "&foods=" + xfoods;
            WebAsyncTaskDlg web = new WebAsyncTaskDlg("正在入库，请稍候...");
            web.Do(GlobalVar.weburl_stockpage, formurlencode);
            // Only an exact "success" reply counts; anything else shows an error and keeps the
            // form open.
            if (web.getResult() == "success")
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show("入库失败?", "错误");
        }
    }
}
