/*
 * Add/edit dialog for one food item. The constructor fills the category combo in step with
 * ftypeids, so a combo index maps to a category id, and setUpdateData loads an existing item into
 * the fields. On save, the input is checked and a new item is built from the form fields plus the
 * fields kept from _item (id, info, taochanlist, paypacketfee), then sent through
 * saveFoodToServer. On success, an added item is inserted into the shared food list and an edited
 * item is copied onto the existing object in place, and the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GarraRex.web;

namespace GarraRex.manage
{
    //添加/修改一个出品(或套餐): 保存到服务器并更新 GlobalVar._foodItems
    public partial class AUFoodActivity : Form
    {
        /// <summary>
        /// Chooses between the insert-food and update-food server codes.
        /// </summary>
        bool isAdd;
        /// <summary>
        /// Holds category ids in the same order as the combo items, so SelectedIndex indexes this
        /// list.
        /// </summary>
        List<int> ftypeids = new List<int>();
        /// <summary>
        /// In add mode this default item supplies id, info, taochanlist and paypacketfee to the
        /// saved item.
        /// </summary>
        GlobalVar.FoodItem _item = new GlobalVar.FoodItem();

        //ftypeid: 默认分类; 套餐(GlobalVar.TAOCHAN_FTYPE_ID)时分类固定为套餐
        public AUFoodActivity(bool isAdd, int ftypeid)
        {
            InitializeComponent();
            this.isAdd = isAdd;
            this.Text = isAdd ? "添加出品" : "修改出品";

            if (GlobalVar.TAOCHAN_FTYPE_ID == ftypeid)
            {
                ftypeids.Add(ftypeid);
                comboBox_ftype.Items.Add("套餐");
                comboBox_ftype.Enabled = false;
            }
            else
            {
                foreach (GlobalVar.FtypeItem fi in GlobalVar._ftypeItems)
                {
                    // Only categories with a positive id are offered.
                    if (fi.id > 0)
                    {
                        ftypeids.Add(fi.id);
                        comboBox_ftype.Items.Add(fi.name);
                    }
                }
            }
            if (ftypeids.Count > 0)
            {
                // Math.Max falls back to the first category when ftypeid is not listed; for
                // example, IndexOf = -1 gives index 0.
                comboBox_ftype.SelectedIndex = Math.Max(0, ftypeids.IndexOf(ftypeid));
            }
        }

        public void setUpdateData(GlobalVar.FoodItem item)
        {
            _item = item;
            textBox_name.Text = item.name;
            textBox_code.Text = item.codeid;
            textBox_price.Text = GlobalFunc.getSmartF2(item.price);
            textBox_unit.Text = item.unit;
            textBox_helpcode.Text = item.helpcode;
            textBox_sizemodels.Text = item.sizemodels;
            textBox_tastes.Text = item.tastes;
            checkBox_recommend.Checked = item.recommend == 1;
            checkBox_saleinxcx.Checked = item.saleinxcx == 1;
            // If the item's category is not offered, the constructor's default selection is kept.
            if (ftypeids.Contains(item.ftypeid))
            {
                comboBox_ftype.SelectedIndex = ftypeids.IndexOf(item.ftypeid);
            }
        }

        public GlobalVar.FoodItem getFoodItem()
        {
            return _item;
        }

        /// <summary>
        /// The help code is regenerated on each name change. In setUpdateData the stored help code
        /// is assigned after the name, so it overwrites the generated one.
        /// </summary>
        private void textBox_name_TextChanged(object sender, EventArgs e)
        {
            textBox_helpcode.Text = GlobalFunc.getPinyinFirstChars(textBox_name.Text.Trim());
        }

        //规格: 名称/单价//名称/单价, 每项都要能解析
        public static bool isSizemodelsOk(string sizemodels)
        {
            // For example, "大份/48//小份/38" splits into 2 pieces and is valid only if
            // DecodeSizeModels returns 2 entries. An empty string is allowed, and a
            // FormatException counts as invalid.
            try
            {
                return sizemodels == "" || GlobalFunc.DecodeSizeModels(sizemodels).Count
                    == sizemodels.Split(new string[] { "//" }, StringSplitOptions.None).Length;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Special symbols are removed from the name, code, unit and help code, but not from
            // the size models or tastes.
            string name = GlobalFunc.clearSpecialSymbols(textBox_name.Text.Trim());
            string sizemodels = textBox_sizemodels.Text.Trim();
            float price;
            if (name == "" || comboBox_ftype.SelectedIndex < 0)
            {
                MessageBox.Show("请输入出品名称并选择分类!", "错误");
                return;
            }
            // A price of 0 is accepted; only unparsable or negative prices are rejected.
            if (!float.TryParse(textBox_price.Text.Trim(), out price) || price < 0)
            {
                MessageBox.Show("单价输入不正确?", "错误");
                return;
            }
            if (!isSizemodelsOk(sizemodels))
            {
                MessageBox.Show("规格格式不正确，如：大份/48//小份/38", "错误");
                return;
            }

            GlobalVar.FoodItem f = new GlobalVar.FoodItem()
            {
                id = _item.id,
                codeid = GlobalFunc.clearSpecialSymbols(textBox_code.Text.Trim()),
                name = name,
                ftypeid = ftypeids[comboBox_ftype.SelectedIndex],
                price = price,
                unit = GlobalFunc.clearSpecialSymbols(textBox_unit.Text.Trim()),
                helpcode = GlobalFunc.clearSpecialSymbols(textBox_helpcode.Text.Trim()),
                recommend = checkBox_recommend.Checked ? 1 : 0,
                info = _item.info,
                sizemodels = sizemodels,
                tastes = textBox_tastes.Text.Trim(),
                taochanlist = _item.taochanlist,
                saleinxcx = checkBox_saleinxcx.Checked ? 1 : 0,
                paypacketfee = _item.paypacketfee
            };
            GlobalVar.FoodItem newitem = saveFoodToServer(isAdd ? "insert-food" : "update-food", f);
            if (newitem != null)
            {
                // The added item becomes the server's returned object, which is what getFoodItem
                // then returns.
                if (isAdd)
                {
                    _item = newitem;
                    GlobalFunc.insertFoodLock(newitem);
                }
                else
                {
                    // An edit is copied onto the existing object so that other holders of that
                    // reference see the saved values.
                    copyFood(newitem, _item);
                }
                DialogResult = DialogResult.OK;
            }
        }

        //insert-food / update-food, 返回服务器保存后的出品(get-food 的格式), 失败返回 null
        public static GlobalVar.FoodItem saveFoodToServer(string code, GlobalVar.FoodItem f)
        {
            // Every field is sent, including those the form does not edit, so the server stores
            // the full item.
            string param = "code=" + code + "&phone=" + GlobalVar._current_phone + "&foodid=" + f.id
                + "&foodcode=" + f.codeid + "&name=" + f.name + "&ftypeid=" + f.ftypeid + "&price=" + f.price
                + "&unit=" + f.unit + "&helpcode=" + f.helpcode + "&recommend=" + f.recommend + "&info=" + f.info
                + "&sizemodels=" + f.sizemodels + "&tastes=" + f.tastes + "&taochanlist=" + f.taochanlist
                + "&saleinxcx=" + f.saleinxcx + "&paypacketfee=" + f.paypacketfee;
            WebAsyncTaskDlg d = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            d.Do(GlobalVar.weburl_innpage, param);
            string ress = d.getResult();
            // Only an empty or null reply counts as failure here; the reply's content is not
            // checked for an error code.
            if (ress == null || ress.Length == 0)
            {
                MessageBox.Show("数据保存失败?", "错误");
                return null;
            }
            JObject jo = JObject.Parse(ress);
            // Properties are mapped from the reply by name, and then codeid is taken from the
            // reply's "code" field.
            GlobalVar.FoodItem newitem = jo.ToObject<GlobalVar.FoodItem>();
            newitem.codeid = jo["code"].ToString();
            return newitem;
        }

        //把保存后的内容写到点单界面正在用的出品对象上(沽清标志不变)
        public static void copyFood(GlobalVar.FoodItem from, GlobalVar.FoodItem to)
        {
            // The JSON round trip overwrites every serialized property of the target. Saving and
            // restoring guqing keeps the target's own flag.
            bool guqing = to.guqing;
            JsonConvert.PopulateObject(JsonConvert.SerializeObject(from), to);
            to.guqing = guqing;
        }
    }
}
