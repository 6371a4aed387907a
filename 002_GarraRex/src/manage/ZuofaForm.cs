/*
 * Manages the cooking-style list kept in GlobalVar._zuofaItems, and rebuilds the grid from it in
 * loadZuofas so that a row index is a list index. Add, edit and delete each call the web page
 * first, and they change the shared list only after the server answers. AUZuofaToServerTask turns
 * an insert or update reply into a ZuofaItem. The designer also wires a cell double-click to the
 * edit handler.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using GarraRex.dialog;
using GarraRex.web;

namespace GarraRex.manage
{
    //做法口味: 点单时作为出品的做法(GlobalVar._zuofaItems)
    public partial class ZuofaForm : Form
    {
        //fromprintset: 是否从打印设置中打开
        public ZuofaForm(bool fromprintset)
        {
            InitializeComponent();

            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);

            // Starts with the first row selected; an empty list leaves no row selected.
            loadZuofas(0);
        }

        //表格行号即 GlobalVar._zuofaItems 的下标
        private void loadZuofas(int selectrow)
        {
            dataGridView1.Rows.Clear();
            foreach (GlobalVar.ZuofaItem item in GlobalVar._zuofaItems)
            {
                dataGridView1.Rows.Add(new object[] { item.name, item.info });
            }
            // Out-of-range values, such as -1 after the last item is deleted, skip setting the
            // current cell.
            if (selectrow >= 0 && selectrow < GlobalVar._zuofaItems.Count)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[selectrow].Cells[0];
            }
        }

        private GlobalVar.ZuofaItem getSelectedZuofa()
        {
            if (dataGridView1.SelectedRows.Count == 0) return null;
            int row = dataGridView1.SelectedRows[0].Index;
            // Guards against a selected row that has no matching list entry.
            return (row >= 0 && row < GlobalVar._zuofaItems.Count) ? GlobalVar._zuofaItems[row] : null;
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            InputForm frm = new InputForm("输入做法口味名称：");
            if (DialogResult.OK == frm.ShowDialog())
            {
                // Special symbols are stripped before the empty check, so a name made only of them
                // is ignored.
                string name = GlobalFunc.clearSpecialSymbols(frm.getContent());
                if (name.Length > 0)
                {
                    // New items start with empty info; the server reply supplies the id.
                    GlobalVar.ZuofaItem newitem = AUZuofaToServerTask("code=insert-zuofa&phone=" + GlobalVar._current_phone
                        + "&name=" + name + "&info=");
                    if (newitem != null)
                    {
                        // The item is appended at the end, so the new item is selected as the last
                        // row.
                        GlobalVar._zuofaItems.Add(newitem);
                        loadZuofas(GlobalVar._zuofaItems.Count - 1);
                    }
                }
            }
        }

        private void button_update_Click(object sender, EventArgs e)
        {
            GlobalVar.ZuofaItem item = getSelectedZuofa();
            if (item == null) return;
            InputForm frm = new InputForm("输入做法口味名称：");
            frm.setConent(item.name);
            if (DialogResult.OK == frm.ShowDialog())
            {
                string name = GlobalFunc.clearSpecialSymbols(frm.getContent());
                if (name.Length > 0)
                {
                    // The existing info is sent back unchanged; only the name is edited here.
                    GlobalVar.ZuofaItem newitem = AUZuofaToServerTask("code=update-zuofa&phone=" + GlobalVar._current_phone
                        + "&zuofaid=" + item.id + "&name=" + name + "&info=" + item.info);
                    if (newitem != null)
                    {
                        // The item is changed in place, so the object in the shared list, and any
                        // reference to it, sees the new values.
                        item.name = newitem.name;
                        item.info = newitem.info;
                        loadZuofas(GlobalVar._zuofaItems.IndexOf(item));
                    }
                }
            }
        }

        /// <summary>
        /// Posts an insert or update and builds a ZuofaItem from the id, name and info in the JSON
        /// reply. A null or empty reply shows the error here and returns null, so callers only test
        /// for null.
        /// </summary>
        private GlobalVar.ZuofaItem AUZuofaToServerTask(string webparamstring)
        {
            WebAsyncTaskDlg d = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            d.Do(GlobalVar.weburl_innpage, webparamstring);
            string ress = d.getResult();
            if (ress != null && ress.Length > 0)
            {
                JObject obj = JObject.Parse(ress);
                return new GlobalVar.ZuofaItem()
                {
                    id = int.Parse(obj["id"].ToString()),
                    name = obj["name"].ToString(),
                    info = obj["info"].ToString()
                };
            }
            MessageBox.Show("数据保存失败?", "错误");
            return null;
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            GlobalVar.ZuofaItem item = getSelectedZuofa();
            if (item == null) return;
            if (MessageBox.Show("你是否确定删除 [" + item.name + "] 此做法口味?", "做法口味", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                WebAsyncTaskDlg d = new WebAsyncTaskDlg("正在删除数据，请稍候...");
                d.Do(GlobalVar.weburl_innpage, "code=del-zuofa&phone=" + GlobalVar._current_phone + "&zuofaid=" + item.id);
                string ress = d.getResult();
                // Any reply containing "success" counts as deleted.
                if (ress != null && ress.Contains("success"))
                {
                    // The index is taken before removal to pick the row to select next. Deleting
                    // row 2 of 3 gives Min(2, 1) = 1, the new last row; deleting the only item
                    // gives -1, so nothing is selected.
                    int row = GlobalVar._zuofaItems.IndexOf(item);
                    GlobalVar._zuofaItems.Remove(item);
                    loadZuofas(Math.Min(row, GlobalVar._zuofaItems.Count - 1));
                }
                else
                {
                    MessageBox.Show("数据删除失败?", "错误");
                }
            }
        }
    }
}
