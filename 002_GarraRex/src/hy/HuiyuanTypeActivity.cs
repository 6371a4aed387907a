/*
 * Lists the member categories in a grid and adds, edits or deletes them through the member page.
 * The list passed in is shared with the caller and is the only source for the rows: row index N is
 * list item N, because rows are appended in list order. Adding, editing or deleting a category
 * triggers `QueryHytypeTask`, which empties the list and grid and refills both from the server. An
 * error reply or an empty reply while reloading closes the form.
 */
using Newtonsoft.Json.Linq;
using GarraRex.toast;
using GarraRex.util.Structs;
using GarraRex.web;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarraRex.hy
{
    public partial class HuiyuanTypeActivity : Form
    {
        /// <summary>
        /// Same list instance the caller passed in; QueryHytypeTask clears and refills it, so the
        /// caller sees the reloaded categories too.
        /// </summary>
        private List<HytypeItem> hytypelist;

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// The first display uses the caller's list as it stands, without querying the server.
        /// </summary>
        public HuiyuanTypeActivity(List<HytypeItem> htlist)
        {
            InitializeComponent();
            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);
            hytypelist = htlist;
            showHuiyuanTypes();
        }

        /// <summary>
        /// Appends one row per item and never clears, so every caller must clear the grid first.
        /// The discount is shown with a percent sign, and the score column shows how much must be
        /// spent to earn one point.
        /// </summary>
        private void showHuiyuanTypes()
        {
            foreach (var item in hytypelist)
            {
                dataGridView1.Rows.Add(new object[] { item.name, item.rebate.ToString() + "%", item.score.ToString() + "元积一分" });
            }
        }

        /// <summary>
        /// The list and grid are cleared before the request, so after a failed load the caller's
        /// list is left empty.
        /// </summary>
        private void QueryHytypeTask()
        {
            hytypelist.Clear();
            dataGridView1.Rows.Clear();
            string para = "code=query-hytype&phone=" + GlobalVar._current_phone;
            string url = GlobalVar.weburl_huiyuanpage;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在加载数据，请稍候...");
            dlg.Do(url, para);
            string result = dlg.getResult();
            if (result != null && result.Length > 0)
            {
                JObject json = JObject.Parse(result);
                string code = json["code"].ToString();
                if (code.CompareTo("success") == 0)
                {
                    JArray hytypes = (JArray)json["hytypes"];
                    foreach (JObject content in hytypes)
                    {
                        int id = int.Parse(content["id"].ToString());
                        string name = content["name"].ToString();
                        int rebate = int.Parse(content["rebate"].ToString());
                        int score = int.Parse(content["score"].ToString());
                        var t = new HytypeItem();
                        t.id = id;
                        t.name = name;
                        t.rebate = rebate;
                        t.score = score;
                        hytypelist.Add(t);
                    }
                    showHuiyuanTypes();
                }
                else if (code.CompareTo("error") == 0)
                {
                    MessageBox.Show(json["error-string"].ToString(), "错误");
                    Close();
                }
            }
            else
            {
                MessageBox.Show("加载失败?", "错误");
                Close();
            }
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            var dlg = new AUHyTypeForm(true);
            if (DialogResult.OK == dlg.ShowDialog())
            {
                QueryHytypeTask();
            }
        }

        private void button_update_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            // The row index is used as the list index, which relies on the grid rows and
            // `hytypelist` staying in the same order. The bounds check skips any row beyond the
            // list.
            int index = dataGridView1.CurrentRow.Index;
            if (index >= 0 && index < hytypelist.Count)
            {
                var upitem = hytypelist[index];
                var dlg = new AUHyTypeForm(false);
                dlg.setUpdateData(upitem);
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    QueryHytypeTask();
                }
            }
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            int index = dataGridView1.CurrentRow.Index;
            if (index >= 0 && index < hytypelist.Count)
            {
                var delItem = hytypelist[index];
                var mb = MessageBoxButtons.OKCancel;
                if (DialogResult.OK == MessageBox.Show("你是否确定删除 [" + delItem.name + "] 此会员分类?", "会员分类", mb))
                {
                    string para = "code=del-hytype&phone=" + GlobalVar._current_phone + "&hytypeid=" + delItem.id.ToString();
                    string url = GlobalVar.weburl_huiyuanpage;
                    WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在删除数据，请稍候...");
                    dlg.Do(url, para);
                    string result = dlg.getResult();
                    if (result != null && result.Length > 0)
                    {
                        JObject json = JObject.Parse(result);
                        string code = json["code"].ToString();
                        if (code.CompareTo("success") == 0)
                        {
                            // The list is reloaded before the toast is shown, so the grid has
                            // already dropped the deleted category when the notice appears.
                            QueryHytypeTask();
                            new Notification("删除成功", 1700);
                        }
                        else if (code.CompareTo("error") == 0)
                        {
                            MessageBox.Show(json["error-string"].ToString(), "错误");
                        }
                    }
                    else
                    {
                        MessageBox.Show("数据删除失败?", "错误");
                    }
                }
            }
        }

    }
}
