using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarraRex.util.Structs;

namespace GarraRex.hy
{
    /// <summary>
    /// 会员. Only the choose mode that checkout needs is here (the members of GlobalVar._huiyuanItems,
    /// searched by phone, card number or name); [members] replaces this file with the whole form.
    /// In choose mode OK returns the member (getHuiyuanItem) and its category (getHytypeItem).
    /// </summary>
    public class HuiyuanForm : Form
    {
        private HuiyuanItem _chooseHuiyuan = null;
        private TextBox textBox1 = new TextBox();
        private DataGridView dataGridView1 = new DataGridView();
        private Button button_choose = new Button();

        public HuiyuanForm(bool choose)
        {
            Text = choose ? "选择会员" : "会员";
            ClientSize = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            textBox1.SetBounds(12, 12, 300, 24);
            textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
            dataGridView1.SetBounds(12, 44, 616, 320);
            GlobalStyle.datagridview_simple(dataGridView1);
            dataGridView1.ReadOnly = true;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string title in new[] { "姓名", "手机", "卡号", "分类", "余额", "积分" })
            {
                dataGridView1.Columns.Add(title, title);
            }
            dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(dataGridView1_CellDoubleClick);
            button_choose.SetBounds(12, 376, 120, 32);
            button_choose.Text = "确定";
            button_choose.Visible = choose;
            button_choose.Click += new EventHandler(button_choose_Click);
            Controls.AddRange(new Control[] { textBox1, dataGridView1, button_choose });
            GarraRex.util.Win32Utility.SetCueText(textBox1, "手机号、卡号或姓名");
            loadHuiyuans("");
        }

        private void loadHuiyuans(string key)
        {
            dataGridView1.Rows.Clear();
            foreach (HuiyuanItem hy in getShownHuiyuans(key))
            {
                HytypeItem ht = getHytype(hy);
                dataGridView1.Rows.Add(hy.name, hy.phone, hy.cardnumber, ht != null ? ht.name : "", GlobalFunc.getSmartF2(hy.moneys), hy.scores);
            }
        }

        private System.Collections.Generic.List<HuiyuanItem> getShownHuiyuans(string key)
        {
            return GlobalVar._huiyuanItems.Where(h => h.phone.Contains(key) || h.cardnumber.Contains(key) || h.name.Contains(key)).ToList();
        }

        private static HytypeItem getHytype(HuiyuanItem hy)
        {
            return GlobalVar._hytypeItems.FirstOrDefault(t => t.id == hy.hytypeid);
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            loadHuiyuans(textBox1.Text.Trim());
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (button_choose.Visible) button_choose_Click(sender, e);
        }

        private void button_choose_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                return;
            }
            _chooseHuiyuan = getShownHuiyuans(textBox1.Text.Trim())[dataGridView1.SelectedRows[0].Index];
            DialogResult = DialogResult.OK;
        }

        public HuiyuanItem getHuiyuanItem()
        {
            return _chooseHuiyuan;
        }

        public HytypeItem getHytypeItem()
        {
            return getHytype(_chooseHuiyuan);
        }
    }
}
