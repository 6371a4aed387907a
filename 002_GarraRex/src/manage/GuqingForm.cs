/*
 * Marks foods as sold out. guqingIds starts from the foods whose guqing flag is set, and clicks on
 * the checkbox column toggle ids in that set; the grid only shows the set. Saving sends every
 * marked id as "id/1" joined by "//". On an exact "success" reply the global food state is updated
 * from the same string and the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarraRex.web;

namespace GarraRex.manage
{
    //沽清: 勾选卖完的出品, 保存为 出品id/1//出品id/1, 点单时不能再选
    public partial class GuqingForm : Form
    {
        List<GlobalVar.FtypeItem> thisFtypes = new List<GlobalVar.FtypeItem>();
        List<GlobalVar.FoodItem> thisFoods = new List<GlobalVar.FoodItem>();
        /// <summary>
        /// Working set of sold-out food ids. It survives category switches, and the global list is
        /// untouched until a successful save.
        /// </summary>
        HashSet<int> guqingIds = new HashSet<int>();

        public GuqingForm()
        {
            InitializeComponent();

            GlobalStyle.datagridview_simple(dataGridView_ftype);
            GlobalStyle.DoubleBuffered(dataGridView_ftype, true);
            GlobalStyle.datagridview_simple(dataGridView_food);
            GlobalStyle.DoubleBuffered(dataGridView_food, true);

            foreach (GlobalVar.FoodItem fi in GlobalVar._foodItems)
            {
                if (fi.guqing)
                {
                    guqingIds.Add(fi.id);
                }
            }
            // Every category is listed here, including ids of 0 or below.
            foreach (GlobalVar.FtypeItem fi in GlobalVar._ftypeItems)
            {
                thisFtypes.Add(fi);
                dataGridView_ftype.Rows.Add(new object[] { fi.name });
            }
            // With no categories, id 0 is loaded.
            loadFoods(thisFtypes.Count > 0 ? thisFtypes[0].id : 0);
        }

        private void loadFoods(int ftypeid)
        {
            thisFoods.Clear();
            dataGridView_food.Rows.Clear();
            foreach (GlobalVar.FoodItem fi in GlobalVar._foodItems)
            {
                if (fi.ftypeid == ftypeid)
                {
                    thisFoods.Add(fi);
                    // The checkbox value is read from the set, so toggles made before switching
                    // category still show on return.
                    dataGridView_food.Rows.Add(new object[] { fi.name, GlobalFunc.getSmartF2(fi.price), fi.unit, guqingIds.Contains(fi.id) });
                }
            }
            label1.Text = "已沽清出品：" + guqingIds.Count + " 个";
        }

        private void dataGridView_ftype_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < thisFtypes.Count)
            {
                loadFoods(thisFtypes[e.RowIndex].id);
            }
        }

        private void dataGridView_food_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 3 is the checkbox column, and the grid is read-only, so the value is set
            // here. Remove returns false when the id is absent, and then it is added, so each
            // click flips the state.
            if (3 == e.ColumnIndex && e.RowIndex >= 0 && e.RowIndex < thisFoods.Count)
            {
                int foodid = thisFoods[e.RowIndex].id;
                if (!guqingIds.Remove(foodid))
                {
                    guqingIds.Add(foodid);
                }
                dataGridView_food.Rows[e.RowIndex].Cells[3].Value = guqingIds.Contains(foodid);
                label1.Text = "已沽清出品：" + guqingIds.Count + " 个";
            }
        }

        private void button_okay_Click(object sender, EventArgs e)
        {
            //出品id/1//出品id/1
            string xguqing = string.Join("//", GlobalVar._foodItems.Where(f => guqingIds.Contains(f.id)).Select(f => f.id + "/1"));
            // The string is built in _foodItems order from foods that still exist. For example,
            // ids 5 and 9 give "5/1//9/1", and an empty set sends an empty value.
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在设置数据，请稍候...");
            dlg.Do(GlobalVar.weburl_dynamicpage, "code=set-guqing&phone=" + GlobalVar._current_phone + "&guqing=" + xguqing);
            string result = dlg.getResult();
            // The reply must equal "success" exactly.
            if (result != null && result.CompareTo("success") == 0)
            {
                GlobalFunc.updateAllFoodGuqingState(xguqing);
                new GarraRex.toast.miniToast().popUp("设置成功！", 1700);
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show("设置失败?", "错误");
        }
    }
}
