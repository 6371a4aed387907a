using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex;
using GarraRex.controls;
using GarraRex.dialog;
using GarraRex.manage;
using GarraRex.web;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    //后台的出品、做法、套餐、沽清、库存和开台必点: 各窗体像 ManagerForm 那样 ShowDialog 打开
    public class MenuTests : IDisposable
    {
        private CloudServer cloud = Cloud.Start();
        private JObject acc;
        //依次出现的对话框怎样应答
        private Queue<Action<Form>> answers = new Queue<Action<Form>>();
        /// <summary>
        /// A dialog stays open across several watch ticks, so this set makes sure each form
        /// receives at most one answer.
        /// </summary>
        private HashSet<Form> answered = new HashSet<Form>();
        private Timer watch;
        /// <summary>
        /// The form opened by showDialog; the watch never answers it, since its own steps drive it.
        /// </summary>
        private Form top;

        /// <summary>
        /// The global phone, administrator and main-device flags are set before loadShop so the
        /// loaded shop data and the forms see a logged-in administrator on the main device.
        /// </summary>
        public MenuTests()
        {
            acc = cloud.Account(Cloud.Phone);
            GlobalVar._current_phone = Cloud.Phone;
            GlobalVar._is_administrator = true;
            GlobalVar._is_maindevice = true;
            loadShop();
            // Cleared so the message assertions see only what this test produced.
            Ui.Messages.Clear();
            watch = Ui.Watch(d =>
            {
                // Only a shown dialog that is neither the top form nor the web task dialog takes
                // an answer, and only while answers remain; answered.Add is false for a dialog
                // already answered.
                if (d != top && !(d is WebAsyncTaskDlg) && Ui.Shown(d) && answers.Count > 0 && answered.Add(d))
                {
                    Action<Form> a = answers.Dequeue();
                    // Posted with BeginInvoke instead of run inside the timer tick, so the answer
                    // runs on the dialog's own message loop and may itself open further modal
                    // dialogs that later answers handle.
                    d.BeginInvoke(new Action(() => a(d)));
                }
                return true;
            });
        }

        public void Dispose()
        {
            watch.Dispose();
            cloud.Stop();
            Ui.CloseAll();
        }

        /// <summary>
        /// Calls a public static method of GarraRex.GlobalFunc by name through reflection; an
        /// exception thrown inside arrives wrapped in TargetInvocationException.
        /// </summary>
        private static object gf(string name, params object[] args)
        {
            return typeof(GlobalVar).Assembly.GetType("GarraRex.GlobalFunc").GetMethod(name).Invoke(null, args);
        }

        //登录后的店铺数据: 由 GlobalFunc.LoadAllInnDatas 从替身的帐号数据读入 GlobalVar
        private void loadShop()
        {
            // Every static GlobalVar field that holds a list is emptied first, so a reload
            // replaces the shop data instead of appending to it; null or non-list fields fail the
            // IList test and are skipped.
            foreach (FieldInfo f in typeof(GlobalVar).GetFields().Where(f => f.GetValue(null) is IList))
                ((IList)f.GetValue(null)).Clear();
            JObject inn = (JObject)acc.DeepClone();
            inn["inns"] = inn["inn"];
            gf("LoadAllInnDatas", inn.ToString());
        }

        //像 ManagerForm 那样模态打开; 显示后在它的消息循环里执行 steps, 然后关闭
        private void showDialog(Form f, Action steps)
        {
            Exception err = null;
            top = f;
            // The steps are posted from Shown, so they run only after the form is visible and its
            // modal loop is pumping; nested dialogs they open can then be shown and answered.
            f.Shown += (s, e) => f.BeginInvoke(new Action(() =>
            {
                // The exception is kept instead of thrown so the form still closes and ShowDialog
                // returns.
                try { steps(); } catch (Exception ex) { err = ex; }
                f.Close();
            }));
            f.ShowDialog();
            // Rethrown with its original stack; a TargetInvocationException from a reflective call
            // is unwrapped so the test reports the real failure.
            if (err != null) ExceptionDispatchInfo.Capture(err is TargetInvocationException ? err.InnerException : err).Throw();
        }

        private static void click(Form f, string handler)
        {
            // Invokes the handler directly with a null sender, as a button click would without
            // going through the button.
            Ui.Call(f, handler, null, EventArgs.Empty);
        }

        private void answer(params Action<Form>[] a)
        {
            // Answers are consumed first in, first out, one per dialog as dialogs appear.
            foreach (Action<Form> x in a) answers.Enqueue(x);
        }

        private static Action<Form> input(string text)
        {
            // Fills the input dialog and closes it with OK, as if the user typed the text and
            // confirmed.
            return d => { ((InputForm)d).setConent(text); d.DialogResult = DialogResult.OK; };
        }

        /// <summary>
        /// Answer for the food picker: filters by name and confirms the first row, so the filter
        /// must leave the wanted food in row 0.
        /// </summary>
        private static Action<Form> pick(string foodname)
        {
            return d =>
            {
                Ui.Field<TextBox>(d, "textBox1").Text = foodname;
                Ui.Field<DataGridView>(d, "dataGridView_food").Rows[0].Selected = true;
                click(d, "button_ok_Click");
            };
        }

        /// <summary>
        /// Answer for the food editor; the unit is always set to the same value.
        /// </summary>
        private static Action<Form> food(string name, string price, string sizes = "", string tastes = "")
        {
            return d =>
            {
                Ui.Field<TextBox>(d, "textBox_name").Text = name;
                Ui.Field<TextBox>(d, "textBox_price").Text = price;
                Ui.Field<TextBox>(d, "textBox_unit").Text = "碗";
                Ui.Field<TextBox>(d, "textBox_sizemodels").Text = sizes;
                Ui.Field<TextBox>(d, "textBox_tastes").Text = tastes;
                click(d, "button_ok_Click");
                // When the editor refuses the input, for example a bad size string, DialogResult
                // stays not OK and the editor remains open; closing it here lets the test go on,
                // which SizeStringFormat relies on.
                if (d.DialogResult != DialogResult.OK) d.Close();
            };
        }

        private JObject stand(string list, string name)
        {
            // First entry of the named account list with that name, or null; the tests use null to
            // check deletes and refused saves.
            return (JObject)acc[list].FirstOrDefault(x => (string)x["name"] == name);
        }

        //本机的推送先到: InnBaseSynchro 读来的那份出品先进 GlobalVar, 窗体自己的那份随后因 id 已有而不加
        private void pushedFirst(string name, int ftypeid)
        {
            GlobalVar._foodItems.Add(new GlobalVar.FoodItem { id = CloudServer.NextId((JArray)acc["foods"]), name = name, ftypeid = ftypeid });
        }

        //点单界面的出品面板(由 GlobalVar 的列表建立)里这个出品的格子
        private static FoodControl tile(string name, int ftypeid)
        {
            // A fresh order panel built from the current GlobalVar lists; a no-op choose handler
            // is set before the controls are created.
            PageFoodPanel p = new PageFoodPanel();
            p.setChooseHandle((s, left) => { });
            p.createAllFoodControls();
            p.RefreshFoodPage(ftypeid);
            // A control whose Parent is null is not on the shown page, so only a tile actually
            // placed on that type's page is returned; null if there is none.
            return p.getFoodControls().FirstOrDefault(c => c.getFoodItem().name == name && c.Parent != null);
        }

        [Fact]
        public void FoodWithSizesAndTasteIsAddedEditedAndDeleted()
        {
            // Three answers in order: the new category name, the editor for the added food, and
            // the editor reopened by the update with the price raised to 22.
            answer(input("面食"), food("牛肉面", "20", "大碗/24//小碗/20", "微辣"), food("牛肉面", "22", "大碗/24//小碗/20", "微辣"));
            FoodsManage f = new FoodsManage();
            showDialog(f, () =>
            {
                click(f, "button_add_ftype_Click");
                Assert.NotNull(stand("ftypes", "面食"));
                // A left click on row 0 of the category grid selects the new category, so the food
                // is added under type 1.
                Ui.Call(f, "dataGridView_ftype_CellMouseClick", null, new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                pushedFirst("牛肉面", 1);
                click(f, "button_add_food_Click");
                JObject fo = stand("foods", "牛肉面");
                Assert.Equal(1, (int)fo["ftypeid"]);
                // Sizes, tastes and help code are joined with | so one assertion checks all three
                // saved fields.
                Assert.Equal("大碗/24//小碗/20|微辣|nrm", fo["sizemodels"] + "|" + fo["tastes"] + "|" + fo["helpcode"]);
                FoodControl t = tile("牛肉面", (int)fo["ftypeid"]);
                Assert.NotNull(t);

                click(f, "button_update_food_Click");
                Assert.Equal(22f, (float)stand("foods", "牛肉面")["price"]);
                // The tile was built before the update yet reports 22, so the update must reach
                // the item object the order panel already holds.
                Assert.Equal(22f, t.getFoodItem().price);

                click(f, "button_delete_food_Click");
                Assert.Null(stand("foods", "牛肉面"));
                Assert.DoesNotContain(GlobalVar._foodItems, x => x.name == "牛肉面");
            });
            // Only one food insert is published, even though the pushed copy arrived first.
            Assert.Equal(new[] { "ftype/insert", "food/insert", "food/update", "food/delete" }, cloud.Published.Select(m => m["type"] + "/" + m["magic"]));
        }

        [Fact]
        public void CookingMethodIsAddedEditedAndDeleted()
        {
            // The first input names the new method, and the second renames it when update opens
            // the input again.
            answer(input("加辣"), input("多加辣"));
            ZuofaForm f = new ZuofaForm(false);
            showDialog(f, () =>
            {
                click(f, "button_add_Click");
                Assert.NotNull(stand("zuofas", "加辣"));
                Assert.Equal("加辣", GlobalVar._zuofaItems.Last().name);

                click(f, "button_update_Click");
                Assert.NotNull(stand("zuofas", "多加辣"));
                Assert.Equal("多加辣", GlobalVar._zuofaItems.Last().name);

                click(f, "button_delete_Click");
                // The add and the delete cancel out, so the two methods the shop data starts with
                // remain.
                Assert.Equal(2, acc["zuofas"].Count());
                Assert.DoesNotContain(GlobalVar._zuofaItems, z => z.name == "多加辣");
            });
        }

        [Fact]
        public void SetMealWithContentsShowsUnderTaochan()
        {
            // The set-meal editor comes first, then for each added content food a picker and its
            // quantity input.
            answer(food("商务套餐", "45"), pick("宫保鸡丁"), input("1"), pick("米饭"), input("2"));
            TaochanManage f = new TaochanManage();
            showDialog(f, () =>
            {
                pushedFirst("商务套餐", GlobalVar.TAOCHAN_FTYPE_ID);
                click(f, "button_add_Click");
                click(f, "button_addfood_Click");
                click(f, "button_addfood_Click");
            });
            JObject fo = stand("foods", "商务套餐");
            Assert.Equal(GlobalVar.TAOCHAN_FTYPE_ID, (int)fo["ftypeid"]);
            // Each content is name/quantity/unit, joined by //; the units come from each food's
            // own data.
            Assert.Equal("宫保鸡丁/1/份//米饭/2/碗", (string)fo["taochanlist"]);
            FoodControl t = tile("商务套餐", GlobalVar.TAOCHAN_FTYPE_ID);
            // The list stored on the tile's item decodes back into one entry per content food.
            IList contents = (IList)gf("DecodeTaochanList", t.getFoodItem().taochanlist);
            Assert.Equal(2, contents.Count);
        }

        [Fact]
        public void SoldOutFoodIsRefusedByOrderViewAndUnmarked()
        {
            // The first round marks the first food sold out and the second round toggles it back.
            for (int round = 0; round < 2; round++)
            {
                GuqingForm f = new GuqingForm();
                showDialog(f, () =>
                {
                    // A content click on column 3 of row 0 toggles the sold-out check of the first
                    // food in the grid.
                    Ui.Call(f, "dataGridView_food_CellContentClick", null, new DataGridViewCellEventArgs(3, 0));
                    click(f, "button_okay_Click");
                });
                // 1/1 flags food id 1 as sold out; after unmarking, nothing is stored.
                Assert.Equal(round == 0 ? "1/1" : "", (string)acc["guqing"]);
                int chosen = 0;
                FoodControl t = tile("宫保鸡丁", 1);
                t.OnChoose += (s, left) => chosen++;
                Ui.Call(t, "FoodControl_MouseClick", t, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // A click on a sold-out tile raises no choose event, so chosen stays 0 in the
                // first round and is 1 in the second.
                Assert.Equal(round == 0 ? 0 : 1, chosen);
            }
        }

        /// <summary>
        /// The stock form currently open; openKuchun sets it and kuchunShown reads from it.
        /// </summary>
        private KuchunForm kuchun;

        private void openKuchun(Action steps)
        {
            kuchun = new KuchunForm();
            showDialog(kuchun, () =>
            {
                DataGridView ft = Ui.Field<DataGridView>(kuchun, "dataGridView_ftype");
                // Row 2 of the category grid is made current before the click handler runs with
                // null arguments, so the handler must work from the current cell.
                ft.CurrentCell = ft.Rows[2].Cells[0];
                Ui.Call(kuchun, "dataGridView_ftype_CellMouseClick", null, null);
                Ui.Field<DataGridView>(kuchun, "dataGridView_food").Rows[0].Selected = true;
                steps();
            });
        }

        private string kuchunShown()
        {
            // The total-stock label followed by the stock column (index 4) of the first food row.
            return Ui.Field<Label>(kuchun, "label1").Text + " " + Ui.Field<DataGridView>(kuchun, "dataGridView_food").Rows[0].Cells[4].Value;
        }

        [Fact]
        public void StockListStockInAndDirectChange()
        {
            // The first answer works the stock-in dialog: adding a food opens the picker and the
            // amount input (50), then it confirms; the last input (80) answers the direct change.
            answer(d => { click(d, "button_addfood_Click"); click(d, "button_okay_Click"); }, pick("米饭"), input("50"), input("80"));
            openKuchun(() =>
            {
                // Food 6 holds 100 and food 8 holds 48, so the total is 148; stock-in adds 50 to
                // both values (198, 150), and setting 80 lowers the total by 70 to 128.
                Assert.Equal("总库存：148 100", kuchunShown());
                click(kuchun, "button_ruku_Click");
                Assert.Equal("总库存：198 150", kuchunShown());
                Ui.Call(kuchun, "changeCurrentStock");
                Assert.Equal("总库存：128 80", kuchunShown());
            });
            Assert.Equal(80f, (float)acc["stocks"][0]["kuchun"]);
        }

        //点"库存"列头排序后, 直接改库存改的是所选行的出品
        [Fact]
        public void DirectChangeAfterSortingByStock()
        {
            answer(input("80"));
            openKuchun(() =>
            {
                DataGridView g = Ui.Field<DataGridView>(kuchun, "dataGridView_food");
                // One click on the stock column header reorders the rows, so the row is picked by
                // name rather than by index.
                Ui.ClickHeader(g, 4, 1);
                g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "米饭").Selected = true;
                Ui.Call(kuchun, "changeCurrentStock");
            });
            // Only food 6 changes to 80; food 8 keeps 48, so the change followed the selected row
            // and not its old position.
            Assert.Equal(new[] { "6/80", "8/48" }, acc["stocks"].Select(s => s["foodid"] + "/" + s["kuchun"]));
        }

        [Theory]
        [InlineData(true, "1000000")]
        [InlineData(false, "0")]
        public void StockAmountOutOfRangeIsRefused(bool direct, string amount)
        {
            // A direct change of 1000000 is refused without a message; stock-in with 0 is refused
            // with one, and the stock-in dialog is then closed by the answer since it stays open.
            if (direct) answer(input(amount));
            else answer(d => { click(d, "button_addfood_Click"); click(d, "button_okay_Click"); d.Close(); }, pick("米饭"), input(amount));
            openKuchun(() => { if (direct) Ui.Call(kuchun, "changeCurrentStock"); else click(kuchun, "button_ruku_Click"); });
            // Either way the stored stock stays at 100.
            Assert.Equal(100f, (float)acc["stocks"][0]["kuchun"]);
            Assert.Equal(direct ? new string[0] : new[] { "入库数量或进价不正确?" }, Ui.Messages);
        }

        [Fact]
        public void MustOrderFoodsPerTableAndPerGuest()
        {
            // Per added food: a picker, then the type dialog; rice is set per guest; the third
            // food gets no type dialog because it is refused with the message asserted below.
            answer(pick("米饭"), d => { Ui.Field<RadioButton>(d, "radioButton_people").Checked = true; d.DialogResult = DialogResult.OK; },
                pick("拍黄瓜"), d => d.DialogResult = DialogResult.OK, pick("红烧肉"), pick("可乐"), d => d.DialogResult = DialogResult.OK);
            PeopleMuster f = new PeopleMuster();
            showDialog(f, () =>
            {
                Ui.Field<CheckBox>(f, "checkBox1").Checked = true;
                // Four adds with the check box on; one of them is refused.
                for (int i = 0; i < 4; i++) click(f, "button_addfood_Click");
                //点两次"序号"列头后删除可乐那一行
                DataGridView g = Ui.Field<DataGridView>(f, "dataGridView1");
                Ui.ClickHeader(g, 0, 2);
                g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "可乐").Selected = true;
                click(f, "button_delfood_Click");
                click(f, "button_okay_Click");
            });
            Assert.Equal("只能选择单规格无做法的出品!", Ui.Messages.First());
            // Rice (food 6) is stored with type 2 from the per-guest choice, and food 4 with type
            // 1; the deleted cola is gone.
            Assert.Equal("True 6/2//4/1", acc["beforehand"]["enabler"] + " " + acc["beforehand"]["foodlist"]);
            Assert.True(GlobalVar._pmust_enable);
            Assert.Equal("米饭/2 拍黄瓜/1", string.Join(" ", GlobalVar._pmustFoods.Select(p => p.fooditem.name + "/" + p.jjtype)));
        }

        //规格: 名称/单价//名称/单价, 不合格式的不保存
        [Theory]
        [InlineData("大份/48//小份/38", true)]
        [InlineData("大份48", false)]
        public void SizeStringFormat(string sizes, bool saved)
        {
            // A size string in the right form saves the food; one without the name/price split is
            // refused and the editor is closed by the food answer.
            answer(food("汤面", "12", sizes));
            FoodsManage f = new FoodsManage();
            showDialog(f, () => click(f, "button_add_food_Click"));
            Assert.Equal(saved, stand("foods", "汤面") != null);
            Assert.Equal(saved ? new string[0] : new[] { "规格格式不正确，如：大份/48//小份/38" }, Ui.Messages);
        }

        [Fact]
        public void CategoryWithFoodsIsNotDeleted()
        {
            FoodsManage f = new FoodsManage();
            // Nothing is queued; the confirmation and the refusal both land in Ui.Messages, in
            // that order, and the category remains.
            showDialog(f, () => click(f, "button_delete_ftype_Click"));
            Assert.Equal(new[] { "你是否确定删除 [热菜] 此分类?", "此分类中还有出品，请先将分类中出品全部删除!" }, Ui.Messages);
            Assert.NotNull(stand("ftypes", "热菜"));
        }

        //沽清串: 出品id/1//... (旧格式 id,id 也能读); 打开沽清再保存, 写回新格式
        [Theory]
        [InlineData("3/1//5/0", "3/1")]
        [InlineData("3,5", "3/1//5/1")]
        [InlineData("", "")]
        public void SoldOutString(string stored, string saved)
        {
            // Stored before loadShop, so GlobalVar is loaded from it: 3/1//5/0 keeps only food 3,
            // the old 3,5 flags both foods, and an empty string stays empty.
            acc["guqing"] = stored;
            loadShop();
            GuqingForm f = new GuqingForm();
            showDialog(f, () => click(f, "button_okay_Click"));
            Assert.Equal(saved, (string)acc["guqing"]);
        }

        //get-storages 的 出品id/库存/进价//...: 总库存只计店里的出品
        [Theory]
        [InlineData("[{'foodid':6,'kuchun':2.5,'price':1}]", "总库存：2.5 2.5")]
        [InlineData("[{'foodid':99,'kuchun':7,'price':1},{'foodid':8,'kuchun':3,'price':2}]", "总库存：3 0")]
        [InlineData("[]", "总库存：0 0")]
        public void StockParsing(string stocks, string shown)
        {
            // A stock row for food 99, which the shop lacks, is not counted, so the total is 3;
            // food 6, in the first row, has no stock row and shows 0.
            acc["stocks"] = JArray.Parse(stocks);
            openKuchun(() => Assert.Equal(shown, kuchunShown()));
        }
    }
}
