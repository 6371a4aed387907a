/*
 * Lays out the grid's visible rows and columns as bordered table pages, scaling each visible
 * column so the table fills the margin width. Print stores the grid and titles, hooks
 * printDoc_PrintPage and printDoc_EndPrint, and shows a maximised preview with an added print
 * button. That button's handler shows a PrintDialog and prints the same document again. Each
 * PrintPage call redraws the title, subtitle and header, then continues from rowIndex until the
 * page is full. The row cursor, page number and page count carry from call to call until EndPrint
 * resets them for the next run.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace GarraRex.print
{
    /// <summary>
    /// Prints a DataGridView through a print preview; paging state (rowIndex, page, pageCount)
    /// lives on the instance and is carried from one PrintPage call to the next.
    /// </summary>
    public class PrintDataGridView
    {
        /// <summary>
        /// Drawn centred in bold at the top of every page.
        /// </summary>
        string titleName = "";
        /// <summary>
        /// Optional second line, drawn right-aligned under the title on every page when non-empty.
        /// </summary>
        string titleName2 = "";
        private DataGridView dgv;
        /// <summary>
        /// Footer page number. While it is 1, PrintPage recounts the pages.
        /// </summary>
        private int page = 1;
        /// <summary>
        /// Index of the next grid row to print. Hidden rows are counted in it and skipped.
        /// </summary>
        private int rowIndex;
        /// <summary>
        /// Total pages shown in the footer, computed while drawing page 1.
        /// </summary>
        private int pageCount;
        /// <summary>
        /// One document is used for both the preview and the real print; Print adds its handlers.
        /// </summary>
        PrintDocument printDoc = new PrintDocument();
        /// <summary>
        /// datagridview打印实现
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="title"></param>
        public void Print(DataGridView dataGridView, string title, string title2, bool islandscape = false)
        {
            // Any exception during setup or while the preview is open is shown in a message box
            // and not rethrown. A null grid returns without showing anything.
            try
            {
                if (dataGridView == null)
                {
                    return;
                }
                this.titleName = title;
                this.titleName2 = title2;
                this.dgv = dataGridView;
                // The font and colour copied here stay in the caller's column default styles after
                // printing.
                foreach (DataGridViewColumn c in dataGridView.Columns) if (c.InheritedStyle.Font == null) { c.DefaultCellStyle.Font = dataGridView.Font; c.DefaultCellStyle.ForeColor = dataGridView.ForeColor; }//Mono: 列的InheritedStyle不带表格的字体和颜色

                this.printDoc.DefaultPageSettings.Landscape = islandscape;
                // Margins are in hundredths of an inch: 40 left and right, 20 top and bottom. The
                // footer is drawn inside the bottom margin.
                this.printDoc.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(40, 40, 20, 20);
                this.printDoc.PrintPage += new PrintPageEventHandler(this.printDoc_PrintPage);
                this.printDoc.EndPrint += new PrintEventHandler(this.printDoc_EndPrint);

                PrintPreviewDialog preview = new PrintPreviewDialog();
                // Zoom 1 shows the preview at full size.
                preview.PrintPreviewControl.Zoom = 1;
                preview.Document = this.printDoc;
                preview.WindowState = FormWindowState.Maximized;

                // Looks up the preview toolbar by its control name; if the name is not found,
                // a toolbar of its own is added to the preview.
                ToolStrip main_tool = Array.Find(preview.Controls.Find("toolStrip1", true), c => c is ToolStrip) as ToolStrip ?? new ToolStrip(new ToolStripButton());//Mono的预览窗口没有toolStrip1(它的打印按钮不打印): 另加一条工具栏
                if (main_tool.Parent == null) preview.Controls.Add(main_tool);
                // On the added toolbar, Items[0] is the placeholder button created with it.
                main_tool.Items[0].Visible = false; //隐藏原有按钮
                //创建自定义按钮
                ToolStripButton btn = new ToolStripButton("打印");
                btn.Image = Properties.Resources.document_print;
                btn.Click += new EventHandler(this.tsb_Click);
                main_tool.Items.Add(btn);

                // ShowDialog blocks until the preview closes. Rendering the preview runs the
                // PrintPage pass, and EndPrint then resets paging, so the print button starts
                // again from row 0.
                preview.ShowDialog();
                preview.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        private void tsb_Click(object sender, EventArgs e)
        {
            // With dlg.Document set, the printer chosen in the dialog applies to printDoc.
            // Cancelling prints nothing.
            PrintDialog dlg = new PrintDialog();
            dlg.Document = this.printDoc;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                this.printDoc.PrintController = new StandardPrintController();//Mono的预览把文档的PrintController留作预览用(不出纸): 打印前换回标准的
                this.printDoc.Print();
            }
            dlg.Dispose();
        }

        private void printDoc_EndPrint(object sender, PrintEventArgs e)
        {
            // Resetting here lets the same document be rendered again, as preview or real print,
            // from the first row with a recomputed page count.
            this.rowIndex = 0;
            this.page = 1;
            this.pageCount = 0;
        }

        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (Type.GetType("Mono.Runtime") != null && !this.printDoc.PrintController.IsPreview) { e.Graphics.PageUnit = GraphicsUnit.Point; e.Graphics.ScaleTransform(0.72f, 0.72f); }//Mono(libgdiplus)打印到打印机时按1/100英寸画的文字放大了100/72倍: 改用磅为单位, 按1/100英寸缩放
            Font titleFont = new Font("宋体", 14, FontStyle.Bold);
            // The title is measured within the margin width so it can be centred; a title longer
            // than one line is drawn wrapped within the margin and its full height is added below.
            System.Drawing.SizeF titleSize = e.Graphics.MeasureString(titleName, titleFont, e.MarginBounds.Width);
            float titleleft = e.MarginBounds.Left;
            int tableleft = e.MarginBounds.Left;
            int tabletop = e.MarginBounds.Top;
            int tablewidth = e.MarginBounds.Right - e.MarginBounds.Left;
            // The title's x is the left margin plus half the unused width. For example, a margin
            // width of 700 and a title width of 200 put it 250 in, and the box width (700 + 200) /
            // 2 = 450 ends at the right margin.
            e.Graphics.DrawString(titleName, titleFont, System.Drawing.Brushes.Black, new RectangleF(titleleft + (tablewidth - titleSize.Width) / 2, tabletop, (tablewidth + titleSize.Width) / 2, titleSize.Height));
            tabletop += (int)titleSize.Height;
            titleFont.Dispose();

            // The subtitle is measured and drawn across the whole margin width, aligned far right
            // and centred vertically; tabletop then moves down by its height.
            if (this.titleName2 != null && this.titleName2 != "")
            {
                Font format2 = new Font("宋体", 9);
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Center;
                SizeF titleSize2 = e.Graphics.MeasureString(this.titleName2, format2, tablewidth);
                e.Graphics.DrawString(this.titleName2, format2, System.Drawing.Brushes.Black, new RectangleF(e.MarginBounds.Left, tabletop, tablewidth, titleSize2.Height), sf);
                tabletop += (int)titleSize2.Height;
                format2.Dispose();
                sf.Dispose();
            }

            int totalColumnsHeaderHeight = 0;
            int columnHeaderPadding = 6;
            // Sum of the visible column widths. Each column prints at width / totalWidth × margin
            // width; for example, visible widths 100 and 300 on a 720 margin give 180 and 540.
            float totalWidth = 0;

            foreach (DataGridViewColumn column in dgv.Columns)
            {
                if (column.Visible)
                {
                    totalWidth += column.Width;
                }
            }

            // Only visible columns are measured, as only they are printed.
            foreach (DataGridViewColumn column in dgv.Columns)//计算列头高度
            {
                if (!column.Visible) continue;
                //打印单元格文本与列头相适应 
                int wid = (int)Math.Floor((column.Width / (double)totalWidth * tablewidth));
                // The header height is the tallest wrapped header text plus 6 padding above and
                // below, so all header cells share one height.
                int totalHeight = (int)e.Graphics.MeasureString(column.HeaderText, column.InheritedStyle.Font, wid).Height + 2 * columnHeaderPadding;
                if (totalHeight > totalColumnsHeaderHeight)
                {
                    totalColumnsHeaderHeight = totalHeight;
                }
            }

            foreach (DataGridViewColumn column in dgv.Columns)//显示列头
            {
                if (column.Visible)
                {
                    //DataGridView 内容自动调整至 列头宽度相适应 
                    float width = (float)(column.Width / (double)totalWidth * tablewidth);
                    // This horizontal offset centres the text, and it is clamped at 0 when the
                    // text is wider than the column.
                    float measureWidth = (width - e.Graphics.MeasureString(column.HeaderText, column.InheritedStyle.Font, (int)width).Width) / 2f;
                    if (measureWidth < 0f)
                    {
                        measureWidth = 0f;
                    }
                    // The vertical offset is (header height + 6 − text height) / 2; for example, a
                    // header of 40 with text 28 high gives 9.
                    float measureHeight = (totalColumnsHeaderHeight + columnHeaderPadding - e.Graphics.MeasureString(column.HeaderText, column.InheritedStyle.Font, (int)width).Height) / 2f;
                    if (measureHeight < 0f)
                    {
                        measureHeight = 0f;
                    }
                    e.Graphics.FillRectangle(System.Drawing.Brushes.LightGray, new RectangleF(titleleft, tabletop, width, totalColumnsHeaderHeight));
                    e.Graphics.DrawRectangle(System.Drawing.Pens.Black, titleleft, tabletop, width, totalColumnsHeaderHeight);
                    using (SolidBrush brush = new SolidBrush(column.InheritedStyle.ForeColor)) e.Graphics.DrawString(column.HeaderText, column.InheritedStyle.Font, brush, new RectangleF(titleleft + measureWidth, tabletop + measureHeight, width, totalColumnsHeaderHeight));
                    titleleft += width;
                }
            }

            // Rows start back at the left margin, below the header.
            titleleft = e.MarginBounds.Left;
            tabletop += totalColumnsHeaderHeight;

            // The first page lays out all rows with the same row heights and page break as below,
            // to count the pages for the footer.
            if (this.page == 1)
            {
                // For example, with rows 40 high, the table starting at 100 and the bottom margin
                // at 1000, the break test trips after 22 rows (980 + 40 > 1000). At that rate, 50
                // visible rows count as 3 pages.
                this.pageCount = 1;
                int top = tabletop;
                for (int i = 0; i < this.dgv.Rows.Count; i++)
                {
                    // Hidden rows add no height and never trigger a break.
                    if (!this.dgv.Rows[i].Visible) continue;
                    int rowHeight = 0;
                    foreach (DataGridViewCell cell in this.dgv.Rows[i].Cells)
                    {
                        DataGridViewColumn column = dgv.Columns[cell.ColumnIndex];
                        if (column.Visible && cell.Value != null)
                        {
                            rowHeight = Math.Max(rowHeight, (int)e.Graphics.MeasureString(cell.Value.ToString(), column.InheritedStyle.Font, (int)Math.Floor((column.Width / (double)totalWidth * tablewidth))).Height + 2 * columnHeaderPadding);
                        }
                    }
                    top += rowHeight;
                    // A break is counted only while a visible row remains, so a table that exactly
                    // fills its last page adds no empty page.
                    if (top + rowHeight > e.MarginBounds.Bottom && this.dgv.Rows.GetNextRow(i, DataGridViewElementStates.Visible) != -1)
                    {
                        this.pageCount++;
                        top = tabletop;
                    }
                }
            }

            //打印（DataGridView）每行数据 
            while (this.rowIndex < this.dgv.Rows.Count)
            {
                // Drawing resumes at rowIndex, where the previous page stopped.
                DataGridViewRow row = this.dgv.Rows[this.rowIndex];//取得单元行数据
                if (row.Visible)
                {
                    // A row's height is the tallest wrapped text among its visible non-null cells
                    // plus 12 padding. A row with no values gets height 0.
                    int totalRowHeight = 0;
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        DataGridViewColumn column = dgv.Columns[cell.ColumnIndex];
                        if (column.Visible && cell.Value != null)
                        {
                            int wid = (int)Math.Floor((column.Width / (double)totalWidth * tablewidth));
                            int totalHeight = (int)e.Graphics.MeasureString(cell.Value.ToString(), column.InheritedStyle.Font, wid).Height + 2 * columnHeaderPadding;
                            if (totalHeight > totalRowHeight)
                            {
                                totalRowHeight = totalHeight;
                            }
                        }
                    }

                    //显示行内数据
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        DataGridViewColumn column = dgv.Columns[cell.ColumnIndex];//取得单元列数据
                        if (column.Visible)
                        {
                            //打印单元格文本与列头相适应 
                            float wid = (float)(column.Width / (double)totalWidth * tablewidth);
                            //打印单元格边框
                            e.Graphics.DrawRectangle(Pens.Black, titleleft, tabletop, wid, totalRowHeight);
                            //单元格值显示
                            if (cell.Value != null)
                            {
                                float measureWidth, measureHeight;
                                // Text is centred in the cell the same way as in the header, with
                                // offsets clamped at 0. Null cells get only their border.
                                measureWidth = (wid - e.Graphics.MeasureString(cell.Value.ToString(), cell.InheritedStyle.Font, (int)wid).Width) / 2f;
                                if (measureWidth < 0f) { measureWidth = 0f; }
                                measureHeight = (totalRowHeight + columnHeaderPadding - e.Graphics.MeasureString(cell.Value.ToString(), cell.InheritedStyle.Font, (int)wid).Height) / 2f;
                                if (measureHeight < 0f) { measureHeight = 0f; }
                                using (SolidBrush brush = new SolidBrush(cell.InheritedStyle.ForeColor)) e.Graphics.DrawString(cell.Value.ToString(), column.InheritedStyle.Font, brush, new RectangleF(titleleft + measureWidth, tabletop + measureHeight, wid, totalRowHeight));
                            }
                            titleleft += wid;
                        }
                    }

                    titleleft = e.MarginBounds.Left;
                    tabletop += totalRowHeight;

                    // The page break is checked after drawing, assuming the next row has this
                    // row's height; a new page follows only while a visible row is left.
                    if (tabletop + totalRowHeight > e.MarginBounds.Bottom)
                    {
                        e.HasMorePages = this.dgv.Rows.GetNextRow(this.rowIndex, DataGridViewElementStates.Visible) != -1;
                        // rowIndex is advanced here because the break skips the increment below,
                        // so the next page starts at the following row.
                        this.rowIndex++;
                        break;
                    }

                }
                // This increment alone passes over hidden rows. When the loop runs out of rows,
                // HasMorePages keeps its default false and printing ends.
                this.rowIndex++;
            }

            //打印页脚 
            string str = System.Convert.ToString(" 第 " + page.ToString() + " 页，共 " + this.pageCount + " 页");
            // The footer is centred on the margin width and drawn at the bottom margin line;
            // titleleft has been reset to the left margin by this point.
            e.Graphics.DrawString(str, dgv.Font, System.Drawing.Brushes.Black, titleleft + (tablewidth - e.Graphics.MeasureString(str, dgv.Font).Width) / 2f, e.MarginBounds.Bottom);
            // page grows after every page, so the page-1 recount runs once per run until EndPrint
            // resets it.
            this.page++;
        }
    }
}
