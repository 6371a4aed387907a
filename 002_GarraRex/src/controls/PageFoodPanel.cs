/*
 * Lays out the food tiles used for ordering, in one of two modes, over a shared pool of
 * FoodControl instances kept in _fooduiList. createAllFoodControls builds one tile per food item
 * and wires each to the handler held from setChooseHandle, so that setter must be called first.
 * RefreshFoodPage picks one of the two modes. In paged mode, LoadFoods splits the chosen
 * category's tiles into pages with numbered buttons in panel_page. In list mode, LoadOnePage shows
 * every category under a heading and then scrolls to a saved position or to the requested
 * category. ReloadSearchPage always uses paged mode over the matching tiles. Each rebuild disposes
 * the headings and page buttons but keeps the tiles for reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace GarraRex.controls
{
    public class PageFoodPanel : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panel_page;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// _fooduiList holds one tile per food item. _showuiList is the subset currently paged
        /// through, either one category or a search result.
        /// </summary>
        private List<FoodControl> _fooduiList = new List<FoodControl>();
        private List<FoodControl> _showuiList = new List<FoodControl>();

        /// <summary>
        /// -1 means no saved position. A value set through setDragPosition is used by the next
        /// list-mode refresh and then reset to -1.
        /// </summary>
        int dragposition = -1;

        public PageFoodPanel()
        {
            InitializeComponent();

            this.BackColor = GlobalVar.mainbgcolor;
            panel_page.BackColor = GlobalVar.mainbgcolor;
        }

        public void createAllFoodControls(){
            _fooduiList.Clear();
            foreach (GlobalVar.FoodItem fooditem in GlobalVar._foodItems)
            {
                float foodCounts = getThisFoodHadCounts(fooditem.id);
                FoodControl foodcontrol = new FoodControl(fooditem, foodCounts);
                // The delegate is wrapped from the handler held at this moment. A later
                // setChooseHandle call does not reach tiles that already exist.
                foodcontrol.OnChoose += new FoodControl.sigChooseHandle(choosehandle);
                _fooduiList.Add(foodcontrol);
            }
        }
        private FoodControl.sigChooseHandle choosehandle;
        public void setChooseHandle(FoodControl.sigChooseHandle handle)
        {
            choosehandle = handle;
        }
        public List<FoodControl> getFoodControls()
        {
            return _fooduiList;
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint this window and all its children double-buffered
        /// together. This cuts flicker while many tiles are re-added.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED 
                return cp;
            }
        }

        /// <summary>
        /// Counts are not summed: if several ChooseItem entries share the id, the last one wins. A
        /// food that has not been chosen gets 0.
        /// </summary>
        private float getThisFoodHadCounts(int foodid)
        {
            float counts = 0;
            foreach (GlobalVar.ChooseItem item in GlobalVar._chooseItems)
            {
                if (foodid == item.foodItem.id)
                {
                    counts = item.counts;
                }
            }

            return counts;
        }

        private List<FoodControl> loadFtypeFoodControls(int ftypeid)
        {
            List<FoodControl> ret = _fooduiList.Where(f => f.getFoodItem().ftypeid == ftypeid).ToList();
            return ret;
        }

        /// <summary>
        /// pageindex is zero-based. pagestyle records whether the last load was paged, which
        /// selectOnePage checks.
        /// </summary>
        int pageindex = 0;
        bool pagestyle = false;
        bool issearchmodel = false;
        public void RefreshFoodPage(int ftypeid)
        {
            System.Console.WriteLine("RefreshFoodPage");
            issearchmodel = false;
            pageindex = 0;
            bool foodshowaspage = GarraRex.util.RegistryWork.getbool("foodshowaspage", false);
            // Paged mode is forced once the menu exceeds ONE_PAGE_MAX items, or when the registry
            // flag asks for it.
            pagestyle = GlobalVar._foodItems.Count > GlobalVar.ONE_PAGE_MAX || foodshowaspage;
            if (pagestyle)
            {
                _showuiList = loadFtypeFoodControls(ftypeid);
                LoadFoods();
            }
            else
            {
                LoadOnePage();
                // A saved scroll position wins over scrolling to the category, and it is used only
                // once.
                if (dragposition >= 0)
                {
                    dragVScrollToPosition(dragposition);
                    dragposition = -1;
                }
                else
                {
                    dragVScrollToFtype(ftypeid);
                }
            }
        }

        public void ReloadSearchPage(string searchtxt)
        {
            System.Console.WriteLine("ReloadSearchPage");
            issearchmodel = true;
            List<FoodControl> showuilist = new List<FoodControl>();
            foreach (FoodControl fc in _fooduiList)
            {
                GlobalVar.FoodItem f = fc.getFoodItem();
                // Items in the TAOCHAN_FTYPE_ID category are included only while
                // _taochanpItem.state is 1. A match is a case-sensitive substring of name,
                // helpcode or codeid, so an empty search text matches every allowed item.
                if (( GlobalVar.TAOCHAN_FTYPE_ID != f.ftypeid || 1 == GlobalVar._taochanpItem.state) 
                    && (f.name.Contains(searchtxt) || f.helpcode.Contains(searchtxt) || f.codeid.Contains(searchtxt)))
                {
                    showuilist.Add(fc);
                }
            }
            // pageindex is kept from earlier. LoadFoods resets it to 0 when the smaller result has
            // fewer pages.
            pagestyle = true;
            _showuiList = showuilist;
            LoadFoods();
        }

        private void LoadFoods()
        {
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.ColumnStyles.Clear();
            // Controls.Clear only removes children. Heading labels are disposed first, which also
            // frees their fonts, while the FoodControl tiles stay alive in _fooduiList for reuse.
            foreach (Label label in tableLayoutPanel1.Controls.OfType<Label>().ToList())
            {
                label.Dispose();
            }
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            foreach (Control c in panel_page.Controls.Cast<Control>().ToList())
            {
                c.Dispose();
            }
            panel_page.Controls.Clear();

            panel_page.Visible = true;

            if (_showuiList == null) return;

            int count = _showuiList.Count;
            if (count <= 0) return;

            int rowheight = 80;
            int column = GarraRex.util.RegistryWork.getint("choose_food_grid_columns", 5);
            // Out-of-range registry values fall back to 5 columns.
            if (column < 1 || column > 15) column = 5;
            
            int pageH = 70;
            // The rows that fit follow from the panel height less about 70 pixels for the page
            // bar. At the designer height of 492, rows = 422 / 80 = 5, so 5 columns give 25 tiles
            // per page.
            int rows = (this.Height - pageH) / rowheight;
            if (rows < 1) rows = 1;
            int totalitems = rows * column;

            // The page count is rounded up. With 57 tiles and 25 per page this gives 2, then 3.
            int totalPages = count / totalitems;
            if (count % totalitems > 0) totalPages++;

            // An out-of-range index, such as one left from a longer list or passed to
            // selectOnePage, falls back to the first page.
            if (pageindex > totalPages - 1) pageindex = 0;

            int currPageItems = totalitems;
            if (pageindex == totalPages - 1)
            {
                // Only the last page can be short. With 57 tiles it holds 57 % 25 = 7. With
                // exactly 50 the remainder is 0 and the page stays full at 25.
                int lasts = count % totalitems;
                if (lasts > 0)
                {
                    currPageItems = lasts;
                }
            }
            // Seven tiles in 5 columns need 2 rows. The extra pixel per row makes the table height
            // 2 * 80 + 2 = 162.
            int maxrow = currPageItems / column;
            if (currPageItems % column > 0) maxrow++;
            tableLayoutPanel1.Height = maxrow * rowheight + maxrow;
            DynamicLayout(tableLayoutPanel1, maxrow, column);

            // Tiles are taken from _showuiList in order. Page index 2 of the 57-tile example
            // starts at item 50 and places items 50 to 56.
            int ui_offset = pageindex * totalitems;
            int count_i = ui_offset + currPageItems;
            int cell = 0;
            for (int i = ui_offset; i < count_i; i++)
            {
                FoodControl fc = _showuiList[i];
                fc.Dock = DockStyle.Fill;
                tableLayoutPanel1.Controls.Add(fc, cell % column, cell / column);
                cell++;
            }

            addPageNagator(totalPages);
        }

        // add other pages button
        private void addPageNagator(int pages)
        {
            var layoutPanel = new TableLayoutPanel();
            // Each button needs roughly 47 pixels. With a width of 553 that gives 11 slots, and
            // more pages than slots widen the grid to one column per page.
            int maxeachrow = panel_page.Width / 47;
            int column = pages > maxeachrow ? pages : maxeachrow;
            int row = 1;
            // add columns
            layoutPanel.ColumnCount = column;
            for (var i = 0; i < column; i++)
            {
                layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            }

            // add rows
            layoutPanel.RowCount = row;
            for (var i = 0; i < row; i++)
            {
                layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 36));
            }

            for (int i = 0; i < pages; i++)
            {
                int p = i + 1;
                Button button = createPageButton(p.ToString());
                button.Click += new System.EventHandler(pageButtonClick);
                if (i == pageindex)
                {
                    button.BackColor = Color.DarkGreen;
                }
                // This centres the buttons. For 3 pages in 11 columns the offset is (11 - 3) / 2 =
                // 4, so the buttons land in columns 4, 5 and 6. All buttons share a single row,
                // because pages never exceed the column count.
                int offset = (column - pages) / 2;
                button.Dock = DockStyle.Fill;
                layoutPanel.Controls.Add(button, i % column + offset, i / column);
            }

            panel_page.Controls.Add(layoutPanel);

            // Dock to parent panel
            layoutPanel.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The button text is its one-based page number, so it is parsed back and shifted to the
        /// zero-based index.
        /// </summary>
        private void pageButtonClick(object sender, System.EventArgs e)
        {
            Button b = (Button)sender;
            int p = int.Parse(b.Text);
            pageindex = p - 1;
            LoadFoods();
        }

        /// <summary>
        /// page is zero-based. The call does nothing in list mode.
        /// </summary>
        public void selectOnePage(int page){
            if (pagestyle) {
                pageindex = page;
                LoadFoods();
            }
        }

        private Button createPageButton(string text)
        {
            Button button = new Button()
            {
                Size = new Size(32, 32),

            };

            System.Drawing.Font font = new Font("宋体", 9, System.Drawing.FontStyle.Bold);
            button.Font = font;
            // The font belongs to the button and is freed when LoadFoods or LoadOnePage disposes
            // the page bar.
            button.Disposed += (s, e) => font.Dispose();
            button.Text = text;
            button.BackColor = Color.Black;
            button.ForeColor = Color.White;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 1;
            button.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            button.TextAlign = ContentAlignment.MiddleCenter;

            return button;
        }

        // 动态设置表格行数(row)和列数(col)
        private void DynamicLayout(TableLayoutPanel layoutPanel, int row, int col)
        {
            // 设置列数
            layoutPanel.ColumnCount = col;
            // Styles are appended, so callers must clear ColumnStyles and RowStyles first, as
            // LoadFoods does.
            for (var i = 0; i < col; i++)
            {
                layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            }

            // 设置行数
            layoutPanel.RowCount = row;
            for (var i = 0; i < row; i++)
            {
                layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 80));
            }
        }

        private void PageFoodPanel_SizeChanged(object sender, EventArgs e)
        {
        }

        private void LoadOnePage()
        {
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.ColumnStyles.Clear();
            foreach (Label label in tableLayoutPanel1.Controls.OfType<Label>().ToList())
            {
                label.Dispose();
            }
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            foreach (Control c in panel_page.Controls.Cast<Control>().ToList())
            {
                c.Dispose();
            }
            panel_page.Controls.Clear();

            // List mode has no pages, so the page bar is hidden. The panel scrolls instead.
            panel_page.Visible = false;

            if (_fooduiList == null) return;
            if (_fooduiList.Count <= 0) return;

            int ftypeheight = 40;
            int rowheight = 80;
            int columns = GarraRex.util.RegistryWork.getint("choose_food_grid_columns", 5);
            if (columns < 1 || columns > 15) columns = 5;
            List<GlobalVar.FtypeItem> ftypes = GlobalVar._ftypeItems.ToList<GlobalVar.FtypeItem>();
            int allftypes = 0;
            int allgridlines = 0;
            // The first pass sizes the table: one heading row per category plus ceil(foods /
            // columns) tile rows. For categories holding 7, 0 and 5 foods in 5 columns, that is 3
            // headings and 2 + 0 + 1 = 3 tile rows, so the height is 3 * 40 + 3 * 80 = 360.
            for (int i = 0; i < ftypes.Count; i++)
            {
                allftypes++;
                int eachftypecount = 0;
                foreach (GlobalVar.FoodItem fooditem in GlobalVar._foodItems)
                {
                    if (ftypes[i].id == fooditem.ftypeid)
                    {
                        eachftypecount++;
                    }
                }
                allgridlines += eachftypecount / columns;
                if (eachftypecount % columns > 0) allgridlines++;
            }
            tableLayoutPanel1.ColumnCount = columns;
            for (var i = 0; i < columns; i++)
            {
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            }

            int rows = allftypes + allgridlines;
            tableLayoutPanel1.RowCount = rows;
            tableLayoutPanel1.Height = allftypes * ftypeheight + allgridlines * rowheight;

            int offsetY = 0;
            for (int i = 0; i < ftypes.Count; i++)
            {
                // The second pass mirrors the first. It adds a heading row spanning every column,
                // then a 80-pixel row style each time a category's count reaches a multiple of
                // columns.
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, ftypeheight));
                Label label = createFtypeTitleLabel(ftypes[i].name);
                label.Dock = DockStyle.Fill;
                tableLayoutPanel1.Controls.Add(label, 0, offsetY++);
                tableLayoutPanel1.SetColumnSpan(label, columns);
                int currftypecount = 0;
                foreach (GlobalVar.FoodItem fooditem in GlobalVar._foodItems)
                {
                    if (ftypes[i].id == fooditem.ftypeid)
                    {
                        if (currftypecount % columns == 0)
                        {
                            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, rowheight));
                        }
                        // Tiles are found by id in _fooduiList, so the same instances, with their
                        // counts, are reused. Their order follows GlobalVar._foodItems.
                        FoodControl foodcontrol = getFoodControl(fooditem.id);
                        foodcontrol.Dock = DockStyle.Fill;
                        tableLayoutPanel1.Controls.Add(foodcontrol, currftypecount % columns, offsetY + currftypecount / columns);
                        currftypecount++;
                    }
                }
                // Moves offsetY past this category's tile rows. A category with no foods adds only
                // its heading.
                offsetY+=currftypecount / columns;
                if (currftypecount % columns > 0) offsetY++;
            }
        }

        private FoodControl getFoodControl(int foodid)
        {
            foreach (FoodControl f in _fooduiList)
            {
                if (foodid == f.getFoodItem().id)
                {
                    return f;
                }
            }

            return null;
        }

        /// <summary>
        /// The label frees its own font when disposed, which pairs with the label disposal in
        /// LoadFoods and LoadOnePage.
        /// </summary>
        private Label createFtypeTitleLabel(string ftypename)
        {
            Label label = new Label();
            label.AutoSize = true;
            System.Drawing.Font font = new Font("宋体", 14, System.Drawing.FontStyle.Bold);
            label.Font = font;
            label.Disposed += (s, e) => font.Dispose();
            label.Text = ftypename;
            label.ForeColor = Color.Black;
            label.FlatStyle = FlatStyle.Flat;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Margin = new Padding(3);

            return label;
        }

        /// <summary>
        /// Repeats LoadOnePage's sizing but sums only the categories before the target, which gives
        /// the pixel top of the target's heading. If the earlier categories hold 7 and 0 foods, the
        /// result is 2 * 40 + 2 * 80 = 240. An id that is not found sums every category, and the
        /// offset is applied only when it does not exceed the scroll Maximum.
        /// </summary>
        private int dragVScrollToFtype(int ftypeid)
        {
            int ftypeheight = 40;
            int rowheight = 80;
            int columns = GarraRex.util.RegistryWork.getint("choose_food_grid_columns", 5);
            if (columns < 1 || columns > 15) columns = 5;
            List<GlobalVar.FtypeItem> ftypes = GlobalVar._ftypeItems.ToList<GlobalVar.FtypeItem>();
            int allftypes = 0;
            int allgridlines = 0;
            for (int i = 0; i < ftypes.Count; i++)
            {
                if(ftypes[i].id == ftypeid) {
                    break;
                }
                allftypes++;
                int eachftypecount = 0;
                foreach (GlobalVar.FoodItem fooditem in GlobalVar._foodItems)
                {
                    if (ftypes[i].id == fooditem.ftypeid)
                    {
                        eachftypecount++;
                    }
                }
                allgridlines += eachftypecount / columns;
                if (eachftypecount % columns > 0) allgridlines++;
            }
            int currval = allftypes * ftypeheight + allgridlines * rowheight;
            if (currval <= this.VerticalScroll.Maximum)
            {
                this.VerticalScroll.Value = currval;
                this.PerformLayout();
            }
            return currval;
        }

        public void dragVScrollToPosition(int currval)
        {
            // The value is clamped to Maximum - LargeChange + 1, the furthest a WinForms scroll
            // bar can reach by user scrolling. With Maximum 1000 and LargeChange 400, a saved
            // value of 800 becomes 601.
            this.VerticalScroll.Value = Math.Min(currval, this.VerticalScroll.Maximum - this.VerticalScroll.LargeChange + 1);
            this.PerformLayout();
        }

        /// <summary>
        /// A caller can pass this to setDragPosition before a list-mode refresh to keep the view in
        /// place.
        /// </summary>
        public int getCurrentScrollVal()
        {
            return this.VerticalScroll.Value;
        }

        public void setDragPosition(int position)
        {
            dragposition = position;
        }

        public bool isSearchModel()
        {
            return issearchmodel;
        }

        /// <summary>
        /// "insert" adds a new tile for the food id to the end of the pool. "update" repaints the
        /// matching tile from its stored item. "delete" removes it from the pool. None of these
        /// rebuilds the visible grid, so the change shows only after the next RefreshFoodPage or
        /// ReloadSearchPage.
        /// </summary>
        public void aud_FoodItem(string magic, string foodid)
        {
            if (magic.Equals("insert"))
            {
                GlobalVar.FoodItem fooditem = GlobalFunc.getFoodItemByFoodId(int.Parse(foodid));
                if (fooditem != null)
                {
                    float foodCounts = getThisFoodHadCounts(fooditem.id);
                    FoodControl foodcontrol = new FoodControl(fooditem, foodCounts);
                    foodcontrol.OnChoose += new FoodControl.sigChooseHandle(choosehandle);
                    _fooduiList.Add(foodcontrol);
                }
            }
            else
            {
                foreach (FoodControl foodcontrol in _fooduiList)
                {
                    if (foodcontrol.getFoodItem().id.ToString().Equals(foodid))
                    {
                        if (magic.Equals("update"))
                        {
                            foodcontrol.Invalidate();
                        }
                        else if (magic.Equals("delete"))
                        {
                            _fooduiList.Remove(foodcontrol);
                        }
                        // Leaving the loop right after Remove is required. Continuing a foreach
                        // over a List that has been modified throws on the next step.
                        break;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_page = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // panel_page
            // 
            this.panel_page.BackColor = System.Drawing.Color.DarkSlateGray;
            this.panel_page.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_page.Location = new System.Drawing.Point(2, 443);
            this.panel_page.Name = "panel_page";
            this.panel_page.Size = new System.Drawing.Size(553, 47);
            this.panel_page.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(553, 56);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // PageFoodPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.panel_page);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "PageFoodPanel";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(557, 492);
            this.SizeChanged += new System.EventHandler(this.PageFoodPanel_SizeChanged);
            this.ResumeLayout(false);
        }
    }
}
